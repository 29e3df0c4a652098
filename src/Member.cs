/*
 * Holds one member's record as a plain mutable object: private fields, each read and written
 * through a matching public get/set property with no checks or side effects. Every field has a
 * usable starting value, so a new Member can be read before anything is assigned. The properties
 * can be set in any order. ToString returns only the name, so code that shows a Member as text
 * shows just that name.
 */
namespace Evvolia
{
    /// <summary>
    /// Summary description for Member.
    /// </summary>
    public class Member
    {
        #region private variables

        /// <summary>
        /// id, longitude and latitude have no initializer, so C# starts them at 0, the same value
        /// clocks, miles and yards are given explicitly.
        /// </summary>
        private int _id;
        private int _longitude;
        private int _latitude;
        private int _clocks = 0;
        private int _miles = 0;
        private int _yards = 0;


        /// <summary>
        /// Strings start as empty rather than null, so a fresh Member returns "" from every string
        /// property; the setters do not guard, so assigning null stores null.
        /// </summary>
        private string _name = "";
        private string _strasse = "";
        private string _plz = "";
        private string _ort = "";
        private string _telefonnummer = "";
        private string _loftnumber = "";
        private string _loftletter = "";
        private string _notes = "";

        /// <summary>
        /// A new Member reports raceonly as true until something sets it to false.
        /// </summary>
        private bool _raceonly = true;


        private string _LiberationPointsCode = "";



        #endregion //private variables


        /// <summary>
        /// The constructor does nothing, because all starting state comes from the field
        /// initializers above.
        /// </summary>
        public Member()
        {
        }


        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string strasse
        {
            get
            {
                return _strasse;
            }
            set
            {
                _strasse = value;
            }
        }

        public string plz
        {
            get
            {
                return _plz;
            }
            set
            {
                _plz = value;
            }
        }

        public string ort
        {
            get
            {
                return _ort;
            }
            set
            {
                _ort = value;
            }
        }

        public string telefonnummer
        {
            get
            {
                return _telefonnummer;
            }
            set
            {
                _telefonnummer = value;
            }
        }

        public string loftnumber
        {
            get
            {
                return _loftnumber;
            }
            set
            {
                _loftnumber = value;
            }
        }


        /// <summary>
        /// Only whole numbers are held here, and the setter stores whatever it is given with no
        /// range check.
        /// </summary>
        public int longitude
        {
            get
            {
                return _longitude;
            }
            set
            {
                _longitude = value;
            }
        }
        public int latitude
        {
            get
            {
                return _latitude;
            }
            set
            {
                _latitude = value;
            }
        }

        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public int clocks
        {
            get
            {
                return _clocks;
            }
            set
            {
                _clocks = value;
            }
        }


        public string loftletter
        {
            get
            {
                return _loftletter;
            }
            set
            {
                _loftletter = value;
            }
        }

        public string notes
        {
            get
            {
                return _notes;
            }
            set
            {
                _notes = value;
            }
        }

        public bool raceonly
        {
            get
            {
                return _raceonly;
            }
            set
            {
                _raceonly = value;
            }
        }


        /// <summary>
        /// The code is stored exactly as given, with no format or length check.
        /// </summary>
        public string LiberationPointsCode
        {
            get
            {
                return _LiberationPointsCode;
            }
            set
            {
                _LiberationPointsCode = value;
            }
        }





        /// <summary>
        /// miles and yards are independent, and nothing carries one into the other, so setting
        /// yards to 2000 keeps 2000 and leaves miles unchanged.
        /// </summary>
        public int miles
        {
            get
            {
                return _miles;
            }
            set
            {
                _miles = value;
            }
        }

        public int yards
        {
            get
            {
                return _yards;
            }
            set
            {
                _yards = value;
            }
        }






        /// <summary>
        /// With the default name this returns an empty string, and it returns null if name was set
        /// to null.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
    }
}

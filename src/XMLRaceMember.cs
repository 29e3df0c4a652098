/*
 * Holds one flyer's id, contact fields, distance parts and clocks, which createXML turns into a
 * Flyer element with nested Clock and Pigeon elements. Which members are written depends on id,
 * and how miles and yards combine depends on Setup.
 */
using System.Collections.Generic;

namespace Evvolia
{
    class XMLRaceMember
    {
        /// <summary>
        /// createXML writes this member only when id is greater than zero, so the default of 0
        /// leaves it out.
        /// </summary>
        private int _id;
        private string _name = "";
        private string _strasse = "";
        private string _plz = "";
        private string _ort = "";
        private string _telefonnummer = "";
        /// <summary>
        /// createXML takes the Format attribute from Setup, not from this field.
        /// </summary>
        private string _distanceFormat = "";
        /// <summary>
        /// Large part of the distance; createXML multiplies it by 1000 or 1760 according to Setup
        /// and adds yards.
        /// </summary>
        private int _miles;
        /// <summary>
        /// Small part of the distance: metres or yards, added to miles times 1000 or 1760.
        /// </summary>
        private int _yards;
        private string _loftnumber = "";
        private string _loftletter = "";
        private List<XMLRaceClock> _XMLRaceClock = new List<XMLRaceClock>();

        public XMLRaceMember()
        {
        }

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Written as FlyersStreet; plz, ort and telefonnummer are written as Postcode, Town and
        /// TelephoneNumber.
        /// </summary>
        public string strasse
        {
            get { return _strasse; }
            set { _strasse = value; }
        }

        public string plz
        {
            get { return _plz; }
            set { _plz = value; }
        }

        public string ort
        {
            get { return _ort; }
            set { _ort = value; }
        }

        public string telefonnummer
        {
            get { return _telefonnummer; }
            set { _telefonnummer = value; }
        }

        public string distanceFormat
        {
            get { return _distanceFormat; }
            set { _distanceFormat = value; }
        }

        public int miles
        {
            get { return _miles; }
            set { _miles = value; }
        }

        public int yards
        {
            get { return _yards; }
            set { _yards = value; }
        }

        public string loftnumber
        {
            get { return _loftnumber; }
            set { _loftnumber = value; }
        }

        public string loftletter
        {
            get { return _loftletter; }
            set { _loftletter = value; }
        }

        /// <summary>
        /// Live list of clocks; createXML writes each one as a Clock element under this flyer, in
        /// list order.
        /// </summary>
        public List<XMLRaceClock> XMLRaceClock
        {
            get
            {
                return _XMLRaceClock;
            }
        }

        public void Add_XMLRaceClock(XMLRaceClock item)
        {
            _XMLRaceClock.Add(item);
        }
    }
}

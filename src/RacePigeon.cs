using System;

namespace Evvolia
{
    /// <summary>
    /// One pigeon of a race: a line clocked in a timing clock, or a pigeon whose arrival is
    /// entered by hand. The ring number is shown in lists.
    /// </summary>
    class RacePigeon
    {
        private int _ID;
        private int _Pidgeon_ID;
        private string _RacePigeonSet = "";
        private string _Association = "";
        private string _GebJahr = "";
        private string _Regletter = "";
        private string _Regnumber = "";
        private string _Sex = "";
        private string _ElecNumber = "";
        private string _Color = "";
        private string _Notes = "";
        private string _ClockingTime = "";

        public RacePigeon()
        {
        }

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int Pidgeon_ID
        {
            get { return _Pidgeon_ID; }
            set { _Pidgeon_ID = value; }
        }

        /// <summary>
        /// The line as the clock sent it.
        /// </summary>
        public string RacePigeonSet
        {
            get { return _RacePigeonSet; }
            set { _RacePigeonSet = value; }
        }

        public string Association
        {
            get { return _Association; }
            set { _Association = value; }
        }

        public string GebJahr
        {
            get { return _GebJahr; }
            set { _GebJahr = value; }
        }

        public string Regletter
        {
            get { return _Regletter; }
            set { _Regletter = value; }
        }

        public string Regnumber
        {
            get { return _Regnumber; }
            set { _Regnumber = value; }
        }

        public string Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }

        public string ElecNumber
        {
            get { return _ElecNumber; }
            set { _ElecNumber = value; }
        }

        public string Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        /// <summary>
        /// The arrival as text, empty while the pigeon has not arrived.
        /// </summary>
        public string ClockingTime
        {
            get { return _ClockingTime; }
            set { _ClockingTime = value; }
        }

        /// <summary>
        /// The ring number, formatted as Pidgeon formats it.
        /// </summary>
        public override string ToString()
        {
            int jahr;
            int nummer;
            Int32.TryParse(_GebJahr, out jahr);
            Int32.TryParse(_Regnumber, out nummer);
            Pidgeon p = new Pidgeon();
            p.Abkuerzung = _Association;
            p.Geburtsjahr = jahr;
            p.RegistrationLetter = _Regletter;
            p.RegistrationNumber = nummer;
            return p.ToString();
        }
    }
}

/*
 * Holds one clock's data as plain get/set properties. ToString returns the serial number, so the
 * object appears as that number wherever it is converted to text.
 */
using System;

namespace Evvolia
{
    class Clock
    {
        private int _id;
        private int _Member_ID;
        private int _SerialNumber;
        /// <summary>
        /// Stays DateTime.MinValue until assigned, while every string field starts empty rather
        /// than null.
        /// </summary>
        private DateTime _DateSynchronise;
        private String _SyncClock = "";
        private String _SyncDB = "";
        private String _Name = "";
        private int _AnzahlPidgeon;

        public Clock() { }
        public int id
        {
            set { this._id = value; }
            get { return this._id; }
        }

        public int Member_ID
        {
            set { this._Member_ID = value; }
            get { return this._Member_ID; }
        }

        public int SerialNumber
        {
            set { this._SerialNumber = value; }
            get { return this._SerialNumber; }
        }

        public DateTime DateSynchronise
        {
            set { this._DateSynchronise = value; }
            get { return this._DateSynchronise; }
        }

        public String SyncClock
        {
            set { this._SyncClock = value; }
            get { return this._SyncClock; }
        }

        public String SyncDB
        {
            set { this._SyncDB = value; }
            get { return this._SyncDB; }
        }

        public String Name
        {
            set { this._Name = value; }
            get { return this._Name; }
        }

        public int AnzahlPidgeon
        {
            set { this._AnzahlPidgeon = value; }
            get { return this._AnzahlPidgeon; }
        }

        /// <summary>
        /// A serial that was never set appears as 0.
        /// </summary>
        override public String ToString()
        {
            return Convert.ToString(this._SerialNumber);
        }

        /// <summary>
        /// FWVersion, BIOS and Country are declared apart from the other fields but behave the same
        /// way, each starting as an empty string.
        /// </summary>
        private String _FWVersion = "";
        private String _BIOS = "";
        private String _Country = "";

        public String FWVersion
        {
            set { this._FWVersion = value; }
            get { return this._FWVersion; }
        }

        public String BIOS
        {
            set { this._BIOS = value; }
            get { return this._BIOS; }
        }

        public String Country
        {
            set { this._Country = value; }
            get { return this._Country; }
        }
    }
}

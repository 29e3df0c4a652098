/*
 * Holds one clocked bird's race record as plain get/set properties with no logic of its own.
 * CalculateRace.SearchPigeon fills one per query row, copying clock times, registration data,
 * owner and distance, and leaves any column that came back NULL at its default.
 * CalculateRace.Calculate then reads the times and distance, writes FlyingTime and Velocity back
 * into the same object, and orders the list by Velocity.
 */
using System;

namespace Evvolia
{
    class CalculatePigeon
    {
        private int _LibPoint_ID;
        private int _Clock_ID;
        /// <summary>
        /// The three clock timestamps stay at DateTime.MinValue, whose Ticks are 0, when their
        /// column is NULL; SearchPigeon relies on that zero to drop records missing MasterTime or
        /// ModulTime.
        /// </summary>
        private DateTime _SyncTime;
        private DateTime _MasterTime;
        private DateTime _ModulTime;
        private int _RacePigeon_ID;
        /// <summary>
        /// Only records whose ClockingTime is later than the liberation date survive SearchPigeon,
        /// and Calculate measures flight time from the liberation date to this value.
        /// </summary>
        private DateTime _ClockingTime;
        /// <summary>
        /// Written by Calculate as distance units per minute of corrected flight time; it is the
        /// only key CalculateRaceComparer sorts on.
        /// </summary>
        private double _Velocity;
        private string _Name = "";
        /// <summary>
        /// Calculate sums Miles and Yards into one distance, with Miles weighted by 1000 or 1760
        /// depending on Setup's CheckMarkers flag.
        /// </summary>
        private int _Miles;
        private int _Yards;
        private int _Member_ID;
        private int _Place;
        private string _Abkuerzung = "";
        private int _Geburtsjahr;
        private string _RegistrationLetter = "";
        private int _RegistrationNumber;
        private string _Sex = "";

        /// <summary>
        /// Calculate stores the corrected flight time here rounded to whole seconds, while Velocity
        /// is computed from the unrounded value.
        /// </summary>
        private TimeSpan _FlyingTime;
        private string _Notes = "";

        public CalculatePigeon() { }
        public int LibPoint_ID
        {
            set { this._LibPoint_ID = value; }
            get { return this._LibPoint_ID; }
        }

        public int Clock_ID
        {
            set { this._Clock_ID = value; }
            get { return this._Clock_ID; }
        }
        public DateTime SyncTime
        {
            set { this._SyncTime = value; }
            get { return this._SyncTime; }
        }
        public DateTime MasterTime
        {
            set { this._MasterTime = value; }
            get { return this._MasterTime; }
        }

        public DateTime ModulTime
        {
            set { this._ModulTime = value; }
            get { return this._ModulTime; }
        }

        public int RacePigeon_ID
        {
            set { this._RacePigeon_ID = value; }
            get { return this._RacePigeon_ID; }
        }

        public DateTime ClockingTime
        {
            set { this._ClockingTime = value; }
            get { return this._ClockingTime; }
        }

        public double Velocity
        {
            set { this._Velocity = value; }
            get { return this._Velocity; }
        }

        public string Name
        {
            set { this._Name = value; }
            get { return this._Name; }
        }

        public int Miles
        {
            set { this._Miles = value; }
            get { return this._Miles; }
        }

        public int Yards
        {
            set { this._Yards = value; }
            get { return this._Yards; }
        }

        public int Member_ID
        {
            set { this._Member_ID = value; }
            get { return this._Member_ID; }
        }

        public int Place
        {
            set { this._Place = value; }
            get { return this._Place; }
        }

        public string Abkuerzung
        {
            get { return this._Abkuerzung; }
            set { this._Abkuerzung = value; }
        }

        public int Geburtsjahr
        {
            get { return this._Geburtsjahr; }
            set { this._Geburtsjahr = value; }
        }

        public string RegistrationLetter
        {
            get { return this._RegistrationLetter; }
            set { this._RegistrationLetter = value; }
        }

        public int RegistrationNumber
        {
            get { return this._RegistrationNumber; }
            set { this._RegistrationNumber = value; }
        }

        public string Sex
        {
            get { return this._Sex; }
            set { this._Sex = value; }
        }

        public TimeSpan FlyingTime
        {
            get { return this._FlyingTime; }
            set { this._FlyingTime = value; }
        }

        public string Notes
        {
            get { return this._Notes; }
            set { this._Notes = value; }
        }
    }
}

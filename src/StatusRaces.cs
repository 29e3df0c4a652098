/*
 * Mutable record of one clocking entry: integer ids, a clocking time and two bird counts, each
 * exposed through a get/set property over its own private field with no validation or derived
 * values.
 */
using System;

namespace Evvolia
{
    class StatusRaces
    {
        int _member_id;
        int _clock_id;
        int _serialNumber;
        int _pideon_id;
        /// <summary>
        /// Until set, this stays DateTime.MinValue, since the constructor assigns nothing.
        /// </summary>
        DateTime _clockingTime;
        int _birdsMarked;
        int _birdsArrived;
        /// <summary>
        /// Starts as an empty string rather than null, so member_name reads are non-null until a
        /// caller assigns null.
        /// </summary>
        string _member_name="";
        public StatusRaces()
        {

        }
        public int member_id
        {
            get { return _member_id; }
            set { _member_id = value; }
        }
        public string member_name
        {
            get { return _member_name; }
            set { _member_name = value; }
        }
        public int clock_id
        {
            get { return _clock_id; }
            set { _clock_id = value; }
        }
        public int serialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        public int pideon_id
        {
            get { return _pideon_id; }
            set { _pideon_id = value; }
        }
        public DateTime clockingTime
        {
            get { return _clockingTime; }
            set { _clockingTime = value; }
        }
        public int birdsMarked
        {
            get { return _birdsMarked; }
            set { _birdsMarked = value; }
        }
        public int birdsArrived
        {
            get { return _birdsArrived; }
            set { _birdsArrived = value; }
        }
    }
}

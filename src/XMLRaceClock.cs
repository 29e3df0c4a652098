/*
 * Holds one clock's serial number, its time strings and the pigeons clocked on it, nested under a
 * member for createXML to write as a Clock element.
 */
using System.Collections.Generic;

namespace Evvolia
{
    class XMLRaceClock
    {
        /// <summary>
        /// Unlike the other strings here, this one has no initial value and stays null until it is
        /// set.
        /// </summary>
        private string _SerialNumber;
        private string _RaceSynchTime = "";
        private string _TimeMasterClock = "";
        private string _TimeModuleClock = "";
        private string _LiberationDate = "";
        private List<RacePigeon> _RacePigeon = new List<RacePigeon>();

        public XMLRaceClock()
        {
        }

        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }

        public string RaceSynchTime
        {
            get { return _RaceSynchTime; }
            set { _RaceSynchTime = value; }
        }

        public string TimeMasterClock
        {
            get { return _TimeMasterClock; }
            set { _TimeMasterClock = value; }
        }

        public string TimeModuleClock
        {
            get { return _TimeModuleClock; }
            set { _TimeModuleClock = value; }
        }

        /// <summary>
        /// Returns the live list; createXML writes the pigeons under this clock in the order they
        /// were added.
        /// </summary>
        public List<RacePigeon> RacePigeon
        {
            get
            {
                return _RacePigeon;
            }
        }

        public void Add_RacePigeon(RacePigeon item)
        {
            _RacePigeon.Add(item);
        }
    }
}

using System.Collections.Generic;

namespace Evvolia
{
    /// <summary>
    /// The race data downloaded from one timing clock: its serial number and the races and
    /// trainings in it.
    /// </summary>
    class RaceClock
    {
        private string _SerialNumber = "";
        private List<RaceLibCode> _Racelibcode = new List<RaceLibCode>();

        public RaceClock()
        {
        }

        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }

        public List<RaceLibCode> Racelibcode
        {
            get
            {
                return _Racelibcode;
            }
        }

        public void Add_Racelibcode(RaceLibCode item)
        {
            _Racelibcode.Add(item);
        }
    }
}

/*
 * Holds one race or training read from a timing clock as plain data. Each header value is a string
 * property over a private field, and the clocked pigeons collect in a list. Every string field
 * starts as an empty string, so a property is never null unless a caller sets it to null.
 */
using System.Collections.Generic;

namespace Evvolia
{
    /// <summary>
    /// A race or training read from a timing clock: the header line with its times and the
    /// pigeons clocked in it.
    /// </summary>
    class RaceLibCode
    {
        private string _RaceLibCodeSet = "";
        private string _Association = "";
        private string _LoftNumber = "";
        private string _Abbrivation = "";
        private string _LiberationCode = "";
        private string _RaceSynchTime = "";
        private string _TimeMasterClock = "";
        private string _TimeModuleClock = "";
        /// <summary>
        /// "dd.mm", or empty.
        /// </summary>
        private string _LiberationDate = "";
        /// <summary>
        /// Created together with the object and never replaced, because RacePigeon has only a
        /// getter.
        /// </summary>
        private List<RacePigeon> _RacePigeon = new List<RacePigeon>();

        public RaceLibCode()
        {
        }

        /// <summary>
        /// The header line as the clock sent it.
        /// </summary>
        public string RaceLibCodeSet
        {
            get { return _RaceLibCodeSet; }
            set { _RaceLibCodeSet = value; }
        }

        public string Association
        {
            get { return _Association; }
            set { _Association = value; }
        }

        public string LoftNumber
        {
            get { return _LoftNumber; }
            set { _LoftNumber = value; }
        }

        public string Abbrivation
        {
            get { return _Abbrivation; }
            set { _Abbrivation = value; }
        }

        public string LiberationCode
        {
            get { return _LiberationCode; }
            set { _LiberationCode = value; }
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

        public string LiberationDate
        {
            get { return _LiberationDate; }
            set { _LiberationDate = value; }
        }

        public List<RacePigeon> RacePigeon
        {
            get
            {
                // Returns the field itself, not a copy, so callers can change the list directly as
                // well as through Add_RacePigeon.
                return _RacePigeon;
            }
        }

        /// <summary>
        /// Appends in call order and checks nothing, so duplicates and null items are kept.
        /// </summary>
        public void Add_RacePigeon(RacePigeon item)
        {
            _RacePigeon.Add(item);
        }
    }
}

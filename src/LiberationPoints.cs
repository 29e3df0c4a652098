/*
 * Holds one liberation site record as a plain property bag. Each property reads and writes its own
 * backing field, and ToString gives only the site details.
 */
using System;

namespace Evvolia
{
    public class LiberationPoints
    {
        private int _id;
        /// <summary>
        /// String fields start empty rather than null, so an unfilled object still returns "" from
        /// its getters and from ToString.
        /// </summary>
        private string _LiberationCode = "";
        private string _Abbreviation = "";
        private string _LiberationSiteDetails = "";
        /// <summary>
        /// With no initializer this is DateTime.MinValue until it is set; the two counts below
        /// start at 0.
        /// </summary>
        private DateTime _LibarationDate;
        private int _NumberOfClocks;
        private int _NumberOfPigeon;
        private String _Club = "";

        public LiberationPoints()
        {
        }

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int NumberOfClocks
        {
            get { return _NumberOfClocks; }
            set { _NumberOfClocks = value; }
        }

        public int NumberOfPigeon
        {
            get { return _NumberOfPigeon; }
            set { _NumberOfPigeon = value; }
        }

        public string LiberationCode
        {
            get { return _LiberationCode; }
            set { _LiberationCode = value; }
        }

        public string Abbreviation
        {
            get { return _Abbreviation; }
            set { _Abbreviation = value; }
        }

        public string LiberationSiteDetails
        {
            get { return _LiberationSiteDetails; }
            set { _LiberationSiteDetails = value; }
        }

        public DateTime LibarationDate
        {
            get { return _LibarationDate; }
            set { _LibarationDate = value; }
        }

        public string Club
        {
            get { return _Club; }
            set { _Club = value; }
        }

        /// <summary>
        /// The site, as the liberation site list on the Races page shows it.
        /// </summary>
        public override string ToString()
        {
            return _LiberationSiteDetails;
        }
    }
}

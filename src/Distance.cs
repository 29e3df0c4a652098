/*
 * Holds one member's distance to a release point in miles and yards, together with the member id,
 * name, loft number and loft letter and the release code. It is a plain property bag with no
 * logic.
 */
namespace Evvolia
{
    class Distance
    {
        private int _memberID;
        /// <summary>
        /// The string fields start as empty strings, so reading one before it is assigned gives ""
        /// rather than null.
        /// </summary>
        private string _LiberationPointsCode = "";
        private string _membername = "";
        private string _loftnumber = "";
        private string _loftletter = "";
        private int _miles;
        private int _yards;

        public Distance() { }
        public int memberID
        {
            get { return _memberID; }
            set { _memberID = value; }
        }
        public string LiberationPointsCode
        {
            get { return _LiberationPointsCode; }
            set { _LiberationPointsCode = value; }
        }
        public string membername
        {
            get { return _membername; }
            set { _membername = value; }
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
    }
}

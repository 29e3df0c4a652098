/*
 * Plain holder for a club's name and address strings, each starting as an empty string rather than
 * null; no code here validates or formats them.
 */
namespace Evvolia
{
    public class Club
    {
        private string _Name = "";
        private string _Strasse = "";
        private string _Stadt = "";
        private string _PLZ = "";

        public string Name
        {
            set { this._Name = value; }
            get { return this._Name; }
        }

        public string Strasse
        {
            set { this._Strasse = value; }
            get { return this._Strasse; }
        }

        public string Stadt
        {
            set { this._Stadt = value; }
            get { return this._Stadt; }
        }

        public string PLZ
        {
            set { this._PLZ = value; }
            get { return this._PLZ; }
        }

    }
}

using System;

namespace Evvolia
{
    /// <summary>
    /// A RaceCoding row: the club a race belongs to and its abbreviation. Digit 0 is the row whose
    /// abbreviation the user sets. The club is shown in lists.
    /// </summary>
    class RaceCoding
    {
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public String abkuerzung
        {
            get { return _abkuerzung; }
            set { _abkuerzung = value; }
        }

        public String club
        {
            get { return _club; }
            set { _club = value; }
        }

        public int digit
        {
            get { return _digit; }
            set { _digit = value; }
        }

        private int _id;
        private string _abkuerzung = "";
        private string _club = "";
        private int _digit;

        public override string ToString()
        {
            return _club;
        }
    }
}

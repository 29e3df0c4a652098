using System;

namespace Evvolia
{
    /// <summary>
    /// A row of Rules or ClubRules: a ring association or a club's rule set. The name is shown in
    /// lists, or the abbreviation where only that was read.
    /// </summary>
    class Rules
    {
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public String name
        {
            get { return _name; }
            set { _name = value; }
        }

        public String abkuerzung
        {
            get { return _abkuerzung; }
            set { _abkuerzung = value; }
        }

        public int digit
        {
            get { return _digit; }
            set { _digit = value; }
        }

        private int _id;
        private string _name = "";
        private string _abkuerzung = "";
        private int _digit;

        public override string ToString()
        {
            if (_name.Equals(""))
            {
                return _abkuerzung;
            }
            return _name;
        }
    }
}

/*
 * Holds one colour row as id, name, abbreviation and token, and ToString returns only the name.
 */
using System;

namespace Evvolia
{
    class PigeonColor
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

        public String token
        {
            get { return _token; }
            set { _token = value; }
        }




        private int _id;
        /// <summary>
        /// Strings start empty, so ToString on an unfilled object returns "" rather than null.
        /// </summary>
        private string _name = "";
        private string _abkuerzung = "";
        private string _token = "";

        public override string ToString()
        {
            return _name;
        }
    }
}

/*
 * Holds one race's header strings and its ordered list of members, which createXML walks to write
 * the Race element and its Flyer children.
 */
using System.Collections.Generic;

namespace Evvolia
{
    class XMLRace
    {   
        /// <summary>
        /// The string fields start empty rather than null, so an unset field is written as an empty
        /// XML element.
        /// </summary>
        private string _Association = "";
        private string _LiberationDate = "";
        private string _LiberationCode = "";
        private string _EVVOLIADisplay = "";
        private string _LiberationSites = "";
        private List<XMLRaceMember> _XMLRaceMember = new List<XMLRaceMember>();

        public XMLRace()
        {
        }

        public string Association
        {
            get { return _Association; }
            set { _Association = value; }
        }

        public string LiberationDate
        {
            get { return _LiberationDate; }
            set { _LiberationDate = value; }
        }

        public string LiberationCode
        {
            get { return _LiberationCode; }
            set { _LiberationCode = value; }
        }

        public string EVVOLIADisplay
        {
            get { return _EVVOLIADisplay; }
            set { _EVVOLIADisplay = value; }
        }

        public string LiberationSites
        {
            get { return _LiberationSites; }
            set { _LiberationSites = value; }
        }

        /// <summary>
        /// Read-only property that returns the live list, so callers can add through it or through
        /// Add_XMLRaceMember; createXML writes the members in list order.
        /// </summary>
        public List<XMLRaceMember> XMLRaceMember
        {
            get
            {
                return _XMLRaceMember;
            }
        }

        public void Add_XMLRaceMember(XMLRaceMember item)
        {
            _XMLRaceMember.Add(item);
        }
    }
}

using System;
using System.Drawing;

namespace Evvolia
{
    /// <summary>
    /// Single instance holding the program's settings: the Setup row as loadSetup reads it, the
    /// club's rule set and what the running program finds out (base station, printing).
    /// </summary>
    class Setup
    {
        private static Object o = new Object();

        private static Setup instance = null;

        public static Setup getInstance()
        {
            lock (o)
            {
                if (instance == null)
                {
                    instance = new Setup();
                    return instance;
                }
                else
                {
                    return instance;
                }
            }
        }

        private Setup() { }

        /// <summary>
        /// "COMn"; empty until a base station has been found.
        /// </summary>
        public String Comport
        {
            get { return _Comport; }
            set { _Comport = value; }
        }

        public int Protocol
        {
            get { return _Protocol; }
            set { _Protocol = value; }
        }

        public int Backupdays
        {
            get { return _Backupdays; }
            set { _Backupdays = value; }
        }

        public DateTime LastBackup
        {
            get { return _LastBackup; }
            set { _LastBackup = value; }
        }

        /// <summary>
        /// True for metres, false for miles and yards.
        /// </summary>
        public bool CheckMarkers
        {
            get { return _CheckMarkers; }
            set { _CheckMarkers = value; }
        }

        public String Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        public int Copies
        {
            get { return _Copies; }
            set { _Copies = value; }
        }

        public bool ShowPigComments
        {
            get { return _ShowPigComments; }
            set { _ShowPigComments = value; }
        }

        /// <summary>
        /// "", "en", "de" or "bg".
        /// </summary>
        public String SWLanguage
        {
            get { return _SWLanguage; }
            set { _SWLanguage = value; }
        }

        public Image Clublogo
        {
            get { return _Clublogo; }
            set { _Clublogo = value; }
        }

        /// <summary>
        /// The rule-set code from CountryCode.getRulesCode; -1 while no club rules are set.
        /// </summary>
        public int Verband
        {
            get { return _Verband; }
            set { _Verband = value; }
        }

        public String Abkuerzung
        {
            get { return _Abkuerzung; }
            set { _Abkuerzung = value; }
        }

        public bool FoundComport
        {
            get { return _FoundComport; }
            set { _FoundComport = value; }
        }

        /// <summary>
        /// True while the base station prints; clock jobs wait for it.
        /// </summary>
        public bool printing
        {
            get { return _printing; }
            set { _printing = value; }
        }

        /// <summary>
        /// The most pigeons one member may have.
        /// </summary>
        public int maxPigeon
        {
            get { return _maxPigeon; }
        }

        private String _Comport = "";
        private int _Protocol;
        private int _Backupdays;
        private DateTime _LastBackup;
        private bool _CheckMarkers;
        private String _Version = "";
        private int _Copies = 1;
        private bool _ShowPigComments;
        private String _SWLanguage = "";
        private Image _Clublogo = null;
        private int _Verband = -1;
        private String _Abkuerzung = "";
        private bool _FoundComport = false;
        private volatile bool _printing = false;
        private int _maxPigeon = 500;
    }
}

/*
 * Keeps one shared Jet OLE DB database object: callers get it from getInstance, set the connection
 * string with a setPreferences overload, and createDatabase then builds an empty database file
 * from that string through ADOX.
 */
using System.Data.OleDb;
using System.Text;

using ADOX;


namespace Evvolia
{
    partial class OLEDatabase
    {
        private bool open = false;

        private OleDbConnection getOleDbConnection() { return con; }

        private OleDbConnection con;
        private OleDbTransaction transaction;
        private string connectionString = "";
        private string database = "";

        private OLEDatabase() { }

        /// <summary>
        /// The null check runs inside the lock, so two threads on first use cannot each build an
        /// instance.
        /// </summary>
        public static OLEDatabase getInstance() {
            lock (o) {
                if (instance == null) {
                    instance = new OLEDatabase();
                    return instance;
                }
                return instance;
            }
        }


        /// <summary>
        /// The string ends with a semicolon, which createDatabase relies on when it appends its
        /// engine-type setting.
        /// </summary>
        public void setPreferences(string provider, string database, StringBuilder password) {
            connectionString =
            "Provider=" + provider + ";Data Source=" + database + ";Jet OLEDB:Database Password=" + password + ";" +
                "Jet OLEDB:Encrypt Database=True;";
            this.database = database;
        }

        /// <summary>
        /// The string is stored as given, so it must end with a semicolon for createDatabase to
        /// append to it.
        /// </summary>
        public void setPreferences(StringBuilder connection, string database) {
            this.connectionString = connection.ToString();
            this.database = database;
        }

        /// <summary>
        /// Creates the empty database file; the tables come from UpdateDatabase.
        /// </summary>
        private bool createDatabase() {
            // Any exception from ADOX is caught and reported only as false.
            try {
                CatalogClass cat = new CatalogClass();
                cat.Create(connectionString + "Jet OLEDB:Engine Type=5");
                return true;
            } catch {
                return false;
            }
        }
       }
}

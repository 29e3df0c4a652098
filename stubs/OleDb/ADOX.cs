// Stand-in for ADOX (the Jet catalogue COM library): Create makes the empty database file named
// by the connection string's Data Source, as an SQLite file for the Jet OLE DB stand-in beside
// this file. Engine type, password and encryption are not honoured.
using System.Data.OleDb;
using System.IO;

namespace ADOX
{
    class CatalogClass
    {
        public object Create(string ConnectString)
        {
            string file = OleDbConnection.DataSource(ConnectString);
            if (File.Exists(file)) {
                throw new IOException("Database already exists.");
            }
            File.Create(file).Dispose();
            return null;
        }
    }
}

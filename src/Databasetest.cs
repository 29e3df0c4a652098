using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;
using System.Reflection;

using ADOX;

namespace Evvolia
{
  /// <summary>
  /// The class handle the database connection.
  /// </summary>
  internal class Databasetest
  {

    private bool open = false;
    private OleDbConnection myAccessConn;

    /// <summary>
    /// The relative file name is resolved against the process working directory.
    /// </summary>
    private string strAccessConn = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=BugTypes.MDB";
    // SQL select statement.
    private string strAccessSelect = "SELECT * FROM Categories";

    /// <summary>
    /// Creates an empty database with Jet engine type 5 at a fixed path.
    /// </summary>
    public void createDB()
    {
      CatalogClass cat = new CatalogClass();

      // Create gives back the catalogue's open connection to the new file; it is closed and the
      // catalogue released, so the file is free.
      object con = cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=D:\\NewMDB.dat;Jet OLEDB:Engine Type=5");
      if (con != null)
      {
        con.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, con, null);
      }
      System.Runtime.InteropServices.Marshal.ReleaseComObject(cat);
    }

    /// <summary>
    /// Only constructs the connection object; the connection itself is opened and closed by each
    /// query.
    /// </summary>
    public bool openConnection()
    {
      // Open a connection with the Access database.
      try
      {
        myAccessConn = new OleDbConnection(strAccessConn);

      }
      catch(System.Exception exc)
      {
        MessageBox.Show(String.Format("Error: Failed to create a database connection. \n{0}", exc.Message));

        open = false;
        return false;
      }
      open = true;
      return true;
    }

    // returns a DataSet
    public DataSet queryDB(string query)
    {
      // Create the ADO.NET objects.
      try
      {
        // The filled rows go into a table named "Categories", whatever the query reads.
        DataSet customers = new DataSet();
        OleDbCommand myAccessCommand = new OleDbCommand(query, myAccessConn);
        OleDbDataAdapter myAccessDataAdapter = new OleDbDataAdapter(myAccessCommand);
        // Open the connection and fill the data set.
        myAccessConn.Open();
        myAccessDataAdapter.Fill(customers, "Categories");
        return customers;
      }
      catch(System.Exception exc)
      {
        MessageBox.Show(String.Format("Error: Failed to retrieve the required data from the DataBase.\n{0}", exc.Message));
        return null;
      }
      finally
      {
      // Close the connection.
        myAccessConn.Close();
      }
    }

    /// <summary>
    /// Only opens and closes the connection; the statement is never executed.
    /// </summary>
    public bool executeStatement(string statement)
    {
      // Create the ADO.NET objects.

      try
      {
        OleDbCommand myAccessCommand = new OleDbCommand(statement, myAccessConn);
        OleDbDataAdapter myAccessDataAdapter = new OleDbDataAdapter(myAccessCommand);
        // Open the connection.
        myAccessConn.Open();
      }
      catch(System.Exception exc)
      {
        MessageBox.Show(String.Format("Error: Failed to retrieve the required data from the DataBase.\n{0}", exc.Message));
        return false;
      }
      finally
      {
        // Close the connection.
        myAccessConn.Close();
      }
      return true;
    }

    /// <summary>
    /// Uses its own connection, not the field, and likewise never executes the insert.
    /// </summary>
    public void testDBinsert(string insert) {
      // Create the ADO.NET objects.

      // create the database connection string
      OleDbConnection myAccessConn = null;
      try
      {
        myAccessConn = new OleDbConnection(strAccessConn);
      }
      catch(System.Exception exc)
      {
        MessageBox.Show(String.Format("Error: Failed to create a database connection. \n{0}", exc.Message));
        return;
      }

      try
      {
        OleDbCommand myAccessCommand = new OleDbCommand(insert, myAccessConn);
        OleDbDataAdapter myAccessDataAdapter = new OleDbDataAdapter(myAccessCommand);
        // Open the connection.
        myAccessConn.Open();
      }
      catch(System.Exception exc)
      {
        MessageBox.Show(String.Format("Error: Failed to retrieve the required data from the DataBase.\n{0}", exc.Message));
        return;
      }
      finally
      {
      // Close the connection.
      myAccessConn.Close();
      }
    }

    /// <summary>
    /// Loads the Categories table and shows the table count, row and column counts, each column,
    /// and the first two fields of each row in separate message boxes.
    /// </summary>
    public void testDB() {
      // Create the ADO.NET objects.
      DataSet customers = new DataSet();

      // create the database connection string
      OleDbConnection myAccessConn = null;
      try
      {
        myAccessConn = new OleDbConnection(strAccessConn);
      }
      catch(System.Exception exc)
      {
        MessageBox.Show(String.Format("Error: Failed to create a database connection. \n{0}", exc.Message));
        return;
      }

      try
      {
        OleDbCommand myAccessCommand = new OleDbCommand(strAccessSelect, myAccessConn);
        OleDbDataAdapter myAccessDataAdapter = new OleDbDataAdapter(myAccessCommand);
        // Open the connection and fill the data set.
        myAccessConn.Open();
        myAccessDataAdapter.Fill(customers, "Categories");
      }
      catch(System.Exception exc)
      {
        MessageBox.Show(String.Format("Error: Failed to retrieve the required data from the DataBase.\n{0}", exc.Message));
        return;
      }
      finally
      {
        // Close the connection.
        myAccessConn.Close();
      }
    // Show the data in the data set.
    // Fill a DataSet, then show three pieces of information:
    // a) The number of tables in the dataset.
    // b) The number of rows and columns in the table
    // c) The contents of each row.
    DataTableCollection tables = customers.Tables;
    foreach (DataTable table in tables)
    {
      MessageBox.Show(String.Format("Found data table {0}", table.TableName));
    }
    // a) The number of tables in the dataset.
    MessageBox.Show(String.Format("{0} tables in data set", customers.Tables.Count));
    MessageBox.Show(String.Format("{0} tables in data set", tables.Count));
    // b) The number of rows and columns in the table
    MessageBox.Show(String.Format("{0} rows in Categories table", customers.Tables["Categories"].Rows.Count));
    MessageBox.Show(String.Format("{0} columns in Categories table", customers.Tables["Categories"].Columns.Count));
    // c) The contents of each row.
    DataColumnCollection columns = customers.Tables["Categories"].Columns;
    int i = 0;
    foreach (DataColumn column in columns)
    {
      i = i + 1;
      MessageBox.Show(String.Format("Column name[{0}] is {1}, of type {2}", i, column.ColumnName, column.DataType));
    }
    DataRowCollection rows = customers.Tables["Categories"].Rows;
    foreach (DataRow row in rows)
    {
      // Assumes every row has at least two columns; otherwise the indexer throws.
      MessageBox.Show(String.Format("CategoryName[{0}] is {1}", row[0], row[1]));
    }
    }

  }
}

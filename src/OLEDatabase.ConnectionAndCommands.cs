/*
 * Runs SQL against one OleDb connection kept in the shared fields con, open and transaction. The
 * query and statement methods open it on demand through openConnection when open is false, which
 * first calls createDatabase if the file named by database is missing. Every command is bound to
 * the pending transaction when there is one, so callers can group work with beginnTransaction, the
 * execute methods, then commit or rollBack. The statement methods report failure through return
 * values, while the reader, value and BLOB methods pass exceptions on. DBkomprimieren closes the
 * connection and compacts the database file with the JRO COM engine, replacing it in place.
 */
using System;
using System.Text;
using System.IO;
using System.Data.OleDb;
using System.Data;
using System.Diagnostics;
using System.Reflection;

namespace Evvolia
{
	internal partial class OLEDatabase {

		private static OLEDatabase instance = null;
		private static object o = new object();

		public void DBkomprimieren(string DBname, string path, StringBuilder password)
		{
			// Compacting needs the database closed, so the shared connection is closed first; open
			// becomes false and the next query method reopens it.
			closeConnection();

			Type jro = Type.GetTypeFromProgID("JRO.JetEngine");
			// If the JRO ProgID is not registered, msjro.dll is registered silently with regsvr32
			// and the lookup is retried after it finishes; if the DLL file is absent, jro stays
			// null and the next check throws.
			if (jro == null) {
				//die DLL ist noch nicht registriert, das machen wir doch das jetzt selbst
				string programFilesFolder = Environment.GetEnvironmentVariable("ProgramFiles");
				string msjroPath = Path.Combine(programFilesFolder, @"Common Files\System\ado\msjro.dll");
				if (File.Exists(msjroPath)) {
					Process cmdP = Process.Start("regsvr32.exe", "/s \"" + msjroPath + "\"");
					cmdP.WaitForExit();
					jro = Type.GetTypeFromProgID("JRO.JetEngine");
				}
			}
			if (jro == null) {
				throw new InvalidOperationException("JRO.JetEngine can not be created... please check if it is installed");
			}
			object jetEngine = Activator.CreateInstance(jro);			
			// filename for the compacted accessdb
			File.Delete(path + @"\tempdbEVVOLIA.dat");
			// The source is whatever connectionString points at, and the copy is written encrypted
			// with the given password; for path "C:\data" and DBname "x.mdb" the result goes to
			// C:\data\tempdbEVVOLIA.dat and then replaces C:\data\x.mdb.
			object[] args = { connectionString, @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + path + @"\tempdbEVVOLIA.dat;Jet OLEDB:Database Password=" + password + ";Jet OLEDB:Encrypt Database=True" };
			try {
				jetEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, jetEngine, args);
				// The old file is deleted only after CompactDatabase returns; if compacting
				// throws, it stays untouched and any leftover temp file is deleted at the start of
				// the next call.
				File.Delete(path + @"\" + DBname);
				File.Move(path + @"\tempdbEVVOLIA.dat", path + @"\" + DBname);
			} finally {
				// The COM object is released whether or not compacting succeeded.
				System.Runtime.InteropServices.Marshal.ReleaseComObject(jetEngine);
				jetEngine = null;
			}
		}

		/// <summary>
		/// Each call builds a new OleDbConnection in con; an open failure is swallowed and returns
		/// false without setting open.
		/// </summary>
		public bool openConnection() {
			 if (!File.Exists(database)) {
				if (!createDatabase()) {
					return false;
				}
			}
			con = new OleDbConnection();
			con.ConnectionString = connectionString;			
			try {
				con.Open();
				open = true;
		  } catch {
				return false;
		  }
		  return true;
		}

		public void dispose() {
		}

		/// <summary>
		/// Returns 0 on success, the provider error code on an OleDbException, and -1 for any other
		/// failure, including a failed open. The values in para go to the statement's placeholders
		/// in their order.
		/// </summary>
		public long executeStatement(string statement, params OleDbParameter[] para) {
			try {
				if (!open) {
					if (!openConnection()) {
						return -1;
					}
				}  
				OleDbCommand command = new OleDbCommand();
				command.CommandText = statement;
				command.CommandType = CommandType.Text;
				command.Connection = con;
				// OleDb rejects a command on a connection with a pending transaction unless the
				// command carries it, so the same step recurs in every method here.
				if (transaction != null) {
					command.Transaction = transaction;
				}
				for (int i = 0; i < para.Length; i++) {
					command.Parameters.Add(para[i]);
				}
				command.ExecuteNonQuery();
			} catch (OleDbException e) {
				return e.ErrorCode;
			} catch {
			  return -1;
			}
			return 0;
		}

    public long updateBLOB(string updateStatement, string BLOB_Attribut, Byte[] BLOB_data) {
      try {
        if (!open) {
          if (!openConnection()) {
            return -1;
          }
        }
        OleDbCommand command = new OleDbCommand(updateStatement);
        command.Connection = con;
        if (transaction != null) {
          command.Transaction = transaction;
        }
        // With a text command OleDb binds by position, so the name is only a label and the bytes
        // fill the single ? placeholder in updateStatement; return values match executeStatement.
        OleDbParameter bytesParameter = command.Parameters.Add("@" + BLOB_Attribut, OleDbType.Binary);
        bytesParameter.Value = BLOB_data;
        command.ExecuteNonQuery();
      } catch(OleDbException e) {
        return e.ErrorCode;
      } catch {
        return -1;
      }
      return 0;
    }

    public byte[] downloadBLOB(string selectStatement) {
      MemoryStream memStream = new MemoryStream();
      OleDbDataReader reader = null;
      try {
        if (!open) {
          if (!openConnection()) {
            throw new Exception();
          }
        }
        // Column 0 of the first row is copied in 1000-byte chunks; for 2500 bytes GetBytes returns
        // 1000, 1000, 500, then 0, which ends the loop with pos at 2500.
        int buffersize = 1000;
        byte[] buffer = new byte[buffersize];
        long pos = 0,retval = 0 ;        
        OleDbCommand command = new OleDbCommand(selectStatement);
        command.Connection = con;
        if (transaction != null) {
          command.Transaction = transaction;
        }
        // SequentialAccess streams the column instead of loading the row whole, and requires
        // reading at rising offsets, which pos keeps.
        reader = command.ExecuteReader(CommandBehavior.SequentialAccess);
        reader.Read();
        do {
          retval = reader.GetBytes(0, pos, buffer, 0, buffersize);
          if (retval == 0) {
            break;
          }
          memStream.Write(buffer, 0, (int)retval);
          pos += retval;
        } while(true);
        memStream.Flush();
      } catch (Exception e) {
        // Every failure, including no row to read or a failed open, reaches the caller as a plain
        // Exception carrying only the message.
        throw new Exception(e.Message);
      } finally {
        if (reader != null) {
          reader.Close();
        }
      }
      return memStream.ToArray();
    }

		/// <summary>
		///  executes a statements
		/// </summary>
		public bool executeStatements(params string[] statement) {
			if (!open) {
				if (!openConnection()) {
				return false;
				}
			}
			OleDbCommand command = new OleDbCommand();
			command.CommandType = CommandType.Text;
			command.Connection = con;
			// Marks that this call started the transaction itself and so must end it.
			bool singleTransaction = false;
			try {
				if (statement != null) {
					for (int i = 0; i < statement.Length; i++) {
						command.CommandText = statement[i];
						// A committed or rolled back OleDbTransaction has a null Connection, so a
						// spent object is replaced; the transaction begun on the first statement
						// is reused by the rest, so if the second of three fails, the first is
						// undone too.
						if (transaction == null || transaction.Connection == null) {
						beginnTransaction();
						singleTransaction = true;
						}
						command.Transaction = transaction;
						command.ExecuteNonQuery();
					}
					// A transaction that the caller started before this call is left to the caller
					// to commit or roll back.
					if (singleTransaction) {
						command.Transaction.Commit();
						transaction = null;
					}
				}
			} catch (Exception e) {
				e.ToString();
				if (singleTransaction) {
					command.Transaction.Rollback();
					transaction = null;
				}
				return false;
			}
			return true;
		}

		public bool isOpen() {
			return open;
		}

		/// <summary>
		/// executes a procedure
		/// </summary>
		public bool executeProcedure(string procedure, OleDbParameter[] para) {
			try {
				if(!open) {
					if(!openConnection()) {
						return false;
					}
				}  
				OleDbCommand command = new OleDbCommand();
				command.CommandType = CommandType.StoredProcedure;
				// The text becomes "execute name" plus one placeholder per parameter; three
				// parameters give "execute name ? ,?,?", and null or empty para leaves "execute
				// name ".
				command.CommandText = "execute " + procedure + " ";
				command.Connection = con;
				if (transaction != null) {
					command.Transaction = transaction;
				}
				if (para != null) {
					for (int i = 0; i < para.Length; i++) {
						if (i==0) {
							command.CommandText = command.CommandText + "? ";
							if (i == para.Length-1) {
								command.CommandText = command.CommandText + "";
							}
						} else {
							if (i == para.Length-1) {
								command.CommandText = command.CommandText + ",?";
							} else {
								command.CommandText = command.CommandText + ",?";
							}
						}
					}         
				}
				if (para != null) {
					for (int i = 0; i < para.Length; i++) {
						command.Parameters.Add(para[i]);
					}
				}         
				command.ExecuteNonQuery();
			} catch {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Unlike the execute methods this does not open the connection, so con must already be
		/// open; the new transaction replaces the field.
		/// </summary>
		public void beginnTransaction() {
			transaction = con.BeginTransaction();
		}

		/// <summary>
		/// A failed commit is rolled back and its exception passed on, so the caller does not take
		/// the data as saved; either way the transaction is cleared.
		/// </summary>
		public void commit() {
			try {
				if (transaction != null) {
					transaction.Commit();
				}
			} catch {
				transaction.Rollback();
				throw;
			} finally {
				transaction = null;
			}
		}

		/// <summary>
		/// Does nothing when no transaction is pending.
		/// </summary>
		public void rollBack() {
			if (transaction != null) {
				transaction.Rollback();    
				transaction = null;
			}
		}

		/// <summary>
		/// Returns false only when Close throws; the transaction field is left as it is.
		/// </summary>
		public bool closeConnection() {
			try {
				if (con != null && open) {
					con.Close();
					open = false;
				}
			} catch {
				return false;
			}
			return true;
		}

		// returns a OleDbDataReader
		public OleDbDataReader queryDB(string query) {
			// The returned reader keeps the shared connection busy, and OleDb allows only one open
			// reader per connection, so the caller must close it before running another command
			// here.
			OleDbCommand command = new OleDbCommand();
			OleDbDataReader reader = null;
			try {
				if (!open) {
					if (!openConnection()) {
						throw new Exception("No Connection!");
					}
				}  
				command.CommandText = query;
				command.Connection = con;
					if (transaction != null) {
						command.Transaction = transaction;
					}
				reader = command.ExecuteReader();
				command = null;
			} catch(Exception e) {
				throw e;
			}
			return reader;
		}

		// returns a DataTable of the schema of the database
		public DataTable GetSchema(string tables)
		{
			DataTable schemaTable = null;
			try
			{
				if(!open)
				{
					if(!openConnection())
					{
						throw new Exception("No Connection!");
					}
				}
				// tables names an OleDb schema collection such as "Tables", not a table.
				schemaTable = getOleDbConnection().GetSchema(tables);
			}
			catch(Exception e)
			{
				throw e;
			}
			return schemaTable;
		}

		// returns the first value of a query
		public object queryValue(string query) {
      OleDbCommand command = new OleDbCommand();
      try {
        if (!open) {
          if (!openConnection()) {
            throw new Exception("No Connection!");
          }
        }  
        command.CommandText = query;
        command.Connection = con;
        if(transaction != null)
        {
          command.Transaction = transaction;
        }
        // ExecuteScalar gives the first column of the first row, null when there are no rows and
        // DBNull.Value for a null field.
        return command.ExecuteScalar();
      } catch(Exception e) {
        throw e;
      }
		}

		// returns a DataReader of a procedure call
		public OleDbDataReader queryDBProzedure(string procedure, OleDbParameter[] para) {
			OleDbCommand command = new OleDbCommand();
			OleDbDataReader reader = null;
			try {
				if (!open) {
					if (!openConnection()) {
						throw new Exception("No Connection!");
					}
				}
				// Built like executeProcedure but with no space after the first placeholder: three
				// parameters give "execute name ?,?,?"; the reader must be closed before the
				// connection is used again.
				command.CommandText = "execute " + procedure + " ";  
				for (int i = 0; para != null && i < para.Length; i++) {
					if (i == 0) {
						command.CommandText = command.CommandText + "?";
						if (i == para.Length - 1) {
							command.CommandText = command.CommandText + "";
						}
					} else if (i==para.Length-1) {
						command.CommandText = command.CommandText + ",?";
					} else {
						command.CommandText = command.CommandText + ",?";
					}
				}
				command.Connection = con;
				if (transaction != null) {
					command.Transaction = transaction;
				}
				command.CommandType = CommandType.StoredProcedure;
				if (para != null) {
					for (int i = 0; i < para.Length; i++) {
						command.Parameters.Add(para[i]);
					}
				}
				reader = command.ExecuteReader();
			} catch (Exception e) {
				throw e;
			}
			return reader;
		}
  }

}

/*
 * Copies an older database file's data into evvolia2.dat in the startup folder and upgrades the
 * Pidgeon table's uniqueness rule. loadDB works through the one shared OLEDatabase connection,
 * switching its preferences between the old path and the new file before each batch of reads or
 * writes, because a reader must be closed before that connection can write. Data moves club first,
 * then members, then each member's clocks, then each clock's birds; each level is read fully into
 * a list before it is written. escapeSql prepares every text value spliced into those INSERT
 * statements. upgrade1P0To1P1 picks an index on Pidgeon from the schema, replaces it with a
 * four-column unique constraint and then records version 1.1.
 */
using ADOX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Evvolia
{
    partial class UpdateDatabase
    {

        /// <summary>
        /// Copies club, members, clocks and birds from the database file at pathOldDB into
        /// evvolia2.dat in the startup folder, and leaves the connection settings pointing at
        /// evvolia2.dat.
        /// </summary>
        public void loadDB (String pathOldDB)
        {
            // The restore deletes evvolia2.dat before this import, so the file is made anew, with
            // its tables, before anything is written into it.
            OLEDatabase.getInstance().closeConnection();
            // Preferences point at evvolia2.dat before upgradeDatabase runs, so its work lands in
            // the new file and not in the old one.
            OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", Application.StartupPath + "\\evvolia2.dat", new StringBuilder("DB_PASSWORD_PLACEHOLDER"));
            upgradeDatabase();
            OLEDatabase.getInstance().closeConnection();
            OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", pathOldDB, new StringBuilder("DB_PASSWORD_PLACEHOLDER"));
            // From here the old file is the source. Every later switch of preferences follows a
            // closeConnection, so no open reader or pending statement carries over from one file
            // to the other.
            OLEDatabase.getInstance().openConnection();
            Boolean newclub = true;
            OleDbDataReader clubdata = null;
            try
            {
                // Files without a RaceCode column make this query throw. The fallback leaves that
                // column out and clears newclub, so index 6 is never read.
                clubdata = OLEDatabase.getInstance().queryDB("SELECT Regeln, ClubSecretaer, Name, Strasse, PLZ, Ort, RaceCode FROM Clubdata;");
            }
            catch {
                clubdata = OLEDatabase.getInstance().queryDB("SELECT Regeln, ClubSecretaer, Name, Strasse, PLZ, Ort FROM Clubdata;");
                newclub = false;
            }
            // Only the first club row is copied. Null columns fall back to 0 or empty text. Column
            // 1 is selected but is not written to the new file.
            if (clubdata.Read())
            {
                int ruleid = 0;
                string clubname = "";
                string clubstreet = "";
                string clubpostcode = "";
                string clubcity = "";
                int racecode = 0;
                if (!clubdata.IsDBNull(0))
                {
                    ruleid = clubdata.GetInt32(0);
                }
                if (!clubdata.IsDBNull(2))
                {
                    clubname = clubdata.GetString(2);
                }
                if (!clubdata.IsDBNull(3))
                {
                    clubstreet = clubdata.GetString(3);
                }
                if (!clubdata.IsDBNull(4))
                {
                    clubpostcode = clubdata.GetString(4);
                }
                if (!clubdata.IsDBNull(5))
                {
                    clubcity = clubdata.GetString(5);
                }
                // RaceCode is read only when the first query succeeded; otherwise the club is
                // written with 0.
                if (newclub && !clubdata.IsDBNull(6))
                {
                    racecode = clubdata.GetInt32(6);
                }
                clubdata.Close();
                //CANT READ AND WRITE single connection to access simu bevor a queryDB() is closed(WAITING COMMAND)
                //ERROR 1114-afterwards QUERY etc not working
                OLEDatabase.getInstance().closeConnection();
                OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", Application.StartupPath + "\\evvolia2.dat", new StringBuilder("DB_PASSWORD_PLACEHOLDER"));
                // Text values are quoted and escaped, while numbers go in bare. Example: a club
                // name Hill's End becomes 'Hill''s End' in the statement.
                OLEDatabase.getInstance().executeStatement("Insert Into Clubdata (Regeln, Name, Strasse, PLZ, Ort, RaceCode) values ("
                    + ruleid + ",'" + escapeSql(clubname) + "','" + escapeSql(clubstreet) + "','" + escapeSql(clubpostcode) + "','" + escapeSql(clubcity) + "'," + racecode + ");");
                OLEDatabase.getInstance().closeConnection();
                // Switching back before the member query keeps the remaining reads on the old
                // file.
                OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", pathOldDB, new StringBuilder("DB_PASSWORD_PLACEHOLDER"));
            }
            // With no row the club reader is still open here.
            clubdata.Close();

            // All members are read into memberList before any insert, because the old file's
            // reader has to be closed before the connection is pointed at the new file.
            OleDbDataReader memberdata = OLEDatabase.getInstance().queryDB("Select m.ID, m.Name, m.Strasse, m.PLZ, m.Ort, m.Telefonnummer, m.LoftNumber, m.latitude,"
             + " m.longitude, m.LoftLetter FROM Member AS m;");
                List<Member> memberList = new List<Member>();
                while (memberdata.Read())
                {
                    Member member = new Member();
                    if (!memberdata.IsDBNull(0))
                    {
                        member.id = memberdata.GetInt32(0);
                    }
                    if (!memberdata.IsDBNull(1))
                    {
                        member.name = memberdata.GetString(1);
                    }
                    if (!memberdata.IsDBNull(2))
                    {
                        member.strasse = memberdata.GetString(2);
                    }
                    if (!memberdata.IsDBNull(3))
                    {
                        member.plz = memberdata.GetString(3);
                    }
                    if (!memberdata.IsDBNull(4))
                    {
                        member.ort = memberdata.GetString(4);
                    }
                    if (!memberdata.IsDBNull(5))
                    {
                        member.telefonnummer = memberdata.GetString(5);
                    }
                    if (!memberdata.IsDBNull(6))
                    {
                        member.loftnumber = memberdata.GetString(6);
                    }
                    if (!memberdata.IsDBNull(7))
                    {
                        // Coordinates are read as whole numbers and are written unquoted in the
                        // insert below.
                        member.latitude = memberdata.GetInt32(7);
                    }
                    if (!memberdata.IsDBNull(8))
                    {
                        member.longitude = memberdata.GetInt32(8);
                    }
                    if (!memberdata.IsDBNull(9))
                    {
                        member.loftletter = memberdata.GetString(9);
                    }
                    // Imported members are never marked race-only, since that column is not read
                    // from the old file.
                    member.raceonly = false;
                    memberList.Add(member);
                }
                memberdata.Close();
            //Close cause otherwise conflict (reading & modifying at the same time)
            OLEDatabase.getInstance().closeConnection();
            OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", Application.StartupPath + "\\evvolia2.dat", new StringBuilder("DB_PASSWORD_PLACEHOLDER"));
            // IDs are written explicitly, so each member keeps the ID it had in the old file. The
            // clock and bird inserts depend on this when they write mb.id as the owner.
            memberList.ForEach(mb => { OLEDatabase.getInstance().executeStatement("Insert Into Member (ID, Name, Strasse, PLZ, Ort, Telefonnummer, LoftNumber, Latitude, Longitude, LoftLetter ) values ("
                + mb.id + ",'" + escapeSql(mb.name) + "','" + escapeSql(mb.strasse) + "','" + escapeSql(mb.plz) + "','" + escapeSql(mb.ort) + "','" + escapeSql(mb.telefonnummer) + "','" + escapeSql(mb.loftnumber) + "'," + mb.latitude + "," + mb.longitude + ", '" + escapeSql(mb.loftletter) +"');"); });
            OLEDatabase.getInstance().closeConnection();
            OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", pathOldDB, new StringBuilder("DB_PASSWORD_PLACEHOLDER"));
            // For each member, its clocks are read from the old file and written to the new one,
            // and then each clock's birds are copied. Each member and each clock costs one round
            // trip between the files. Example: 2 members with 3 clocks each give 2 + 6 = 8 round
            // trips.
            memberList.ForEach(mb => {
                // mb.id is spliced in as a number, so only that member's clocks come back. A
                // member without clocks gives an empty list, and nothing is written for it.
                OleDbDataReader clockdata = OLEDatabase.getInstance().queryDB("Select c.ID, c.Member_ID, c.SerialNumber, c.DateSynchronise, c.SyncClock, c.SyncDB FROM Clock AS c WHERE c.Member_ID = " + mb.id
                    + ";");
                List<Clock> clockList = new List<Clock>();
                while(clockdata.Read())
                {
                    Clock clock = new Clock();
                    if (!clockdata.IsDBNull(0))
                    {
                        clock.id = clockdata.GetInt32(0);
                    }
                    if (!clockdata.IsDBNull(1))
                    {
                        clock.Member_ID = clockdata.GetInt32(1);
                    }
                    if (!clockdata.IsDBNull(2))
                    {
                        clock.SerialNumber = clockdata.GetInt32(2);
                    }
                    if (!clockdata.IsDBNull(3))
                    {
                        clock.DateSynchronise = clockdata.GetDateTime(3);
                    }
                    if (!clockdata.IsDBNull(4))
                    {
                        clock.SyncClock = clockdata.GetString(4);
                    }
                    if (!clockdata.IsDBNull(5))
                    {
                        clock.SyncDB = clockdata.GetString(5);
                    }
                    clockList.Add(clock);
                }
                clockdata.Close();
                //Close cause otherwise conflict (reading & modifying at the same time)
                OLEDatabase.getInstance().closeConnection();
                OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", Application.StartupPath + "\\evvolia2.dat", new StringBuilder("DB_PASSWORD_PLACEHOLDER"));
                clockList.ForEach(cl => {
                    // Member_ID is taken from the enclosing member, not from the value read for
                    // the clock. The date goes in as year-first text, which Jet reads alike under
                    // any regional setting; a clock read without a date gets none.
                    OLEDatabase.getInstance().executeStatement("Insert Into Clock (ID, Member_ID, SerialNumber, DateSynchronise, SyncClock, SyncDB) values ("
                        + cl.id + "," + mb.id + "," + cl.SerialNumber + "," + (cl.DateSynchronise == DateTime.MinValue ? "null" : "'" + cl.DateSynchronise.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'")
                        + ",'" + escapeSql(cl.SyncClock) + "','" + escapeSql(cl.SyncDB) + "');");
                });
                OLEDatabase.getInstance().closeConnection();
                OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", pathOldDB, new StringBuilder("DB_PASSWORD_PLACEHOLDER"));
                clockList.ForEach(cl => {
                    // Birds are selected by the clock they hang on, but the new rows store only
                    // the member as owner, so the clock link is not carried over.
                    OleDbDataReader pidgeondata = OLEDatabase.getInstance().queryDB("Select p.ID, p.Regeln, p.Color_ID, p.Geburtsjahr, p.RegistrationLetter, p.RegistrationNumber, p.electronicNumber,"
                        + " p.sex FROM Pidgeon AS p WHERE p.Clock_ID = " + cl.id + ";");
                    List<Pidgeon> pidgeonList = new List<Pidgeon>();
                    while (pidgeondata.Read())
                    {
                        Pidgeon pidgeon = new Pidgeon();
                        if (!pidgeondata.IsDBNull(0))
                        {
                            pidgeon.id = pidgeondata.GetInt32(0);
                        }
                        if (!pidgeondata.IsDBNull(1))
                        {
                            pidgeon.Regeln = pidgeondata.GetInt32(1);
                        }
                        if (!pidgeondata.IsDBNull(2))
                        {
                            pidgeon.Color_ID = pidgeondata.GetInt32(2);
                        }
                        if (!pidgeondata.IsDBNull(3))
                        {
                            pidgeon.Geburtsjahr = pidgeondata.GetInt32(3);
                        }
                        if (!pidgeondata.IsDBNull(4))
                        {
                            pidgeon.RegistrationLetter = pidgeondata.GetString(4);
                        }
                        if (!pidgeondata.IsDBNull(5))
                        {
                            pidgeon.RegistrationNumber = pidgeondata.GetInt32(5);
                        }
                        if (!pidgeondata.IsDBNull(6))
                        {
                            pidgeon.electronicNumber = pidgeondata.GetString(6);
                        }
                        if (!pidgeondata.IsDBNull(7))
                        {
                            pidgeon.Sex = pidgeondata.GetString(7);
                        }
                        pidgeonList.Add(pidgeon);
                    }
                    pidgeondata.Close();
                    //Close cause otherwise conflict (reading & modifying at the same time)
                    OLEDatabase.getInstance().closeConnection();
                    OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", Application.StartupPath + "\\evvolia2.dat", new StringBuilder("DB_PASSWORD_PLACEHOLDER"));
                    pidgeonList.ForEach(pd => {
                        // The bird's old ID is not written. A null text field comes back from
                        // escapeSql as null, which string concatenation turns into empty text,
                        // giving '' in the statement.
                        OLEDatabase.getInstance().executeStatement("Insert Into Pidgeon (Regeln, Color_ID, Geburtsjahr, RegistrationLetter, RegistrationNumber, electronicNumber, sex, Member_ID) values ("
                            + pd.Regeln + "," + pd.Color_ID + "," + pd.Geburtsjahr + ",'" + escapeSql(pd.RegistrationLetter) + "'," + pd.RegistrationNumber + ",'" + escapeSql(pd.electronicNumber) + "','" + escapeSql(pd.Sex) + "'," + mb.id 
                            + ");");
                    });
                    OLEDatabase.getInstance().closeConnection();
                    OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", pathOldDB, new StringBuilder("DB_PASSWORD_PLACEHOLDER"));
                });
            });
            //CHANGE BACK
            OLEDatabase.getInstance().closeConnection();
            // Leaves the connection settings on evvolia2.dat, so code that runs after loadDB works
            // against the new file.
            OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", Application.StartupPath + "\\evvolia2.dat", new StringBuilder("DB_PASSWORD_PLACEHOLDER"));
        }

        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted SQL literal. Null
        /// stays null, and the callers' string concatenation then turns it into empty text between
        /// the quotes.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /**
         * Update v 1.0 -> 1.1
         * Deletes old Constraint-Key from Pidgeon-Table
         * Inserts a new Constraint-Key in Pidgeon-Table
         */
        private void upgrade1P0To1P1()
        {
            try
            {
                // Index schema rows are read by position: position 2 holds the table, 5 holds the
                // index name, and 6 must read False. Only names that start with Index are kept.
                // One name can appear several times in the list, and the count of those repeats
                // decides the choice below.
                DataTable dt = OLEDatabase.getInstance().GetSchema("Indexes");
                List<String> indexKeys = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    object[] row = dr.ItemArray;
                    String check = row[6].ToString();
                    String indexName = row[5].ToString();
                    if (row[2].Equals("Pidgeon") && check.Equals("False") && indexName.StartsWith("Index"))
                    {
                        indexKeys.Add(indexName);
                    }
                }

                String validIndex1 = "";
                String validIndex2 = "";
                int foundIndex = 1;
                // With exactly three entries, the first name is used directly, without counting.
                if (indexKeys.Count == 3)
                {
                    validIndex1 = indexKeys.ElementAt(0);
                }
                else
                {
                    // Example: entries A,A,A,B,B,B,B. For each A the count reaches 3, so A is
                    // selected. For B the count reaches 3 at the sixth entry, which selects B and
                    // remembers A. It then reaches 4 at the seventh entry, which restores A. A
                    // name seen exactly three times is kept, and one seen more often is set back
                    // to the earlier choice.
                    for (int i = 0; i < indexKeys.Count; i++)
                    {
                        // Counts how often the name at i appears in the list. A count of exactly 3
                        // selects that name; going past 3 restores the previously selected name.
                        foundIndex = 0;
                        for (int j = 0; j < indexKeys.Count; j++)
                        {
                            if (indexKeys.ElementAt(i).Equals(indexKeys.ElementAt(j)))
                            {
                                foundIndex++;
                                if (foundIndex == 3)
                                {
                                    validIndex2 = validIndex1;
                                    validIndex1 = indexKeys.ElementAt(i);
                                }
                                else if (foundIndex > 3)
                                {
                                    validIndex1 = validIndex2;
                                }
                            }

                        }
                    }
                }
                // With no name selected, nothing is dropped, yet the version is still raised to
                // 1.1 below.
                if (validIndex1.Length > 0)
                {
                    // The replacement uniqueness rule covers rule, birth year, registration letter
                    // and registration number. Both go in one transaction, so a failed add keeps
                    // the old rule, and the version stays.
                    if (!OLEDatabase.getInstance().executeStatements("ALTER TABLE Pidgeon DROP CONSTRAINT " + validIndex1,
                        "ALTER TABLE Pidgeon ADD UNIQUE (Regeln, Geburtsjahr, RegistrationLetter, RegistrationNumber) ;"))
                    {
                        // Returning here leaves Version unchanged.
                        return;
                    }
                }
                // Runs only when the constraint swap succeeded or was skipped. Any exception
                // before this point is swallowed by the empty catch, which also leaves Version as
                // it was.
                OLEDatabase.getInstance().executeStatement("UPDATE Setup SET Version = '1.1' WHERE ID = 1");
            }
            catch (Exception) { }
        }
    }
}

/*
 * Applies two schema upgrades to the application's OLE database, reached through the OLEDatabase
 * singleton, and hands out one shared UpdateDatabase through a locked lazy accessor. Each upgrade
 * method runs its SQL steps one after another and clears a local flag when a step reports failure.
 * It writes the new version into Setup row 1 only while that flag is still set. upgrade1P2To1P3
 * rebuilds the Pidgeon primary key, drops a link table, adds a logo column and creates the race
 * tables. upgrade1P3To1P4 seeds colours, a club rule, its colour links and an extra rule, each
 * guarded by a query for an existing sentinel row, so a rerun skips batches whose sentinel is
 * already present. Neither method checks the stored version first, so choosing which upgrade to
 * run is left to the caller.
 */
using System;
using System.Windows.Forms;

namespace Evvolia
{
    partial class UpdateDatabase
    {
        /// <summary>
        /// Lock object and singleton slot for getInstance.
        /// </summary>
        private static Object o = new Object();
        private static UpdateDatabase instance = null;

        /// <summary>
        /// Private so that instances come only from getInstance.
        /// </summary>
        private UpdateDatabase() { }

        /// <summary>
        /// Creates the single instance lazily on the first call; the lock on o makes concurrent
        /// first calls share one object instead of each constructing its own, and later calls
        /// return the same reference.
        /// </summary>
        public static UpdateDatabase getInstance()
        {
            lock (o)
            {
                if (instance == null)
                {
                    instance = new UpdateDatabase();
                }
                return instance;
            }
        }

        /// <summary>
        /// Runs four step groups in a fixed order, and a failing group does not stop the later
        /// ones; it only withholds the Version update at the end. The Pidgeon key is rebuilt on ID
        /// before RacePigeon declares a foreign key to Pidgeon(ID).
        /// </summary>
        public void upgrade1P2To1P3()
        {
            // Cleared when rebuilding the key, dropping or altering a table or creating the race
            // tables fails; Version then stays as it was.
            bool flag = true;

            /* 
             * Bugfix Indizes Pidgeon
             */
            try
            {
                // If no matching index is found this stays empty, the DROP CONSTRAINT statement is
                // malformed, and the key rebuild fails.
                string constraintName = "";

                // Any exception from this schema read or the key statements is caught below
                // without touching flag, and the method carries on with the next step.
                System.Data.DataTable indexesTable = OLEDatabase.getInstance().GetSchema("Indexes");
                object[] cells;
                string primaryKey;
                // Every index row is scanned, so if several Pidgeon rows are flagged as primary,
                // the last one wins. The flag is lowered before the comparison, so True and TRUE
                // both match, while the table-name test on column 2 is an exact, case-sensitive
                // string comparison.
                foreach (System.Data.DataRow row in indexesTable.Rows)
                {
                    cells = row.ItemArray;
                    primaryKey = cells[6].ToString();
                    if ((cells[2].Equals("Pidgeon")) && (primaryKey.ToLower().Equals("true")))
                    {
                        constraintName = cells[5].ToString();
                    }
                }

                // The old key must be dropped before PidgeonPrimary is added on ID, because a
                // table holds only one primary key; the two statements go in as one array, and a
                // false result clears flag.
                if (!OLEDatabase.getInstance().executeStatements(new string[]{
                        "ALTER TABLE Pidgeon DROP CONSTRAINT " + constraintName + ";",
                        "ALTER TABLE Pidgeon ADD CONSTRAINT PidgeonPrimary PRIMARY KEY(ID);"
                    }))
                {
                    flag = false;
                }
            }catch(Exception)
            {
                //kein Update
            }

            /* 
             * Clock_has_LiberationPoints auflösen
             */
            long iRet = OLEDatabase.getInstance().executeStatement("DROP TABLE Clock_has_LiberationPoints;");
            // executeStatement returns a long, and any nonzero value counts as failure, both for
            // this DROP TABLE and for the ALTER TABLE that follows.
            if (iRet != 0)
            {
                flag = false;
            }

            /*
             * Setup -> Logo für Vereinsmarke
             */
            iRet = OLEDatabase.getInstance().executeStatement("Alter Table Setup ADD Clublogo OLEOBJECT NULL;");
            if (iRet != 0)
            {
                flag = false;
            }
            
            /* 
             * Rennen
             */
            if (!OLEDatabase.getInstance().executeStatements(new string[]{
                    "CREATE TABLE LiberationPoints_has_Member (LiberationPoints_Code VARCHAR(20) NOT NULL, Member_ID INT NOT NULL, CONSTRAINT LiberationPoints_has_Member_FKIndex2 FOREIGN KEY (Member_ID) REFERENCES Member(ID) ON DELETE CASCADE, Miles INT NULL, Yards INT NULL, CONSTRAINT LiberationPoints_has_MemberPrimary PRIMARY KEY(LiberationPoints_Code, Member_ID));",
                    "CREATE TABLE Race (ID INT NOT NULL IDENTITY(1,1), Clock_ID INT NOT NULL, CONSTRAINT Race_FKIndex1 FOREIGN KEY (Clock_ID) REFERENCES Clock(ID) ON DELETE CASCADE, LiberationPoints_ID INT NOT NULL, CONSTRAINT Race_FKIndex2 FOREIGN KEY (LiberationPoints_ID) REFERENCES LiberationPoints(ID) ON DELETE CASCADE, SyncTime DATETIME NULL, TimeMaster DATETIME NULL, TimeModul DATETIME NULL, ParseStringRace VARCHAR(255) NULL, CONSTRAINT RacePrimary PRIMARY KEY(ID));",
                    "CREATE TABLE RacePigeon (ID INT NOT NULL IDENTITY(1,1), Race_ID INT NOT NULL, CONSTRAINT RacePigeon_FKIndex1 FOREIGN KEY (Race_ID) REFERENCES Race(ID) ON DELETE CASCADE, Pidgeon_ID INT NOT NULL, CONSTRAINT RacePigeon_FKIndex2 FOREIGN KEY (Pidgeon_ID) REFERENCES Pidgeon(ID) ON DELETE CASCADE, ClockingTime DATETIME NULL, ParseStringRacePigeon VARCHAR(255) NULL, CONSTRAINT RacePigeonPrimary PRIMARY KEY(ID));"
            }))
            {
                // The three CREATE TABLE statements above are ordered so that Race exists before
                // RacePigeon references Race(ID); Race itself references Clock and
                // LiberationPoints, and RacePigeon also references Pidgeon.
                flag = false;
            }

            // Version moves to 1.3 only if no step cleared flag; otherwise Setup keeps its earlier
            // value.
            if (flag)
            {
                OLEDatabase.getInstance().executeStatement("UPDATE Setup SET Version = '1.3' WHERE ID = 1");
            }
        }

        /// <summary>
        /// Follows the same pattern as upgrade1P2To1P3, but for data rows. Each of the four blocks
        /// first queries for one sentinel row and inserts its batch only when that query returns no
        /// rows, then closes its reader before the next query. Because only one row per batch is
        /// checked, a batch whose sentinel exists is skipped as a whole.
        /// </summary>
        public void upgrade1P3To1P4()
        {
            // Cleared by any batch whose executeStatements call returns false; queries that find
            // rows leave it unchanged.
            bool flag = true;

            // Farben nachträglich einfügen, Setup Reader
            System.Data.OleDb.OleDbDataReader reader_Colour = OLEDatabase.getInstance().queryDB("SELECT * FROM Color WHERE Name ='B' AND Abkuerzung = 'B' AND Token = '!';");

            // Falls bisher keine Farben enthalten sind diese jetzt einfügen
            if (!reader_Colour.HasRows)
            {
                // Inserts 39 colours, each using the same text for Name and Abkuerzung plus a
                // one-character Token. The W token is built with chr(39) because a literal
                // apostrophe would end the quoted SQL string, and the BW token's double quote is
                // escaped only for C#.
                if (!OLEDatabase.getInstance().executeStatements(new string[] {    
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('B', 'B', '!')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BW', 'BW', '\"')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BP', 'BP', '#')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BC', 'BC', '$')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BCW', 'BCW', '%')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BCWP', 'BCWP', '&')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('W', 'W', chr(39))",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('R', 'R', '(')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('RW', 'RW', ')')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('RWP', 'RWP', '*')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('RC', 'RC', '+')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('RCW', 'RCW', ',')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('RCWP', 'RCWP', '-')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('DC', 'DC', '.')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('DCW', 'DCW', '/')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('DCWP', 'DCWP', '0')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BKC', 'BKC', '1')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BKCW', 'BKCW', '2')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BKCWP', 'BKCWP', '3')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('G', 'G', '4')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('CHO', 'CHO', '5')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('CHOC', 'CHOC', '6')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('CHOW', 'CHOW', '7')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('CHOP', 'CHOP', '8')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('YELLW', 'YELLW', '9')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('SLAT', 'SLAT', ':')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('SMOK', 'SMOK', ';')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('M', 'M', '<')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('MIL', 'MIL', '=')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BK', 'BK', '>')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('S', 'S', '?')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('SB', 'SB', '@')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('SW', 'SW', 'A')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BWP', 'BWP', 'B')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BCP', 'BCP', 'C')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('DCP', 'DCP', 'D')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BKCP', 'BKCP', 'E')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('RCP', 'RCP', 'F')",
                     "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('PB', 'PB', 'G')"  
                }))
                {
                    flag = false;
                }
            }

            // Vereinsregeln überprüfen und Malta setzen, falls nicht vorhanden
            reader_Colour.Close();
            // Malta counts as present only when all six columns match, including Digit 8 and
            // FWVersion '0310'; a Malta row that differs in any column counts as absent, and
            // another row is inserted.
            System.Data.OleDb.OleDbDataReader reader_Clubrule = OLEDatabase.getInstance().queryDB("SELECT * FROM ClubRules WHERE Name = 'Malta' AND Abkuerzung = 'M' AND Digit = 8 AND Anzeigen = '1' AND FWLanguage = 'M' AND FWVersion = '0310';");

            // Falls Malta nicht in Vereinsregeln
            if (!reader_Clubrule.HasRows)
            {
                if (!OLEDatabase.getInstance().executeStatements(new string[] {   
                    "insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen, FWLanguage, FWVersion ) values ('Malta','M', 8, '1', 'M', '0310')"    
                }))
                {
                    flag = false;
                }
            }

            // Farben für Malta in ColorForRules eintragen
            reader_Clubrule.Close();
            // Only the pair Color_ID 1 with ClubRules_ID 8 is checked. When it is absent, 40 links
            // are written for ClubRules_ID 8: colour 1 and colours 41 to 79. These are fixed IDs,
            // so their meaning depends on the rows already stored in Color and ClubRules.
            System.Data.OleDb.OleDbDataReader reader_ColorForClubRules = OLEDatabase.getInstance().queryDB("SELECT * FROM ColorForRules WHERE Color_ID = 1 AND ClubRules_ID = 8;");

            // Falls die Farben noch nicht eingetragen sind
            if (!reader_ColorForClubRules.HasRows)
            {
                if (!OLEDatabase.getInstance().executeStatements(new string[] {         
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 8)",	
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (41, 8)",	
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (42, 8)",	
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (43, 8)",	
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (44, 8)",	
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (45, 8)",	
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (46, 8)",	
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (47, 8)",	
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (48, 8)",	
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (49, 8)",	
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (50, 8)",	
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (51, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (52, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (53, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (54, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (55, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (56, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (57, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (58, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (59, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (60, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (61, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (62, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (63, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (64, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (65, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (66, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (67, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (68, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (69, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (70, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (71, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (72, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (73, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (74, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (75, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (76, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (77, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (78, 8)",
                    "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (79, 8)"

                }))
                {
                    flag = false;
                }
            }

            // Offizielle Regeln überprüfen, ob Other vorhanden
            reader_ColorForClubRules.Close();
            // Looks for an Other rule with Digit 13 and adds it if missing; as with the earlier
            // checks, a row with the same name but another Digit does not count.
            System.Data.OleDb.OleDbDataReader reader_Rule = OLEDatabase.getInstance().queryDB("SELECT * FROM Rules WHERE Name = 'Other' AND Abkuerzung = 'Other' AND Digit = 13;");

            // Falls Other nicht in Vereinsregeln vorhanden ist   
            if (!reader_Rule.HasRows)
            {
                if (!OLEDatabase.getInstance().executeStatements(new string[] {   
                    "insert into Rules ( Name, Abkuerzung, Digit ) values ('Other','Other', 13)"    
                }))
                {
                    flag = false;
                }
            }

            reader_Rule.Close();
            // Version becomes 1.4 only when no insert batch returned false.
            if (flag)
            {
                OLEDatabase.getInstance().executeStatement("UPDATE Setup SET Version = '1.4' WHERE ID = 1");
            }
        }
    }
}

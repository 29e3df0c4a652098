/*
 * Upgrades an existing database in place by sending a fixed sequence of SQL statements through the
 * single shared OLEDatabase instance. It removes an index, adds columns, constraints and tables,
 * and then fills reference data. Every read, schema change and insert goes through that one
 * instance, and closeConnection or a reader's Close is called between steps that touch the same
 * tables. Before each reference-data batch, a query looks for the batch's first row, and the batch
 * runs only when that query returns nothing. The results of the batches are collected in one
 * boolean, and the final version write depends on it, so the method must run from start to end as
 * one pass.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Evvolia
{
    partial class UpdateDatabase
    {
        /// <summary>
        /// Upgrades the database schema and reference data from version 1.1 to 1.2. Steps run in a
        /// fixed order because later tables declare foreign keys on tables and unique columns
        /// created earlier. Most insert batches are guarded by an existence check on their first
        /// row, so running the method again on a partly upgraded database skips batches that were
        /// already applied instead of duplicating them. Schema statements such as ALTER TABLE and
        /// CREATE TABLE are not guarded, and their results do not feed into erfolg. On a second run
        /// they can fail without stopping the rest of the method.
        /// </summary>
        private void upgrade1P1To1P2()
        {
            // Starts true and is only ever set to false. Once any checked batch fails, the version
            // stamp at the end is withheld, even if every later step succeeds.
            bool erfolg = true;
            //Delete unique from Primary Key in LiberationPoints
            try
            {
                // Stays empty when no matching index row is found. The DROP CONSTRAINT statement
                // then ends with no constraint name. Any exception thrown along this path is
                // swallowed by the empty catch, so the rest of the upgrade still runs.
                string indexGef = "";
                // Reads index metadata through the provider's schema collection rather than a
                // fixed name, because the generated name of the key index cannot be known in
                // advance.
                DataTable indizes = OLEDatabase.getInstance().GetSchema("Indexes");
                // Every row is scanned and nothing breaks out of the loop. If several indexes on
                // LiberationPoints match, the name from the last matching row is the one dropped.
                foreach (DataRow row in indizes.Rows)
                {
                    // ItemArray returns the row's cell values as an object array, and the code
                    // reads them by position, not by column name. Position 2 is compared with the
                    // table name, position 6 is the flag tested against false, and position 5 is
                    // the name kept for the drop. So the match depends on the column order of the
                    // schema table the provider returns. For example, a row whose position 2 holds
                    // LiberationPoints and whose position 6 holds False becomes "false" after
                    // ToString and ToLower. It matches, and its position 5 value becomes the
                    // candidate name.
                    object[] ds = row.ItemArray;
                    // The flag column arrives as a boolean or a string depending on the provider.
                    // Converting it to lower-case text lets "False" and "false" both match.
                    string unique = ds[6].ToString();
                    // The table name is compared with Equals on the boxed cell value, so the match
                    // is exact and case-sensitive. A table stored with different casing is not
                    // found.
                    if (ds[2].Equals("LiberationPoints") && unique.ToLower().Equals("false"))
                    {
                        // Each match overwrites the earlier value, and indexGef is read only after
                        // the loop ends. ToString on a database null cell yields an empty string.
                        // In that case a matching row would leave the name empty, just as when no
                        // row matches.
                        indexGef = ds[5].ToString();
                    }
                }
                // The index name is concatenated directly into the statement text, so it must be a
                // bare identifier as returned by the schema query.
                OLEDatabase.getInstance().executeStatement("ALTER TABLE LiberationPoints DROP CONSTRAINT " + indexGef + ";");
            }
            catch (Exception) { }

            //insert South Africa Country
            OleDbDataReader clubRules = OLEDatabase.getInstance().queryDB("SELECT * FROM ClubRules WHERE Name ='South Africa';");
            // South Africa is added to ClubRules only when no row with that Name exists. This
            // keeps a rerun from creating a second row, which would also clash with the unique
            // Digit constraint added later.
            if (clubRules.HasRows == false)
            {
                // Abkuerzung 'ZA' is the key used by the firmware update below. This insert must
                // come before that update, or the ZA row would receive no FWLanguage or FWVersion.
                OLEDatabase.getInstance().executeStatement("insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen ) values ('South Africa','ZA', 7, '1')");
            }
            // The connection is closed after the reader is used, before the schema change on the
            // same table is issued.
            OLEDatabase.getInstance().closeConnection();

            //nachtrgliches hinzufgen von Bentigten Informationen ber Funkware Language und Version
            OLEDatabase.getInstance().executeStatement("Alter Table ClubRules ADD FWLanguage VARCHAR(2) NULL, FWVersion VARCHAR(10) NULL;");
            // The connection is closed again between the schema change and the data updates that
            // use the new columns.
            OLEDatabase.getInstance().closeConnection();
            // Each update matches rows by Abkuerzung. A code with no matching row changes nothing.
            // Whether that counts as a failure depends on executeStatements' return value, which
            // is what clears erfolg here. Six UK codes share one language and version value, and
            // ZA gets its own pair.
            if (!OLEDatabase.getInstance().executeStatements(
                    "Update ClubRules SET ClubRules.FWLanguage = 'E', ClubRules.FWVersion = '0271'  Where ClubRules.Abkuerzung = 'GB'; ",
                    "Update ClubRules SET ClubRules.FWLanguage = 'E', ClubRules.FWVersion = '0271'  Where ClubRules.Abkuerzung = 'SU'; ",
                    "Update ClubRules SET ClubRules.FWLanguage = 'E', ClubRules.FWVersion = '0271'  Where ClubRules.Abkuerzung = 'IHU'; ",
                    "Update ClubRules SET ClubRules.FWLanguage = 'E', ClubRules.FWVersion = '0271'  Where ClubRules.Abkuerzung = 'WHU'; ",
                    "Update ClubRules SET ClubRules.FWLanguage = 'E', ClubRules.FWVersion = '0271'  Where ClubRules.Abkuerzung = 'NEHU'; ",
                    "Update ClubRules SET ClubRules.FWLanguage = 'E', ClubRules.FWVersion = '0271'  Where ClubRules.Abkuerzung = 'NWHU'; ",
                    "Update ClubRules SET ClubRules.FWLanguage = 'Z', ClubRules.FWVersion = '0323'  Where ClubRules.Abkuerzung = 'ZA'; "))
            {
                // A failed firmware update blocks the version stamp even though the columns
                // themselves were added.
                erfolg = false;
            }

            //check wether into Color already exist
            OleDbDataReader color = OLEDatabase.getInstance().queryDB("SELECT * FROM Color WHERE Name ='BB' AND Abkuerzung = 'BB' AND Token = '0';");
            // Only the first colour row (BB, token 0) is checked. If it exists, all ten inserts
            // are skipped, even when some of the others are missing.
            if (color.HasRows == false)
            {
                // The ten colours get tokens '0' to '9' in insertion order. Their identity IDs
                // depend on what the Color table already holds, and the ColorForRules links below
                // refer to Color IDs by number.
                if (!OLEDatabase.getInstance().executeStatements(
                    "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BB', 'BB', '0')",
                    "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BC', 'BC', '1')",
                    "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('DC', 'DC', '2')",
                    "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('RED', 'RED', '3')",
                    "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('MEALY', 'MEALY', '4')",
                    "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('GRIZ', 'GRIZ', '5')",
                    "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BBWF', 'BBWF', '6')",
                    "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BCWF', 'BCWF', '7')",
                    "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BBP', 'BBP', '8')",
                    "INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BCP', 'BCP', '9')")
                    )
                {
                    // Failure of any colour insert withholds the version stamp.
                    erfolg = false;
                }
            }
            // The guard matches only the SA row with Digit 11. If that row exists, the ZA row with
            // Digit 12 is also skipped, and if only the ZA row exists, both inserts run again.
            OleDbDataReader rules = OLEDatabase.getInstance().queryDB("SELECT * FROM Rules WHERE Name = 'South Africa' AND Abkuerzung = 'SA' AND Digit = 11;");
            // Both Rules rows are added together as one batch.
            if (rules.HasRows == false)
            {
                // executeStatements takes any number of statement strings, from two here up to 190
                // further down, and gives back one boolean for the whole batch. The method learns
                // only that something in the batch failed, not which statement. The Rules digits
                // 11 and 12 belong to the Rules table and are separate from the ClubRules digit 7
                // used for South Africa earlier. Nothing in this method puts a uniqueness
                // constraint on Rules, so the guard query is the only thing here that stops a
                // second copy.
                if (!OLEDatabase.getInstance().executeStatements(
                    "insert into Rules ( Name, Abkuerzung, Digit ) values ('South Africa','SA', 11)",
                    "insert into Rules ( Name, Abkuerzung, Digit ) values ('Zuid Afrika','ZA', 12)"))
                {
                    // Failure here withholds the version stamp.
                    erfolg = false;
                }
            }
            // The open Rules reader is released before the CREATE TABLE that follows.
            OLEDatabase.getInstance().closeConnection();
            // The link table cascades deletes from both Color and ClubRules, so removing a colour
            // or a rule set removes its links. On a rerun the table already exists and this
            // statement's result is ignored.
            OLEDatabase.getInstance().executeStatement("CREATE TABLE ColorForRules (Color_ID INT NOT NULL, ClubRules_ID INT NOT NULL, CONSTRAINT ColorForRules_FKIndex1 FOREIGN KEY (Color_ID) REFERENCES Color(ID) ON DELETE CASCADE, CONSTRAINT ColorForRules_FKIndex2 FOREIGN KEY (ClubRules_ID) REFERENCES ClubRules(ID) ON DELETE CASCADE);");
            // Only the pair (1, 1) is checked. If it exists, the whole link batch of 190 rows is
            // skipped.
            OleDbDataReader colorForRules = OLEDatabase.getInstance().queryDB("SELECT * FROM ColorForRules WHERE Color_ID = 1 AND ClubRules_ID = 1;");
            // The links refer to fixed IDs. Inserts fail on the foreign keys if a referenced Color
            // or ClubRules ID does not exist, and that clears erfolg.
            if (colorForRules.HasRows == false)
            {
                // ClubRules IDs 1 to 6 are each linked to Color IDs 1 to 30, which is 6 × 30 = 180
                // rows. ClubRules ID 7 is linked to Color IDs 31 to 40, which is 10 more rows, 190
                // in all. The ID ranges must match the identity values actually present in Color
                // and ClubRules.
                if (!OLEDatabase.getInstance().executeStatements(
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 1)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 2)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 3)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 4)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 5)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 6)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (31, 7)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (32, 7)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (33, 7)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (34, 7)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (35, 7)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (36, 7)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (37, 7)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (38, 7)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (39, 7)",
                "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (40, 7)"))
                {
                    // A failed link batch withholds the version stamp.
                    erfolg = false;
                }
            }
            // The link guard's reader stays open while its batch runs and is closed only
            // afterwards, before any further schema change. The statements that follow depend on
            // their order. The unique constraint on ClubRules.Digit has to exist before
            // LibPointForRaceCoding is created, because a foreign key may only reference a unique
            // or primary key column. Likewise, RaceCoding declares Digit unique inside its own
            // CREATE TABLE, and that lets both the link table and Clubdata.RaceCode reference
            // RaceCoding(Digit). If the ALTER fails because two ClubRules rows share a Digit, the
            // later CREATE TABLE for the link table fails too, and neither failure changes erfolg.
            colorForRules.Close();


            //corrections in DB Version nach aufnehmen release des Updates
            OLEDatabase.getInstance().executeStatement("ALTER TABLE ClubRules ADD CONSTRAINT ClubRulesDigitUnique UNIQUE (Digit);");
            //insert racecoding and libpointracecoding
            OLEDatabase.getInstance().executeStatements(
                "CREATE TABLE RaceCoding (ID INT NOT NULL IDENTITY(1,1), Abkuerzung VARCHAR(10) NULL, Club VARCHAR(45) NULL, Digit INT NULL, CONSTRAINT RaceCodingDigitUnique UNIQUE (Digit), CONSTRAINT RaceCodingPrimary PRIMARY KEY(ID));",
                "CREATE TABLE LibPointForRaceCoding (ClubRules_Digit INT NOT NULL, RaceCoding_Digit INT NOT NULL, CONSTRAINT LibPointForRaceCoding_FKIndex1 FOREIGN KEY (RaceCoding_Digit) REFERENCES RaceCoding(Digit) ON DELETE CASCADE, CONSTRAINT LibPointForRaceCoding_FKIndex2 FOREIGN KEY (ClubRules_Digit) REFERENCES ClubRules(Digit) ON DELETE CASCADE);",
                "CREATE TABLE LiberationSites (ID INT NOT NULL IDENTITY(1,1), Code VARCHAR(10) NULL, EVVOLIADisplay VARCHAR(45) NULL, Town VARCHAR(45) NULL, Location VARCHAR(45) NULL, County VARCHAR(45) NULL, Country VARCHAR(45) NULL, Digit INT NULL, CONSTRAINT LiberationSitesDigitUnique UNIQUE (Digit), CONSTRAINT LiberationSitesPrimary PRIMARY KEY(ID));");
            //insert racedata into clubdata and libpoint in liberationpointss
            OLEDatabase.getInstance().executeStatement("ALTER TABLE Clubdata ADD RaceCode INT NULL, CONSTRAINT ClubdataForeignRaceCode FOREIGN KEY (RaceCode) REFERENCES RaceCoding(Digit) ON DELETE SET NULL;");
            // Unlike Clubdata, this foreign key references RaceCoding(ID) and has no delete rule.
            // The result is not checked.
            OLEDatabase.getInstance().executeStatement("ALTER TABLE LiberationPoints ADD RaceCoding_ID INT NULL, CONSTRAINT LiberationPoints_FKIndex1 FOREIGN KEY (RaceCoding_ID) REFERENCES RaceCoding(ID);");
            //insert racecoding information
            OleDbDataReader raceCoding = OLEDatabase.getInstance().queryDB("SELECT * FROM RaceCoding WHERE Abkuerzung = 'MNFC' AND Club = 'Midland National Flying Club' AND Digit = 1;");
            // Only the MNFC row is checked. If it exists, all thirteen race codings are skipped.
            if (raceCoding.HasRows == false)
            {
                // Digits 1 to 12 are the named clubs. Digit 0 is the 'custom' entry with an empty
                // abbreviation. The unique Digit constraint rejects any repeated Digit, so no two
                // entries may share one.
                if (!OLEDatabase.getInstance().executeStatements(
                "insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('MNFC', 'Midland National Flying Club', 1)",
                "insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('NFC', 'National Flying Club', 2)",
                "insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('CSC', 'Central Southern Classic FC', 3)",
                "insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('NMCC', 'North Midland Continental FC', 4)",
                "insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('BICC', 'British International FC', 5)",
                "insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('BBC', 'British Barcelona Club', 6)",
                "insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('NRCC', 'North Road Flying Club', 7)",
                "insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('SNFC', 'Scottish National FC', 8)",
                "insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('NWCC', 'North West Classic Club', 9)",
                "insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('LNRC', 'London North Road Combine', 10)",
                "insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('MCC', 'Midland Continental Classic', 11)",
                "insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('NC', 'Northern Classic', 12)",
                "insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('', 'custom', 0)"
                ))
                {
                    // Failure of any race coding insert withholds the version stamp, and it also
                    // leaves the LibPointForRaceCoding inserts below without their targets.
                    erfolg = false;
                }
            }
            // The RaceCoding rows with digits 0 to 12 must exist before the LibPointForRaceCoding
            // inserts further down, because each link row names a RaceCoding digit through a
            // foreign key. Clubdata.RaceCode references those digits with ON DELETE SET NULL. So
            // deleting a race coding clears the code on the clubs that used it and leaves the
            // clubs in place. LiberationSites, handled next, has no foreign key to or from any
            // table in this method, so its batch could come at any point after its CREATE TABLE
            // without breaking a constraint.
            raceCoding.Close();
            // The guard matches every column of the first site. A first row that differs in any
            // field, such as the county, does not count as present, and the whole batch is
            // attempted again.
            OleDbDataReader liberationSites = OLEDatabase.getInstance().queryDB("SELECT * FROM LiberationSites WHERE Code = '4149' AND EVVOLIADisplay = 'ALNWICK' AND Town = 'Alnwick' AND Location = 'Rugby Club' AND County = 'Northumberland' AND Country = 'England' AND Digit =1;");
            // When the batch is re-attempted over existing rows, the unique Digit constraint
            // rejects the duplicate digits, and that clears erfolg.
            if (liberationSites.HasRows == false)
            {
                // Digits run 1 to 130 in insertion order, one per site, as the unique Digit
                // constraint requires. The Code values are not constrained and are not in digit
                // order. EVVOLIADisplay is limited to 45 characters by the column, although the
                // values here are short.
                if (!OLEDatabase.getInstance().executeStatements(
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4149', 'ALNWICK', 'Alnwick', 'Rugby Club', 'Northumberland', 'England', 1)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4001', 'AMPTILL', 'Ampthill', 'Redbourne 2nd School', 'Bedfordshire', 'England', 2)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4002', 'APPLETON', 'Appleton', 'Lymm Caf car park', 'Cheshire', 'England', 3)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4003', 'ARBROATH', 'Arbroath', 'Victoria Park car park', 'Tayside', 'England', 4)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4177', 'AYCLIFFE', 'Aycliffe', 'Coatham Mundeville Services', 'Durham', 'England', 5)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4006', 'BASINSTK', 'Basingstoke', 'Down grange Playing Fields', 'Hampshire', 'England', 6)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4007', 'BATH', 'Bath', 'Hartley Farm', 'Avon', 'England', 7)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4008', 'BERWICK', 'Berwick', 'Football Ground', 'Northumberland', 'England', 8)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4009', 'BEVERLEY', 'Beverly', 'Racecourse', 'Humberside', 'England', 9)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4010', 'BIGSWADE', 'Biggleswade', 'Rugby Club car park', 'Bedfordshire', 'England', 10)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4179', 'BILERICY', 'Billericay', 'Showground', 'Essex', 'England', 11)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4011', 'BISHAUCK ', 'Bishop Auckland', 'Witton Castle car park', 'Durham', 'England', 12)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4161', 'BLANDFOD', 'Blandford', 'Army Camp', 'Wiltshire', 'England', 13)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4013', 'BODMIN', 'Bodmin', 'Football Ground car park', 'Cornwall', 'England', 14)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4014', 'BOSTON', 'Boston', 'White House Farm', 'Lincolnshire', 'England', 15)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4015', 'BOVINGDN', 'Bovingdon', '8 Sample Close', 'Hertfordshire', 'England', 16)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4016', 'BROUGH', 'Brough', 'Grand Prix car park', 'Cumbria', 'England', 17)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4017', 'BUBWITH', 'Bubwith', 'Dis-used Airfield', 'North Yorkshire', 'England', 18)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4018', 'BUCKINGH', 'Buckingham', 'Finmere Airfield', 'Buckinghamshire', 'England', 19)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4019', 'BURSCOGH', 'Burscough', 'Industrial Estate', 'Lancashire', 'England', 20)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4165', 'CARLISLE', 'Carlisle', 'Racecourse', 'Cumbria', 'England', 21)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4174', 'CARNFORT', 'Carnforth', 'Truckhaven Ltd', 'Lancashire', 'England', 22)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4150', 'CHALE', 'Chale', 'Showground', 'Isle of Wight', 'England', 23)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4021', 'CHELTNHM', 'Cheltenham', 'Racecourse', 'Gloucestershire', 'England', 24)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4022', 'CHEPSTOW', 'Chepstow', 'Racecourse', 'Gwent', 'Wales', 25)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4023', 'CHESTFLD', 'Chesterfield', 'Sharley Park ', 'Derbyshire', 'England', 26)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4170', 'COCKNZIE', 'Cockenzie', 'Boat Yard car park', 'East Lothian', 'Scotland', 27)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4025', 'CO/ANGUS', 'Coupar Angus', 'Larghan Park', 'Tayside', 'Scotland', 28)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4154', 'COVENTRY', 'Coventry', 'Mobbs Wood Farm', 'Warwickshire', 'England', 29)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4026', 'CRIEFF', 'Crieff', 'Braidhaugh Rugby Pitch', 'Tayside', 'Scotland', 30)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4162', 'DERBY', 'Derby', 'Mackworth College', 'Derbyshire', 'England', 31)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4153', 'DUNBAR', 'Dunbar', 'Rugby Club car park', 'East Lothian', 'Scotland', 32)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4030', 'PRAWLE', 'East Prawle', 'Farmers field at West Prawle', 'Devon', 'England', 33)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4031', 'EASTBORN', 'Eastbourne', 'Beachy Head car park', 'East Sussex', 'England', 34)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4032', 'ELGIN', 'Elgin', 'Lossie Green', 'Grampian', 'Scotland', 35)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4178', 'EXETER', 'Exeter', 'Haldon Racecourse', 'Devon', 'England', 36)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4035', 'FAREHAM', 'Fareham', 'Wicor Recreation Ground', 'Hampshire', 'England', 37)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4036', 'FRASEBRO', 'Fraserburgh', 'Links car park', 'Grampian', 'Scotland', 38)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4180', 'FROME', 'Frome', 'Showfield', 'Somerset', 'England', 39)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4040', 'DRIFFIELD', 'Great Driffield', 'Railway Station', 'Humberside', 'England', 40)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4041', 'YARMOUTH', 'Great Yarmouth', 'Radar Lodge', 'Norfolk', 'England', 41)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4042', 'GUERNSEY', 'Guernsey', 'Victoria Avenue', 'Channel Islands', 'Channel Islands', 42)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4043', 'HALIFAX', 'Halifax', 'Saville Park', 'West Yorkshire', 'England', 43)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4044', 'HASTINGS', 'Hastings', 'White Rock Gardens', 'East Sussex', 'England', 44)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4045', 'HAWICK', 'Hawick', 'Comman Haugh car park', 'Borders', 'Scotland', 45)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4046', 'HEREFORD', 'Hereford', 'Racecourse', 'Herfordshire', 'England', 46)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4047', 'HEXHAM', 'Hexham', 'Racecourse', 'Northumberland', 'England', 47)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4048', 'HULLVTON', 'Hullavington', 'Hangar Farm', 'Wiltshire', 'England', 48)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4049', 'HUNTGDON', 'Huntingdon', 'Racecourse', 'Cambridgeshire', 'England', 49)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4163', 'INGLETON', 'Ingleton', 'White Scar Cave', 'Lancashire', 'England', 50)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4166', 'KELSO', 'Kelso', 'Racecourse', 'Roxburghshire', 'Scotland', 51)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4051', 'KEMPSEY', 'Kempsey', 'Gurka Knight pub car park', 'Worcestershire', 'England', 52)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4053', 'KETTERIN', 'Kettering', 'Wicksteed Park', 'Northants', 'England', 53)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4147', 'KINGSDWN', 'Kingsdown', 'Farmers field', 'Devon', 'England', 54)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4055', 'LEATHRHD', 'Leatherhead', 'Leisure Centre car park', 'Surrey', 'England', 55)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4056', 'LEICESTR', 'Leicester', 'Racecourse', 'Leicestershire', 'England', 56)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4057', 'LERWICK', 'Lerwick', 'Victoria Pier', 'Shetland', 'Scotland', 57)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4139', 'LEYLAND', 'Leyland', 'Enterprise Business Park', 'Lancashire', 'England', 58)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4059', 'LITTHAMP', 'Littlehampton', 'Banjo Road car park', 'West Sussex', 'England', 59)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4060', 'LLANSANT', 'Llantrisant', 'Leisure Centre car park', 'Mid Glamorgan', 'Wales', 60)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4062', 'LOWESTFT', 'Lowestoft', 'Railway Station', 'Suffolk', 'England', 61)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4063', 'LUDLOW', 'Ludlow', 'Racecourse', 'Shropshire', 'England', 62)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4064', 'LULWORTH', 'Lulworth', 'Castle car park', 'Dorset', 'England', 63)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4065', 'LYNDHURS', 'Lyndhurst', 'Minstead Manor', 'Hampshire', 'England', 64)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4066', 'MAIDSTON', 'Maidstone', 'New Market', 'Kent', 'England', 65)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4067', 'MALTON', 'Malton', 'Wentworth Street car park', 'North Yorkshire', 'England', 66)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4068', 'MANGSFLD', 'Mangotsfield', 'Rodway Common', 'Avon', 'England', 67)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4069', 'MKTRASEN', 'Market Rasen', 'Racecourse', 'Lincolnshire', 'England', 68)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4070', 'MARLBORO', 'Marlborough', 'Common', 'Wiltshire', 'England', 69)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4071', 'MELTMOBY', 'Melton Mowbray', 'Cattle Market car park', 'Leicestershire', 'England', 70)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4073', 'MORPETH', 'Morpeth', 'Grange House Playing Fields', 'Northumberland', 'England', 71)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4074', 'NANTWICK', 'Nantwich', 'Brookfield Park', 'Cheshire', 'England', 72)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4075', 'NEWARK', 'Newark', 'Market car park', 'Nottinghamshire', 'England', 73)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4076', 'NEWBURY', 'Newbury', 'Racecourse', 'Berkshire', 'England', 74)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4078', 'NEWPORT', 'Newport', 'Tredegar Park', 'Gwent', 'Wales', 75)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4079', 'NEWABBOT', 'Newton Abbot', 'Racecourse', 'Devon', 'England', 76)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4080', 'NTHALTON', 'Northallerton', 'RUFC Ground', 'North Yorkshire', 'England', 77)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4167', 'OTERBURN', 'Otterburn', 'The Beacons', 'Northumberland', 'England', 78)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4157', 'PENKRDGE', 'Penkridge', 'Monkton Recreation Centre', 'Staffordshire', 'England', 79)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4084', 'PERTH', 'Perth', 'Racecourse', 'Tayside', 'Scotland', 80)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4085', 'PETERBOR', 'Peterborough', 'Ferry Meadows Country Park', 'Cambridgeshire', 'England', 81)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4086', 'PONTEFRT', 'Pontefract', 'Park Approach', 'West Yorkshire', 'England', 82)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4087', 'POOLE', 'Poole', 'Harbourside car park', 'Dorset', 'England', 83)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4088', 'PORTLAND', 'Portland', 'Portland Heights Motel', 'Dorset', 'England', 84)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4089', 'PORTSMTH', 'Portsmouth', 'Southsea Common', 'Hampshire', 'England', 85)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4090', 'RAMSGATE', 'Ramsgate', 'Joss bay car park', 'Kent', 'England', 86)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4092', 'REED', 'Reed', 'Hatchpen Farm', 'Hertfordshire', 'England', 87)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4093', 'RETFORD', 'Retford', 'Football Ground  ', 'Nottinghamshire', 'England', 88)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4094', 'RIPON', 'Ripon', 'Racecourse', 'North Yorkshire', 'England', 89)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4156', 'ROTHERHM', 'Rotherham', 'Herringthorpe Playing Fields', 'South Yorkshire', 'England', 90)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4096', 'SALISBRY', 'Salisbury', 'Hudsons Field', 'Wiltshire', 'England', 91)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4097', 'SCOTCORN', 'Scotch Corner', 'Barton Lorry Park', 'North Yorkshire', 'England', 92)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4098', 'SEAHAM', 'Seaham Harbour', 'Seaham Hall car park', 'Durham', 'England', 93)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4099', 'SEATON', 'Seaton', 'Harbour Road car park', 'Devon', 'England', 94)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4171', 'SEDBERGH', 'Sedbergh', 'Killington Lake', 'Cumbria', 'England', 95)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4100', 'SENNONCO', 'Sennen Cove', 'Hill top car park', 'Cornwall', 'England', 96)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4101', 'SHAP', 'Shap', 'Common Ground', 'Cumbria', 'England', 97)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4159', 'SHREWSBY', 'Shrewsbury', 'Rugby Club  ', 'Shropshire', 'England', 98)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4103', 'SKIPTON', 'Skipton', 'Auction Mart car park', 'North Yorkshire', 'England', 99)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4151', 'SLEAFORD', 'Sleaford', 'David Williams Pavilion', 'Lincolnshire', 'England', 100)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4175', 'SOUTHHAM', 'Southam', 'Model Farm', 'Warwickshire', 'England', 101)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4106', 'STALBANS', 'St Albans', 'William Bird Playing Fields', 'Hertfordshire', 'England', 102)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4107', 'STBOSWEL', 'St Boswells', 'Village Green', 'Borders', 'Scotland', 103)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4108', 'STAFFORD', 'Stafford', 'Stone Flats', 'Staffordshire', 'England', 104)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4109', 'STONEHAV', 'Stonehaven', 'Swimming Pool car park', 'Grampian', 'Scotland', 105)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4110', 'STONELEI', 'Stoneleigh', 'National Agricultural Centre', 'Warwickshire', 'England', 106)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4112', 'STRATFRD', 'Stratford on Avon', 'Racecourse', 'Warwickshire', 'England', 107)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4113', 'TAUNTON', 'Taunton', 'Racecourse', 'Somerset', 'England', 108)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4172', 'TEBAY', 'Tebay', 'Truck Stop', 'Cumbria', 'England', 109)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4115', 'THRURSO', 'Thurso', 'Riverside Road car park', 'Highlands', 'Scotland', 110)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4116', 'TILBURY', 'Tilbury', 'Roadside', 'Essex', 'England', 111)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4118', 'TRURO', 'Truro', 'Stithians Showground', 'Cornwall', 'England', 112)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4119', 'UTTOX', 'Uttoxeter', 'Racecourse', 'Staffordshire', 'England', 113)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4120', 'WBRIDGE', 'Wadebridge', 'Showground', 'Cornwall', 'England', 114)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4121', 'WAKEFIEL', 'Wakefield', 'Redbeck caf car park', 'South Yorkshire', 'England', 115)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4123', 'WANSTEAD', 'Wanstead', 'Fairground Site', 'Essex', 'England', 116)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4124', 'WARE', 'Ware', 'Wodson Park', 'Hertfordshire', 'England', 117)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4126', 'WELINTON', 'Wellington', 'Sports Centre', 'Somerset', 'England', 118)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4127', 'WESTBAY', 'West Bay', 'Showground', 'Dorset', 'England', 119)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4128', 'WETHERBY', 'Wetherby', 'Racecourse', 'West Yorkshire', 'England', 120)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4129', 'WHITBY', 'Whitby', 'Headland car park', 'North Yorkshire', 'England', 121)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4168', 'WHITCHCH', 'Whitchurch', 'Twemloes Hall', 'Shropshire', 'England', 122)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4131', 'WHITBAY', 'Whitley Bay', 'Briardene car park', 'Tyne & Wear', 'England', 123)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4132', 'WINCANTN', 'Wincanton', 'Racecourse', 'Somerset', 'England', 124)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4133', 'WINDRUSH', 'Windrush', 'Dis-used Airfield', 'Gloucestershire', 'England', 125)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4155', 'WOKING', 'Woking', 'Burnt Common car park', 'Surrey', 'England', 126)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4134', 'WOLLASTN', 'Wollaston', 'Recreation Ground', 'West Midlands', 'England', 127)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4135', 'WORCSTER', 'Worcester', 'Perdiswell Leisure Centre', 'Worcestershire', 'England', 128)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4137', 'YELVRTON', 'Yelverton', 'Old Airfield', 'Devon', 'England', 129)",
                "INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4176', 'YEOVIL', 'Yeovil', 'Showground', 'Somerset', 'England', 130)"))
                {
                    // A failed site insert withholds the version stamp.
                    erfolg = false;
                }
            }
            // The link table created above has no primary key and no unique constraint over the
            // pair of digits, so the database itself would accept the same pair twice. Only the
            // guard query on (1, 1) keeps a rerun from adding a second copy of all the links.
            // Unlike ColorForRules, which joins on identity IDs, this table joins on Digit values,
            // so its rows stay valid however the identity columns were numbered. ClubRules digit 7
            // gets no race coding links in this batch.
            liberationSites.Close();
            //insert FK_Relation Rule - RaceCoding
            OleDbDataReader libPointForRaceCoding = OLEDatabase.getInstance().queryDB("SELECT * FROM LibPointForRaceCoding WHERE ClubRules_Digit = 1 AND RaceCoding_Digit = 1;");
            // Only the pair (1, 1) is checked. If it exists, all 78 links are skipped.
            if (libPointForRaceCoding.HasRows == false)
            {
                // ClubRules digits 1 to 6 are each linked to race codings 1 to 12 and to the
                // custom coding 0. That is 6 × 13 = 78 rows. Both columns are foreign keys on
                // Digit, so each ClubRules digit from 1 to 6 and each race coding digit from 0 to
                // 12 must already exist, or the insert fails.
                if (!OLEDatabase.getInstance().executeStatements(
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 1)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 2)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 3)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 4)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 5)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 6)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 7)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 8)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 9)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 10)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 11)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 12)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 1)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 2)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 3)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 4)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 5)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 6)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 7)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 8)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 9)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 10)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 11)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 12)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 1)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 2)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 3)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 4)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 5)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 6)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 7)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 8)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 9)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 10)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 11)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 12)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 1)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 2)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 3)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 4)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 5)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 6)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 7)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 8)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 9)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 10)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 11)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 12)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 1)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 2)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 3)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 4)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 5)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 6)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 7)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 8)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 9)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 10)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 11)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 12)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 1)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 2)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 3)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 4)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 5)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 6)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 7)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 8)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 9)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 10)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 11)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 12)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 0)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 0)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 0)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 0)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 0)",
                "INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 0)"))
                {
                    // A failed link insert withholds the version stamp.
                    erfolg = false;
                }
            }
            // This is the last reader opened in the method, and closing it here means every reader
            // from the guarded steps is released before the Setup update. As an example, take a
            // first run where the colour batch fails and every other batch succeeds. erfolg is
            // then false, Setup keeps its old version, and the whole method runs again on the next
            // upgrade. On that run the colour guard decides again whether to retry its batch,
            // while the other guards find their first rows and skip. The result of the Setup
            // update itself is not checked.
            libPointForRaceCoding.Close();
            // The version is written only while erfolg is still true. Only the guarded insert
            // batches and the ClubRules firmware update can clear it. The index drop, the column
            // additions, the constraint and the table creations never affect it. A batch skipped
            // because its first row already exists also leaves erfolg unchanged. So a database
            // where every guarded batch either succeeded now or was already present is stamped
            // 1.2, and any failed batch leaves the old version in place so the upgrade runs again
            // next time.
            if (erfolg)
            {
                // This is the last step and is reached only when erfolg survived every checked
                // batch. The Setup row with ID 1 holds the version, and writing '1.2' marks the
                // upgrade as done.
                OLEDatabase.getInstance().executeStatement("UPDATE Setup SET Version = '1.2' WHERE ID = 1");
            }
        }
    }
}

using System;
using System.Data.OleDb;
using System.Globalization;

namespace Evvolia
{
    partial class UpdateDatabase
    {
        /// <summary>
        /// Brings the open database to version 2.8. A new file, with no Setup row yet, first gets
        /// its tables from repairDatabase. Every step above the stored version then runs in order;
        /// the version is read once, so a failed step does not hold back the later ones. Returns
        /// false, and changes nothing, for a version newer than this program knows.
        /// </summary>
        public bool upgradeDatabase()
        {
            string version = readVersion();
            if (version.Length == 0)
            {
                repairDatabase();
                version = readVersion();
                // Without its Setup row the file is repaired again on the next start.
                if (version.Length == 0)
                {
                    return true;
                }
            }
            // Read with the invariant culture like the restore does, so "1.4" parses everywhere.
            float fVersion = float.Parse(version, NumberFormatInfo.InvariantInfo);
            if (fVersion > 2.8f)
            {
                return false;
            }
            if (fVersion < 1.1f) { upgrade1P0To1P1(); }
            if (fVersion < 1.2f) { upgrade1P1To1P2(); }
            if (fVersion < 1.3f) { upgrade1P2To1P3(); }
            if (fVersion < 1.4f) { upgrade1P3To1P4(); }
            if (fVersion < 2.1f) { upgrade1P4To2P1(); }
            if (fVersion < 2.2f) { updateDB22(); }
            if (fVersion < 2.3f) { updateDB23(); }
            if (fVersion < 2.4f) { updateDB24(); }
            if (fVersion < 2.5f) { updateDB25(); }
            if (fVersion < 2.6f) { updateDB26(); }
            if (fVersion < 2.7f) { updateDB27(); }
            if (fVersion < 2.8f) { updateDB28(); }
            return true;
        }

        /// <summary>
        /// Version of the first Setup row; empty when the file has no Setup table or row yet.
        /// </summary>
        private string readVersion()
        {
            string version = "";
            try
            {
                OleDbDataReader reader = OLEDatabase.getInstance().queryDB("SELECT Version FROM Setup;");
                if (reader.Read() && !reader.IsDBNull(0))
                {
                    version = reader.GetString(0);
                }
                reader.Close();
            }
            catch (Exception) { }
            return version;
        }

        /// <summary>
        /// Moves 1.4 to 2.1: the settings, member and clock columns that 2.x reads, pigeons owned
        /// by members instead of clocks, and the tables that link club rule sets to ring rules
        /// and to liberation sites. One batch, so a failure leaves the 1.4 schema and version.
        /// </summary>
        public void upgrade1P4To2P1()
        {
            bool flag = true;

            if (!OLEDatabase.getInstance().executeStatements(
                    // Setup -> Anzahl Kopien, Kommentare der Tauben anzeigen, Sprache
                    "ALTER TABLE Setup ADD Copies INT NULL, ShowPigComment bit NULL, SWLanguage VARCHAR(10) NULL;",
                    // Member -> Notizen, nur Rennen, Synchronisation
                    "ALTER TABLE Member ADD Notes VARCHAR(255) NULL, RaceOnly bit NULL, SyncMember VARCHAR(30) NULL;",
                    // Clock -> Firmware, BIOS und Land der Uhr, Synchronisationszähler
                    "ALTER TABLE Clock ADD FirmwareRB VARCHAR(10) NULL, BIOSRB VARCHAR(10) NULL, CountryRB VARCHAR(10) NULL, SynchCount VARCHAR(1) NULL;",
                    // Pidgeon -> gehört dem Mitglied statt der Uhr; deleting a member removes his
                    // pigeons, as deleting his clocks did before.
                    "ALTER TABLE Pidgeon ADD Member_ID INT NULL, CONSTRAINT PidgeonForeignMemberID FOREIGN KEY (Member_ID) REFERENCES Member (ID) ON DELETE CASCADE;",
                    "ALTER TABLE Pidgeon ADD Notes VARCHAR(255) NULL, SerialChange INT NULL;",
                    "UPDATE Pidgeon INNER JOIN Clock ON Pidgeon.Clock_ID = Clock.ID SET Pidgeon.Member_ID = Clock.Member_ID;",
                    "ALTER TABLE Pidgeon DROP CONSTRAINT PidgeonForeignClockID;",
                    "ALTER TABLE Pidgeon DROP COLUMN Clock_ID;",
                    // Plain links without foreign keys: steps 2.2 to 2.8 name their rows by fixed
                    // ID and Digit, not all of which any step inserts.
                    "CREATE TABLE PigeonRulesforClubRules (Rules_ID INT NOT NULL, ClubRules_ID INT NOT NULL);",
                    // Until now every ring rule was offered whatever the club's rule set, so each
                    // rule set keeps all the rules there are.
                    "INSERT INTO PigeonRulesforClubRules (Rules_ID, ClubRules_ID) SELECT r.ID, cr.ID FROM Rules r, ClubRules cr;",
                    "CREATE TABLE LiberationSitesforClubRules (ClubRules_Digit INT NOT NULL, LiberationSites_Digit INT NOT NULL);"))
            {
                flag = false;
            }

            if (flag)
            {
                OLEDatabase.getInstance().executeStatement("UPDATE Setup SET Version = '2.1' WHERE ID = 1");
            }
        }
    }
}

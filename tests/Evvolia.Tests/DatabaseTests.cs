/*
 * Tests the database layer on a new Jet file for each test. The constructor creates the folder,
 * switches to a day-first culture and calls open, which also runs the upgrade. Dispose closes the
 * connection, restores the culture, clears the Setup singleton by reflection and deletes the
 * folder. The tests cover the upgrade and reopening, saving and loading the setup, error codes,
 * identity values, BLOB round trips, transactions and the import of an older file built by
 * writeOldDatabase. OLEDatabase and Setup are shared singletons, so each step must leave them
 * ready for the next.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Evvolia.Tests
{
    /// <summary>
    /// Each test works on a new database file in a temp folder, reached through a path with
    /// backslashes like the program's, with dates written in a day-first culture.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own folder, so the files of one test never meet another's.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "evvolia-db-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The culture from before the test, restored in Dispose.
        /// </summary>
        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public DatabaseTests()
        {
            Directory.CreateDirectory(dir);
            // Dates written as text under this culture come out day first, and the load and import
            // tests read them back.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            open(dir + "\\evvolia2.dat");
        }

        public void Dispose()
        {
            OLEDatabase.getInstance().closeConnection();
            Thread.CurrentThread.CurrentCulture = culture;
            // Clears the singleton so the next test builds Setup again from its own file rather
            // than keeping this test's values.
            typeof(Setup).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // The connection was closed above, so the folder can be deleted with the file in it.
            Directory.Delete(dir, true);
        }

        // As the program starts: open (or create) the file, then bring it to the current version.
        static void open(string file)
        {
            // Closing first lets open switch files even when a connection is still open.
            OLEDatabase.getInstance().closeConnection();
            OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", file, new StringBuilder("<database-password>"));
            Assert.True(OLEDatabase.getInstance().openConnection());
            // The upgrade returns true once the file is at the current version; for a newer file
            // it returns false, as a test below shows.
            Assert.True(UpdateDatabase.getInstance().upgradeDatabase());
        }

        static int count(string table)
        {
            // The table name is concatenated, so a caller can append a WHERE clause to it.
            return Convert.ToInt32(OLEDatabase.getInstance().queryValue("SELECT count(*) FROM " + table));
        }

        static Member member(string loftLetter)
        {
            Member m = new Member();
            // The apostrophe checks that the insert copes with a quote inside the text.
            m.name = "O'Brien";
            // The loft number is text, so its leading zero is kept.
            m.loftnumber = "0307";
            m.loftletter = loftLetter;
            return m;
        }

        [Fact]
        public void NewDatabaseComesUpAtTheCurrentVersionAndOpensAgain()
        {
            Assert.Equal("2.8", OLEDatabase.getInstance().queryValue("SELECT Version FROM Setup"));
            // Steps 2.3, 2.6 and 2.7 link club rules 10 to 14 and colour 80, which need the
            // reference rows of the missing 1.4 to 2.1 data, so they leave nothing behind.
            var clubRules = OLEDatabase.getInstance().queryDB("SELECT Abkuerzung FROM ClubRules ORDER BY ID;");
            string abbreviations = "";
            while (clubRules.Read())
            {
                abbreviations += clubRules.GetString(0) + " ";
            }
            clubRules.Close();
            // Eight rules in ID order, each followed by a blank from the loop.
            Assert.Equal("GB SU IHU WHU NEHU NWHU ZA M ", abbreviations);
            Assert.Equal(79, count("Color"));
            Assert.Equal(230, count("ColorForRules"));
            // The ring rules a club is offered come from the links the 2.1 step makes.
            OLEDatabase.getInstance().executeStatement("INSERT INTO Clubdata (Regeln, Name) VALUES (1, 'Club')");
            // For a club of rules 1, getAssociation offers the GB rule.
            Assert.Contains(DBCommunication.getInstance().getAssociation(), r => r.abkuerzung == "GB");

            OLEDatabase.getInstance().closeConnection();
            // Opening again runs the upgrade a second time; the unchanged counts show no step adds
            // its rows twice.
            open(dir + "\\evvolia2.dat");
            Assert.Equal("2.8", OLEDatabase.getInstance().queryValue("SELECT Version FROM Setup"));
            Assert.Equal(79, count("Color"));

            // A file from a newer program is left alone.
            OLEDatabase.getInstance().executeStatement("UPDATE Setup SET Version = '3.0' WHERE ID = 1");
            // Returns false and leaves the newer version number as it was.
            Assert.False(UpdateDatabase.getInstance().upgradeDatabase());
            Assert.Equal("3.0", OLEDatabase.getInstance().queryValue("SELECT Version FROM Setup"));
        }

        [Fact]
        public void SavedSetupIsLoadedBack()
        {
            Setup setup = Setup.getInstance();
            setup.Comport = "COM3";
            setup.Protocol = 2;
            setup.Backupdays = 7;
            setup.CheckMarkers = true;
            setup.Copies = 3;
            setup.ShowPigComments = true;
            setup.SWLanguage = "bg";
            DBCommunication.getInstance().saveSetup();
            // Clears the singleton so loadSetup must read every value from the file rather than
            // find it in memory.
            typeof(Setup).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

            DBCommunication.getInstance().loadSetup();
            setup = Setup.getInstance();
            // Version is not set above, so its value comes from the file.
            Assert.Equal(new object[] { "COM3", 2, 7, true, 3, true, "bg", "2.8" },
                new object[] { setup.Comport, setup.Protocol, setup.Backupdays, setup.CheckMarkers, setup.Copies, setup.ShowPigComments, setup.SWLanguage, setup.Version });
            // Written by repairDatabase as de-DE text when the file was made.
            Assert.InRange(setup.LastBackup, DateTime.Now.AddMinutes(-5), DateTime.Now);
        }

        [Fact]
        public void ExistingMemberGivesTheExistsCodeAndOtherErrorsAnother()
        {
            // insertMember returns the member with its new identity filled in.
            Assert.True(DBCommunication.getInstance().insertMember(member("A")).id > 0);
            // Jet compares text without case, in unique indexes too.
            string again = "Insert Into Member ( Name, LoftNumber, LoftLetter, RaceOnly ) values ('Other', '0307', 'a', False);";
            // The same loft number with letter 'a' is refused with this code, because the
            // comparison ignores case.
            Assert.Equal(-2147467259, OLEDatabase.getInstance().executeStatement(again));
            // A syntax error fails with a different non-zero code, so callers can tell an existing
            // row from other errors.
            long syntax = OLEDatabase.getInstance().executeStatement("Insert Member values");
            Assert.NotEqual(0, syntax);
            Assert.NotEqual(-2147467259, syntax);
        }

        [Fact]
        public void InsertedPigeonIdComesFromIdentityWhileAReaderIsOpen()
        {
            int memberId = DBCommunication.getInstance().insertMember(member("A")).id;
            // The reader stays open across the insert and the @@IDENTITY query.
            var reader = OLEDatabase.getInstance().queryDB("SELECT ID FROM Member;");
            Assert.Equal(0, OLEDatabase.getInstance().executeStatement("INSERT INTO Pidgeon ( Regeln, Member_ID, Color_ID, Geburtsjahr, RegistrationLetter, RegistrationNumber, electronicNumber, sex, Notes ) values (1,"
                + memberId + ",1,2024,'AB',1234,'0000000000','1','');"));
            // @@IDENTITY gives the ID of the pigeon just inserted on this connection.
            int id = Convert.ToInt32(OLEDatabase.getInstance().queryValue("SELECT @@IDENTITY"));

            Assert.True(reader.Read());
            // The reader still returns the member after the insert.
            Assert.Equal(memberId, reader.GetInt32(0));
            reader.Close();
            // Lowercase "ab" finds the pigeon stored as "AB", so the lookup ignores case.
            Pidgeon pigeon = DBCommunication.getInstance().getPigeon(1, "ab", 1234, 2024);
            Assert.Equal(new[] { id, memberId }, new[] { pigeon.id, pigeon.Member_ID });
        }

        [Fact]
        public void ClubLogoComesBackAsWritten()
        {
            // 2500 bytes cycle through every value from 0 to 255, so a lost or changed byte would
            // show up.
            byte[] logo = Enumerable.Range(0, 2500).Select(i => (byte)i).ToArray();
            Assert.Equal(0, OLEDatabase.getInstance().updateBLOB("UPDATE Setup SET Clublogo = @Clublogo WHERE ID = 1;", "Clublogo", logo));
            Assert.Equal(logo, OLEDatabase.getInstance().downloadBLOB("SELECT Clublogo FROM Setup WHERE ID = 1;"));
        }

        [Fact]
        public void StatementsAndTheLogoJoinTheCallersTransaction()
        {
            OLEDatabase db = OLEDatabase.getInstance();
            // Called with no statements, it returns true.
            Assert.True(db.executeStatements());
            // Everything up to rollBack runs inside this transaction.
            db.beginnTransaction();
            Assert.True(db.executeStatements("UPDATE Setup SET Comport = 'COM9' WHERE ID = 1"));
            Assert.Equal(0, db.updateBLOB("UPDATE Setup SET Clublogo = @Clublogo WHERE ID = 1;", "Clublogo", new byte[] { 1, 2, 3 }));
            // The rollback undoes both the statement and the BLOB update, leaving both columns
            // NULL as in a new file.
            db.rollBack();
            Assert.Equal(1, count("Setup WHERE Comport IS NULL AND Clublogo IS NULL"));
        }

        [Fact]
        public void CommitFailsOnceAnotherStepClosedTheConnection()
        {
            OLEDatabase db = OLEDatabase.getInstance();
            db.beginnTransaction();
            Assert.Equal(0, db.executeStatement("UPDATE Setup SET Comport = 'COM9' WHERE ID = 1"));
            // As backup and synchronisation close the shared connection between their steps.
            db.closeConnection();
            // Commit throws, since the transaction ended with the connection.
            Assert.ThrowsAny<Exception>(() => db.commit());
            // The next statement succeeds after the close, while the Comport update was lost with
            // the transaction.
            Assert.True(db.executeStatements("UPDATE Setup SET Backupdays = 5 WHERE ID = 1"));
            Assert.Equal(1, count("Setup WHERE Comport IS NULL AND Backupdays = 5"));
        }

        [Fact]
        public void OldPigeonRuleIsReplacedAlsoWhenItsIndexIsListedFirst()
        {
            // A 1.0 file: the pigeon rule is an unnamed three-column index that Jet named, and
            // another index of Pidgeon follows it.
            Assert.True(OLEDatabase.getInstance().executeStatements("ALTER TABLE Pidgeon DROP CONSTRAINT PidgeonUnique",
                "ALTER TABLE Pidgeon ADD CONSTRAINT Index_1 UNIQUE (Regeln, Geburtsjahr, RegistrationNumber)",
                "CREATE INDEX Index_2 ON Pidgeon (Member_ID, Color_ID)", "UPDATE Setup SET Version = '1.0' WHERE ID = 1"));
            // The upgrade has to find the three-column rule even though Jet named it Index_1 and
            // Index_2 comes after it.
            Assert.True(UpdateDatabase.getInstance().upgradeDatabase());

            int memberId = DBCommunication.getInstance().insertMember(member("A")).id;
            string ring = "INSERT INTO Pidgeon (Regeln, Member_ID, Geburtsjahr, RegistrationLetter, RegistrationNumber) values (1, " + memberId + ", 2024, '{0}', 1234);";
            // The same year and number are accepted under both AB and CD, so the new rule includes
            // the letter; repeating CD fails with the duplicate code.
            Assert.Equal(0, OLEDatabase.getInstance().executeStatement(string.Format(ring, "AB")));
            Assert.Equal(0, OLEDatabase.getInstance().executeStatement(string.Format(ring, "CD")));
            Assert.Equal(-2147467259, OLEDatabase.getInstance().executeStatement(string.Format(ring, "CD")));
        }

        /// <summary>
        /// Written into the old file as text under the test culture, then compared after the import
        /// under another culture.
        /// </summary>
        internal static readonly DateTime synchronised = new DateTime(2013, 4, 5, 18, 30, 15);

        /// <summary>
        /// Writes a database file of version 1.4 holding a club, a member, his clock and a pigeon.
        /// </summary>
        internal static void writeOldDatabase(string file)
        {
            // In the 1.4 layout a pigeon links to its clock, not to its member: pigeon Clock_ID 3
            // leads to clock 3, and clock 3 to member 7.
            writeDatabase(file,
                "CREATE TABLE Setup (ID INT NOT NULL IDENTITY(1,1), Version VARCHAR(10) NULL, CONSTRAINT SetupPrimary PRIMARY KEY(ID));",
                "CREATE TABLE Clubdata (ID INT NOT NULL IDENTITY(1,1), Regeln INT NULL, ClubSecretaer INT NULL, Name VARCHAR(45) NULL, Strasse VARCHAR(45) NULL, PLZ VARCHAR(10) NULL, Ort VARCHAR(45) NULL, RaceCode INT NULL, CONSTRAINT ClubdataPrimary PRIMARY KEY(ID));",
                "CREATE TABLE Member (ID INT NOT NULL IDENTITY(1,1), Name VARCHAR(70) NULL, Strasse VARCHAR(45) NULL, PLZ VARCHAR(10) NULL, Ort VARCHAR(45) NULL, Telefonnummer VARCHAR(30) NULL, LoftNumber VARCHAR(10) NULL, Latitude INT NULL, Longitude INT NULL, LoftLetter VARCHAR(2) NULL, CONSTRAINT MemberPrimary PRIMARY KEY(ID));",
                "CREATE TABLE Clock (ID INT NOT NULL IDENTITY(1,1), Member_ID INT NULL, SerialNumber INT NULL, DateSynchronise DATETIME NULL, SyncClock VARCHAR(30) NULL, SyncDB VARCHAR(30) NULL, CONSTRAINT ClockPrimary PRIMARY KEY(ID));",
                "CREATE TABLE Pidgeon (ID INT NOT NULL IDENTITY(1,1), Clock_ID INT NOT NULL, Regeln INT NULL, Color_ID INT NULL, Geburtsjahr INT NULL, RegistrationLetter VARCHAR(5) NULL, RegistrationNumber INT NULL, electronicNumber VARCHAR(10) NULL, sex VARCHAR(1) NULL, CONSTRAINT PidgeonPrimary PRIMARY KEY(ID, Clock_ID));",
                "INSERT INTO Setup (Version) values ('1.4')",
                "INSERT INTO Clubdata (Regeln, Name, Ort, RaceCode) values (8, 'Valletta RPC', 'Valletta', 1)",
                "INSERT INTO Member (ID, Name, LoftNumber, Latitude, Longitude, LoftLetter) values (7, 'Borg', '0042', 35, 14, 'B')",
                "INSERT INTO Clock (ID, Member_ID, SerialNumber, DateSynchronise, SyncClock, SyncDB) values (3, 7, 4711, '" + synchronised + "', '', '')",
                "INSERT INTO Pidgeon (Clock_ID, Regeln, Color_ID, Geburtsjahr, RegistrationLetter, RegistrationNumber, electronicNumber, sex) values (3, 13, 41, 2012, 'MT', 815, '0000000000', '0')");
        }

        /// <summary>
        /// Runs the statements on the given file and leaves the connection closed.
        /// </summary>
        internal static void writeDatabase(string file, params string[] statements)
        {
            // Closing first points the connection at the given file.
            OLEDatabase.getInstance().closeConnection();
            OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", file, new StringBuilder("<database-password>"));
            Assert.True(OLEDatabase.getInstance().executeStatements(statements));
            // Left closed so that the caller's next step opens the file itself.
            OLEDatabase.getInstance().closeConnection();
        }

        [Fact]
        public void OldDatabaseIsImportedIntoANewFile()
        {
            // loadDB writes to evvolia2.dat beside the program, here the test host.
            string live = Application.StartupPath + "\\evvolia2.dat";
            // Removed both before and after the test, so a file from an earlier run cannot stand
            // in for the import.
            File.Delete(live);
            writeOldDatabase(dir + "\\old.dat");
            // A clock never synchronised.
            writeDatabase(dir + "\\old.dat", "INSERT INTO Clock (ID, Member_ID, SerialNumber) values (4, 7, 4712)");
            try
            {
                // loadDB reads the old file and writes its data into the live file in the current
                // layout.
                UpdateDatabase.getInstance().loadDB(dir + "\\old.dat");
                // The file may be opened again under another culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                Assert.Equal("Valletta RPC", DBCommunication.getInstance().getClub().Name);
                Member borg = DBCommunication.getInstance().getAllMember().Single();
                // The member keeps ID 7 from the old file, so rows linked to it still match.
                Assert.Equal(new object[] { 7, "Borg", "0042", "B" }, new object[] { borg.id, borg.name, borg.loftnumber, borg.loftletter });
                Clock clock = DBCommunication.getInstance().getClock(borg).First(c => c.SerialNumber == 4711);
                Assert.Equal(synchronised, clock.DateSynchronise);
                Assert.Equal(DBNull.Value, OLEDatabase.getInstance().queryValue("SELECT DateSynchronise FROM Clock WHERE SerialNumber = 4712"));
                // The pigeon's member comes through its old clock: Clock_ID 3 leads to clock 3,
                // which leads to member 7.
                Assert.Equal(7, DBCommunication.getInstance().getPigeon(13, "MT", 815, 2012).Member_ID);
            }
            finally
            {
                // Closing before the delete releases the live file.
                OLEDatabase.getInstance().closeConnection();
                File.Delete(live);
            }
        }
    }
}

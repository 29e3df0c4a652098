/*
 * Builds and seeds the program's database schema in one pass over the shared OLEDatabase
 * connection. All CREATE TABLE statements go out as one batch whose result is not checked. Seven
 * seed blocks then run in a fixed order. Each block runs a SELECT for one known row and inserts
 * its whole list only when that row is missing. The order matters: ClubRules and Color are seeded
 * before ColorForRules, and ClubRules and RaceCoding before LibPointForRaceCoding, because those
 * link tables have foreign keys to them. Any seed batch that reports failure clears a shared
 * success flag, which decides whether a Setup row is written. The connection is closed at the end
 * in every case.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Evvolia
{
    partial class UpdateDatabase
    {
        /// <summary>
        /// This methode created all tables in the DB __only if they do not exist__
        /// </summary>
        private void repairDatabase()
        {
            // Flag to indicate success
            Boolean success = true;

            //Member
            const String sqlCreateMemberTable = @"CREATE TABLE Member
                                                (ID INT NOT NULL IDENTITY(1,1), 
                                                Name VARCHAR(70) NULL, 
                                                Strasse VARCHAR(45) NULL,
                                                PLZ VARCHAR(10) NULL,
                                                Ort VARCHAR(45) NULL,
                                                Telefonnummer VARCHAR(30) NULL,
                                                LoftNumber VARCHAR(10) NULL,
                                                Latitude INT NULL,
                                                Longitude INT NULL,
                                                LoftLetter VARCHAR(2) NULL,
                                                CONSTRAINT MemberUnique UNIQUE (LoftNumber, LoftLetter),
                                                CONSTRAINT MemberPrimary PRIMARY KEY(ID));";

            // Token holds one character. Every seeded colour token must therefore be a single
            // character.
            const String sqlCreateColorTable = @"CREATE TABLE Color
                                                (ID INT NOT NULL IDENTITY(1,1), 
                                                Name VARCHAR(45) NULL, 
                                                Abkuerzung VARCHAR(5) NULL,
                                                Token VARCHAR(1) NULL,
                                                CONSTRAINT ColorPrimary PRIMARY KEY(ID));";

            // Rules has no unique constraint on Digit, unlike ClubRules.
            const String sqlCreateRulesTable = @"CREATE TABLE Rules
                                                (ID INT NOT NULL IDENTITY(1,1), 
                                                Name VARCHAR(45) NULL, 
                                                Abkuerzung VARCHAR(10) NULL,
                                                Digit INT NULL,
                                                CONSTRAINT RulesPrimary PRIMARY KEY(ID));";

            // Digit is unique here. Clubdata does not use it, but LibPointForRaceCoding references
            // it.
            const String sqlCreateClubRulesTable = @"CREATE TABLE ClubRules
                                                    (ID INT NOT NULL IDENTITY(1,1), 
                                                    Name VARCHAR(45) NULL, 
                                                    Abkuerzung VARCHAR(10) NULL,
                                                    Digit INT NULL,
                                                    Anzeigen VARCHAR(10) NULL,
                                                    FWLanguage VARCHAR(2) NULL,
                                                    FWVersion VARCHAR(10) NULL,
                                                    CONSTRAINT ClubRulesDigitUnique UNIQUE (Digit),
                                                    CONSTRAINT ClubRulesPrimary PRIMARY KEY(ID));";

            // Digit must stay unique because Clubdata and LibPointForRaceCoding reference it.
            const String sqlCreateRaceCodingTable = @"CREATE TABLE RaceCoding
                                                    (ID INT NOT NULL IDENTITY(1,1), 
                                                    Abkuerzung VARCHAR(10) NULL,
                                                    Club VARCHAR(45) NULL,
                                                    Digit INT NULL,
                                                    CONSTRAINT RaceCodingDigitUnique UNIQUE (Digit), 
                                                    CONSTRAINT RaceCodingPrimary PRIMARY KEY(ID));";

            // RaceCode references RaceCoding(Digit) rather than its ID, so it relies on
            // RaceCodingDigitUnique. Clubdata also needs Member, ClubRules and RaceCoding to exist
            // first, so it must follow them in the create list.
            const String sqlCreateClubdataTable = @"CREATE TABLE Clubdata
                                                    (ID INT NOT NULL IDENTITY(1,1),
                                                    Regeln INT NULL,
                                                    CONSTRAINT ClubdataForeignRegeln
                                                    FOREIGN KEY(Regeln) REFERENCES ClubRules (ID) ON DELETE SET NULL,
                                                    ClubSecretaer INT NULL,
                                                    CONSTRAINT ClubdataForeignClubSecretaer
                                                    FOREIGN KEY(ClubSecretaer) REFERENCES Member (ID) ON DELETE SET NULL,
                                                    Name VARCHAR(45) NULL,
                                                    Strasse VARCHAR(45) NULL,
                                                    PLZ VARCHAR(10) NULL,
                                                    Ort VARCHAR(45) NULL,
                                                    RaceCode INT NULL,
                                                    CONSTRAINT ClubdataForeignRaceCode FOREIGN KEY(RaceCode) REFERENCES RaceCoding (Digit) ON DELETE SET NULL,
                                                    CONSTRAINT ClubdataPrimary PRIMARY KEY(ID));";

            // Deleting a Member cascades to its clocks. SerialNumber is unique, but NULL is
            // allowed.
            const String sqlCreateClockTable = @"CREATE TABLE Clock
                                                    (ID INT NOT NULL IDENTITY(1,1),
                                                    Member_ID INT NULL,
                                                    CONSTRAINT ClockForeignMemberID
                                                    FOREIGN KEY(Member_ID) REFERENCES Member (ID) ON DELETE CASCADE,
                                                    SerialNumber INT NULL,
                                                    DateSynchronise DATETIME NULL,
                                                    SyncClock VARCHAR(30) NULL,
                                                    SyncDB VARCHAR(30) NULL,
                                                    CONSTRAINT ClockUniqueSerialNumber UNIQUE (SerialNumber),
                                                    CONSTRAINT ClockPrimary PRIMARY KEY(ID));";

            // The primary key is the pair (ID, Clock_ID), and Clock_ID is required. Deleting a
            // Clock removes its birds. Deleting a Member removes its clocks through the Clock
            // cascade, and their birds with them.
            const String sqlCreatePidgeonTable = @"CREATE TABLE Pidgeon
                                                    (ID INT NOT NULL IDENTITY(1,1),
                                                    Clock_ID INT NOT NULL,
                                                    CONSTRAINT PidgeonForeignClockID
                                                    FOREIGN KEY(Clock_ID) REFERENCES Clock (ID) ON DELETE CASCADE,
                                                    Regeln INT NULL,
                                                    CONSTRAINT PidgeonForeignRegeln
                                                    FOREIGN KEY(Regeln) REFERENCES Rules (ID) ON DELETE SET NULL,
                                                    Color_ID INT NULL,
                                                    CONSTRAINT PidgeonForeignColorID
                                                    FOREIGN KEY(Color_ID) REFERENCES Color (ID) ON DELETE SET NULL,
                                                    Geburtsjahr INT NULL,
                                                    RegistrationLetter VARCHAR(5) NULL,
                                                    RegistrationNumber INT NULL,
                                                    electronicNumber VARCHAR(10) NULL,
                                                    sex VARCHAR(1) NULL,
                                                    CONSTRAINT PidgeonUnique UNIQUE (Regeln, Geburtsjahr, RegistrationLetter, RegistrationNumber),
                                                    CONSTRAINT PidgeonPrimary PRIMARY KEY(ID, Clock_ID));";

            // RaceCoding_ID points at the RaceCoding identity ID, not at its Digit.
            const String sqlCreateLiberationPointsTable = @"CREATE TABLE LiberationPoints
                                                            (ID INT NOT NULL IDENTITY(1,1),
                                                            LiberationCode VARCHAR(20) NULL,
                                                            Abbreviation VARCHAR(45) NULL,
                                                            LiberationSiteDetails VARCHAR(255) NULL,
                                                            LibarationDate DATETIME NULL,
                                                            RaceType VARCHAR(1) NULL,
                                                            RaceCoding_ID INT NULL,
                                                            CONSTRAINT  LiberationPoints_FKIndex1
                                                            FOREIGN KEY (RaceCoding_ID)
                                                            REFERENCES RaceCoding(ID),
                                                            CONSTRAINT LiberationPointsPrimary PRIMARY KEY(ID));";

            // Setup has no unique constraint, so each insert at the end of this method adds
            // another row.
            const String sqlCreateSetupTable = @"CREATE TABLE Setup
                                                (ID INT NOT NULL IDENTITY(1,1), 
                                                Comport VARCHAR(20) NULL, 
                                                Protocol INT NULL,
                                                Backupdays INT NULL,
                                                LastBackup DATETIME NULL,
                                                CheckMarkers bit NULL,
                                                Version VARCHAR(10) NULL,
                                                CONSTRAINT SetupPrimary PRIMARY KEY(ID));";

            // Both sides cascade, so deleting a clock or a liberation point also removes its
            // links. The composite key stops a clock being linked to the same point twice.
            const String sqlCreateClockHasLiberationPointsTable = @"CREATE TABLE Clock_has_LiberationPoints
                                                (Clock_ID INT NOT NULL, 
                                                FOREIGN KEY (Clock_ID)
                                                REFERENCES Clock(ID)
                                                ON DELETE CASCADE,
                                                LiberationPoints_ID INT NOT NULL,
                                                FOREIGN KEY (LiberationPoints_ID)
                                                REFERENCES LiberationPoints(ID)
                                                ON DELETE CASCADE,
                                                PRIMARY KEY(Clock_ID, LiberationPoints_ID));";

            // This table has no primary key, so the same (Color_ID, ClubRules_ID) pair can be
            // stored more than once.
            const String sqlCreateColorForRulesTable = @"CREATE TABLE ColorForRules
                                                (Color_ID INT NOT NULL,
                                                ClubRules_ID INT NOT NULL,
                                                CONSTRAINT  ColorForRules_FKIndex1
                                                FOREIGN KEY (Color_ID)
                                                REFERENCES Color(ID)
                                                ON DELETE CASCADE,
                                                CONSTRAINT ColorForRules_FKIndex2
                                                FOREIGN KEY (ClubRules_ID)
                                                REFERENCES ClubRules(ID)
                                                ON DELETE CASCADE);";

            // Both foreign keys point at Digit columns, not IDs. This only works because ClubRules
            // and RaceCoding each declare Digit UNIQUE. Dropping either unique constraint would
            // make this table fail to create.
            const String sqlCreateLibPointForRaceCodingTable = @"CREATE TABLE LibPointForRaceCoding
                                                (ClubRules_Digit INT NOT NULL,
                                                RaceCoding_Digit INT NOT NULL,
                                                CONSTRAINT  LibPointForRaceCoding_FKIndex1
                                                FOREIGN KEY (RaceCoding_Digit)
                                                REFERENCES RaceCoding(Digit)
                                                ON DELETE CASCADE,
                                                CONSTRAINT LibPointForRaceCoding_FKIndex2
                                                FOREIGN KEY (ClubRules_Digit)
                                                REFERENCES ClubRules(Digit)
                                                ON DELETE CASCADE);";

            // Digit is unique, so the seeded digits 1 to 130 cannot be inserted twice.
            const String sqlCreateLiberationSitesTable = @"CREATE TABLE LiberationSites
                                                    (ID INT NOT NULL IDENTITY(1,1),
                                                    Code VARCHAR(10) NULL,
                                                    EVVOLIADisplay VARCHAR(45) NULL,
                                                    Town VARCHAR(45) NULL,
                                                    Location VARCHAR(45) NULL,
                                                    County VARCHAR(45) NULL,
                                                    Country VARCHAR(45) NULL,
                                                    Digit INT NULL,
                                                    CONSTRAINT LiberationSitesDigitUnique UNIQUE (Digit), 
                                                    CONSTRAINT LiberationSitesPrimary PRIMARY KEY(ID));";

            // Create all tables at once
            OLEDatabase.getInstance().executeStatements(sqlCreateMemberTable, sqlCreateColorTable, sqlCreateRulesTable,
                                                        sqlCreateClubRulesTable, sqlCreateRaceCodingTable,
                                                        sqlCreateClubdataTable, sqlCreateClockTable, sqlCreatePidgeonTable,
                                                        sqlCreateLiberationPointsTable, sqlCreateSetupTable, 
                                                        sqlCreateClockHasLiberationPointsTable, sqlCreateColorForRulesTable, sqlCreateLibPointForRaceCodingTable,
                                                        sqlCreateLiberationSitesTable);

            // Query to check whether standard rules are already stored
            const String sql_rules = @"SELECT * FROM Rules WHERE Name = 'RPRA' AND Abkuerzung = 'GB' AND Digit = 1;";
            // The reader is only used for HasRows and is not closed here.
            OleDbDataReader reader_rules = OLEDatabase.getInstance().queryDB(sql_rules);

            // The standard rules are inserted only when the first standard row, RPRA/GB/1, is
            // missing. A partly seeded table that still has that row is left as it is.
            if (!reader_rules.HasRows)
            {
                // Store standard rules
                String[] storeRules =
                {
                    @"insert into Rules ( Name, Abkuerzung, Digit ) values ('RPRA', 'GB', 1)",
                    @"insert into Rules ( Name, Abkuerzung, Digit ) values ('Scottish Homing Union','SU', 2)",
                    @"insert into Rules ( Name, Abkuerzung, Digit ) values ('Irish Homing Union','IHU', 3)",
                    @"insert into Rules ( Name, Abkuerzung, Digit ) values ('Welsh Homing Union','WHU', 4)",
                    @"insert into Rules ( Name, Abkuerzung, Digit ) values ('North England Homing Union','NEHU', 5)",
                    @"insert into Rules ( Name, Abkuerzung, Digit ) values ('North West Homing Union','NWHU', 6)",
                    @"insert into Rules ( Name, Abkuerzung, Digit ) values ('Holland','NL', 7)",
                    @"insert into Rules ( Name, Abkuerzung, Digit ) values ('Belgium','BELG', 8)",
                    @"insert into Rules ( Name, Abkuerzung, Digit ) values ('Germany','D', 9)",
                    @"insert into Rules ( Name, Abkuerzung, Digit ) values ('France','F', 10)",
                    @"insert into Rules ( Name, Abkuerzung, Digit ) values ('South Africa','SA', 11)",
                    @"insert into Rules ( Name, Abkuerzung, Digit ) values ('Zuid Afrika','ZA', 12)"
                };
                // A failed batch marks the run as failed. This prevents the Setup row from being
                // written at the end, but the remaining blocks still run.
                if (!OLEDatabase.getInstance().executeStatements(storeRules))
                {
                    // Pidgeon.Regeln points at Rules by identity ID, so pigeons depend on the IDs
                    // this batch produces. In an empty table the rows get IDs 1 to 12 in list
                    // order. Those IDs match the Digit values only because both start at 1 and the
                    // list is sorted by digit.
                    success = false;
                }
            }

            // Query to check whether standard liberation points are already stored
            const String sql_libSites = @"SELECT * FROM LiberationSites WHERE Code = '4149' AND EVVOLIADisplay = 'ALNWICK' AND Town = 'Alnwick' AND Location = 'Rugby Club' AND County = 'Northumberland' AND Country = 'England' AND Digit ='1';";
            // Digit is compared with the string '1'. The match depends on the database converting
            // it against the INT column.
            OleDbDataReader reader_libSites = OLEDatabase.getInstance().queryDB(sql_libSites);

            // The probe matches every column of the first site. Editing the Alnwick row after
            // seeding would cause the full list to be inserted again. Digit is unique, so that
            // second insert would then fail.
            if (!reader_libSites.HasRows)
            {
                // Store standard liberation sites
                String[] storeLiberationSites =
                {
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4149', 'ALNWICK', 'Alnwick', 'Rugby Club', 'Northumberland', 'England', 1)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4001', 'AMPTILL', 'Ampthill', 'Redbourne 2nd School', 'Bedfordshire', 'England', 2)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4002', 'APPLETON', 'Appleton', 'Lymm Caf car park', 'Cheshire', 'England', 3)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4003', 'ARBROATH', 'Arbroath', 'Victoria Park car park', 'Tayside', 'England', 4)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4177', 'AYCLIFFE', 'Aycliffe', 'Coatham Mundeville Services', 'Durham', 'England', 5)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4006', 'BASINSTK', 'Basingstoke', 'Down grange Playing Fields', 'Hampshire', 'England', 6)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4007', 'BATH', 'Bath', 'Hartley Farm', 'Avon', 'England', 7)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4008', 'BERWICK', 'Berwick', 'Football Ground', 'Northumberland', 'England', 8)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4009', 'BEVERLEY', 'Beverly', 'Racecourse', 'Humberside', 'England', 9)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4010', 'BIGSWADE', 'Biggleswade', 'Rugby Club car park', 'Bedfordshire', 'England', 10)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4179', 'BILERICY', 'Billericay', 'Showground', 'Essex', 'England', 11)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4011', 'BISHAUCK ', 'Bishop Auckland', 'Witton Castle car park', 'Durham', 'England', 12)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4161', 'BLANDFOD', 'Blandford', 'Army Camp', 'Wiltshire', 'England', 13)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4013', 'BODMIN', 'Bodmin', 'Football Ground car park', 'Cornwall', 'England', 14)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4014', 'BOSTON', 'Boston', 'White House Farm', 'Lincolnshire', 'England', 15)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4015', 'BOVINGDN', 'Bovingdon', '12 Sample Road', 'Hertfordshire', 'England', 16)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4016', 'BROUGH', 'Brough', 'Grand Prix car park', 'Cumbria', 'England', 17)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4017', 'BUBWITH', 'Bubwith', 'Dis-used Airfield', 'North Yorkshire', 'England', 18)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4018', 'BUCKINGH', 'Buckingham', 'Finmere Airfield', 'Buckinghamshire', 'England', 19)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4019', 'BURSCOGH', 'Burscough', 'Industrial Estate', 'Lancashire', 'England', 20)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4165', 'CARLISLE', 'Carlisle', 'Racecourse', 'Cumbria', 'England', 21)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4174', 'CARNFORT', 'Carnforth', 'Truckhaven Ltd', 'Lancashire', 'England', 22)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4150', 'CHALE', 'Chale', 'Showground', 'Isle of Wight', 'England', 23)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4021', 'CHELTNHM', 'Cheltenham', 'Racecourse', 'Gloucestershire', 'England', 24)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4022', 'CHEPSTOW', 'Chepstow', 'Racecourse', 'Gwent', 'Wales', 25)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4023', 'CHESTFLD', 'Chesterfield', 'Sharley Park ', 'Derbyshire', 'England', 26)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4170', 'COCKNZIE', 'Cockenzie', 'Boat Yard car park', 'East Lothian', 'Scotland', 27)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4025', 'CO/ANGUS', 'Coupar Angus', 'Larghan Park', 'Tayside', 'Scotland', 28)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4154', 'COVENTRY', 'Coventry', 'Mobbs Wood Farm', 'Warwickshire', 'England', 29)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4026', 'CRIEFF', 'Crieff', 'Braidhaugh Rugby Pitch', 'Tayside', 'Scotland', 30)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4162', 'DERBY', 'Derby', 'Mackworth College', 'Derbyshire', 'England', 31)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4153', 'DUNBAR', 'Dunbar', 'Rugby Club car park', 'East Lothian', 'Scotland', 32)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4030', 'PRAWLE', 'East Prawle', 'Farmers field at West Prawle', 'Devon', 'England', 33)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4031', 'EASTBORN', 'Eastbourne', 'Beachy Head car park', 'East Sussex', 'England', 34)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4032', 'ELGIN', 'Elgin', 'Lossie Green', 'Grampian', 'Scotland', 35)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4178', 'EXETER', 'Exeter', 'Haldon Racecourse', 'Devon', 'England', 36)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4035', 'FAREHAM', 'Fareham', 'Wicor Recreation Ground', 'Hampshire', 'England', 37)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4036', 'FRASEBRO', 'Fraserburgh', 'Links car park', 'Grampian', 'Scotland', 38)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4180', 'FROME', 'Frome', 'Showfield', 'Somerset', 'England', 39)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4040', 'DRIFFIELD', 'Great Driffield', 'Railway Station', 'Humberside', 'England', 40)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4041', 'YARMOUTH', 'Great Yarmouth', 'Radar Lodge', 'Norfolk', 'England', 41)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4042', 'GUERNSEY', 'Guernsey', 'Victoria Avenue', 'Channel Islands', 'Channel Islands', 42)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4043', 'HALIFAX', 'Halifax', 'Saville Park', 'West Yorkshire', 'England', 43)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4044', 'HASTINGS', 'Hastings', 'White Rock Gardens', 'East Sussex', 'England', 44)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4045', 'HAWICK', 'Hawick', 'Comman Haugh car park', 'Borders', 'Scotland', 45)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4046', 'HEREFORD', 'Hereford', 'Racecourse', 'Herfordshire', 'England', 46)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4047', 'HEXHAM', 'Hexham', 'Racecourse', 'Northumberland', 'England', 47)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4048', 'HULLVTON', 'Hullavington', 'Hangar Farm', 'Wiltshire', 'England', 48)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4049', 'HUNTGDON', 'Huntingdon', 'Racecourse', 'Cambridgeshire', 'England', 49)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4163', 'INGLETON', 'Ingleton', 'White Scar Cave', 'Lancashire', 'England', 50)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4166', 'KELSO', 'Kelso', 'Racecourse', 'Roxburghshire', 'Scotland', 51)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4051', 'KEMPSEY', 'Kempsey', 'Gurka Knight pub car park', 'Worcestershire', 'England', 52)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4053', 'KETTERIN', 'Kettering', 'Wicksteed Park', 'Northants', 'England', 53)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4147', 'KINGSDWN', 'Kingsdown', 'Farmers field', 'Devon', 'England', 54)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4055', 'LEATHRHD', 'Leatherhead', 'Leisure Centre car park', 'Surrey', 'England', 55)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4056', 'LEICESTR', 'Leicester', 'Racecourse', 'Leicestershire', 'England', 56)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4057', 'LERWICK', 'Lerwick', 'Victoria Pier', 'Shetland', 'Scotland', 57)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4139', 'LEYLAND', 'Leyland', 'Enterprise Business Park', 'Lancashire', 'England', 58)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4059', 'LITTHAMP', 'Littlehampton', 'Banjo Road car park', 'West Sussex', 'England', 59)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4060', 'LLANSANT', 'Llantrisant', 'Leisure Centre car park', 'Mid Glamorgan', 'Wales', 60)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4062', 'LOWESTFT', 'Lowestoft', 'Railway Station', 'Suffolk', 'England', 61)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4063', 'LUDLOW', 'Ludlow', 'Racecourse', 'Shropshire', 'England', 62)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4064', 'LULWORTH', 'Lulworth', 'Castle car park', 'Dorset', 'England', 63)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4065', 'LYNDHURS', 'Lyndhurst', 'Minstead Manor', 'Hampshire', 'England', 64)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4066', 'MAIDSTON', 'Maidstone', 'New Market', 'Kent', 'England', 65)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4067', 'MALTON', 'Malton', 'Wentworth Street car park', 'North Yorkshire', 'England', 66)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4068', 'MANGSFLD', 'Mangotsfield', 'Rodway Common', 'Avon', 'England', 67)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4069', 'MKTRASEN', 'Market Rasen', 'Racecourse', 'Lincolnshire', 'England', 68)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4070', 'MARLBORO', 'Marlborough', 'Common', 'Wiltshire', 'England', 69)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4071', 'MELTMOBY', 'Melton Mowbray', 'Cattle Market car park', 'Leicestershire', 'England', 70)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4073', 'MORPETH', 'Morpeth', 'Grange House Playing Fields', 'Northumberland', 'England', 71)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4074', 'NANTWICK', 'Nantwich', 'Brookfield Park', 'Cheshire', 'England', 72)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4075', 'NEWARK', 'Newark', 'Market car park', 'Nottinghamshire', 'England', 73)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4076', 'NEWBURY', 'Newbury', 'Racecourse', 'Berkshire', 'England', 74)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4078', 'NEWPORT', 'Newport', 'Tredegar Park', 'Gwent', 'Wales', 75)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4079', 'NEWABBOT', 'Newton Abbot', 'Racecourse', 'Devon', 'England', 76)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4080', 'NTHALTON', 'Northallerton', 'RUFC Ground', 'North Yorkshire', 'England', 77)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4167', 'OTERBURN', 'Otterburn', 'The Beacons', 'Northumberland', 'England', 78)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4157', 'PENKRDGE', 'Penkridge', 'Monkton Recreation Centre', 'Staffordshire', 'England', 79)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4084', 'PERTH', 'Perth', 'Racecourse', 'Tayside', 'Scotland', 80)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4085', 'PETERBOR', 'Peterborough', 'Ferry Meadows Country Park', 'Cambridgeshire', 'England', 81)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4086', 'PONTEFRT', 'Pontefract', 'Park Approach', 'West Yorkshire', 'England', 82)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4087', 'POOLE', 'Poole', 'Harbourside car park', 'Dorset', 'England', 83)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4088', 'PORTLAND', 'Portland', 'Portland Heights Motel', 'Dorset', 'England', 84)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4089', 'PORTSMTH', 'Portsmouth', 'Southsea Common', 'Hampshire', 'England', 85)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4090', 'RAMSGATE', 'Ramsgate', 'Joss bay car park', 'Kent', 'England', 86)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4092', 'REED', 'Reed', 'Hatchpen Farm', 'Hertfordshire', 'England', 87)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4093', 'RETFORD', 'Retford', 'Football Ground  ', 'Nottinghamshire', 'England', 88)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4094', 'RIPON', 'Ripon', 'Racecourse', 'North Yorkshire', 'England', 89)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4156', 'ROTHERHM', 'Rotherham', 'Herringthorpe Playing Fields', 'South Yorkshire', 'England', 90)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4096', 'SALISBRY', 'Salisbury', 'Hudsons Field', 'Wiltshire', 'England', 91)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4097', 'SCOTCORN', 'Scotch Corner', 'Barton Lorry Park', 'North Yorkshire', 'England', 92)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4098', 'SEAHAM', 'Seaham Harbour', 'Seaham Hall car park', 'Durham', 'England', 93)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4099', 'SEATON', 'Seaton', 'Harbour Road car park', 'Devon', 'England', 94)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4171', 'SEDBERGH', 'Sedbergh', 'Killington Lake', 'Cumbria', 'England', 95)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4100', 'SENNONCO', 'Sennen Cove', 'Hill top car park', 'Cornwall', 'England', 96)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4101', 'SHAP', 'Shap', 'Common Ground', 'Cumbria', 'England', 97)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4159', 'SHREWSBY', 'Shrewsbury', 'Rugby Club  ', 'Shropshire', 'England', 98)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4103', 'SKIPTON', 'Skipton', 'Auction Mart car park', 'North Yorkshire', 'England', 99)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4151', 'SLEAFORD', 'Sleaford', 'David Williams Pavilion', 'Lincolnshire', 'England', 100)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4175', 'SOUTHHAM', 'Southam', 'Model Farm', 'Warwickshire', 'England', 101)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4106', 'STALBANS', 'St Albans', 'William Bird Playing Fields', 'Hertfordshire', 'England', 102)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4107', 'STBOSWEL', 'St Boswells', 'Village Green', 'Borders', 'Scotland', 103)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4108', 'STAFFORD', 'Stafford', 'Stone Flats', 'Staffordshire', 'England', 104)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4109', 'STONEHAV', 'Stonehaven', 'Swimming Pool car park', 'Grampian', 'Scotland', 105)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4110', 'STONELEI', 'Stoneleigh', 'National Agricultural Centre', 'Warwickshire', 'England', 106)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4112', 'STRATFRD', 'Stratford on Avon', 'Racecourse', 'Warwickshire', 'England', 107)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4113', 'TAUNTON', 'Taunton', 'Racecourse', 'Somerset', 'England', 108)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4172', 'TEBAY', 'Tebay', 'Truck Stop', 'Cumbria', 'England', 109)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4115', 'THRURSO', 'Thurso', 'Riverside Road car park', 'Highlands', 'Scotland', 110)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4116', 'TILBURY', 'Tilbury', 'Roadside', 'Essex', 'England', 111)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4118', 'TRURO', 'Truro', 'Stithians Showground', 'Cornwall', 'England', 112)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4119', 'UTTOX', 'Uttoxeter', 'Racecourse', 'Staffordshire', 'England', 113)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4120', 'WBRIDGE', 'Wadebridge', 'Showground', 'Cornwall', 'England', 114)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4121', 'WAKEFIEL', 'Wakefield', 'Redbeck caf car park', 'South Yorkshire', 'England', 115)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4123', 'WANSTEAD', 'Wanstead', 'Fairground Site', 'Essex', 'England', 116)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4124', 'WARE', 'Ware', 'Wodson Park', 'Hertfordshire', 'England', 117)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4126', 'WELINTON', 'Wellington', 'Sports Centre', 'Somerset', 'England', 118)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4127', 'WESTBAY', 'West Bay', 'Showground', 'Dorset', 'England', 119)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4128', 'WETHERBY', 'Wetherby', 'Racecourse', 'West Yorkshire', 'England', 120)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4129', 'WHITBY', 'Whitby', 'Headland car park', 'North Yorkshire', 'England', 121)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4168', 'WHITCHCH', 'Whitchurch', 'Twemloes Hall', 'Shropshire', 'England', 122)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4131', 'WHITBAY', 'Whitley Bay', 'Briardene car park', 'Tyne & Wear', 'England', 123)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4132', 'WINCANTN', 'Wincanton', 'Racecourse', 'Somerset', 'England', 124)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4133', 'WINDRUSH', 'Windrush', 'Dis-used Airfield', 'Gloucestershire', 'England', 125)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4155', 'WOKING', 'Woking', 'Burnt Common car park', 'Surrey', 'England', 126)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4134', 'WOLLASTN', 'Wollaston', 'Recreation Ground', 'West Midlands', 'England', 127)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4135', 'WORCSTER', 'Worcester', 'Perdiswell Leisure Centre', 'Worcestershire', 'England', 128)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4137', 'YELVRTON', 'Yelverton', 'Old Airfield', 'Devon', 'England', 129)",
                    @"INSERT INTO LiberationSites ( Code, EVVOLIADisplay, Town, Location, County, Country, Digit ) values ('4176', 'YEOVIL', 'Yeovil', 'Showground', 'Somerset', 'England', 130)"
                };
                // Digits run from 1 to 130 in list order.
                if (!OLEDatabase.getInstance().executeStatements(storeLiberationSites))
                {
                    // No table created in this method has a foreign key to LiberationSites. A
                    // failure here therefore only stops the Setup row at the end, and the
                    // club-rule, colour and race-code blocks below run unchanged.
                    success = false;
                }
            }

            // Query to check whether standard rules are already stored
            const String sql_clubRules = @"SELECT * FROM ClubRules WHERE Name = 'RPRA' AND Abkuerzung = 'GB' AND Digit = 1 AND Anzeigen = '1' AND FWLanguage = 'E' AND FWVersion = '0271';";
            // FWLanguage and FWVersion are part of the probe. Changing them on the RPRA row would
            // trigger reseeding, which would collide with the unique Digit values.
            OleDbDataReader reader_clubRules = OLEDatabase.getInstance().queryDB(sql_clubRules);

            // ClubRules must be filled before ColorForRules and LibPointForRaceCoding, which
            // reference its IDs and digits.
            if (!reader_clubRules.HasRows)
            {
                // Store standard rules
                String[] storeClubRules =
                {
                    @"insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen, FWLanguage, FWVersion ) values ('RPRA', 'GB', 1, '1', 'E', '0271')",
                    @"insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen, FWLanguage, FWVersion ) values ('Scottish Homing Union','SU', 2, '1', 'E', '0271')",
                    @"insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen, FWLanguage, FWVersion ) values ('Irish Homing Union','IHU', 3, '1', 'E', '0271')",
                    @"insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen, FWLanguage, FWVersion ) values ('Welsh Homing Union','WHU', 4, '1', 'E', '0271')",
                    @"insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen, FWLanguage, FWVersion ) values ('North England Homing Union','NEHU', 5, '1', 'E', '0271')",
                    @"insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen, FWLanguage, FWVersion ) values ('North West Homing Union','NWHU', 6, '1', 'E', '0271')",
                    @"insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen, FWLanguage, FWVersion ) values ('South Africa','ZA', 7, '1', 'Z', '0323')"
                };
                // The inserted order fixes the identity IDs from 1 to 7 in a fresh table, and
                // ColorForRules relies on those IDs.
                if (!OLEDatabase.getInstance().executeStatements(storeClubRules))
                {
                    // ColorForRules uses these rows by ID and LibPointForRaceCoding uses them by
                    // Digit. In an empty table the list above makes the two agree, ID 1 with digit
                    // 1 up to ID 7 with digit 7, so both kinds of link name the same rule. A
                    // failure here does not stop the later blocks. Their foreign keys then reject
                    // any link to a rule row that is missing.
                    success = false;
                }
            }

            // Query to check whether standard colors are already stored
            const String sql_color = @"SELECT * FROM Color WHERE Name = 'Other' AND Abkuerzung = '___' AND Token = ' ';";
            // The probe looks only for the 'Other' row, which must be the first colour so that it
            // gets ID 1.
            OleDbDataReader reader_color = OLEDatabase.getInstance().queryDB(sql_color);

            // Token ' ' is one space, which fits VARCHAR(1). The probe matches all three columns,
            // so renaming 'Other' or changing its abbreviation makes the next run send all 40
            // inserts again. Color has no unique constraint, so that second batch would be
            // accepted, and its rows would get new IDs beyond 40, which the ColorForRules links
            // below never name.
            if (!reader_color.HasRows)
            {
                // Store standard colors
                String[] storeColors =
                {
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Other', '___', ' ')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Black', 'BK', 'H')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Black Pied', 'BKP', 'I')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Blue', 'BL', 'J')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Blue Pied', 'BP', '#')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Blue White Flight', 'BWF', 'K')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Red', 'R', '(')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Red Pied', 'RP', 'L')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Cheqeur', 'CH', 'M')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Cheqeur Pied', 'CP', 'N')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Cheqeur White Flight', 'CWF', 'O')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Dark Cheqeur', 'DC', '.')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Dark Pied', 'DP', 'P')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Mealy', 'ML', 'Q')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Mealy Pied', 'MP', 'R')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Gay Pied', 'GP', 'S')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('White', 'W', '‘')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('White Grizzle', 'WG', 'T')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Grizzle', 'GR', 'U')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Dark Grizzle', 'DG', 'V')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Red Grizzle', 'RG', 'W')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Pencil', 'PEN', 'X')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Silver', 'SIL', 'Y')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Slaitie', 'SL', 'Z')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Barless', 'BLS', '[')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Smokey', 'SM', '\')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Strawberry', 'ST', ']')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Mosaic', 'M', '<')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Yellow', 'Y', '^')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('Chocolate', 'CLT', '_')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BB', 'BB', '0')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BC', 'BC', '1')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('DC', 'DC', '2')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('RED', 'RED', '3')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('MEALY', 'MEALY', '4')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('GRIZ', 'GRIZ', '5')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BBWF', 'BBWF', '6')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BCWF', 'BCWF', '7')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BBP', 'BBP', '8')",
                    @"INSERT INTO Color ( Name, Abkuerzung, Token ) values ('BCP', 'BCP', '9')"
                };
                // List order fixes the colour IDs. Entries 31 to 40, 'BB' to 'BCP', are the ones
                // linked to club rule 7 below.
                if (!OLEDatabase.getInstance().executeStatements(storeColors))
                {
                    // If fewer than 40 colours were stored, the link batch below still runs, and
                    // links that name missing IDs break ColorForRules_FKIndex1. For example, with
                    // only 30 colours present, all ten links to club rule 7 fail.
                    success = false;
                }
            }

            // Query to check whether link for colors are already stored
            const String sql_colorForRules = @"SELECT * FROM ColorForRules WHERE Color_ID = 1 AND ClubRules_ID = 1;";
            // Only the first link, colour 1 with club rule 1, is probed. The table has no key, so
            // running the batch while other links remained would store those pairs a second time.
            // This probe is the only guard against that.
            OleDbDataReader reader_colorForRules = OLEDatabase.getInstance().queryDB(sql_colorForRules);

            // Links are made by identity ID, not by name. Colours 1 to 30 are linked to club rules
            // 1 to 6, and colours 31 to 40 to club rule 7. This only lines up when the Color and
            // ClubRules rows were seeded into empty tables in list order. For example, 'Other'
            // must get ID 1, 'BB' ID 31 and the seventh ClubRules row ID 7. Reordering either seed
            // list silently changes which colours each rule offers.
            if (!reader_colorForRules.HasRows)
            {
                // Store standard links between colors and rules
                String[] storeColorsForRules =
                {
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 1)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 2)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 3)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 4)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 5)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 6)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (31, 7)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (32, 7)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (33, 7)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (34, 7)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (35, 7)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (36, 7)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (37, 7)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (38, 7)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (39, 7)",
                    @"INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (40, 7)"
                };
                // These links need the Color and ClubRules rows to exist already because of the
                // foreign keys. That is why this block runs after both seed blocks.
                if (!OLEDatabase.getInstance().executeStatements(storeColorsForRules))
                {
                    // Totals: 30 colours for each of club rules 1 to 6 make 180 rows, plus 10 for
                    // rule 7, so one batch of 190 inserts. Colour 1, 'Other', is offered by rules
                    // 1 to 6 but not by rule 7.
                    success = false;
                }
            }

            // Query to check whether standard race coding are already stored
            const String sql_raceCoding = @"SELECT * FROM RaceCoding WHERE Abkuerzung = 'MNFC' AND Club = 'Midland National Flying Club' AND Digit = 1;";
            // Clubdata's RaceCode foreign key to RaceCoding(Digit) was created above, when this
            // table could still be empty. The key needs only the unique constraint on Digit, not
            // any rows, so filling RaceCoding this late still lets that table be created.
            OleDbDataReader reader_raceCoding = OLEDatabase.getInstance().queryDB(sql_raceCoding);

            // The probe only looks for the first row, MNFC with digit 1. Rows deleted or changed
            // after seeding are not restored while that row stays unchanged.
            if (!reader_raceCoding.HasRows)
            {
                // Store standard race coding
                String[] stringRaceCoding =
                {
                    @"insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('MNFC', 'Midland National Flying Club', 1)",
                    @"insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('NFC', 'National Flying Club', 2)",
                    @"insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('CSC', 'Central Southern Classic FC', 3)",
                    @"insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('NMCC', 'North Midland Continental FC', 4)",
                    @"insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('BICC', 'British International FC', 5)",
                    @"insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('BBC', 'British Barcelona Club', 6)",
                    @"insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('NRCC', 'North Road Flying Club', 7)",
                    @"insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('SNFC', 'Scottish National FC', 8)",
                    @"insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('NWCC', 'North West Classic Club', 9)",
                    @"insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('LNRC', 'London North Road Combine', 10)",
                    @"insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('MCC', 'Midland Continental Classic', 11)",
                    @"insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('NC', 'Northern Classic', 12)",
                    @"insert into RaceCoding ( Abkuerzung, Club, Digit ) values ('', 'custom', 0)"
                };
                // The 'custom' entry uses digit 0 and an empty abbreviation. Digit is unique, so
                // only one such entry can exist. The link table and Clubdata.RaceCode can point at
                // it by 0.
                if (!OLEDatabase.getInstance().executeStatements(stringRaceCoding))
                {
                    // The link batch below names RaceCoding digits 0 to 12. If some of these rows
                    // are missing after a failure, the links that name them are rejected by
                    // LibPointForRaceCoding_FKIndex1.
                    success = false;
                }
            }

            // Query to check whether link for race codes are already stored
            const String sql_libPointForRaceCoding = @"SELECT * FROM LibPointForRaceCoding WHERE ClubRules_Digit = 1 AND RaceCoding_Digit = 1;";
            // These links use Digit values, not identity IDs. Unlike ColorForRules, they stay
            // correct even when ClubRules or RaceCoding rows were inserted in another order, as
            // long as each digit they name exists.
            OleDbDataReader reader_libPointForRaceCoding = OLEDatabase.getInstance().queryDB(sql_libPointForRaceCoding);

            // The probe checks only the pair (1, 1). If that row exists, the whole list is
            // skipped, even when other pairs are missing.
            if (!reader_libPointForRaceCoding.HasRows)
            {
                // Club rules 1 to 6 each get race codes 1 to 12 plus code 0, the 'custom' entry.
                // Club rule 7 gets no race codes here. Every pair is 13 × 6 = 78 rows. All digits
                // used must already exist in ClubRules and RaceCoding.
                String[] code = {
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 1)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 2)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 3)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 4)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 5)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 6)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 7)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 8)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 9)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 10)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 11)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 12)",
							@"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 1)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 2)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 3)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 4)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 5)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 6)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 7)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 8)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 9)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 10)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 11)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 12)",
							@"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 1)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 2)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 3)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 4)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 5)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 6)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 7)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 8)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 9)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 10)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 11)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 12)",
							@"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 1)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 2)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 3)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 4)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 5)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 6)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 7)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 8)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 9)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 10)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 11)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 12)",
							@"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 1)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 2)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 3)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 4)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 5)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 6)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 7)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 8)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 9)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 10)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 11)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 12)",
							@"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 1)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 2)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 3)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 4)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 5)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 6)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 7)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 8)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 9)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 10)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 11)",
                            @"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 12)",
							@"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (1, 0)",
							@"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (2, 0)",
							@"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (3, 0)",
							@"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (4, 0)",
							@"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (5, 0)",
							@"INSERT INTO LibPointForRaceCoding ( ClubRules_Digit, RaceCoding_Digit) values (6, 0)"
                        };

                // RaceCoding is seeded just above and ClubRules earlier. Both must come first, or
                // every insert here breaks its foreign key.
                if (!OLEDatabase.getInstance().executeStatements(code))
                {
                    // The table has no primary key, so each pair could be stored twice. The probe
                    // on (1, 1) is the only thing that stops a second copy of the 78 rows. Digit 0
                    // links, such as (3, 0), tie club rule 3 to the 'custom' race code.
                    success = false;
                }
            }

            // Setup is written whenever no seeding step reported failure. This includes calls
            // where every block was skipped because its data was already there.
            if (success)
            {
                // DateTime.Now is concatenated into the SQL as year-first text, which the database
                // reads as a DATETIME alike under any regional setting.
                String sql_Setup = @"INSERT INTO Setup ( Protocol, Backupdays, LastBackup, CheckMarkers, Version ) values (1, 30, '"+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)+@"', 0, '1.2')";
                // The result of this insert does not feed into success and is not checked.
                OLEDatabase.getInstance().executeStatement(sql_Setup);
            }

            // This closes the shared connection only after every query and insert above has run.
            OLEDatabase.getInstance().closeConnection();
        }
    }
}

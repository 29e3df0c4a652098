/*
 * Maps the application's OLE DB database onto its domain objects. A lazily created single
 * DBCommunication instance builds SQL text, runs it through OLEDatabase.getInstance(), reads the
 * result rows by column position into Setup, Club, Member, Pidgeon, Clock, Rules and
 * LiberationPoints objects, and closes each reader before returning. loadSetup fills the shared
 * Setup singleton, and getAllPigeon later branches on the Abkuerzung stored there, so setup has to
 * be loaded before pigeons are listed. Values are concatenated into the statements: string
 * properties placed in quoted literals pass through escape, while numbers and booleans are
 * appended in their ToString form. The last region groups race rows per member and clock into
 * XMLRaceMember trees for the XML export.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO;
using System.Globalization;

namespace Evvolia
{
    /// <summary>
    /// Klasse zur Erledigung der Datenbankkommunikation
    /// </summary>
    class DBCommunication
    {
        /// <summary>
        /// The single shared instance, created on the first call of getInstance and kept in this
        /// static field from then on.
        /// </summary>
        private static DBCommunication instance = null;
        /// <summary>
        /// Lock object that serialises the null check and the creation in getInstance, so two
        /// threads calling it at the same moment receive the same instance.
        /// </summary>
        private static object o = new object();

        /// <summary>
        /// Private, so instances can only come from getInstance.
        /// </summary>
        private DBCommunication(){}

        /// <summary>
        /// Creates the instance under the lock on the first call. Both return paths hand back the
        /// same static field.
        /// </summary>
        public static DBCommunication getInstance()
        {
            lock (o){
                if (instance == null)
                {
                    instance = new DBCommunication();
                    return instance;
                }
                return instance;
            }
        }

        /// <summary>
        /// Text fuer ein SQL-Literal in Hochkommas aufbereiten
        /// </summary>
        private static String escape(String value)
        {
            // Doubling every single quote keeps the value inside a '...' SQL literal: O'Neil
            // becomes O''Neil. Null is returned unchanged, and concatenating a null string adds
            // nothing to the statement, which leaves an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }
        
        /// <summary>
        /// setup laden
        /// </summary>
        public void loadSetup()
        {
            // The indices below are tied to this select list. Column 0 (ID) is fetched but never
            // read, so adding or reordering columns means shifting every index.
            OleDbDataReader setup = OLEDatabase.getInstance().queryDB("SELECT ID, Comport, Protocol, Backupdays, LastBackup, CheckMarkers, Version, Copies, ShowPigComment, SWLanguage FROM Setup;");
            // Only the first Setup row is used. A NULL column leaves the Setup property at the
            // value it already had; it is not reset.
            if (setup.Read())
            {
                if (!setup.IsDBNull(1)){
                    Setup.getInstance().Comport = setup.GetString(1);
                }
                if (!setup.IsDBNull(2)){
                    Setup.getInstance().Protocol = setup.GetInt32(2);
                }
                if (!setup.IsDBNull(3)){
                    Setup.getInstance().Backupdays = setup.GetInt32(3);
                }
                if (!setup.IsDBNull(4)){
                    Setup.getInstance().LastBackup = setup.GetDateTime(4);
                }
                if (!setup.IsDBNull(5)){
                    Setup.getInstance().CheckMarkers = setup.GetBoolean(5);
                }
                if (!setup.IsDBNull(6)){
                    Setup.getInstance().Version = setup.GetString(6);
                }
                if (!setup.IsDBNull(7)){
                    Setup.getInstance().Copies = setup.GetInt32(7);
                }
                if (!setup.IsDBNull(8)){
                    Setup.getInstance().ShowPigComments = setup.GetBoolean(8);
                }
                if (!setup.IsDBNull(9)){
                    Setup.getInstance().SWLanguage = setup.GetString(9);
                }
            }
            // Closed here, before the next database calls in this method.
            setup.Close();
            //Clublogo laden
            try
            {
                String sqlCommand = "SELECT Clublogo FROM Setup WHERE ID = 1;";
                // Any exception while downloading or decoding the logo, such as undecodable image
                // data, ends with Clublogo set to null. The rest of the setup load continues.
                byte[] data = OLEDatabase.getInstance().downloadBLOB(sqlCommand);
                Setup.getInstance().Clublogo = ByteArrayToImage(data);
            }
            catch
            {
                Setup.getInstance().Clublogo = null;
            }

            //Regeln des Clubs aus der Datenbank holen
            OleDbDataReader AssociationFromMainClub = OLEDatabase.getInstance().queryDB("Select r.Abkuerzung From ClubRules r INNER JOIN Clubdata c on r.ID = c.Regeln;");
            // Joins the club's ClubRules entry to Clubdata and takes only the first row's
            // abbreviation. With no match, Verband becomes -1 and Abkuerzung an empty string,
            // which sends getAllPigeon to its colour-joining query.
            if (AssociationFromMainClub.Read())
            {
                // The abbreviation is trimmed before the lookup, so padding stored with it does
                // not change the code that CountryCode returns.
                Setup.getInstance().Verband = CountryCode.getInstance().getRulesCode(AssociationFromMainClub.GetString(0).Trim());
                Setup.getInstance().Abkuerzung = AssociationFromMainClub.GetString(0).Trim();
            }
            else
            {
                Setup.getInstance().Verband = -1;
                Setup.getInstance().Abkuerzung = "";
            }
            AssociationFromMainClub.Close();
        }

        //Setup in der Datenbank speichern
        public void saveSetup()
        {
            // Writes back only the editable fields, and only to the row with ID 1. LastBackup,
            // Version and Clublogo are left unchanged. Booleans are appended as True or False and
            // numbers in their default ToString form; only Comport and SWLanguage are quoted and
            // escaped.
            OLEDatabase.getInstance().executeStatement("UPDATE Setup SET Comport = '" + escape(Setup.getInstance().Comport) +
                "', Protocol = " + Setup.getInstance().Protocol + ", Backupdays = "+Setup.getInstance().Backupdays + ", CheckMarkers = " + Setup.getInstance().CheckMarkers +
                ", Copies = " + Setup.getInstance().Copies + ", ShowPigComment = " + Setup.getInstance().ShowPigComments + ", SWLanguage = '" + escape(Setup.getInstance().SWLanguage)
                + "' WHERE ID = 1");
        }

        /// <summary>
        /// Umwandeln des in der Datenbank gespeicherten Images in Byte und damit in ein Bild
        /// </summary>
        /// <param name="myByteArray">Bytearray in dem das Bild gespeichert ist</param>
        private Image ByteArrayToImage(byte[] myByteArray)
        {
            // Wraps the stored bytes in a memory stream so Image.FromStream can detect and decode
            // the image format. The true argument tells it to use colour management data embedded
            // in the image.
            MemoryStream mem = new MemoryStream(myByteArray, 0, myByteArray.Length);
            mem.Write(myByteArray, 0, myByteArray.Length);
            return Image.FromStream(mem, true);
        }
        
        #region Allgemeine anfragen auf die Datenbank
        public Club getClub()
        {
            // Reads only the first Clubdata row. With no row, an empty Club with its default
            // fields is returned.
            OleDbDataReader clubresult = OLEDatabase.getInstance().queryDB("SELECT c.Name, c.Strasse, c.PLZ, c.Ort FROM Clubdata c;");
            Club club = new Club();
            if (clubresult.Read())
            {
                // The Stadt property is filled from the Ort column.
                if (!clubresult.IsDBNull(0)) { club.Name = clubresult.GetString(0); }
                if (!clubresult.IsDBNull(1)) { club.Strasse = clubresult.GetString(1); }
                if (!clubresult.IsDBNull(2)) { club.PLZ = clubresult.GetString(2); }
                if (!clubresult.IsDBNull(3)) { club.Stadt = clubresult.GetString(3); }
            }
            clubresult.Close();
            return club;
        }

        public List<Member> getAllMember(){
            List<Member> members = new List<Member>();
            // Returns every member row without a filter. NULL columns keep the Member defaults,
            // and latitude and longitude are read as integers.
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("SELECT m.ID, m.Name, m.Strasse, m.PLZ, m.Ort, m.Telefonnummer, m.LoftNumber, m.latitude, m.longitude, m.LoftLetter, m.Notes, m.RaceOnly FROM Member AS m;");

            while (reader.Read()){
                Member member = new Member();
                // getClockMember, getPigeonMember and getAllMemberDummyClock use the same
                // twelve-column select list and the same index-to-field mapping, so a change to
                // one list needs the same change in the others.
                if (!reader.IsDBNull(0)){member.id = reader.GetInt32(0);}
                if (!reader.IsDBNull(1)){member.name = reader.GetString(1);}
                if (!reader.IsDBNull(2)){member.strasse = reader.GetString(2);}
                if (!reader.IsDBNull(3)){member.plz = reader.GetString(3);}
                if (!reader.IsDBNull(4)){member.ort = reader.GetString(4);}
                if (!reader.IsDBNull(5)){member.telefonnummer = reader.GetString(5);}
                if (!reader.IsDBNull(6)){member.loftnumber = reader.GetString(6);}
                if (!reader.IsDBNull(7)){member.latitude = reader.GetInt32(7);}
                if (!reader.IsDBNull(8)){member.longitude = reader.GetInt32(8);}
                if (!reader.IsDBNull(9)){member.loftletter = reader.GetString(9);}
                if (!reader.IsDBNull(10)){member.notes = reader.GetString(10);}
                if (!reader.IsDBNull(11)){member.raceonly = reader.GetBoolean(11);}
                
                members.Add(member);
            }
            reader.Close();
            return members;

        }

        public Member insertMember(Member member)
        {
            // Inserts the member with RaceOnly fixed to false and no Notes value. A nonzero result
            // from executeStatement is treated as an existing member and raised as an exception,
            // so the ID lookup below only runs after a zero result.
            long result = OLEDatabase.getInstance().executeStatement("Insert Into Member ( Name, Strasse, PLZ, Ort, Telefonnummer, LoftNumber, Latitude, Longitude, LoftLetter, RaceOnly ) values ( '" +
                escape(member.name) + "', '" + escape(member.strasse) + "', '" + escape(member.plz) + "', '" + escape(member.ort) +"', '"+escape(member.telefonnummer)+"','" + escape(member.loftnumber) + "'," +
                member.latitude + "," + member.longitude + ",'" + escape(member.loftletter) + "', false)");
            if (result != 0){
                throw new Exception("Member schon vorhanden");
            }
            // The new ID is fetched again by name, loft number, latitude and longitude. If several
            // rows match, the loop leaves member.id at the last row read; if none match, member.id
            // keeps the value it had.
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("Select m.ID FROM Member AS m WHERE m.Name = '" + escape(member.name) + "' AND m.LoftNumber = '" + escape(member.loftnumber)
                + "' AND m.Latitude = " + member.latitude + " AND m.Longitude = " + member.longitude + ";");
            while (reader.Read()) {
                member.id = reader.GetInt32(0);
            }
            reader.Close();
            return member;
        }

        /// <summary>
        /// holt den Member anhand der Uhr
        /// </summary>
        public Member getClockMember(Clock clock)
        {
            Member member = new Member();
            // The clock's serial number finds the owning member through Clock.Member_ID. If no
            // clock matches, the returned Member is a fresh one with default fields.
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("SELECT m.ID, m.Name, m.Strasse, m.PLZ, m.Ort, m.Telefonnummer, m.LoftNumber, m.latitude, m.longitude, m.LoftLetter, m.Notes, m.RaceOnly FROM Member AS m, Clock AS c WHERE m.ID = c.Member_ID AND c.SerialNumber = " + clock.SerialNumber + ";");
            if (reader.Read())
            {
                if (!reader.IsDBNull(0)) { member.id = reader.GetInt32(0); }
                if (!reader.IsDBNull(1)) { member.name = reader.GetString(1); }
                if (!reader.IsDBNull(2)) { member.strasse = reader.GetString(2); }
                if (!reader.IsDBNull(3)) { member.plz = reader.GetString(3); }
                if (!reader.IsDBNull(4)) { member.ort = reader.GetString(4); }
                if (!reader.IsDBNull(5)) { member.telefonnummer = reader.GetString(5); }
                if (!reader.IsDBNull(6)) { member.loftnumber = reader.GetString(6); }
                if (!reader.IsDBNull(7)) { member.latitude = reader.GetInt32(7); }
                if (!reader.IsDBNull(8)) { member.longitude = reader.GetInt32(8); }
                if (!reader.IsDBNull(9)) { member.loftletter = reader.GetString(9); }
                if (!reader.IsDBNull(10)) { member.notes = reader.GetString(10); }
                if (!reader.IsDBNull(11)) { member.raceonly = reader.GetBoolean(11); }
            }
            reader.Close();
            return member;
        }

        /// <summary>
        /// holt den Member anhand der Taube
        /// </summary>
        public Member getPigeonMember(Pidgeon pigeon)
        {
            Member member = new Member();
            // Matches the pigeon on its four-part key: rules id, birth year, registration letter
            // and registration number. Only the first matching row is used, and no match yields a
            // default Member.
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("SELECT m.ID, m.Name, m.Strasse, m.PLZ, m.Ort, m.Telefonnummer, m.LoftNumber, m.latitude, m.longitude, m.LoftLetter, m.Notes, m.RaceOnly FROM Member AS m, Pidgeon AS p WHERE m.ID = p.Member_ID AND p.Regeln = " +
                pigeon.Regeln + " AND p.Geburtsjahr = " + pigeon.Geburtsjahr + " AND p.RegistrationLetter = '" + escape(pigeon.RegistrationLetter) + "' AND p.RegistrationNumber = "
                + pigeon.RegistrationNumber + ";");

            if (reader.Read())
            {
                if (!reader.IsDBNull(0)) { member.id = reader.GetInt32(0); }
                if (!reader.IsDBNull(1)) { member.name = reader.GetString(1); }
                if (!reader.IsDBNull(2)) { member.strasse = reader.GetString(2); }
                if (!reader.IsDBNull(3)) { member.plz = reader.GetString(3); }
                if (!reader.IsDBNull(4)) { member.ort = reader.GetString(4); }
                if (!reader.IsDBNull(5)) { member.telefonnummer = reader.GetString(5); }
                if (!reader.IsDBNull(6)) { member.loftnumber = reader.GetString(6); }
                if (!reader.IsDBNull(7)) { member.latitude = reader.GetInt32(7); }
                if (!reader.IsDBNull(8)) { member.longitude = reader.GetInt32(8); }
                if (!reader.IsDBNull(9)) { member.loftletter = reader.GetString(9); }
                if (!reader.IsDBNull(10)) { member.notes = reader.GetString(10); }
                if (!reader.IsDBNull(11)) { member.raceonly = reader.GetBoolean(11); }
            }
            reader.Close();
            return member;
        }

        /// <summary>
        /// holt sich alle Member die in der Datenbank gespeichert sind.
        /// Diese besitzen aber keinen Clock eintrag, das diese nur implizit upgedated werden
        /// können
        /// </summary>
        public List<Member> getAllMemberDummyClock()
        {
            List<Member> members = new List<Member>();
            // Returns members who own at least one clock whose firmware, BIOS and country columns
            // are all NULL. The GROUP BY over every selected column folds a member with several
            // such clocks into one row.
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("SELECT m.ID, m.Name, m.Strasse, m.PLZ, m.Ort, m.Telefonnummer, m.LoftNumber, m.latitude, m.longitude, m.LoftLetter, m.Notes, m.RaceOnly FROM Member AS m, Clock AS c WHERE m.ID = c.Member_ID AND c.FirmwareRB IS NULL AND c.BIOSRB IS NULL AND c.CountryRB IS NULL GROUP BY m.ID, m.Name, m.Strasse, m.PLZ, m.Ort, m.Telefonnummer, m.LoftNumber, m.latitude, m.longitude, m.LoftLetter, m.Notes, m.RaceOnly;");

            while (reader.Read())
            {
                Member member = new Member();
                if (!reader.IsDBNull(0)) { member.id = reader.GetInt32(0); }
                if (!reader.IsDBNull(1)) { member.name = reader.GetString(1); }
                if (!reader.IsDBNull(2)) { member.strasse = reader.GetString(2); }
                if (!reader.IsDBNull(3)) { member.plz = reader.GetString(3); }
                if (!reader.IsDBNull(4)) { member.ort = reader.GetString(4); }
                if (!reader.IsDBNull(5)) { member.telefonnummer = reader.GetString(5); }
                if (!reader.IsDBNull(6)) { member.loftnumber = reader.GetString(6); }
                if (!reader.IsDBNull(7)) { member.latitude = reader.GetInt32(7); }
                if (!reader.IsDBNull(8)) { member.longitude = reader.GetInt32(8); }
                if (!reader.IsDBNull(9)) { member.loftletter = reader.GetString(9); }
                if (!reader.IsDBNull(10)) { member.notes = reader.GetString(10); }
                if (!reader.IsDBNull(11)) { member.raceonly = reader.GetBoolean(11); }
                members.Add(member);
            }
            reader.Close();
            return members;
        }
        #endregion

        #region Anfragen auf die Tabelle Pidgeon
        /// <summary>
        /// The two queries differ in the Color join. For abbreviation P, pigeons are listed without
        /// a colour. For every other abbreviation, a pigeon without a colour is listed with none.
        /// </summary>
        public List<Pidgeon> getAllPigeon(Member member)
        {
            OleDbDataReader result;
            // Relies on Setup.Abkuerzung, which loadSetup sets from the club's rules.
            if (Setup.getInstance().Abkuerzung.Equals("P"))
            {
                // Ten columns, joined to Rules only.
                result = OLEDatabase.getInstance().queryDB("SELECT p.ID, p.Member_ID, p.Regeln, p.Geburtsjahr, p.RegistrationLetter, p.RegistrationNumber, p.electronicNumber, p.Sex, r.Abkuerzung, p.Notes FROM Pidgeon p, Rules r WHERE p.Regeln = r.ID AND p.Member_ID = " + member.id + ";");
            }
            else
            {
                // Twelve columns. The left outer join keeps pigeons without a matching colour;
                // their colour columns come back NULL and the pigeon keeps its Color defaults.
                result = OLEDatabase.getInstance().queryDB("SELECT p.ID, p.Member_ID, p.Regeln, p.Geburtsjahr, p.RegistrationLetter, p.RegistrationNumber, p.electronicNumber, p.Sex, r.Abkuerzung, p.Notes, p.Color_ID, c.Name FROM (Pidgeon p LEFT OUTER JOIN Color c ON p.Color_ID = c.ID), Rules r WHERE p.Regeln = r.ID AND p.Member_ID = " + member.id + ";");
            }
            List<Pidgeon> pigeons = new List<Pidgeon>();
            while (result.Read())
            {
                Pidgeon pigeon = new Pidgeon();
                if (!result.IsDBNull(0)) { pigeon.id = result.GetInt32(0); }
                if (!result.IsDBNull(1)) { pigeon.Member_ID = result.GetInt32(1); }
                if (!result.IsDBNull(2)) { pigeon.Regeln = result.GetInt32(2); }
                if (!result.IsDBNull(3)) { pigeon.Geburtsjahr = result.GetInt32(3); }
                if (!result.IsDBNull(4)) { pigeon.RegistrationLetter = result.GetString(4); }
                if (!result.IsDBNull(5)) { pigeon.RegistrationNumber = result.GetInt32(5); }
                if (!result.IsDBNull(6)) { pigeon.electronicNumber = result.GetString(6); }
                if (!result.IsDBNull(7)) { pigeon.Sex = result.GetString(7); }
                if (!result.IsDBNull(8)) { pigeon.Abkuerzung = result.GetString(8); }
                if (!result.IsDBNull(9)) { pigeon.Comment = result.GetString(9); }
                // FieldCount shows which of the two queries ran. Only the twelve-column query
                // carries Color_ID and the colour name, at positions 10 and 11.
                if (result.FieldCount > 10)
                {
                    if (!result.IsDBNull(10)) { pigeon.Color_ID = result.GetInt32(10); }
                    if (!result.IsDBNull(11)) { pigeon.Color_Name = result.GetString(11); }
                }
                pigeons.Add(pigeon);
            }
            result.Close();
            return pigeons;
        }

        /// <summary>
        /// Resolves the member by loft number and letter, then lists that member's pigeons. If no
        /// member matches, storedMember keeps the defaults of a new Member, and the pigeon query runs
        /// with that default id.
        /// </summary>
        public List<Pidgeon> getAllPigeonRestoreDB(Member member)
        {
            Member storedMember = new Member();
            // Looks up the stored member by loft number and letter, using only the first match.
            // This select list leaves out LoftNumber and LoftLetter, so those two values are
            // copied from the argument when a row is found.
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("SELECT m.ID, m.Name, m.Strasse, m.PLZ, m.Ort, m.Telefonnummer, m.latitude, m.longitude, m.Notes, m.RaceOnly FROM Member AS m WHERE m.LoftNumber = '" + escape(member.loftnumber) + "' AND m.LoftLetter = '" + escape(member.loftletter) + "';");
            if (reader.Read())
            {
                if (!reader.IsDBNull(0)) { storedMember.id = reader.GetInt32(0); }
                if (!reader.IsDBNull(1)) { storedMember.name = reader.GetString(1); }
                if (!reader.IsDBNull(2)) { storedMember.strasse = reader.GetString(2); }
                if (!reader.IsDBNull(3)) { storedMember.plz = reader.GetString(3); }
                if (!reader.IsDBNull(4)) { storedMember.ort = reader.GetString(4); }
                if (!reader.IsDBNull(5)) { storedMember.telefonnummer = reader.GetString(5); }
                if (!reader.IsDBNull(6)) { storedMember.latitude = reader.GetInt32(6); }
                if (!reader.IsDBNull(7)) { storedMember.longitude = reader.GetInt32(7); }
                if (!reader.IsDBNull(8)) { storedMember.notes = reader.GetString(8); }
                if (!reader.IsDBNull(9)) { storedMember.raceonly = reader.GetBoolean(9); }
                storedMember.loftletter = member.loftletter;
                storedMember.loftnumber = member.loftnumber;
            }
            reader.Close();
            return getAllPigeon(storedMember);
        }

        public Pidgeon getPigeon(int rulesID, String registrationLetter, int registrationNumber, int geburtsjahr)
        {
            Pidgeon pigeon = new Pidgeon();
            // The four arguments form the WHERE clause. registrationLetter is the only value that
            // is quoted and escaped.
            OleDbDataReader dataReader = OLEDatabase.getInstance().queryDB("SELECT Pidgeon.ID, Pidgeon.SerialChange, Pidgeon.electronicNumber, Pidgeon.Member_ID, Pidgeon.Color_ID, Pidgeon.sex " +
                "From Pidgeon WHERE Pidgeon.Regeln = " + rulesID + " and Pidgeon.RegistrationLetter = '" + escape(registrationLetter) + "' and Pidgeon.RegistrationNumber = " +
                registrationNumber + " and Pidgeon.Geburtsjahr = " + geburtsjahr+";");
            // When no pigeon matches, the returned object keeps all its defaults, including the
            // key fields, because they are only set inside this branch.
            if (dataReader.Read())
            {
                if (!dataReader.IsDBNull(0)) { pigeon.id = dataReader.GetInt32(0); }
                if (!dataReader.IsDBNull(1)) { pigeon.SerialChange = dataReader.GetInt32(1); }
                if (!dataReader.IsDBNull(2)) { pigeon.electronicNumber = dataReader.GetString(2); }
                if (!dataReader.IsDBNull(3)) { pigeon.Member_ID = dataReader.GetInt32(3); }
                if (!dataReader.IsDBNull(4)) { pigeon.Color_ID = dataReader.GetInt32(4); }
                if (!dataReader.IsDBNull(5)) { pigeon.Sex = dataReader.GetString(5); }
                // The key values are copied from the arguments, not read back from the row.
                pigeon.Regeln = rulesID;
                pigeon.RegistrationLetter = registrationLetter;
                pigeon.RegistrationNumber = registrationNumber;
                pigeon.Geburtsjahr = geburtsjahr;
            }
            dataReader.Close();
            return pigeon;
        }
        #endregion
        #region Anfragen auf die Tabelle Rules

        /// <summary>
        /// Gibt alle Verbandkuerzel zurueck die es in der Datenbank gibt
        /// </summary>
        /// <returns> Liste von Verbänden </returns>
        public List<Rules> getAssociation()
        {
            List<Rules> rules = new List<Rules>();
            // Lists the pigeon rules linked to the club's own rules set through the
            // PigeonRulesforClubRules table. A rule with a NULL abbreviation is still added,
            // carrying its default abbreviation.
            OleDbDataReader associationresult = OLEDatabase.getInstance().queryDB("SELECT r.ID, r.Abkuerzung FROM Rules r, PigeonRulesforClubRules pr, Clubdata c, ClubRules cr WHERE c.Regeln = cr.ID AND\tpr.ClubRules_ID = cr.ID AND pr.Rules_ID = r.ID;");
            while (associationresult.Read())
            {
                Rules rule = new Rules();
                if (!associationresult.IsDBNull(0)) { rule.id = associationresult.GetInt32(0);  }
                if (!associationresult.IsDBNull(1)) { rule.abkuerzung = associationresult.GetString(1); }
                rules.Add(rule);
            }
            associationresult.Close();
            return rules;
        }
        #endregion 
        #region Anfragen auf die Tabelle Clock
        /// <summary>
        /// Neue Uhr einfuegen
        /// </summary>
        public bool insertClock(Clock clock)
        {
            // DateTime.Now is concatenated as year-first text, read alike under any regional setting.
            long result = OLEDatabase.getInstance().executeStatement("INSERT INTO Clock ( Member_ID, SerialNumber, DateSynchronise, FirmwareRB, BIOSRB, CountryRB) values (" +
                clock.Member_ID + ", '" + clock.SerialNumber + "', '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "','" + escape(clock.FWVersion) + "','" + escape(clock.BIOS) + "','" + escape(clock.Country) + "');");
            // The serial number is written as a quoted literal and DateSynchronise gets the
            // current local time. Unlike insertMember, a nonzero result is reported through the
            // return value, not an exception.
            if (result != 0)
            {
                //Wenn eine Uhr mit der Seriennummer bereits vorhanden ist, false zurueckgeben
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uhren zu einem Member suchen
        /// </summary>
        public List<Clock> getClock(Member member)
        {
            List<Clock> clocks = new List<Clock>();
            // Returns every clock of the given member, or an empty list when the member has none.
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("SELECT Clock.ID, Clock.Member_ID, Clock.SerialNumber, Clock.DateSynchronise, Clock.SyncClock, Clock.SyncDB, Member.Name, Clock.FirmwareRB, Clock.BIOSRB, Clock.CountryRB " +
                 "From Member, Clock Where Member.ID = Clock.Member_ID AND " + member.id + " = Member.ID;");

            while (reader.Read())
            {
                Clock clock = new Clock();
                if (!reader.IsDBNull(0)) { clock.id = reader.GetInt32(0); }
                if (!reader.IsDBNull(1)) { clock.Member_ID = reader.GetInt32(1); }
                // SerialNumber is read back as an integer, although insertClock writes it as a
                // quoted literal.
                if (!reader.IsDBNull(2)) { clock.SerialNumber = reader.GetInt32(2); }
                if (!reader.IsDBNull(3)) { clock.DateSynchronise = reader.GetDateTime(3); }
                if (!reader.IsDBNull(4)) { clock.SyncClock = reader.GetString(4); }
                if (!reader.IsDBNull(5)) { clock.SyncDB = reader.GetString(5); }
                // Name is the owning member's name taken from the join, not a column of Clock.
                if (!reader.IsDBNull(6)) { clock.Name = reader.GetString(6); }
                if (!reader.IsDBNull(7)) { clock.FWVersion = reader.GetString(7); }
                if (!reader.IsDBNull(8)) { clock.BIOS = reader.GetString(8); }
                if (!reader.IsDBNull(9)) { clock.Country = reader.GetString(9); }
                clocks.Add(clock);
            }
            reader.Close();
            return clocks;
        }
        #endregion

        #region Anfragen auf die Tabelle LiberationPoints
        /// <summary>
        /// Holt sich alle verfügbaren wettbewerbe
        /// </summary>
        public List<LiberationPoints> getAllRaces(){
            List<LiberationPoints> races = new List<LiberationPoints>();
            // The left outer join keeps release points without a RaceCoding row. Their Club keeps
            // the LiberationPoints default.
            OleDbDataReader result = OLEDatabase.getInstance().queryDB("Select l.ID, l.LiberationCode, l.Abbreviation, l.LiberationSiteDetails, l.LibarationDate, r.Abkuerzung from LiberationPoints AS l LEFT OUTER JOIN RaceCoding AS r ON l.RaceCoding_ID = r.ID;");
            while (result.Read())
            {
                LiberationPoints lp = new LiberationPoints();
                if (!result.IsDBNull(0)) { lp.id = result.GetInt32(0);}
                if (!result.IsDBNull(1)) { lp.LiberationCode = result.GetString(1); }
                if (!result.IsDBNull(2)) { lp.Abbreviation = result.GetString(2); }
                if (!result.IsDBNull(3)) { lp.LiberationSiteDetails = result.GetString(3); }
                if (!result.IsDBNull(4)) { lp.LibarationDate = result.GetDateTime(4); }
                if (!result.IsDBNull(5)) { lp.Club = result.GetString(5); }
                races.Add(lp);
            }
            result.Close();
            return races;
            
        }
   
        #endregion

        #region abfrage zum exportieren in das XML - Format
        /// <summary>
        /// Holt sich alle Clubmitglieder die an einem Wettbewerb Teilnehmen
        /// </summary>
        /// <param name="lp">Object des Wettbewerbes</param>
        /// <returns>Liste von Clubmitglieder</returns>
        public List<Member> getAllRaceMember(LiberationPoints lp)
        {
            // Selects members who have a clock in a Race row for this release code and a
            // LiberationPoints_has_Member row with the same code; that row supplies miles and
            // yards. The GROUP BY over all selected columns folds rows repeated by several clocks
            // or races into one per member.
            OleDbDataReader raceMember = OLEDatabase.getInstance().queryDB("SELECT m.ID, m.Name, m.Strasse, m.PLZ, m.Ort, m.Telefonnummer, m.LoftNumber, m.Latitude, m.Longitude, m.LoftLetter, m.SyncMember, m.Notes, m.RaceOnly, l.Miles, l.Yards FROM Member m, Clock c, Race r, LiberationPoints lp, rules ru, LiberationPoints_has_Member l WHERE m.ID = c.Member_ID AND l.Member_ID = m.ID AND l.LiberationPoints_Code = '" + escape(lp.LiberationCode) + "' AND c.ID = r.Clock_ID AND r.LiberationPoints_ID = lp.ID AND lp.LiberationCode = '" + escape(lp.LiberationCode) + "' GROUP BY m.ID, m.Name, m.Strasse, m.PLZ, m.Ort, m.Telefonnummer, m.LoftNumber, m.Latitude, m.Longitude, m.LoftLetter, m.SyncMember, m.Notes, m.RaceOnly, l.Miles, l.Yards;");
            List<Member> members = new List<Member>();
            while (raceMember.Read())
            {
                Member member = new Member();
                if (!raceMember.IsDBNull(0)) { member.id = raceMember.GetInt32(0); }
                if (!raceMember.IsDBNull(1)) { member.name = raceMember.GetString(1); }
                if (!raceMember.IsDBNull(2)) { member.strasse = raceMember.GetString(2); }
                if (!raceMember.IsDBNull(3)) { member.plz = raceMember.GetString(3); }
                if (!raceMember.IsDBNull(4)) { member.ort = raceMember.GetString(4); }
                if (!raceMember.IsDBNull(5)) { member.telefonnummer = raceMember.GetString(5); }
                if (!raceMember.IsDBNull(6)) { member.loftnumber = raceMember.GetString(6); }
                if (!raceMember.IsDBNull(7)) { member.latitude = raceMember.GetInt32(7); }
                if (!raceMember.IsDBNull(8)) { member.longitude = raceMember.GetInt32(8); }
                if (!raceMember.IsDBNull(9)) { member.loftletter = raceMember.GetString(9); }
                // Column 10 (SyncMember) is selected but not read, so the indices jump from 9 to
                // 11.
                if (!raceMember.IsDBNull(11)) { member.notes = raceMember.GetString(11); }
                if (!raceMember.IsDBNull(12)) { member.raceonly = raceMember.GetBoolean(12); }
                // Miles and yards are the member's distance stored in LiberationPoints_has_Member
                // for this release code.
                if (!raceMember.IsDBNull(13)) { member.miles = raceMember.GetInt32(13); }
                if (!raceMember.IsDBNull(14)) { member.yards = raceMember.GetInt32(14); }
                // Each member carries the release code of the race it was fetched for.
                member.LiberationPointsCode = lp.LiberationCode;
                members.Add(member);
            }
            raceMember.Close();
            return members;
        }

        /// <summary>
        /// Holt schon alle Tauben und ihre Attribute die ein Club eingetragen hat
        /// </summary>
        public XMLRaceMember getRacePigeonAndClock(Member mb, LiberationPoints lp)
        {
            // Returns one row per clocked pigeon of member mb in the race with this release code.
            // Each row also carries the clock serial, the sync and timing columns of the race row,
            // and the pigeon's rules abbreviation. The left outer join on Color keeps pigeons
            // without a colour.
            OleDbDataReader dataReader = OLEDatabase.getInstance().queryDB("SELECT p.Geburtsjahr, p.RegistrationLetter, p.RegistrationNumber, p.electronicNumber, p.sex, co.Name, rp.ClockingTime, c.SerialNumber, r.SyncTime, r.TimeMaster, r.TimeModul, p.Notes, ru.Abkuerzung FROM Clock c, Race r, LiberationPoints lp, RacePigeon rp, (Pidgeon p LEFT OUTER JOIN Color co ON p.Color_ID = co.ID), rules ru WHERE " + mb.id + " = c.Member_ID AND c.ID = r.Clock_ID AND r.LiberationPoints_ID = lp.ID AND lp.LiberationCode = '" + escape(lp.LiberationCode) + "' AND rp.Race_ID = r.ID AND rp.Pidgeon_ID = p.ID AND p.Regeln = ru.ID;");
            // With no rows this stays an empty XMLRaceMember, with no clocks and no member data.
            XMLRaceMember raceMember = new XMLRaceMember();
            while (dataReader.Read())
            {
                RacePigeon pigeon = new RacePigeon();
                // These keep empty strings when their columns are NULL. A row without a serial is
                // therefore grouped under the empty serial.
                String clockID = "";
                String syncClockTime = "";
                String timeMasterClock = "";
                String timemoduleClock = "";

                // Birth year and registration number are read as integers and turned into strings
                // for the XML objects.
                if (!dataReader.IsDBNull(0)) { pigeon.GebJahr = Convert.ToString(dataReader.GetInt32(0)); }
                if (!dataReader.IsDBNull(1)) { pigeon.Regletter = dataReader.GetString(1); }
                if (!dataReader.IsDBNull(2)) { pigeon.Regnumber = Convert.ToString(dataReader.GetInt32(2)); }
                if (!dataReader.IsDBNull(3)) { pigeon.ElecNumber = dataReader.GetString(3); }
                // Sex is stored as text holding a number. Convert.ToInt32 parses it and
                // CountryCode maps the number to the international sex code; text that is not a
                // number throws here.
                if (!dataReader.IsDBNull(4)) { pigeon.Sex = CountryCode.getInstance().getInternationalSexCode(Convert.ToInt32(dataReader.GetString(4))); }
                if (!dataReader.IsDBNull(5)) { pigeon.Color = dataReader.GetString(5); }
                // The "G" pattern with the invariant culture gives month/day/year with 24-hour
                // time, whatever the machine's regional settings are.
                if (!dataReader.IsDBNull(6)) { pigeon.ClockingTime = dataReader.GetDateTime(6).ToString(@"G", DateTimeFormatInfo.InvariantInfo); }
                // The integer serial becomes the string key that groups pigeons by clock.
                if (!dataReader.IsDBNull(7)) { clockID = Convert.ToString(dataReader.GetInt32(7)); }
                if (!dataReader.IsDBNull(8)) { syncClockTime = dataReader.GetDateTime(8).ToString(@"G", DateTimeFormatInfo.InvariantInfo); }
                if (!dataReader.IsDBNull(9)) { timeMasterClock = dataReader.GetDateTime(9).ToString(@"G", DateTimeFormatInfo.InvariantInfo); }
                if (!dataReader.IsDBNull(10)) { timemoduleClock = dataReader.GetDateTime(10).ToString(@"G", DateTimeFormatInfo.InvariantInfo); }
                if (!dataReader.IsDBNull(11)) { pigeon.Notes = dataReader.GetString(11); }
                if (!dataReader.IsDBNull(12)) { pigeon.Association = dataReader.GetString(12); }
                // Groups rows per clock serial. For rows with serials 101, 101, 202, the first row
                // takes the else branch, creates clock 101 and sets raceMember.id. The second row
                // finds 101 here and adds its pigeon, and the third creates clock 202, giving two
                // clocks holding two pigeons and one.
                if (raceMember.id == mb.id)
                {
                    Boolean found = false;
                    foreach (XMLRaceClock clock in raceMember.XMLRaceClock)
                    {
                        // Serials are compared as strings, the form clockID was converted to
                        // above.
                        if (clock.SerialNumber.Equals(clockID)) { clock.Add_RacePigeon(pigeon); found = true; break; }
                    }
                    if (!found) 
                    {
                        // A clock's timing values come from its first row. Later rows with the
                        // same serial only add their pigeon.
                        XMLRaceClock newClock = new XMLRaceClock();
                        newClock.SerialNumber = clockID;
                        newClock.TimeMasterClock = timeMasterClock;
                        newClock.TimeModuleClock = timemoduleClock;
                        newClock.RaceSynchTime = syncClockTime;
                        newClock.Add_RacePigeon(pigeon); 
                        raceMember.Add_XMLRaceClock(newClock);
                    }
                }
                else
                {
                    // Runs at most once, for the first row, because it sets raceMember.id to
                    // mb.id. At that point raceMember holds no clock that could match, so a new
                    // one is created directly.
                    XMLRaceClock newClock = new XMLRaceClock();
                    newClock.SerialNumber = clockID;
                    newClock.TimeMasterClock = timeMasterClock;
                    newClock.TimeModuleClock = timemoduleClock;
                    newClock.RaceSynchTime = syncClockTime;
                    newClock.Add_RacePigeon(pigeon);
                    raceMember.Add_XMLRaceClock(newClock);
                    // Member data is copied once, from mb rather than from the query, including
                    // the miles and yards that getAllRaceMember filled in.
                    raceMember.id = mb.id;
                    raceMember.name = mb.name;
                    raceMember.ort = mb.ort;
                    raceMember.plz = mb.plz;
                    raceMember.telefonnummer = mb.telefonnummer;
                    raceMember.strasse = mb.strasse;
                    raceMember.miles = mb.miles;
                    raceMember.yards = mb.yards;
                    raceMember.loftnumber = mb.loftnumber;
                    raceMember.loftletter = mb.loftletter;

                }
            }
            dataReader.Close();
            return raceMember;
        }
        #endregion
    }
}

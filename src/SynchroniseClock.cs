using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.IO;
namespace Evvolia
{
    class SynchroniseClock
    {
        private bool badPigeon;

        #region Singelton
        /// <summary>
        /// Lock object for getInstance, shared by all threads so that only one of them at a time
        /// can run the null check and the creation.
        /// </summary>
        private static Object o = new Object();
        private static SynchroniseClock instance = null;
        /// <summary>
        /// Takes the lock on every call, not just the first. Two threads arriving together
        /// therefore cannot both see null and build two instances; the second finds the one the
        /// first stored. Both return paths hand back the same static field.
        /// </summary>
        public static SynchroniseClock getInstance()
        {
            lock (o)
            {
                if (instance == null)
                {
                    instance = new SynchroniseClock();
                    return instance;
                }
                return instance;
            }
        }

        /// <summary>
        /// Private, so instances come only from getInstance.
        /// </summary>
        private SynchroniseClock()
        {
        }
        #endregion

        [DllImport("evvoliaDrv.dll")]
        static extern int uniCancel();

        /// <summary>
        /// Doubles every single quote so the value can sit between quotes in the SQL strings built
        /// below; for example O'Neill becomes O''Neill. A null stays null, and string concatenation
        /// then adds nothing for it, so the literal ends up as ''.
        /// </summary>
        private static String escapeSql(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region Sync/ServiceID
        /// <summary>
        /// Builds a hash key from a device line list: three header lines followed by pigeon lines.
        /// The caller's list is changed in place: lines from index 3 on are sorted with
        /// ReverseStringComparer and repeated lines are removed, so the order or repetition of
        /// pigeon lines in the input does not change the key. Sort(3, Count - 3) needs at least
        /// three lines and throws before the try block otherwise.
        /// </summary>
        public String getSychID(List<String> admindata)
        {
            // Sorting only from index 3 keeps the three header lines in front, where they are read
            // by position below.
            admindata.Sort(3, admindata.Count - 3, new ReverseStringComparer());
            // Duplicate removal runs after sorting; j steps back after RemoveAt, so the line that
            // moves into its place is compared too and a run "A","A","A" leaves one "A".
            for (int i = 0; i < admindata.Count; i++)
            {
                for (int j = i + 1; j < admindata.Count; j++)
                {
                    if (admindata[i].Equals(admindata[j]))
                    {
                        admindata.RemoveAt(j--);
                    }
                }
            }

            // The header lines go in unchanged, so any edit to them changes the key.
            String sync_id = "";
            // Any failure inside, such as a pigeon line too short for its Substring calls or fewer
            // than three lines left after duplicate removal, is replaced by one generic exception
            // without the original message.
            try
            {
                // readLine gives the header lines and the loop bound; the loops read admindata,
                // which holds the same lines in the same order.
                String[] readLine = admindata.ToArray();
                sync_id += readLine[0];
                sync_id += readLine[1];
                sync_id += readLine[2];
                // When Setup's Abkuerzung equals "P", the key takes only the normalised prefix up
                // to and including the sex flag. The other branch also appends the single
                // character eleven places after the flag.
                if (Setup.getInstance().Abkuerzung.Equals("P"))
                {
                    for (int j = 3; j < readLine.Length; j++)
                    {
                        // Characters 1 to 4, trimmed, are looked up by CountryCode, and the checks
                        // below treat -1 as no match. For a layout 0 line built by generateZLine,
                        // these characters are the right-aligned association.
                        String strCountryCode = admindata[j].Substring(1, 4).Trim();
                        int countryCode = CountryCode.getInstance().getRulesCode(strCountryCode);
                        // There are two fallbacks for unmatched codes. A line starting "Z 00" with
                        // an asterisk in its first 12 characters gets -2, which no branch below
                        // handles, so it adds nothing to the key. Otherwise a blank at position 1
                        // selects layout 1. Any other unmatched line is also left out of the key.
                        if (countryCode == -1 && admindata[j].StartsWith("Z 00") && admindata[j].Substring(0, 12).Contains("*"))
                        {
                            countryCode = -2;
                        }else
                        if (countryCode == -1 && admindata[j].Substring(1, 1).Equals(" "))
                        {
                            countryCode = 1;
                        }

                        // Layout 0 has its sex flag at position 17, before the chip. A blank is
                        // written as "C" and "W" as "H", so a blank and an explicit "C" hash the
                        // same.
                        if (countryCode == 0)
                        {
                            if (admindata[j].Substring(17, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 17) + "C";
                            }
                            else if (admindata[j].Substring(17, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 17) + "H";
                            }
                            else
                            {
                                // Any other flag, for example "C" or "H", keeps the first 18
                                // characters as they stand.
                                sync_id += admindata[j].Substring(0, 18);
                            }
                        }
                        else if (countryCode == 1)
                        {
                            // Layouts 1 and 2 keep 13 characters and put the normalised flag at
                            // position 13. A line of "Z", "B", "19" and nine digits followed by a
                            // blank contributes those 13 characters plus "C", 14 in all.
                            if (admindata[j].Substring(13, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "C";
                            }
                            else if (admindata[j].Substring(13, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "H";
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 14);
                            }
                        }
                        else if (countryCode == 2)
                        {
                            // Same rule as layout 1; both read the flag at position 13.
                            if (admindata[j].Substring(13, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "C";
                            }
                            else if (admindata[j].Substring(13, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "H";
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 14);
                            }
                        }
                        else if (countryCode == 3)
                        {
                            // Layout 3 has its flag at position 15 and keeps 16 characters.
                            if (admindata[j].Substring(15, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 15) + "C";
                            }
                            else if (admindata[j].Substring(15, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 15) + "H";
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 16);
                            }
                        }
                    }
                }
                else
                {
                    // Non-"P" variant: the same rules-code lookup, fallbacks and flag
                    // normalisation, plus one more character eleven places past the flag. That is
                    // position 28 for layout 0 (flag at 17), 24 for layouts 1 and 2 (flag at 13)
                    // and 26 for layout 3 (flag at 15). For a layout 0 line from generateZLine,
                    // that character is the colour token or the "0" written for rules colour 9.
                    for (int j = 3; j < readLine.Length; j++)
                    {
                        String strCountryCode = admindata[j].Substring(1, 4).Trim();
                        int countryCode = CountryCode.getInstance().getRulesCode(strCountryCode);
                        if (countryCode == -1 && admindata[j].StartsWith("Z 00") && admindata[j].Substring(0, 12).Contains("*"))
                        {
                            countryCode = -2;
                        }else
                        if (countryCode == -1 && admindata[j].Substring(1, 1).Equals(" "))
                        {
                            countryCode = 1;
                        }

                        if (countryCode == 0)
                        {
                            if (admindata[j].Substring(17, 1).Equals(" "))
                            {
                                // Example for layout 0: a blank flag and a token "B" add the first
                                // 17 characters, then "C", then "B", 19 characters in all.
                                sync_id += admindata[j].Substring(0, 17) + "C" + admindata[j].Substring(28, 1);
                            }
                            else if (admindata[j].Substring(17, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 17) + "H" + admindata[j].Substring(28, 1);
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 18) + admindata[j].Substring(28, 1);
                            }
                        }
                        else if (countryCode == 1)
                        {
                            if (admindata[j].Substring(13, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "C" + admindata[j].Substring(24, 1);
                            }
                            else if (admindata[j].Substring(13, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "H" + admindata[j].Substring(24, 1);
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 14) + admindata[j].Substring(24, 1);
                            }
                        }
                        else if (countryCode == 2)
                        {
                            if (admindata[j].Substring(13, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "C" + admindata[j].Substring(24, 1);
                            }
                            else if (admindata[j].Substring(13, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "H" + admindata[j].Substring(24, 1);
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 14) + admindata[j].Substring(24, 1);
                            }
                        }
                        else if (countryCode == 3)
                        {
                            if (admindata[j].Substring(15, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 15) + "C" + admindata[j].Substring(26, 1);
                            }
                            else if (admindata[j].Substring(15, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 15) + "H" + admindata[j].Substring(26, 1);
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 16) + admindata[j].Substring(26, 1);
                            }
                        }
                    }
                }
                              
            }
            catch
            {
                // The original exception is dropped here, so callers only see this message.
                throw new Exception("Error: Could not parse the string!");
            }
            // The key is HashCodeMD5's result for the whole concatenation, so two lists that
            // normalise to the same text give the same key.
            return HashCodeMD5.getInstance().generateHashCode(sync_id);
        }
        /// <summary>
        /// Uses the same sort, duplicate removal and hashing as getSychID, but each pigeon line
        /// contributes a longer slice that runs past the sex flag. The caller's list is changed in
        /// place. MergeAdminDataToDatabase stores this value in Member.SyncMember for members whose
        /// rows it changed.
        /// </summary>
        public String getSychIDRingID(List<String> admindata)
        {
            admindata.Sort(3, admindata.Count - 3, new ReverseStringComparer());
            for (int i = 0; i < admindata.Count; i++)
            {
                for (int j = i + 1; j < admindata.Count; j++)
                {
                    if (admindata[i].Equals(admindata[j]))
                    {
                        admindata.RemoveAt(j--);
                    }
                }
            }

            String sync_id = "";
            try
            {
                String[] readLine = admindata.ToArray();
                sync_id += readLine[0];
                sync_id += readLine[1];
                sync_id += readLine[2];
                // In this "P" branch unmatched rules codes get no fallback, so any line whose code
                // is not found adds nothing to the key.
                if (Setup.getInstance().Abkuerzung.Equals("P"))
                {
                    for (int j = 3; j < readLine.Length; j++)
                    {
                        String strCountryCode = admindata[j].Substring(1, 4).Trim();
                        int countryCode = CountryCode.getInstance().getRulesCode(strCountryCode);
                        if (countryCode == 0)
                        {
                            // Layout 0 reads the flag at position 18 here. With a blank or "W",
                            // Substring(19, 26) takes 26 characters starting at 19, so the line
                            // must hold at least 45 characters or the catch below fires. With any
                            // other flag only the first 26 characters are kept.
                            if (admindata[j].Substring(18, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 18) + "C" + admindata[j].Substring(19, 26);
                            }
                            else if (admindata[j].Substring(18, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 18) + "H" + admindata[j].Substring(19, 26);
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 26);
                            }
                        }
                        else if (countryCode == 1)
                        {
                            // Layouts 1 and 2 read the flag at 13. A blank or "W" appends 22
                            // characters from position 14, which needs a line of at least 36
                            // characters; otherwise the first 22 characters are kept.
                            if (admindata[j].Substring(13, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "C" + admindata[j].Substring(14, 22);
                            }
                            else if (admindata[j].Substring(13, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "H" + admindata[j].Substring(14, 22);
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 22);
                            }
                        }
                        else if (countryCode == 2)
                        {
                            if (admindata[j].Substring(13, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "C" + admindata[j].Substring(14, 22);
                            }
                            else if (admindata[j].Substring(13, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "H" + admindata[j].Substring(14, 22);
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 22);
                            }
                        }
                        else if (countryCode == 3)
                        {
                            // Layout 3 reads the flag at 15. A blank or "W" needs at least 40
                            // characters for the 24 taken from position 16; otherwise the first 24
                            // are kept.
                            if (admindata[j].Substring(15, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 15) + "C" + admindata[j].Substring(16, 24);
                            }
                            else if (admindata[j].Substring(15, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 15) + "H" + admindata[j].Substring(16, 24);
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 24);
                            }
                        }
                    }
                }
                else
                {
                    // Non-"P" branch: an unmatched code with a blank at position 1 is treated as
                    // layout 1. There is no -2 step here, so an unmatched line starting "Z 00"
                    // with an asterisk is also handled as layout 1. Each slice is followed by one
                    // more character, at 28, 24, 24 and 26 for layouts 0 to 3.
                    for (int j = 3; j < readLine.Length; j++)
                    {
                        String strCountryCode = admindata[j].Substring(1, 4).Trim();
                        int countryCode = CountryCode.getInstance().getRulesCode(strCountryCode);

                        if (countryCode == -1 && admindata[j].Substring(1, 1).Equals(" "))
                        {
                            countryCode = 1;
                        }
                        if (countryCode == 0)
                        {
                            if (admindata[j].Substring(18, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 18) + "C" + admindata[j].Substring(19, 26) + admindata[j].Substring(28, 1);
                            }
                            else if (admindata[j].Substring(18, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 18) + "H" + admindata[j].Substring(19, 26) + admindata[j].Substring(28, 1);
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 26) + admindata[j].Substring(28, 1);
                            }
                        }
                        else if (countryCode == 1)
                        {
                            if (admindata[j].Substring(13, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "C" + admindata[j].Substring(14, 22) + admindata[j].Substring(24, 1);
                            }
                            else if (admindata[j].Substring(13, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "H" + admindata[j].Substring(14, 22) + admindata[j].Substring(24, 1);
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 22) + admindata[j].Substring(24, 1);
                            }
                        }
                        else if (countryCode == 2)
                        {
                            if (admindata[j].Substring(13, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "C" + admindata[j].Substring(14, 22) + admindata[j].Substring(24, 1);
                            }
                            else if (admindata[j].Substring(13, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 13) + "H" + admindata[j].Substring(14, 22) + admindata[j].Substring(24, 1);
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 22) + admindata[j].Substring(24, 1);
                            }
                        }
                        else if (countryCode == 3)
                        {
                            if (admindata[j].Substring(15, 1).Equals(" "))
                            {
                                sync_id += admindata[j].Substring(0, 15) + "C" + admindata[j].Substring(16, 24) + admindata[j].Substring(26, 1);
                            }
                            else if (admindata[j].Substring(15, 1).Equals("W"))
                            {
                                sync_id += admindata[j].Substring(0, 15) + "H" + admindata[j].Substring(16, 24) + admindata[j].Substring(26, 1);
                            }
                            else
                            {
                                sync_id += admindata[j].Substring(0, 24) + admindata[j].Substring(26, 1);
                            }
                        }
                    }
                }

            }
            catch
            {
                // As in getSychID, the original exception is replaced by this message.
                throw new Exception("Error: Could not parse the string!");
            }
            // Hashed the same way as getSychID, so the two keys differ only through the slices
            // they take.
            return HashCodeMD5.getInstance().generateHashCode(sync_id);
        }
        #endregion

        #region CheckDoubleIDs
        /// <summary>
        /// Returns true when two neighbouring pigeon lines carry the same electronic number. Lines
        /// from index 3 on are parsed with getPideon against the association list from the
        /// database. An entry with the ten-zero number is not checked itself but still becomes the
        /// value the next entry is compared with. Example: numbers A, A give true; A, ten zeros, A
        /// give false, since only neighbours in input order are compared.
        /// </summary>
        public Boolean checkDoubleID(String[] admindata)
        {
            List<Rules> assoc_list = DBCommunication.getInstance().getAssociation();
            List<Pidgeon> pigeon_list = new List<Pidgeon>();
            // Starts at 3 to skip the three header lines.
            for (int i = 3; i < admindata.Length; i++)
            {
                pigeon_list.Add(CountryCode.getInstance().getPideon(admindata[i], assoc_list));
            }
            Boolean error = false;
            // Starts as "X", so the first pigeon has nothing to match unless its own number is
            // "X".
            String prevSerial = "X";
            foreach (Pidgeon pig in pigeon_list)
            {
                if (!pig.electronicNumber.Equals("0000000000"))
                {
                    error = pig.electronicNumber.Equals(prevSerial);
                    if (error)
                    {
                        // Stops at the first repeat so error stays true; without the break, a
                        // later non-matching pair would set it back to false.
                        break;
                    }
                }
                prevSerial = pig.electronicNumber;
            }
            return error;

        }
        #endregion

        #region SyncLiberationPoints
        [DllImport("evvoliaDrv.dll")]
        static extern int uniUploadLiberationPointSets(String fileName);
        /// <summary>
        /// First creates the LiberationPoint File, then uploads it to the Synchclock.
        /// </summary>
        /// <param name="generatedlibPointList">The generated liberation point code.</param>
        /// <returns>Returns 0 if successful.</returns>
        public int UploadLiberationPointSets(List<String> generatedlibPointList)
        {
            //writes Liberationpoints to file.
            StreamWriter sw;
            // Only opening the file is guarded. If points.txt cannot be created in the working
            // directory, -1 comes back and the driver is not called. Exceptions while writing are
            // not caught here.
            try
            {
                sw = new StreamWriter("points.txt");
            }
            catch (Exception)
            {
                return -1;
            }

            // Lines are buffered and written in one Flush; Close then releases the file before the
            // driver opens it by name.
            sw.AutoFlush = false;
            generatedlibPointList.ForEach(wert => sw.WriteLine(wert));
            sw.Flush();
            sw.Close();

            //uploads Liberationpoints to clock
            int errorcode = uniUploadLiberationPointSets("points.txt");
            // A non-zero driver result triggers exactly one retry with the same file, and the
            // second result is returned whatever it is.
            if (errorcode != 0)
	        {
                errorcode = uniUploadLiberationPointSets("points.txt"); 
	        }
            
            return errorcode;
        }

        /// <summary>
        /// generates the liberationPoints File and returns it as a List of Strings
        /// </summary>
        /// <returns>A List of Strings that should be written to file.</returns>
        public List<String> generateUploadLiberationPointSets()
        {
            // Builds at most 50 fixed-format lines for UploadLiberationPointSets. The left outer
            // join keeps liberation points that have no race coding; for those the club column is
            // null and Club becomes empty.
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB(
                "Select l.LiberationCode, l.Abbreviation, l.LibarationDate, l.RaceType, r.Abkuerzung " +
                "FROM LiberationPoints AS l LEFT OUTER JOIN RaceCoding AS r ON l.RaceCoding_ID = r.ID;");
            List<LiberationPoints> liblist = new List<LiberationPoints>();
            List<String> liblistLines = new List<String>();


            while (reader.Read())
            {
                LiberationPoints liberation = new LiberationPoints();
                // A null column leaves that property at its default.
                if (!reader.IsDBNull(0)) liberation.LiberationCode = reader.GetString(0);
                if (!reader.IsDBNull(1)) liberation.Abbreviation = reader.GetString(1);
                if (!reader.IsDBNull(2)) liberation.LibarationDate = reader.GetDateTime(2);
                if (!reader.IsDBNull(3)) liberation.LiberationSiteDetails = reader.GetString(3);
                if (!reader.IsDBNull(4))
                {
                    liberation.Club = reader.GetString(4);
                }
                else
                {
                    liberation.Club = "";
                }
                // Keeps points dated today or later: CompareTo returns a value of 0 or less when
                // today is not after the date. For example, on 10 May it keeps 10 May and 11 May
                // but drops 9 May. Only the date part is compared.
                if (DateTime.Today.CompareTo(liberation.LibarationDate.Date) <= 0)
                {
                    liblist.Add(liberation);
                }
            }
            reader.Close();
            // Sorted by LibPointDateComparer. When more than 50 points remain, only the first 50
            // in that order are used.
            liblist.Sort(0, liblist.Count, new LibPointDateComparer());
            LiberationPoints[] libs = liblist.ToArray();
            int length = libs.Length;
            if (length > 50)
            {
                length = 50;
            }
            int j = length - 1;
            for (int i = 0; i < length; i++)
            {
                // Each line holds "I0", a two-digit index, a two-digit day and a two-digit month.
                // Then come the abbreviation cut or padded to 8, the race type padded to at least
                // one character but not cut, and a five-wide right-aligned club or liberation
                // code. Example: index 7, 3 March, "ABC", race type "X", no club and code "12"
                // give I0070303ABC     X   12.
                String liblistLine = "I0";

                // i + 1 is at most 50, so two digits are enough.
                String anzahl = Convert.ToString(i + 1);
                while (anzahl.Length < 2)
                {
                    anzahl = "0" + anzahl;
                }
                liblistLine += anzahl;
                // Day and month are zero-filled, so 3 March gives "0303".
                String day = Convert.ToString(libs[j].LibarationDate.Day);
                while (day.Length < 2)
                {
                    day = "0" + day;
                }
                liblistLine += day;
                String month = Convert.ToString(libs[j].LibarationDate.Month);
                while (month.Length < 2)
                {
                    month = "0" + month;
                }
                liblistLine += month;
                String abbreviation = libs[j].Abbreviation;
                if (abbreviation.Length > 8)
                {
                    abbreviation = abbreviation.Substring(0, 8);
                }
                while (abbreviation.Length < 8)
                {
                    abbreviation += " ";
                }
                liblistLine += abbreviation;

                String racings = libs[j].LiberationSiteDetails;
                while (racings.Length < 1)
                {
                    racings = racings + " ";
                }
                liblistLine += racings;
                
                String club = libs[j].Club;
                String liberationsNumber = libs[j].LiberationCode;
                // With a race coding, the club abbreviation fills the last field; without one, the
                // liberation code does. Either is left-padded with spaces to 5 but not shortened,
                // so a longer value makes the line longer.
                if (club.Equals(""))
                {
                    while (liberationsNumber.Length < 5)
                    {
                        liberationsNumber = " " + liberationsNumber;
                    }
                    liblistLine += liberationsNumber;
                }
                else
                {
                    while (club.Length < 5)
                    {
                        club = " " + club;
                    }
                    liblistLine += club;
                }
                liblistLines.Add(liblistLine);
                j--;

            }
            return liblistLines;
        }
        #endregion


        #region Admin
        [DllImport("evvoliaDrv.dll")]
        static extern int uniDownloadAdministrationData(String fileName);
        /// <summary>
        /// Downloads the administration data from the Synchclock and reads the downloaded file.
        /// </summary>
        /// <returns>List of string with the file contents from the Synch. Downloaded from the Synchclock.</returns>
        public List<String> DownloadAdministrationData()
        {
            try
            {
                // The driver writes the device's administration data to DownloadAdminData.txt in
                // the working directory, and a non-zero result is turned into an exception.
                int result = uniDownloadAdministrationData("DownloadAdminData.txt");
                if (result != 0)
                {
                    throw new Exception("DownloadAdministrationData Error");
                }
                StreamReader sr = new StreamReader(@"DownloadAdminData.txt");
                List<String> downloadList = new List<string>();

                // Every line, empty ones included, is kept in file order.
                while (!sr.EndOfStream)
                {
                    downloadList.Add(sr.ReadLine());
                }
                sr.Close();
                return downloadList;
            }
            catch (Exception e)
            {
                // Every failure, including the one thrown above, comes out as one exception whose
                // message carries the inner message.
                throw new Exception("DownloadAdministrationData Error: "+e.Message);
            }
        }

        /// <summary>
        /// Merges parsed device lines from index 3 on into the Pidgeon table for the given member,
        /// matching a pigeon by rules, registration letter, number and birth year. The result holds
        /// two flags. Index 0 is set when a blank colour sign kept the stored colour or a line did
        /// not parse to a known country; index 1 is set only in the latter case. Other members who
        /// lose a row or an electronic number get their SyncMember recomputed.
        /// </summary>
        public bool[] MergeAdminDataToDatabase(String[] admindata, Member member, bool synchIstKorrekt)
        {
            try
            {
                bool syncColorChanged = false;
                bool unknownPigeons = false;
                List<Rules> assoc_list = DBCommunication.getInstance().getAssociation();
                // Starts at 3 to skip the S header lines.
                for (int i = 3; i < admindata.Length; i++)
                {
                    Pidgeon pid = CountryCode.getInstance().getPideon(admindata[i], assoc_list);

                    // Only lines that parse to a country of 0 or more are merged; the rest only
                    // set both result flags.
                    if (pid.Country >= 0)
                    {
                        Pidgeon db_pid = DBCommunication.getInstance().getPigeon(pid.Regeln, pid.RegistrationLetter, pid.RegistrationNumber, pid.Geburtsjahr);

                        // removeList collects the IDs of other members whose rows this line
                        // changes; each of them gets a fresh SyncMember at the end of the
                        // iteration.
                        List<int> removeList = new List<int>();
                        // notFound decides whether a new row is inserted for this member. It turns
                        // false only when the lookup finds a row (id > 0) that already belongs to
                        // this member. A row owned by someone else is deleted and reinserted under
                        // this member.
                        bool notFound = true;

                        //existing pigeon in the database
                        if (db_pid.id > 0)
                        {
                            notFound = false;

                            //if has a different owner
                            if (db_pid.Member_ID != member.id)
                            {
                                removeList.Add(db_pid.Member_ID);
                                notFound = true;

                            }
                            //hat richtigen Besitzer
                            else
                            {
                                // The stored row is considered for an update when its SerialChange
                                // is 0, when the caller passes synchIstKorrekt, or when the
                                // database holds the ten-zero number and the device does not. Even
                                // then, it is written only if number, colour ID or sex differ.
                                // Otherwise a row with non-zero SerialChange keeps its stored
                                // values.
                                if (db_pid.SerialChange == 0 || synchIstKorrekt || (db_pid.electronicNumber.Equals("0000000000") && !pid.electronicNumber.Equals("0000000000")) )
                                {
                                    if (!db_pid.electronicNumber.Equals(pid.electronicNumber) || db_pid.Color_ID != pid.Color_ID || !db_pid.Sex.Equals(pid.Sex))
                                    {
                                        //decide color
                                        Object color;
                                        // A blank colour sign, plain or quoted, keeps the stored
                                        // colour and raises the colour flag. A positive Color_ID
                                        // is written as is. Otherwise the text null goes into the
                                        // SQL, so the column is set to NULL.
                                        if (pid.Color_Sign.Equals(" ") || pid.Color_Sign.Equals("' '"))
                                        {
                                            syncColorChanged = true;
                                            color = db_pid.Color_ID;
                                        }
                                        else if (pid.Color_ID > 0)
                                        {
                                            color = pid.Color_ID;
                                        }
                                        else
                                        {
                                            color = "null";
                                        }

                                        long error = 0;
                                        // A changed electronic number sets SerialChange to 1;
                                        // otherwise the stored SerialChange is written back
                                        // unchanged.
                                        if (!db_pid.electronicNumber.Equals(pid.electronicNumber))
                                        {
                                            error = OLEDatabase.getInstance().executeStatement(
                                                "UPDATE Pidgeon SET Pidgeon.electronicNumber = '" + escapeSql(pid.electronicNumber) +
                                                "', Pidgeon.SerialChange = 1, Pidgeon.Color_ID = " + color + ", Pidgeon.sex = '" + escapeSql(pid.Sex) + "'" +
                                                " WHERE Pidgeon.ID = " + db_pid.id + ";"
                                                );
                                        }
                                        else
                                        {
                                            error = OLEDatabase.getInstance().executeStatement(
                                                "UPDATE Pidgeon SET Pidgeon.electronicNumber = '" + escapeSql(pid.electronicNumber) +
                                                "', Pidgeon.SerialChange = " + db_pid.SerialChange + ", Pidgeon.Color_ID = " + color + "," +
                                                " Pidgeon.sex = '" + escapeSql(pid.Sex) + "'" + " WHERE Pidgeon.ID = " + db_pid.id + ";"
                                                );
                                        }
                                        // A non-zero result from the update stops the merge with
                                        // an exception, which the outer catch wraps again.
                                        if (error != 0)
                                            throw new Exception("MergeAdminDataToDatabase Error!");
                                    }
                                }
                            }
                            //lösche falsche Besitzer
                            foreach (int member_wrongID in removeList)
                            {
                                // Deletes the row with this pigeon's key that belongs to the
                                // previous owner; the insert below then recreates it for this
                                // member.
                                OLEDatabase.getInstance().executeStatement("DELETE FROM Pidgeon WHERE Pidgeon.Regeln = " +
                                    pid.Regeln + " and Pidgeon.RegistrationLetter = '" + escapeSql(pid.RegistrationLetter) + "' and" +
                                    " Pidgeon.RegistrationNumber = " + pid.RegistrationNumber + " and Pidgeon.Geburtsjahr = " + pid.Geburtsjahr +
                                    " and Pidgeon.Member_ID = " + member_wrongID + ";");

                            }
                        }//ende ifhat member

                        if (notFound)
                        {
                            // New rows start with an empty Notes value and take the same colour
                            // rule as above, without the blank-sign case.
                            Object color = new object();
                            if (pid.Color_ID > 0)
                            {
                                color = pid.Color_ID;
                            }
                            else
                            {
                                color = "null";
                            }

                            OLEDatabase.getInstance().executeStatement(
                                "INSERT INTO Pidgeon ( Regeln, Member_ID, Color_ID, Geburtsjahr, " +
                                "RegistrationLetter, RegistrationNumber, electronicNumber, sex, Notes ) " +
                                "values (" + pid.Regeln + "," + member.id + "," + color + "," +
                                pid.Geburtsjahr + ",'" + escapeSql(pid.RegistrationLetter) + "'," +
                                pid.RegistrationNumber + ", '" + escapeSql(pid.electronicNumber) + "', '" + escapeSql(pid.Sex) + "', '');");
                        }

                        //Suche Pigeon andere elektr. Nummer und Besitzer
                        if (!pid.electronicNumber.Equals("0000000000"))
                        {
                            // When the device number is not the ten-zero value, rows of other
                            // members with the same electronic number are found and their owners
                            // are queued once each. Those rows then have the number cleared and
                            // SerialChange reset to 0, so the number stays with this member only.
                            OleDbDataReader reader2 = OLEDatabase.getInstance().queryDB(
                                "SELECT Pidgeon.Member_ID From Pidgeon WHERE Pidgeon.electronicNumber = '" + escapeSql(pid.electronicNumber) +
                                "' and Pidgeon.Member_ID <> " + member.id + ";");
                            int member_idOLD = 0;
                            while (reader2.Read())
                            {
                                if (!reader2.IsDBNull(0))
                                {
                                    member_idOLD = reader2.GetInt32(0);
                                    if (!removeList.Contains(member_idOLD))
                                    {
                                        removeList.Add(member_idOLD);
                                    }
                                }
                            }
                            reader2.Close();
                            OLEDatabase.getInstance().executeStatement(
                                "UPDATE Pidgeon SET Pidgeon.electronicNumber = '', Pidgeon.SerialChange = 0" +                                
                                " WHERE Pidgeon.electronicNumber = '" + escapeSql(pid.electronicNumber) +
                                "' and Pidgeon.Member_ID <> " + member.id + ";"
                                );

                        }
                        // Runs after the deletes and updates above, so each affected member's key
                        // is computed from the changed table. Their lines are rebuilt by
                        // generateUploadAdminData, hashed by getSychIDRingID and stored in
                        // Member.SyncMember.
                        foreach (int member_id2 in removeList)
                        {
                            List<String> synch_lines = getInstance().generateUploadAdminData(member_id2);
                            String sync_member = getInstance().getSychIDRingID(synch_lines);
                            OLEDatabase.getInstance().executeStatement(
                                "UPDATE Member SET SyncMember = '" + sync_member + "' WHERE ID = " + member_id2);
                        }
                    }
                    else
                    {
                        // A line that did not parse to a known country counts as unknown and also
                        // raises the colour flag.
                        syncColorChanged = true;
                        unknownPigeons = true;
                    }
                }
                return new bool[]{syncColorChanged, unknownPigeons };
            }
            catch (Exception e)
            {
                // Any failure is rethrown with the inner exception's full text in the message.
                throw new Exception("MergeAdminDataToDatabase Error!"+e);
            }
        }
        /// <summary>
        /// Replaces this member's pigeons with the device lines. All of the member's Pidgeon rows
        /// are deleted first, then each line from index 3 on that parses to a country of 0 or more
        /// is inserted. Returns true when at least one line was skipped as unknown. Exceptions are
        /// passed on to the caller.
        /// </summary>
        public bool MergePigeonDataToDatabase(List<String> admindataClock, int member_ID)
        {
            try
            {
                
                OLEDatabase.getInstance().executeStatement("Delete From Pidgeon WHERE Member_ID = " + member_ID);
                OleDbDataReader reader = OLEDatabase.getInstance().queryDB(
                        "SELECT r.Abkuerzung FROM ClubData c inner join ClubRules r on c.Regeln = r.ID;");

                
                if (reader.Read())
                {                  
                    if (!reader.IsDBNull(0))
                    {
                        String clubcode = reader.GetString(0);
                        CountryCode.getInstance().getRulesCode(clubcode);
                    } 
                }
                reader.Close();

                Boolean unknownPigeons = false;

                String[] read_text = admindataClock.ToArray();
                List<Rules> assoc_list = DBCommunication.getInstance().getAssociation();
                // Starts at 3 to skip the S header lines.
                for (int i = 3; i < read_text.Length; i++)
                {
                    Pidgeon pid = CountryCode.getInstance().getPideon(read_text[i], assoc_list);
                    if (pid.Country >= 0)
                    {

                        // A positive Color_ID is written as is; otherwise the text null leaves the
                        // column NULL.
                        Object color = new object();
                        if (pid.Color_ID > 0)
                        {
                            color = pid.Color_ID;
                        }
                        else
                        {
                            color = "null";
                        }

                        OLEDatabase.getInstance().executeStatement(
                            "INSERT INTO Pidgeon ( Regeln, Member_ID, Color_ID, Geburtsjahr, RegistrationLetter," +
                            " RegistrationNumber, electronicNumber, sex ) " +
                            "values (" + pid.Regeln + "," + member_ID + "," + color + "," + pid.Geburtsjahr + ",'" +
                            escapeSql(pid.RegistrationLetter) + "'," + pid.RegistrationNumber + ",'" + escapeSql(pid.electronicNumber) + "','" + escapeSql(pid.Sex) + "')");
                    }
                    else
                    {
                        unknownPigeons = true;
                    }
                }
                return unknownPigeons;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Rebuilds the admin lines for one member. The Member row is read by column position, with
        /// columns 0 to 9 read as ID, name, street, postcode, town, phone, loft number, latitude,
        /// longitude and loft letter. If no row matches, the Member object keeps its defaults. The
        /// connection is closed before the query and again after the lines are built.
        /// </summary>
        public List<String> generateUploadAdminData(int member_id)
        {
            try
            {
                Member member = new Member();

                OLEDatabase.getInstance().closeConnection();
                OleDbDataReader reader = OLEDatabase.getInstance().queryDB(
                    "Select m.* FROM Member m Where m.ID = " + member_id + ";");
                if (reader.Read())
                {
                    if (!reader.IsDBNull(0))
                        member.id = reader.GetInt32(0);
                    if (!reader.IsDBNull(1))
                        member.name = reader.GetString(1);
                    if (!reader.IsDBNull(2))
                        member.strasse = reader.GetString(2);
                    if (!reader.IsDBNull(3))
                        member.plz = reader.GetString(3);
                    if (!reader.IsDBNull(4))
                        member.ort = reader.GetString(4);
                    if (!reader.IsDBNull(5))
                        member.telefonnummer = reader.GetString(5);
                    if (!reader.IsDBNull(6))
                        member.loftnumber = reader.GetString(6);
                    if (!reader.IsDBNull(7))
                        member.latitude = reader.GetInt32(7);
                    if (!reader.IsDBNull(8))
                        member.longitude = reader.GetInt32(8);
                    if (!reader.IsDBNull(9))
                        member.loftletter = reader.GetString(9);
                }
                reader.Close();

                List<String> synch_lines = generateUploadAdministrationDataLines(member);
                // Pigeon lines are sorted from index 3 with the same comparer getSychID and
                // getSychIDRingID use, leaving the three S lines first.
                synch_lines.Sort(3, synch_lines.Count - 3, new ReverseStringComparer());

                OLEDatabase.getInstance().closeConnection();
                return synch_lines;
            }
            catch (Exception)
            {
                // Any failure, including one from the helpers, becomes one generic exception.
                throw new Exception("Error: generateUploadAdminData()");
            }
        }

        [DllImport("evvoliaDrv.dll")]
        static extern int uniUploadAdministrationData(String fileName);
        /// <summary>
        /// Writes each line to UploadAdminData.txt in the working directory, in list order, and
        /// returns the driver's result unchanged without checking it here.
        /// </summary>
        public int UploadAdministrationData(List<String> admindata)
        {
            try
            {
                //input [0]S Line, [1]Z Lines
                StreamWriter sw = new StreamWriter("UploadAdminData.txt");
                sw.AutoFlush = false;
                String[] adminDataArray = admindata.ToArray();
                for (int i = 0; i < adminDataArray.Length; i++)
                {
                    sw.WriteLine(adminDataArray[i]);
                }
                sw.Flush();
                sw.Close();

                return uniUploadAdministrationData("UploadAdminData.txt");
            }
            catch (Exception e)
            {
                throw new Exception("Error: UploadAdministrationData()" +e);
            }
        }




        /// <summary>
        /// Produces three S lines from the first club and rules row and the member, then one Z line
        /// per pigeon of the member in database row order. When Setup's Abkuerzung is "P", the
        /// query has no colour column, so pigeon[6] stays null. generateZLine then adds nothing for
        /// it unless rules colour 9 makes it write "0".
        /// </summary>
        private List<string> generateUploadAdministrationDataLines(Member synch_member)
        {
            try
            {
                List<String> lines = new List<String>();
                String assoziation = "";
                String clubname = "";
                String fw_sprache = "";
                String abkuerzung = "";
                int digit = 0;


                OleDbDataReader reader = OLEDatabase.getInstance().queryDB(
                    "Select c.Name, r.Name, r.Abkuerzung, r.Digit, r.FWLanguage FROM Clubdata AS c INNER JOIN ClubRules AS r ON c.Regeln = r.ID;");
                // Only the first club row is used; values that are missing stay empty strings or
                // 0.
                if (reader.Read())
                {
                    if (!reader.IsDBNull(0))
                        clubname = reader.GetString(0);
                    if (!reader.IsDBNull(1))
                        assoziation = reader.GetString(1);
                    if (!reader.IsDBNull(2))
                        abkuerzung = reader.GetString(2);
                    if (!reader.IsDBNull(3))
                        digit = reader.GetInt32(3);
                    if (!reader.IsDBNull(4))
                        fw_sprache = reader.GetString(4);
                }
                reader.Close();


                String[] sLine = generateSLine(assoziation, clubname, fw_sprache, abkuerzung, digit,synch_member);
                for (int i = 0; i < sLine.Length; i++)
                {
                    lines.Add(sLine[i]);
                }

                OleDbDataReader reader2;
                //holt alle Tauben vom aktuelen Mitglied und übergibt diese der Methode generateZLine zur Generierung des Zeilen Strings.
                if (Setup.getInstance().Abkuerzung.Equals("P"))
                {
                    reader2 = OLEDatabase.getInstance().queryDB(
                    "SELECT Pidgeon.Geburtsjahr, Pidgeon.RegistrationLetter, Pidgeon.RegistrationNumber, Pidgeon.electronicNumber, Pidgeon.sex, Rules.Abkuerzung " +
                    "FROM Pidgeon, Rules Where Pidgeon.Member_ID = " + synch_member.id + " AND Rules.ID = Pidgeon.Regeln;");
                }
                else
                {
                    reader2 = OLEDatabase.getInstance().queryDB(
                        "SELECT Pidgeon.Geburtsjahr, Pidgeon.RegistrationLetter, Pidgeon.RegistrationNumber, Pidgeon.electronicNumber, Pidgeon.sex, Rules.Abkuerzung, Color.Token " +
                        "FROM Rules inner JOIN (Pidgeon left JOIN Color ON Color.ID = Pidgeon.Color_ID) ON Rules.ID = Pidgeon.Regeln Where Pidgeon.Member_ID = " + synch_member.id + " ;");
                }
                int rulesColor = 0;
                // The club's rules ID is passed to generateZLine, which uses it to choose between
                // the colour token and "0". It stays 0 when there is no row or the value is null.
                OleDbDataReader readerColor = OLEDatabase.getInstance().queryDB("SELECT Regeln FROM Clubdata;");
                if (readerColor.Read())
                {
                    if (!readerColor.IsDBNull(0))
                        rulesColor = readerColor.GetInt32(0);
                }
                readerColor.Close();
                // The array is reused across rows, so a NULL column keeps the previous pigeon's
                // value instead of being cleared; a pigeon without a colour gets the blank token.
                String[] pigeon = new String[7];
                while (reader2.Read())
                {
                    if (!reader2.IsDBNull(0))
                        pigeon[0] = Convert.ToString(reader2.GetInt32(0));
                    if (!reader2.IsDBNull(1))
                        pigeon[1] = reader2.GetString(1);
                    if (!reader2.IsDBNull(2))
                        pigeon[2] = Convert.ToString(reader2.GetInt32(2));
                    if (!reader2.IsDBNull(3))
                        pigeon[3] = reader2.GetString(3); 
                    if (!reader2.IsDBNull(4))
                        pigeon[4] = reader2.GetString(4);
                    if (!reader2.IsDBNull(5))
                    {
                        pigeon[5] = reader2.GetString(5);
                    }
                    if (!Setup.getInstance().Abkuerzung.Equals("P"))
                    {
                        if (!reader2.IsDBNull(6))
                        {
                            pigeon[6] = reader2.GetString(6);
                        }
                        else
                        {
                            pigeon[6] = " ";
                        }

                    }
                    lines.Add(generateZLine(pigeon, rulesColor));
                }

                reader2.Close();

                return lines;

            }
            catch (Exception)
            {
                throw new Exception("Error: generateUploadAdministrationDataLines()");
            }

        }

        /// <summary>
        /// Builds the three header lines, with getRulesCodeClub on the trimmed FW value picking the
        /// layout. Layout 0 writes postcode, town, street, phone and the club abbreviation; any
        /// other value writes association, digit and club name with blank fields. Text fields are
        /// cut to their width or padded with spaces, while numeric fields are zero-filled but not
        /// cut.
        /// </summary>
        private String[] generateSLine(String assoziation, String clubname, String FW, String abkuerzung, int digit, Member synch_member)
        {
            try
            {

                String loftnumber_loftltr = synch_member.loftletter;
                String loftnumber = synch_member.loftnumber;
                String name = synch_member.name;
                String longitude = Convert.ToString(synch_member.latitude);
                String latitude = Convert.ToString(synch_member.longitude);
                String plz = synch_member.plz;
                String strasse = synch_member.strasse;
                String ort = synch_member.ort;
                String telefon = synch_member.telefonnummer;

                String[] sLine = new String[3];

                //bei neuen Ländern nur jenes Land angeben siehe Dokumentation.
                int countryCode = CountryCode.getInstance().getRulesCodeClub(FW.Trim());

                // Example: postcode "12345" and town "Town" give "S1", then "12345" and five
                // spaces, then "Town" and sixteen spaces, then "AA", 34 characters in all. A
                // postcode longer than 10 is kept whole and shifts the fields after it.
                if (countryCode == 0)
                {
                    String s1 = "S1";
                    while (plz.Length < 10)
                    {
                        plz = plz + " ";
                    }
                    s1 += plz;
                    if (ort.Length > 20)
                    {
                        ort = ort.Substring(0, 20);
                    }
                    while (ort.Length < 20)
                    {
                        ort = ort + " ";
                    }
                    s1 += ort;
                    s1 += "AA";
                    sLine[0] = s1;

                    String s2 = "S2";
                    if (strasse.Length > 20)
                    {
                        strasse = strasse.Substring(0, 20);
                    }
                    while (strasse.Length < 20)
                    {
                        strasse = strasse + " ";
                    }
                    s2 += strasse;
                    if (telefon.Length > 15)
                    {
                        telefon = telefon.Substring(0, 15);
                    }
                    while (telefon.Length < 15)
                    {
                        telefon = telefon + " ";
                    }
                    s2 += telefon;
                    sLine[1] = s2;

                    String s3 = "S3";

                    // The abbreviation "GB" is replaced by "RPRA", and any value is right-aligned
                    // in 4 characters, so "DV" becomes "  DV".
                    if (abkuerzung.Equals("GB"))
                    {
                        abkuerzung = "RPRA";
                    }
                    while (abkuerzung.Length < 4)
                    {
                        abkuerzung = " " + abkuerzung;
                    }
                    s3 += abkuerzung;
                    if (countryCode == 5)
                    {
                        while (loftnumber.Length < 7)
                        {
                            loftnumber = " " + loftnumber;
                        }
                    }
                    else {
                        // The loft letter is right-aligned in 2 and the loft number zero-filled to
                        // 5, so "A" and "7" give " A00007".
                        while (loftnumber_loftltr.Length < 2)
                        {
                            loftnumber_loftltr = " " + loftnumber_loftltr;
                        }
                        s3 += loftnumber_loftltr;
                        while (loftnumber.Length < 5)
                        {
                            loftnumber = "0" + loftnumber;
                        }
                    }
                    s3 += loftnumber;
                    if (name.Length > 20)
                    {
                        name = name.Substring(0, 20);
                    }
                    while (name.Length < 20)
                    {
                        name = name + " ";
                    }
                    s3 += name;
                    // Both coordinates are zero-filled, to 6 and 7 characters.
                    while (longitude.Length < 6)
                    {
                        longitude = "0" + longitude;
                    }
                    s3 += longitude;
                    while (latitude.Length < 7)
                    {
                        latitude = "0" + latitude;
                    }
                    s3 += latitude;
                    sLine[2] = s3;
                }
                else
                {
                    // In the other layouts, S1 is 10 blanks, the association in 20 characters and
                    // the digit as two characters, so 3 becomes "03".
                    String s1 = "S1";
                    String blank10 = "";
                    while (blank10.Length < 10)
                    {
                        blank10 = blank10 + " ";
                    }
                    s1 += blank10;
                    if (assoziation.Length > 20)
                    {
                        assoziation = assoziation.Substring(0, 20);
                    }
                    while (assoziation.Length < 20)
                    {
                        assoziation = assoziation + " ";
                    }
                    s1 += assoziation;
                    String digitString = Convert.ToString(digit);
                    while (digitString.Length < 2)
                    {
                        digitString = "0" + digitString;
                    }
                    s1 += digitString;
                    sLine[0] = s1;

                    // S2 is 10 blanks, the club name in 20 and five trailing blanks, 37 characters
                    // in all.
                    String s2 = "S2";
                    String blank102 = "";
                    while (blank102.Length < 10)
                    {
                        blank102 = blank102 + " ";
                    }
                    s2 += blank102;
                    if (clubname.Length > 20)
                    {
                        clubname = clubname.Substring(0, 20);
                    }
                    while (clubname.Length < 20)
                    {
                        clubname = clubname + " ";
                    }
                    s2 += clubname;
                    s2 += "     ";
                    sLine[1] = s2;

                    // S3 has the loft number right-aligned in 10 spaces, the name in 20 and both
                    // coordinates zero-filled to 7.
                    String s3 = "S3";
                    while (loftnumber.Length < 10)
                    {
                        loftnumber = " " + loftnumber;
                    }
                    s3 += loftnumber;
                    if (name.Length > 20)
                    {
                        name = name.Substring(0, 20);
                    }
                    while (name.Length < 20)
                    {
                        name = name + " ";
                    }
                    s3 += name;
                    while (longitude.Length < 7)
                    {
                        longitude = "0" + longitude;
                    }
                    s3 += longitude;
                    while (latitude.Length < 7)
                    {
                        latitude = "0" + latitude;
                    }
                    s3 += latitude;
                    sLine[2] = s3;
                }

                return sLine;
            }
            catch (Exception)
            {
                throw new Exception("Error: generateSLine()");
            }
        }

        /// <summary>
        /// Turns one pigeon row into a Z line. The array holds birth year, registration letter,
        /// number, electronic number, sex, rules abbreviation and colour token at indexes 0 to 6.
        /// getRulesCode on the abbreviation picks one of six layouts. Each of them ends with the
        /// sex flag ("H" for "0", "C" otherwise), the electronic number zero-filled to 10 and the
        /// token or "0".
        /// </summary>
        private String generateZLine(String[] pidgeon, int rulesColor)
        {
            bool exportTokenColor = true;
            if (rulesColor == 9){//Framed
                exportTokenColor = false;
            }
            try
            {
                int country = CountryCode.getInstance().getRulesCode(pidgeon[5]);

                String z = "Z";
                // Layout 0 positions are: association 1-4, year 5-6, letter 7-10, number 11-16,
                // flag 17, electronic number 18-27 and token 28. These are the same flag and
                // extra-character positions getSychID reads for layout 0. Example: "DV", "2019",
                // "A", "1234", "1", "12345" and "B" give Z  DV19   A001234C0000012345B.
                if (country == 0)//DEU
                {

                    String association = pidgeon[5];
                    while (association.Length < 4)
                    {
                        association = " " + association;
                    }
                    z += association;

                    // The birth year keeps two digits: "7" becomes "07", and "019" and "2019"
                    // become "19". A two-digit value stays as it is, and longer ones are not cut.
                    String birthYear = pidgeon[0];
                    if (birthYear.Length == 1)
                    {
                        birthYear = "0" + birthYear;
                    }
                    else if (birthYear.Length == 3)
                    {
                    birthYear = birthYear.Substring(1, 2);
                    }
                    else if (birthYear.Length == 4)
                    {
                        birthYear = birthYear.Substring(2, 2);
                    }
                    z += birthYear;

                    String letter = pidgeon[1];
                    while (letter.Length < 4)
                    {
                        letter = " " + letter;
                    }
                    z += letter;

                    String number = pidgeon[2];
                    while (number.Length < 6)
                    {
                        number = "0" + number;
                    }
                    z += number;

                    // Only "0" gives "H"; any other sex value, including an empty one, gives "C".
                    if (pidgeon[4].Equals("0"))
                    {
                        z += "H";
                    }
                    else
                    {
                        z += "C";
                    }

                    String electronicNumber = pidgeon[3];
                    while (electronicNumber.Length < 10)
                    {
                        electronicNumber = "0" + electronicNumber;
                    }
                    z += electronicNumber;

                    //Adding Informations that are not yet used by Syncclock!
                    if (exportTokenColor)
                    {
                        z += pidgeon[6];
                    }
                    else
                    {
                        //rulesColor = 9 -> frame !! NO token allowed
                        z += "0";
                    }
                }
                else if (country == 1)//Portugal 1
                {
                    
                    String association = pidgeon[5];
                    //Kann in Datenbank bisher nicht geändert werden darum Exception hier.
                    if (association.Equals("BELG"))
                    {
                        association = "B";
                    }
                    // The association goes in unpadded, so its length moves every later position.
                    // With "B", the flag lands at 13 and the token at 24.
                    z += association;

                    String birthYear = pidgeon[0];
                    if (birthYear.Length == 1)
                    {
                        birthYear = "0" + birthYear;
                    }
                    else if (birthYear.Length == 3)
                    {
                        birthYear = birthYear.Substring(1, 2);
                    }
                    else if (birthYear.Length == 4)
                    {
                        birthYear = birthYear.Substring(2, 2);
                    }
                    z += birthYear;

                    // This layout has no letter, and the number is zero-filled to 9.
                    String number = pidgeon[2];
                    while (number.Length < 9)
                    {
                        number = "0" + number;
                    }
                    z += number;

                    if (pidgeon[4].Equals("0"))
                    {
                        z += "H";
                    }
                    else
                    {
                        z += "C";
                    }

                    String electronicNumber = pidgeon[3];
                    while (electronicNumber.Length < 10)
                    {
                        electronicNumber = "0" + electronicNumber;
                    }
                    z += electronicNumber;

                    //Adding Informations that are not yet used by Syncclock!
                    if (exportTokenColor)
                    {
                        z += pidgeon[6];
                    }
                    else
                    {
                        //rulesColor = 9 -> frame !! NO token allowed
                        z += "0";
                    }
                }
                else if (country == 2)//Ungarn Portugal 2
                {
                    
                    // Layout 2 also writes the association unpadded, with no letter and an 8-digit
                    // number; a two-character association puts the flag at 13 and the token at 24.
                    String association = pidgeon[5];
                    z += association;

                    String birthYear = pidgeon[0];
                    if (birthYear.Length == 1)
                    {
                        birthYear = "0" + birthYear;
                    }
                    else if (birthYear.Length == 3)
                    {
                        birthYear = birthYear.Substring(1, 2);
                    }
                    else if (birthYear.Length == 4)
                    {
                        birthYear = birthYear.Substring(2, 2);
                    }
                    z += birthYear;

                    String number = pidgeon[2];
                    while (number.Length < 8)
                    {
                        number = "0" + number;
                    }
                    z += number;

                    if (pidgeon[4].Equals("0"))
                    {
                        z += "H";
                    }
                    else
                    {
                        z += "C";
                    }

                    String electronicNumber = pidgeon[3];

                    while (electronicNumber.Length < 10)
                    {
                        electronicNumber = "0" + electronicNumber;
                    }
                    z += electronicNumber;

                    //Adding Informations that are not yet used by Syncclock!
                    if (exportTokenColor)
                    {
                        z += pidgeon[6];
                    }
                    else
                    {
                        //rulesColor = 9 -> frame !! NO token allowed
                        z += "0";
                    }
                }
                else if (country == 3)//Niederlande
                {
                    
                    // Layout 3 writes the association unpadded, then the year, the letter
                    // right-aligned in 4 and a 6-digit number. A two-character association puts
                    // the flag at 15 and the token at 26.
                    String association = pidgeon[5];
                    z += association;

                    String birthYear = pidgeon[0];
                    if (birthYear.Length == 1)
                    {
                        birthYear = "0" + birthYear;
                    }
                    else if (birthYear.Length == 3)
                    {
                        birthYear = birthYear.Substring(1, 2);
                    }
                    else if (birthYear.Length == 4)
                    {
                        birthYear = birthYear.Substring(2, 2);
                    }
                    z += birthYear;

                    String letter = pidgeon[1];
                    while (letter.Length < 4)
                    {
                        letter = " " + letter;
                    }
                    z += letter;

                    String number = pidgeon[2];
                    while (number.Length < 6)
                    {
                        number = "0" + number;
                    }
                    z += number;

                    if (pidgeon[4].Equals("0"))
                    {
                        z += "H";
                    }
                    else
                    {
                        z += "C";
                    }
                    String electronicNumber = pidgeon[3];
                    while (electronicNumber.Length < 10)
                    {
                        electronicNumber = "0" + electronicNumber;
                    }
                    z += electronicNumber;

                    //Adding Informations that are not yet used by Syncclock!
                    if (exportTokenColor)
                    {
                        z += pidgeon[6];
                    }
                    else
                    {
                        //rulesColor = 9 -> frame !! NO token allowed
                        z += "0";
                    }
                }
                else if (country == 4)//Spanien
                {
                    

                    // Layout 4 writes a blank instead of the association, then the year, a fixed
                    // "00", the letter right-aligned in 2 and a 5-digit number, so the flag lands
                    // at 13.
                    String association = " ";
                    z += association;

                    String birthYear = pidgeon[0];
                    if (birthYear.Length == 1)
                    {
                        birthYear = "0" + birthYear;
                    }
                    else if (birthYear.Length == 3)
                    {
                        birthYear = birthYear.Substring(1, 2);
                    }
                    else if (birthYear.Length == 4)
                    {
                        birthYear = birthYear.Substring(2, 2);
                    }
                    z += birthYear;

                    String filler = "00";
                    z += filler;

                    String letter = pidgeon[1];
                    while (letter.Length < 2)
                    {
                        letter = " " + letter;
                    }
                    z += letter;

                    String number = pidgeon[2];
                    while (number.Length < 5)
                    {
                        number = "0" + number;
                    }
                    z += number;

                    if (pidgeon[4].Equals("0"))
                    {
                        z += "H";
                    }
                    else
                    {
                        z += "C";
                    }
                    String electronicNumber = pidgeon[3];
                    while (electronicNumber.Length < 10)
                    {
                        electronicNumber = "0" + electronicNumber;
                    }
                    z += electronicNumber;

                    //Adding Informations that are not yet used by Syncclock!
                    if (exportTokenColor)
                    {
                        z += pidgeon[6];
                    }
                    else
                    {
                        //rulesColor = 9 -> frame !! NO token allowed
                        z += "0";
                    }
                }
                else if (country == 5)//Belgien
                {

                    // Layout 5 writes a blank association, the year and a 9-digit number without a
                    // letter, which places the flag at 13.
                    String association = " ";

                    z += association;

                    String birthYear = pidgeon[0];
                    if (birthYear.Length == 1)
                    {
                        birthYear = "0" + birthYear;
                    }
                    else if (birthYear.Length == 3)
                    {
                        birthYear = birthYear.Substring(1, 2);
                    }
                    else if (birthYear.Length == 4)
                    {
                        birthYear = birthYear.Substring(2, 2);
                    }
                    z += birthYear;

                    String number = pidgeon[2];
                    while (number.Length < 9)
                    {
                        number = "0" + number;
                    }
                    z += number;

                    if (pidgeon[4].Equals("0"))
                    {
                        z += "H";
                    }
                    else
                    {
                        z += "C";
                    }

                    String electronicNumber = pidgeon[3];
                    while (electronicNumber.Length < 10)
                    {
                        electronicNumber = "0" + electronicNumber;
                    }
                    z += electronicNumber;

                    //Adding Informations that are not yet used by Syncclock!
                    if (exportTokenColor)
                    {
                        z += pidgeon[6];
                    }
                    else
                    {
                        //rulesColor = 9 -> frame !! NO token allowed
                        z += "0";
                    }
                }
                // A rules code that matches none of the layouts returns the bare "Z".
                return z;
            }
            catch (Exception)
            {
                // Failures, such as a null sex or abbreviation field, are reported as one generic
                // exception.
                throw new Exception("Error: generateZLine()");
            }
        }
        #endregion
    }

   
}

/*
 * Maps association and club codes to numeric rule codes, and decodes fixed-width pigeon ring
 * records into Pidgeon objects that carry database IDs. getPideon reads the association prefix of
 * a record and classifies it with getRulesCode plus its own fallbacks. It then cuts the other
 * fields at offsets that depend on that code. Finally it looks up the rules ID and colour ID
 * through the shared OLEDatabase instance, checking the caller's rules list and the Setup
 * singleton along the way. A Country of -2 on the returned object marks a rejected record, whether
 * the cause was format, an unknown association or any exception.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace Evvolia
{
    class CountryCode
    {
        /// <summary>
        /// Guards creation of the single instance, so concurrent first calls to getInstance cannot
        /// build two objects.
        /// </summary>
        private static Object o = new Object();

        private static CountryCode instance = null;

        /// <summary>
        /// Returns the one shared instance, creating it on the first call; every later call gets
        /// the same object.
        /// </summary>
        public static CountryCode getInstance()
        {
            lock (o)
            {
                if (instance == null)
                {
                    instance = new CountryCode();
                    return instance;
                }
                else
                {
                    return instance;
                }
            }
        }


        private CountryCode() { }

        /// <summary>
        /// Classifies a club or language code by its first character only, so "EN" and "E" both
        /// give 0. A code matching none of the listed letters, or an empty string, gives -1.
        /// ParseRaces uses the result to pick header lengths and field layouts.
        /// </summary>
        public int getRulesCodeClub(String rules)
        {
            if (rules.StartsWith("E") || rules.StartsWith("O"))
            {
                return 0;
            }
            else if (rules.StartsWith("H") || rules.StartsWith("R"))
            {
                return 2;
            }
            else if (rules.StartsWith("A") || rules.StartsWith("N"))
            {
                return 1;
            }
            else if (rules.StartsWith("J"))
            {
                return 3;
            }
            else if (rules.StartsWith("K"))
            {
                return 4;
            }
            else if (rules.StartsWith("F"))
            {
                return 5;
            }
            else if (rules.StartsWith("M"))
            {
                return 6;
            }
            else if (rules.StartsWith("Z"))
            {
                return 7;
            }
            else if (rules.StartsWith("C"))
            {
                return 8;
            }
            else if (rules.StartsWith("-"))
            {
                return -1;
            }
            else if (rules.StartsWith("U"))
            {
                // A code starting with U has no fixed class: it follows the configured Setup
                // abbreviation, giving 1 for "U2", 0 for "U" and -1 for anything else, so the
                // result can change when Setup changes.
                if (Setup.getInstance().Abkuerzung.Equals("U2"))
                {
                    return 1;
                }
                else if (Setup.getInstance().Abkuerzung.Equals("U"))
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }

        }

        /// <summary>
        /// Classifies the association prefix of a race pigeon line. The order of tests matters
        /// because later tests are broader prefixes: "AU" gives 6 before the one-letter A test
        /// could give 1, "SA" gives 3 and "SU" gives 0 before S gives 1, and "MX" gives 6 before M
        /// gives 4.
        /// </summary>
        public int getRulesCodeParsing(String rules)
        {
            // Full names are compared exactly first; "South Africa" would otherwise fall into the
            // one-letter S test and return 1.
            if (rules.Equals("South Africa"))
            {
                return 3;
            }
            else if (rules.Equals("Malta"))
            {
                return 4;
            }
            else if (rules.StartsWith("NEHU") || rules.StartsWith("NWHU") || rules.StartsWith("WHU") || rules.StartsWith("IHU") || rules.StartsWith("GB") || rules.StartsWith("SU"))
            {
                return 0;
            }
            else if (rules.StartsWith("AU") || rules.StartsWith("IF") || rules.StartsWith("CU") || rules.StartsWith("CA") || rules.StartsWith("US") || rules.StartsWith("MX"))
            {
                return 6;
            }
            else if (rules.StartsWith("RO"))
            {
                return 5;
            }
            else if (rules.StartsWith("CH") || rules.StartsWith("DK") || rules.StartsWith("PL") || rules.StartsWith("NL"))
            {
                return 2;
            }
            else if (rules.StartsWith("ZA") || rules.StartsWith("SA") || rules.StartsWith("JP") || rules.StartsWith("NP"))
            {
                return 3;
            }
            else if (rules.StartsWith("A") || rules.StartsWith("B") || rules.StartsWith("BELG") || rules.StartsWith("D") || rules.StartsWith("E") || rules.StartsWith("F") || rules.StartsWith("H") || rules.StartsWith("I") || rules.StartsWith("L") || rules.StartsWith("N") || rules.StartsWith("P") || rules.StartsWith("S") || rules.StartsWith("T"))
            {
                return 1;
            }
            else if (rules.StartsWith("M"))
            {
                return 4;
            }
            else
            {
                return -1;
            }
        }


        /// <summary>
        /// Same approach as getRulesCodeParsing with a different table, used by getPideon. Here
        /// "AU", "US", "IF" and "CU" give 3 rather than 6, "UK" gives 0, "Pl", "RP" and "TW" are
        /// added, and other U codes give 5. Comparisons are case-sensitive, so "pl" gives -1.
        /// </summary>
        public int getRulesCode(String rules)
        {
            if (rules.Equals("South Africa"))
            {
                return 3;
            }
            else if (rules.Equals("Malta"))
            {
                return 4;
            }
            else if (rules.StartsWith("NEHU") || rules.StartsWith("NWHU") || rules.StartsWith("WHU") || rules.StartsWith("IHU") || rules.StartsWith("GB") || rules.StartsWith("SU") || rules.StartsWith("UK"))
            {
                return 0;
            }
            else if (rules.StartsWith("RO"))
            {
                return 5;
            }
            else if (rules.StartsWith("CH") || rules.StartsWith("DK") || rules.StartsWith("PL") || rules.StartsWith("Pl") || rules.StartsWith("RP") || rules.StartsWith("NL"))
            {
                return 2;
            }
            else if (rules.StartsWith("ZA") || rules.StartsWith("SA") || rules.StartsWith("JP") || rules.StartsWith("NP") || rules.StartsWith("IF") || rules.StartsWith("US") || rules.StartsWith("TW") || rules.StartsWith("AU") || rules.StartsWith("CU"))
            {
                return 3;
            }
            else if (rules.StartsWith("A") || rules.StartsWith("B") || rules.StartsWith("BELG") || rules.StartsWith("D") || rules.StartsWith("E") || rules.StartsWith("F") || rules.StartsWith("H") || rules.StartsWith("I") || rules.StartsWith("L") || rules.StartsWith("N") || rules.StartsWith("P") || rules.StartsWith("S") || rules.StartsWith("T"))
            {
                return 1;
            }
            else if (rules.StartsWith("M"))
            {
                return 4;
            }
            else if (rules.StartsWith("U"))
            {
                // Reached only by U codes other than "UK" and "US", which earlier groups already
                // caught.
                return 5;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Maps a one-character sex marker to 0 for "H" or "W" and to 1 for everything else,
        /// including blank and empty input. Callers store the result as the string "0" or "1". A
        /// null argument throws because Equals is called on it.
        /// </summary>
        public int getSexCode(String sex)
        {
            if (sex.Equals("H") || sex.Equals("W"))
            {
                return 0;
            }
            else if (sex.Equals("C") || sex.Equals(" ") || sex.Equals(""))
            {
                return 1;
            }
            else
            {
                return 1;
            }
        }


        /// <summary>
        /// Turns the numeric code back into a letter: 0 becomes "F", and any other value, not only
        /// 1, becomes "M".
        /// </summary>
        public String getInternationalSexCode(int sexCode)
        {
            if (sexCode == 0)
            {
                return "F";
            }
            else
            {
                return "M";
            }
        }

        /// <summary>
        /// Decodes one fixed-width ring record. Position 0 is skipped, the association is read from
        /// positions 1 to 4, and every later offset counts from the start of the string. Any
        /// exception inside the try is reported only as Country -2. Causes include a record too
        /// short for a Substring, a non-numeric year or number, or a null record.
        /// </summary>
        public Pidgeon getPideon(String pideon, List<Rules> rulesList)
        {
            Pidgeon pid = new Pidgeon();
            try
            {
                string verband = pideon.Substring(1, 4).Trim();
                int country = CountryCode.getInstance().getRulesCode(verband);
                // Codes that getRulesCode does not know fall back in this order. A blank at
                // position 1 means layout 5 when Setup.Verband is 5. A record beginning "Z 00"
                // with an asterisk in its first 12 characters is rejected at once with -2. Any
                // other blank at position 1 means layout 4. Otherwise the code stays -1 and no
                // layout branch below runs.
                if (country == -1 && pideon.Substring(1, 1).Equals(" ") && Setup.getInstance().Verband == 5)
                {
                    country = 5;
                }
                else if (country == -1 && pideon.StartsWith("Z 00") && pideon.Substring(0, 12).Contains("*"))
                {
                    country = -2;
                    pid.Country = country;
                    return pid;
                }
                else if (country == -1 && pideon.Substring(1, 1).Equals(" "))
                {
                    country = 4;
                }


                if (country == 0)
                {
                    //0000 00 00000000000000 000000 0 0000000000 0 0000000000;

                    String color_sign = "";
                    // The colour sign is stored as an SQL expression, not a plain character,
                    // because it is pasted unquoted into the colour query below. A quote becomes
                    // chr(39), a backslash becomes chr(92), and any other character is wrapped in
                    // single quotes, so B becomes 'B'.
                    if (pideon.Substring(28, 1).Equals("'"))
                    {
                        color_sign = @"chr(39)";
                    }
                    else if (pideon.Substring(28, 1).Equals("\\"))
                    {
                        color_sign = @"chr(92)";
                    }
                    else
                    {
                        color_sign = @"'" + pideon.Substring(28, 1) + "'";
                    }
                    pid.Color_Sign = color_sign;

                    // Layout 0 places the year at 5-6, letters at 7-10, number at 11-16, sex at
                    // 17, electronic number at 18-27 and colour at 28.
                    verband = pideon.Substring(1, 4).Trim();
                    pid.RegistrationLetter = pideon.Substring(7, 4).Trim();
                    // A blank or non-numeric number field makes Convert.ToInt32 throw, so the
                    // record ends as Country -2 through the catch below.
                    pid.RegistrationNumber = Convert.ToInt32(pideon.Substring(11, 6).Trim());
                    pid.electronicNumber = pideon.Substring(18, 10).Trim();
                    pid.Geburtsjahr = Convert.ToInt32(pideon.Substring(5, 2).Trim());
                    pid.Sex = Convert.ToString(CountryCode.getInstance().getSexCode(pideon.Substring(17, 1).Trim()));
                }
                else if (country == 1)
                {// Belgien
                    //0000 00000000000000000 0 0000000000 0 0000000000;

                    String color_sign = "";
                    // Same colour-sign encoding as layout 0, read from position 24 in this layout.
                    if (pideon.Substring(24, 1).Equals("'"))
                    {
                        color_sign = @"chr(39)";
                    }
                    else if (pideon.Substring(24, 1).Equals("\\"))
                    {
                        color_sign = @"chr(92)";
                    }
                    else
                    {
                        color_sign = @"'" + pideon.Substring(24, 1) + "'";
                    }
                    pid.Color_Sign = color_sign;


                    // A single B at position 1 is stored as "BELG", so both the Rules lookup and
                    // the rulesList check below use that value. Other letters are kept as one
                    // character.
                    if (pideon.Substring(1, 1).Equals("B"))
                    {

                        verband = "BELG";
                    }
                    else
                    {
                        verband = pideon.Substring(1, 1).Trim();
                    }

                    pid.RegistrationLetter = "";
                    // Layout 1 places the year at 2-3, a nine-character number at 4-12 with no
                    // registration letters, sex at 13 and electronic number at 14-23.
                    pid.RegistrationNumber = Convert.ToInt32(pideon.Substring(4, 9).Trim());
                    pid.electronicNumber = pideon.Substring(14, 10).Trim();
                    pid.Geburtsjahr = Convert.ToInt32(pideon.Substring(2, 2).Trim());
                    pid.Sex = Convert.ToString(CountryCode.getInstance().getSexCode(pideon.Substring(13, 1).Trim()));

                }
                else if (country == 2)
                {
                    //0000 0000000000000000 0 0000000000 0 0000000000;

                    String color_sign = "";
                    if (pideon.Substring(24, 1).Equals("'"))
                    {
                        color_sign = @"chr(39)";
                    }
                    else if (pideon.Substring(24, 1).Equals("\\"))
                    {
                        color_sign = @"chr(92)";
                    }
                    else
                    {
                        color_sign = @"'" + pideon.Substring(24, 1) + "'";
                    }
                    pid.Color_Sign = color_sign;

                    // Layout 2 places a two-letter association at 1-2, year at 3-4, number at
                    // 5-12, sex at 13 and electronic number at 14-23.
                    verband = pideon.Substring(1, 2).Trim();
                    pid.RegistrationLetter = "";
                    pid.RegistrationNumber = Convert.ToInt32(pideon.Substring(5, 8).Trim());
                    pid.electronicNumber = pideon.Substring(14, 10).Trim();
                    pid.Geburtsjahr = Convert.ToInt32(pideon.Substring(3, 2).Trim());
                    pid.Sex = Convert.ToString(CountryCode.getInstance().getSexCode(pideon.Substring(13, 1).Trim()));

                }
                else if (country == 3)
                {// Südafrika
                    //00000000000000 000000 0 0000000000 0 0000000000;

                    String color_sign = "";
                    if (pideon.Substring(26, 1).Equals("'"))
                    {
                        color_sign = @"chr(39)";
                    }
                    else if (pideon.Substring(26, 1).Equals("\\"))
                    {
                        color_sign = @"chr(92)";
                    }
                    else
                    {
                        color_sign = @"'" + pideon.Substring(26, 1) + "'";
                    }
                    pid.Color_Sign = color_sign;

                    // Layout 3 places the association at 1-2, year at 3-4, letters at 5-8, number
                    // at 9-14, sex at 15, electronic number at 16-25 and colour at 26.
                    verband = pideon.Substring(1, 2).Trim();
                    pid.RegistrationLetter = pideon.Substring(5, 4).Trim();
                    pid.RegistrationNumber = Convert.ToInt32(pideon.Substring(9, 6).Trim());
                    pid.electronicNumber = pideon.Substring(16, 10).Trim();
                    pid.Geburtsjahr = Convert.ToInt32(pideon.Substring(3, 2).Trim());
                    pid.Sex = Convert.ToString(CountryCode.getInstance().getSexCode(pideon.Substring(15, 1).Trim()));
                }
                else if (country == 4)
                {// Malta
                    //00 000000000000000000000000000 0 0000000000 0 0000000000;

                    String color_sign = "";
                    if (pideon.Substring(24, 1).Equals("'"))
                    {
                        color_sign = @"chr(39)";
                    }
                    else if (pideon.Substring(24, 1).Equals("\\"))
                    {
                        color_sign = @"chr(92)";
                    }
                    else
                    {
                        color_sign = @"'" + pideon.Substring(24, 1) + "'";
                    }
                    pid.Color_Sign = color_sign;

                    // The record carries no association in this layout, so it is fixed as "Malta".
                    // The two letters at 6-7 are kept untrimmed, with the number at 8-12.
                    verband = "Malta";
                    pid.RegistrationLetter = pideon.Substring(6, 2);
                    pid.RegistrationNumber = Convert.ToInt32(pideon.Substring(8, 5).Trim());
                    pid.electronicNumber = pideon.Substring(14, 10).Trim();
                    pid.Geburtsjahr = Convert.ToInt32(pideon.Substring(2, 2).Trim());
                    pid.Sex = Convert.ToString(CountryCode.getInstance().getSexCode(pideon.Substring(13, 1).Trim()));
                }
                else if (country == 5)
                {// RO
                    //0000 0000000000000000 0 0000000000 0 0000000000;

                    String color_sign = "";
                    if (pideon.Substring(24, 1).Equals("'"))
                    {
                        color_sign = @"chr(39)";
                    }
                    else if (pideon.Substring(24, 1).Equals("\\"))
                    {
                        color_sign = @"chr(92)";
                    }
                    else
                    {
                        color_sign = @"'" + pideon.Substring(24, 1) + "'";
                    }
                    pid.Color_Sign = color_sign;

                    // Layout 5 uses the offsets of layout 1 but fixes the association as "RO".
                    verband = "RO";
                    pid.RegistrationLetter = "";
                    pid.RegistrationNumber = Convert.ToInt32(pideon.Substring(4, 9).Trim());
                    pid.electronicNumber = pideon.Substring(14, 10).Trim();
                    pid.Geburtsjahr = Convert.ToInt32(pideon.Substring(2, 2).Trim());
                    pid.Sex = Convert.ToString(CountryCode.getInstance().getSexCode(pideon.Substring(13, 1).Trim()));
                }

                // Doubles any single quote so it stays inside the SQL string literal. The first
                // row's ID is used, and no row or a null ID leaves Regeln at 0.
                OleDbDataReader myReader1 = OLEDatabase.getInstance().queryDB("SELECT ID FROM Rules Where Abkuerzung = '" + verband.Replace("'", "''") + "'");
                int regelnId = 0;
                if (myReader1.Read())
                {
                    if (!myReader1.IsDBNull(0))
                    {
                        regelnId = myReader1.GetInt32(0);
                    }
                }
                myReader1.Close();

                pid.Regeln = regelnId;
                pid.Abkuerzung = verband;
                pid.Country = country;

                // The association must also appear in the caller's rulesList, compared
                // case-sensitively by abkuerzung. Otherwise the record is rejected with -2 before
                // any colour lookup, and Color_ID is never set.
                bool knownAssociation = false;
                foreach (Rules rules in rulesList)
                {
                    if (rules.abkuerzung.Equals(pid.Abkuerzung))
                    {
                        knownAssociation = true;
                        break;
                    }
                }

                if (!knownAssociation)
                {
                    pid.Country = -2;
                    return pid;
                }

                int colorId = 0;

                {
                    // Color_Sign is already an SQL expression, so it is appended without quotes.
                    // The first matching colour across the joined tables is used. If no row comes
                    // back, the standard colour is used instead, while a row with a null ID leaves
                    // 0.
                    OleDbDataReader myReader = OLEDatabase.getInstance().queryDB("SELECT c.ID FROM Color c, ColorForRules cfr, ClubRules cr, Clubdata cd WHERE c.Token = " + pid.Color_Sign + " AND c.ID = cfr.Color_ID AND cfr.ClubRules_ID = cr.ID AND cr.ID = cd.Regeln;");

                    if (myReader.Read())
                    {
                        if (!myReader.IsDBNull(0))
                        {
                            colorId = myReader.GetInt32(0);
                        }
                    }
                    else
                    {
                        colorId = getStandardColorID();
                    }

                    myReader.Close();
                    pid.Color_ID = colorId;
                }
            }
            catch
            {
                pid.Country = -2;
                return pid;
            }
            return pid;
        }

        /// <summary>
        /// Picks the placeholder colour for the current setup and returns its ID, or 0 when no
        /// Color row matches token, abbreviation and name together. Verband 0 and the abbreviations
        /// "US", "N1" and "U2" take precedence over Verband 3, which in turn takes precedence over
        /// the default.
        /// </summary>
        private int getStandardColorID()
        {
            String colorName = "";
            String colorAbkuerzung = "";
            String colorToken = "";

            if (Setup.getInstance().Verband == 0 || Setup.getInstance().Abkuerzung.Equals("US") || Setup.getInstance().Abkuerzung.Equals("N1") || Setup.getInstance().Abkuerzung.Equals("U2"))
            {
                colorName = "Other";
                colorAbkuerzung = "___";
                colorToken = " ";
            }
            else if (Setup.getInstance().Verband == 3)
            {
                colorName = "BB";
                colorAbkuerzung = "BB";
                colorToken = "0";
            }
            else
            {
                colorName = "B";
                colorAbkuerzung = "B";
                colorToken = "!";
            }

            OleDbDataReader myReader = OLEDatabase.getInstance().queryDB("SELECT c.ID FROM Color c WHERE c.Token = '" + colorToken + "' AND c.Abkuerzung = '" + colorAbkuerzung + "' AND c.Name = '" + colorName + "';");

            int colorId = 0;
            if (myReader.Read())
            {
                if (!myReader.IsDBNull(0))
                {
                    colorId = myReader.GetInt32(0);
                }
            }
            myReader.Close();
            return colorId;
        }

        /// <summary>
        /// Returns a fixed firmware string for the language code "E" and an empty string for every
        /// other code; a null argument throws.
        /// </summary>
        public String getLatestFirmware(string firmwareLanguage)
        {
            if (firmwareLanguage.Equals("E"))
            {
                return "0307";
            }
            else
            {
                return "";
            }
        }
    }
}

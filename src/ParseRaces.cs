/*
 * Turns the lines read from a clock into a RaceClock: header lines start race or training blocks,
 * and the lines after them become pigeons of the current block. parseRace derives the club code
 * from the language with CountryCode.getRulesCodeClub. That code decides the header threshold,
 * which lines are skipped and which fixed-width layout each parser applies. Pigeon lines are
 * classified again by their own prefix with getRulesCodeParsing. When parseRaceLibCode returns
 * null, parseRace keeps adding pigeons to the last block that was read.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Data.OleDb;

namespace Evvolia
{
    class ParseRaces
    {
        private static Object o = new Object();

        private static ParseRaces instance = null;

        /// <summary>
        /// Returns the one shared instance, creating it under the lock on the first call.
        /// </summary>
        public static ParseRaces getInstance()
        {
            lock (o)
            {
                if (instance == null)
                {
                    instance = new ParseRaces();
                    return instance;
                }
                else
                {
                    return instance;
                }
            }
        }

        private ParseRaces() { }

        /// <summary>
        /// Walks the lines once in order, keeping the current block in tmpLib and the one before it
        /// in tmpLib2. Pigeon lines seen before the first readable header are dropped because
        /// tmpLib is still null. Substring errors from lines shorter than their layout are not
        /// caught here and reach the caller.
        /// </summary>
        public RaceClock parseRace(String[] racedata, String serialnumber, string language)
        {

            int country = CountryCode.getInstance().getRulesCodeClub(language);
            RaceClock race = new RaceClock();

            race.SerialNumber = serialnumber;

            RaceLibCode tmpLib = null;
            RaceLibCode tmpLib2 = null;
            bool no_pigeon = false;

            // A header is at least 73 characters long, or 79 for club code 0, and a line ending in
            // R counts as a header at any length. For example, with code 0 a 75-character line
            // fails this test and goes on to the training and pigeon tests.
            int headerLength = 73;
            if (country == 0)
                headerLength = 79;

            for (int i = 0; i < racedata.Length; i++)
            {

                // For club code 2, lines of exactly 55 or 104 characters are skipped before any
                // other test, so they neither start a block nor add a pigeon.
                if (racedata[i].Length == 55 && country == 2)
                {
                    //Aok race NoRace - > no race code and no pigeon
                    continue;
                }
                else if (racedata[i].Length == 104 && country == 2)
                {// POOLIG
                    continue;

                }
                else if (racedata[i].EndsWith("R") || (racedata[i].Length >= headerLength && !racedata[i].EndsWith("R")))
                {
                    // The previous block is remembered so that an unreadable header does not leave
                    // pigeons without a block: the lines that follow keep going to the last good
                    // one.
                    tmpLib2 = tmpLib;
                    no_pigeon = false;

                    if (racedata[i].EndsWith("R"))
                    {
                        // The trailing R is cut off before the layout is chosen by length, so an
                        // 80-character line ending in R is parsed as a 79-character header.
                        tmpLib = parseRaceLibCode(racedata[i].Substring(0, racedata[i].Length - 1), country);
                    }
                    else
                    {
                        tmpLib = parseRaceLibCode(racedata[i], country);
                    }


                    // For example, club code 1 with a 73-character header matches no
                    // parseRaceLibCode layout, so null comes back and the earlier block is
                    // restored.
                    if (tmpLib != null)
                    {
                        race.Add_Racelibcode(tmpLib);
                    }
                    else
                    {
                        tmpLib = tmpLib2;
                    }

                }
                else if (racedata[i].EndsWith("T") || (racedata[i].Length > 31 && racedata[i].Substring(31, 1).Equals("*") && !racedata[i].EndsWith("T")))
                {
                    // This test runs only after the header test, so a long line with an asterisk
                    // at position 31 is still a header. Shorter lines ending in T, or with that
                    // asterisk, start a training block.
                    tmpLib = parseTraining(racedata[i], country);
                    if (tmpLib != null)
                    {
                        race.Add_Racelibcode(tmpLib);
                    }
                    else
                    {
                        tmpLib = tmpLib2;
                    }

                }
                else
                {

                    //Haendle
                    if (!no_pigeon && tmpLib != null)
                    {
                        // A block must exist for a pigeon line to be read. A null result, such as
                        // for an unknown bird, is simply skipped.
                        RacePigeon tmppigeon = parseRacePigeon(racedata[i], country);
                        if (tmppigeon != null)
                        {
                            tmpLib.Add_RacePigeon(tmppigeon);
                        }

                    }
                }
            }

            return race;
        }

        /// <summary>
        /// Reads a line without race data: association at 0-3, loft number from 4-5 and 6-10 joined
        /// by a space, and three 12-character times at 19, 31 and 43. The line therefore needs at
        /// least 55 characters.
        /// </summary>
        private RaceLibCode parseNoRace(String noRace)
        {
            RaceLibCode temp = new RaceLibCode();
            temp.RaceLibCodeSet = noRace;
            temp.Association = noRace.Substring(0, 4).Trim();
            string s = noRace.Substring(4, 2) + " " + noRace.Substring(6, 5);
            temp.LoftNumber = s.Trim();
            temp.RaceSynchTime = noRace.Substring(19, 12).Trim(); //total od doma
            temp.TimeMasterClock = noRace.Substring(31, 12).Trim(); //zem od doma
            temp.TimeModuleClock = noRace.Substring(43, 12).Trim(); //vreme od zem do cas
            temp.Abbrivation = "No race";
            temp.LiberationCode = "No race";
            return temp;
        }

        /// <summary>
        /// Same as parseNoRace without the three times, so only the first 11 characters are read.
        /// </summary>
        private RaceLibCode parseNoRaceMalta(String noRace)
        {
            RaceLibCode temp = new RaceLibCode();
            temp.RaceLibCodeSet = noRace;
            temp.Association = noRace.Substring(0, 4).Trim();
            string s = noRace.Substring(4, 2) + " " + noRace.Substring(6, 5);
            temp.LoftNumber = s.Trim();
            temp.Abbrivation = "No race";
            temp.LiberationCode = "No race";
            return temp;
        }

        /// <summary>
        /// For club code 2 this reads the pooling header fields, with the times at 18, 30 and 42;
        /// any other code gives null.
        /// </summary>
        private RaceLibCode parseRaceLibCodePoolig(String race, int country)
        {
            RaceLibCode temp = new RaceLibCode();
            temp.RaceLibCodeSet = race;

            if (country == 2)
            { // Pooling!!
                temp.Association = race.Substring(0, 4).Trim();
                string s = race.Substring(4, 2) + " " + race.Substring(6, 5);
                temp.LoftNumber = s.Trim();
                temp.RaceSynchTime = race.Substring(18, 12).Trim(); //total od doma
                temp.TimeMasterClock = race.Substring(30, 12).Trim(); //zem od doma
                temp.TimeModuleClock = race.Substring(42, 12).Trim(); //vreme od zem do cas

            }
            else
            {
                temp = null;
            }
            return temp;
        }

        /// <summary>
        /// Chooses the layout by exact length and club code, and returns null for any other
        /// combination. A 79-character line is read by one of the two 79 branches for every code,
        /// and the 78 branch also applies to every code.
        /// </summary>
        private RaceLibCode parseRaceLibCode(String race, int country)
        {
            RaceLibCode temp = new RaceLibCode();
            temp.RaceLibCodeSet = race;

            // For code 2 each field sits one position earlier than in the next branch; for
            // example, the first time starts at 18 instead of 19.
            if (race.Length == 79 && country == 2)
            { // Pooling!!
                temp.Association = race.Substring(0, 4).Trim();
                string s = race.Substring(4, 2) + " " + race.Substring(6, 5);
                temp.LoftNumber = s.Trim();
                temp.RaceSynchTime = race.Substring(18, 12).Trim(); //total od doma
                temp.TimeModuleClock = race.Substring(42, 12).Trim(); //vreme od zem do cas
                temp.LiberationDate = race.Substring(57, 5).Trim();
                temp.LiberationCode = race.Substring(73, 5).Trim();
                temp.Abbrivation = race.Substring(63, 8).Trim();
                temp.TimeMasterClock = race.Substring(30, 12).Trim(); //zem od doma
                

            }
            else if (race.Length == 79 && country != 2)
            { // Pooling!!
                temp.Association = race.Substring(0, 4).Trim();
                string s = race.Substring(4, 2) + " " + race.Substring(6, 5);
                temp.LoftNumber = s.Trim();
                temp.RaceSynchTime = race.Substring(19, 12).Trim(); //total od doma
                temp.TimeModuleClock = race.Substring(43, 12).Trim(); //vreme od zem do cas
                temp.LiberationDate = race.Substring(58, 5).Trim();
                temp.LiberationCode = race.Substring(74, 5).Trim();
                temp.Abbrivation = race.Substring(64, 8).Trim();
                temp.TimeMasterClock = race.Substring(31, 12).Trim(); //zem od doma



            }
            else if (race.Length == 74 && country == 1)
            { // Belgien
                temp.Association = race.Substring(0, 4).Trim();
                string s = race.Substring(4, 2) + " " + race.Substring(6, 5);
                temp.LoftNumber = s.Trim();
                temp.RaceSynchTime = race.Substring(19, 12).Trim(); //total od doma
                temp.TimeMasterClock = race.Substring(31, 12).Trim(); //zem od doma
                temp.TimeModuleClock = race.Substring(43, 12).Trim(); //vreme od zem do cas
                // The date is rebuilt from positions 61-62, 60 and 58-59, swapping its halves, so
                // "12/05" at 58-62 becomes "05/12".
                temp.LiberationDate = race.Substring(61, 2).Trim() + race.Substring(60, 1).Trim() + race.Substring(58, 2).Trim(); //Vreme od oslobadjanje (obrnuto)
                temp.Abbrivation = race.Substring(64, 8).Trim(); //Abkuerzung puteva
                temp.LiberationCode = race.Substring(73, 1).Trim();

            }
            else if (race.Length == 73 && country == 4)
            { // Schweiz

                temp.Association = race.Substring(0, 4).Trim();
                // The loft number here is the six characters at 4-9, with no space inserted.
                string s = race.Substring(4, 6);
                temp.LoftNumber = s.Trim();
                temp.RaceSynchTime = race.Substring(18, 12).Trim(); //total od doma
                temp.TimeMasterClock = race.Substring(30, 12).Trim(); //zem od doma
                temp.TimeModuleClock = race.Substring(42, 12).Trim(); //vreme od zem do cas
                temp.LiberationDate = race.Substring(57, 5).Trim(); //Vreme od oslobadjanje (obrnuto) (tag/monat)
                temp.Abbrivation = race.Substring(63, 8).Trim(); //Abkuerzung puteva
                temp.LiberationCode = race.Substring(72, 1).Trim();

            }
            else if (race.Length == 78)
            { // five

                // This layout has no association, and the loft number is the first ten characters.
                temp.Association = "";
                temp.LoftNumber = race.Substring(0, 10).Trim(); //total od doma
                temp.RaceSynchTime = race.Substring(18, 12).Trim(); //total od doma
                temp.TimeModuleClock = race.Substring(42, 12).Trim(); //vreme od zem do cas
                temp.LiberationDate = race.Substring(57, 5).Trim(); //Vreme od oslobadjanje (obrnuto)
                temp.LiberationCode = race.Substring(73, 5).Trim();
                temp.Abbrivation = race.Substring(63, 8).Trim(); //Abkuerzung puteva
                temp.TimeMasterClock = race.Substring(30, 12).Trim(); //zem od doma
            }
            else
            {
                temp = null;
            }

            return temp;
        }

        /// <summary>
        /// Builds a training block whose loft fields depend on the club code, while its times,
        /// date, code and abbreviation are fixed placeholders. The start time is always 12
        /// characters, read at 19 in the default branch and at 18 otherwise.
        /// </summary>
        public RaceLibCode parseTraining(String race, int country)
        {
            RaceLibCode temp = new RaceLibCode();
            temp.RaceLibCodeSet = race;

            if (country == 3)
            { //T2 speedball
                temp.Association = race.Substring(0, 4).Trim();
                string s = race.Substring(4, 2) + " " + race.Substring(6, 5);
                temp.LoftNumber = s.Trim();
                temp.RaceSynchTime = race.Substring(18, 12).Trim(); //total od doma
            }
            else if (country == 4)
            { // CH
                // For example, a line starting "ABCD123456" gives the association "AB/CD" and the
                // loft number "123.456".
                temp.Association = race.Substring(0, 2).Trim() + "/" + race.Substring(2, 2).Trim();
                string s = race.Substring(4, 3) + "." + race.Substring(7, 3);
                temp.LoftNumber = s.Trim();
                temp.RaceSynchTime = race.Substring(18, 12).Trim(); //total od doma
            }
            else if (country == 6)
            {// FR
                temp.Association = race.Substring(0, 4).Trim();
                string s = race.Substring(4, 6);
                temp.LoftNumber = s.Trim();
                temp.RaceSynchTime = race.Substring(18, 12).Trim(); //total od doma
            }
            else if (country == 7 || country == 8)
            {// ZimS
                string s = race.Substring(0, 10);
                temp.LoftNumber = s.Trim();
                temp.RaceSynchTime = race.Substring(18, 12).Trim(); //total od doma
            }
            else
            {
                temp.Association = race.Substring(0, 4).Trim();
                string s = race.Substring(4, 2) + " " + race.Substring(6, 5);
                temp.LoftNumber = s.Trim();
                temp.RaceSynchTime = race.Substring(19, 12).Trim(); //total od doma
            }

            temp.TimeModuleClock = "00000000000";
            temp.LiberationDate = "00/00";
            temp.LiberationCode = "TRAIN";
            temp.Abbrivation = "TRAINING";
            temp.TimeMasterClock = "00000000000";



            return temp;
        }

        /// <summary>
        /// Reads one pigeon line starting at position 0. Its layout comes from its own prefix via
        /// getRulesCodeParsing, and the Allcountry club code matters only in the blank-prefix and
        /// code 6 branches. Prefixes with no branch, such as code 5 or an unknown non-blank prefix,
        /// give a pigeon whose parsed fields are all empty.
        /// </summary>
        private RacePigeon parseRacePigeon(String pigeon, int Allcountry)
        {
            RacePigeon temp = new RacePigeon();
            temp.RacePigeonSet = pigeon;

            String association = "";
            String gebjahr = "";
            String regletter = "";
            String regnumber = "";
            String sex = "";
            String elecNr = "";
            String color = "";
            String clockTime = "";

            // Lines for unidentified birds give no pigeon, so nothing is added to the block; nor
            // does a line too short for this check, such as a blank line.
            if (pigeon.Length < 12 || pigeon.Substring(0, 12).Trim().Equals("Unknown bird"))
                return null;

            if (pigeon.StartsWith("Unknown pigeon"))
                return null;

            string verband = pigeon.Substring(0, 4).Trim();
            int country = CountryCode.getInstance().getRulesCodeParsing(verband);
            // A blank first character selects the blank-prefix layout even though
            // getRulesCodeParsing gave -1.
            if (country == -1 && pigeon.Substring(0, 1).Equals(" "))
            {
                country = 4;
            }

            if (country == 0)
            {
                //0000 00 00000000000000 000000 0 0000000000 0 0000000000;
                association = pigeon.Substring(0, 4).Trim();
                gebjahr = pigeon.Substring(4, 2).Trim();
                regletter = pigeon.Substring(6, 4).Trim();
                regnumber = pigeon.Substring(10, 6).Trim();
                sex = Convert.ToString(CountryCode.getInstance().getSexCode(pigeon.Substring(16, 1).Trim()));
                elecNr = pigeon.Substring(17, 10).Trim();
                color = pigeon.Substring(27, 1).Trim();
                clockTime = pigeon.Substring(28, 10).Trim();
            }
            // Belgien
            else if (country == 1)
            {
                //0000 00000000000000000 0 0000000000 0 0000000000;
                association = pigeon.Substring(0, 1).Trim();
                // "B" is widened to "BELG" as in CountryCode.getPideon; other one-letter
                // associations stay as they are.
                if (association.Equals("B"))
                {
                    association = "BELG";
                }
                gebjahr = pigeon.Substring(1, 2).Trim();
                regletter = "";
                regnumber = pigeon.Substring(3, 9).Trim();
                sex = Convert.ToString(CountryCode.getInstance().getSexCode(pigeon.Substring(12, 1).Trim()));
                elecNr = pigeon.Substring(13, 10).Trim();
                color = pigeon.Substring(23, 1).Trim();
                clockTime = pigeon.Substring(24, 10).Trim();
            }
            else if (country == 2)
            {
                //0000 0000000000000000 0 0000000000 0 0000000000;
                association = pigeon.Substring(0, 2).Trim();
                gebjahr = pigeon.Substring(2, 2).Trim();
                regletter = "";
                regnumber = pigeon.Substring(4, 8).Trim();
                sex = Convert.ToString(CountryCode.getInstance().getSexCode(pigeon.Substring(12, 1).Trim()));
                elecNr = pigeon.Substring(13, 10).Trim();
                color = pigeon.Substring(23, 1).Trim();
                clockTime = pigeon.Substring(24, 10).Trim();
            }
            // Siidafrika
            else if (country == 3)
            {
                //00000000000000 000000 0 0000000000 0 0000000000;
                association = pigeon.Substring(0, 2).Trim();
                // In this layout the year and number are kept untrimmed.
                gebjahr = pigeon.Substring(2, 2);
                regletter = pigeon.Substring(4, 4).Trim();
                regnumber = pigeon.Substring(8, 6);
                sex = Convert.ToString(CountryCode.getInstance().getSexCode(pigeon.Substring(14, 1).Trim()));
                elecNr = pigeon.Substring(15, 10).Trim();
                color = pigeon.Substring(25, 1).Trim();
                clockTime = pigeon.Substring(26, 10).Trim();
            }
            // Malta
            else if (country == 4)
            {
                //00 000000000000000000000000000 0 0000000000 0 0000000000;
                if (Allcountry == 4)
                {
                    // With a blank prefix the association comes from the club code: 4 gives "DK",
                    // 0 gives "RO" and any other code gives "Malta". Only "Malta" has registration
                    // letters, at 5-6.
                    association = "DK";
                    regletter = "";
                    regnumber = pigeon.Substring(3, 9);
                }
                else if (Allcountry == 0)
                {
                    association = "RO";
                    regletter = "";
                    regnumber = pigeon.Substring(3, 9).Trim();
                }
                else
                {
                    association = "Malta";
                    regletter = pigeon.Substring(5, 2);
                    regnumber = pigeon.Substring(7, 5);
                }
                // These fields are taken untrimmed, so their spaces stay in the stored values.
                gebjahr = pigeon.Substring(1, 2);
                sex = Convert.ToString(CountryCode.getInstance().getSexCode(pigeon.Substring(12, 1)));
                elecNr = pigeon.Substring(13, 10);
                color = pigeon.Substring(23, 1);
                clockTime = pigeon.Substring(24, 10);
            }
            else if (country == 6 && Allcountry == 1)
            {
                //1111 000000 04000000000000 000000 Y 0 0000001000;
                //0000 00 00000000000000 000000 0 00 000000 000000;
                association = pigeon.Substring(0, 2).Trim();
                gebjahr = pigeon.Substring(2, 2);
                regletter = pigeon.Substring(4, 4).Trim();
                regnumber = pigeon.Substring(8, 6);
                sex = Convert.ToString(CountryCode.getInstance().getSexCode(pigeon.Substring(14, 1).Trim()));
                color = pigeon.Substring(25, 1).Trim();

                // No electronic number is read here. The clock time joins positions 15-20, 23-24
                // and 21-22 in that order, so "123456AABB" at 15-24 becomes "123456BBAA".
                clockTime = pigeon.Substring(15, 6).Trim() + pigeon.Substring(23, 2).Trim() + pigeon.Substring(21, 2).Trim();


            }
            else if (country == 6 && Allcountry != 1)
            {
                //00000000000000000000 000000 0 0000000000 0 0000000000;
                association = pigeon.Substring(0, 2).Trim();
                gebjahr = pigeon.Substring(2, 2);
                regletter = pigeon.Substring(4, 4).Trim();
                regnumber = pigeon.Substring(8, 6);
                sex = Convert.ToString(CountryCode.getInstance().getSexCode(pigeon.Substring(14, 1).Trim()));
                elecNr = pigeon.Substring(15, 10).Trim();
                color = pigeon.Substring(25, 1).Trim();
                clockTime = pigeon.Substring(26, 10).Trim();
            }

            temp.Association = association;
            temp.GebJahr = gebjahr;
            temp.Regletter = regletter;
            temp.Regnumber = regnumber;


            temp.ClockingTime = clockTime;
            temp.Color = color;
            temp.ElecNumber = elecNr;
            temp.Sex = sex;

            return temp;
        }
    }
}

/*
 * Brings the stored reference data forward one version at a time, from 2.3 to 2.8, by sending
 * fixed SQL batches through the shared OLEDatabase instance. Each updateDB method fills a string
 * array with inserts or updates for club rule sets, rule entries, their link rows to pigeon rules
 * and colours, and a few colour and liberation-site corrections. It hands that array to
 * executeStatements and records the new version in Setup row 1. For 2.3 to 2.5 the version is
 * written as a follow-up call only when the batch reports success. For 2.6 to 2.8 it is the last
 * statement of the batch itself. Later steps name keys that earlier steps insert, such as
 * ClubRules_ID 10 and 11, so running a step before its predecessors would link to rows that may
 * not exist yet.
 */
using System;

namespace Evvolia
{
    partial class UpdateDatabase
    {
        /// <summary>
        /// Adds a club rule set with Digit 10, links it to pigeon rules 1 to 11 and to colours 1 to
        /// 30 plus 80, and stamps version 2.3 only if the whole batch reports success.
        /// </summary>
        public void updateDB23()
        {
            // Holds the batch result that gates the version stamp below, so a failed batch leaves
            // the stored version unchanged.
            bool success = true;
            // The length must equal the number of assignments: 43 here, made up of 1 club rule, 11
            // rule links and 31 colour links. One extra assignment throws
            // IndexOutOfRangeException, and one missing leaves a null element in the batch.
            string[] sql = new string[43];
            // Creates the club rule row. The link rows that follow name ClubRules_ID 10 literally
            // instead of reading the new key back, so they attach to this row only when it is
            // assigned ID 10.
            sql[0] = "insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen, FWLanguage, FWVersion ) values ('Romania','RO', 10, '1', 'O', '0275')";
            // Rules_ID runs 1 to 11 without gaps, one row each, the same set that updateDB26 later
            // links to ClubRules_ID 11.
            sql[1] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (1, 10)";
            sql[2] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (2, 10)";
            sql[3] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (3, 10)";
            sql[4] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (4, 10)";
            sql[5] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (5, 10)";
            sql[6] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (6, 10)";
            sql[7] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (7, 10)";
            sql[8] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (8, 10)";
            sql[9] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (9, 10)";
            sql[10] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (10, 10)";
            sql[11] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (11, 10)";
            // Colour links cover Color_ID 1 to 30 in sequence, then Color_ID 80 on its own. Every
            // club rule set added in this file receives this same 31-colour list.
            sql[12] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 10)";
            sql[13] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 10)";
            sql[14] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 10)";
            sql[15] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 10)";
            sql[16] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 10)";
            sql[17] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 10)";
            sql[18] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 10)";
            sql[19] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 10)";
            sql[20] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 10)";
            sql[21] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 10)";
            sql[22] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 10)";
            sql[23] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 10)";
            sql[24] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 10)";
            sql[25] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 10)";
            sql[26] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 10)";
            sql[27] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 10)";
            sql[28] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 10)";
            sql[29] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 10)";
            sql[30] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 10)";
            sql[31] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 10)";
            sql[32] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 10)";
            sql[33] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 10)";
            sql[34] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 10)";
            sql[35] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 10)";
            sql[36] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 10)";
            sql[37] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 10)";
            sql[38] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 10)";
            sql[39] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 10)";
            sql[40] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 10)";
            sql[41] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 10)";
            // Color_ID 80 sits outside the 1 to 30 run, yet each colour list in this file ends
            // with it, so the lists stay identical only if it is carried along.
            sql[42] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (80, 10)";
            // All 43 statements go to the database in one call, and its boolean result is the only
            // failure signal this method looks at.
            if (!OLEDatabase.getInstance().executeStatements(sql))
            {
                success = false;
            }
            if (success)
            {
                // Written only after a successful batch, as a separate call whose return value is
                // not examined.
                OLEDatabase.getInstance().executeStatement("UPDATE Setup SET Version = '2.3' WHERE ID = 1");
            }
        }

        /// <summary>
        /// Adds a rule entry with Digit 25 and links Rules_ID 25 to ClubRules_ID 10, the club rule
        /// set created in updateDB23, then stamps version 2.4 on success.
        /// </summary>
        public void updateDB24()
        {
            bool success = true;
            // Two statements. The Rules insert comes first so the rule exists before the link row
            // that names it is written.
            string[] sql = new string[2];
            sql[0] = "insert into Rules ( Name, Abkuerzung, Digit ) values ('Romania','RO', 25)";
            // Both IDs are literals, so this row depends on updateDB23 having run and on the Rules
            // insert above being assigned ID 25.
            sql[1] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (25, 10)";
            if (!OLEDatabase.getInstance().executeStatements(sql))
            {
                success = false;
            }
            if (success)
            {
                OLEDatabase.getInstance().executeStatement("UPDATE Setup SET Version = '2.4' WHERE ID = 1");
            }
        }

        /// <summary>
        /// Corrects existing rows in place: one colour token, four misspelt colour names, two
        /// liberation-site display names and one site code, then stamps version 2.5 on success.
        /// </summary>
        public void updateDB25()
        {
            bool success = true;
            // Eight update statements, each naming its target row by several columns so that only
            // the intended record matches.
            string[] sql = new string[8];
            // Unlike the corrections below, this WHERE clause does not test the old Token, so a
            // rerun rewrites the same value. chr is evaluated by the database engine, not by C#.
            sql[0] = "Update Color SET Token = chr(92) Where Name = 'Smokey' AND Abkuerzung = 'SM';";
            // The WHERE clause requires the old display text, so after one run a second run
            // matches no row. It does not test Code, which the next statement changes, so the two
            // statements may run in either order.
            sql[1] = "Update LiberationSites SET EVVOLIADisplay = 'GRTDRIFF' Where EVVOLIADisplay = 'DRIFFIELD' AND Town = 'Great Driffield' AND Location = 'Railway Station' AND County = 'Humberside' AND Country = 'England' AND Digit = 40;";
            // Filters on the old Code '4040' and not on the display text changed above, so it
            // still finds the row after the previous statement has run.
            sql[2] = "Update LiberationSites SET Code = '4183' Where Code = '4040' AND Town = 'Great Driffield' AND Location = 'Railway Station' AND County = 'Humberside' AND Country = 'England' AND Digit = 40;";
            // Each of the four colour renames requires the old spelling together with the
            // abbreviation and token. Each therefore touches only rows that still carry the
            // misspelling and changes nothing once corrected.
            sql[3] = "Update Color SET Name = 'Chequer' Where Name = 'Cheqeur' AND Abkuerzung = 'CH' AND Token = 'M';";
            sql[4] = "Update Color SET Name = 'Chequer Pied' Where Name = 'Cheqeur Pied' AND Abkuerzung = 'CP' AND Token = 'N';";
            sql[5] = "Update Color SET Name = 'Chequer White Flight' Where Name = 'Cheqeur White Flight' AND Abkuerzung = 'CWF' AND Token = 'O';";
            sql[6] = "Update Color SET Name = 'Dark Chequer' Where Name = 'Dark Cheqeur' AND Abkuerzung = 'DC' AND Token = '.';";
            // Matches on Code '4115' together with the old display text and the site details, so a
            // rerun after the correction changes nothing.
            sql[7] = "Update LiberationSites SET EVVOLIADisplay = 'THURSO' Where Code = '4115' AND EVVOLIADisplay = 'THRURSO' AND Town = 'Thurso' AND Location = 'Riverside Road car park' AND County = 'Highlands' AND Country = 'Scotland' AND Digit = 110;";
            if (!OLEDatabase.getInstance().executeStatements(sql))
            {
                success = false;
            }
            if (success)
            {
                OLEDatabase.getInstance().executeStatement("UPDATE Setup SET Version = '2.5' WHERE ID = 1");
            }
        }

        /// <summary>
        /// Adds the club rule set with Digit 11 and gives it the same pigeon rules 1 to 11 and the
        /// same 31 colour links that updateDB23 gave ClubRules_ID 10. Here the version stamp is
        /// part of the batch.
        /// </summary>
        public void updateDB26()
        {
            bool success = true;
            // 44 slots: the 43 data statements in updateDB23's layout, plus the version update at
            // index 43.
            string[] sql = new string[44];
            // The links that follow use ClubRules_ID 11 literally, so they attach to this row only
            // if it is assigned ID 11.
            sql[0] = "insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen, FWLanguage, FWVersion ) values ('Bulgaria','U', 11, '1', 'U', '0100')";
            sql[1] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (1, 11)";
            sql[2] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (2, 11)";
            sql[3] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (3, 11)";
            sql[4] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (4, 11)";
            sql[5] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (5, 11)";
            sql[6] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (6, 11)";
            sql[7] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (7, 11)";
            sql[8] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (8, 11)";
            sql[9] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (9, 11)";
            sql[10] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (10, 11)";
            sql[11] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (11, 11)";
            sql[12] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 11)";
            sql[13] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 11)";
            sql[14] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 11)";
            sql[15] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 11)";
            sql[16] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 11)";
            sql[17] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 11)";
            sql[18] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 11)";
            sql[19] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 11)";
            sql[20] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 11)";
            sql[21] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 11)";
            sql[22] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 11)";
            sql[23] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 11)";
            sql[24] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 11)";
            sql[25] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 11)";
            sql[26] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 11)";
            sql[27] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 11)";
            sql[28] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 11)";
            sql[29] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 11)";
            sql[30] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 11)";
            sql[31] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 11)";
            sql[32] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 11)";
            sql[33] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 11)";
            sql[34] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 11)";
            sql[35] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 11)";
            sql[36] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 11)";
            sql[37] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 11)";
            sql[38] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 11)";
            sql[39] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 11)";
            sql[40] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 11)";
            sql[41] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 11)";
            sql[42] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (80, 11)";
            // With the version update inside the batch, it is sent in the same call as the data
            // statements. Whether it still runs after an earlier statement fails is decided by
            // executeStatements, not by this method.
            sql[43] = "UPDATE Setup SET Version = '2.6' WHERE ID = 1";

            if (!OLEDatabase.getInstance().executeStatements(sql))
            {
                success = false;
            }
        }

        /// <summary>
        /// Adds six rule entries with Digits 26 to 31 and three club rule sets with Digits 12, 13
        /// and 14. It links each new club rule set to Rules_ID 27, 28, 29 and 31, gives each the
        /// standard 31 colour links, and ends with version 2.7.
        /// </summary>
        public void updateDB27()
        {
            bool success = true;
            // 115 = 6 rule inserts + 3 club rule inserts + 12 rule links (4 per club) + 93 colour
            // links (31 per club) + 1 version update. Changing any group means resizing this array
            // and renumbering the indices after it.
            string[] sql = new string[115];
            // The rule inserts come first, so the rules that the link rows refer to are created
            // earlier in the same batch.
            sql[0] = "insert into Rules ( Name, Abkuerzung, Digit ) values ('UK','UK', 26)";
            sql[1] = "insert into Rules ( Name, Abkuerzung, Digit ) values ('AU','AU', 27)";
            sql[2] = "insert into Rules ( Name, Abkuerzung, Digit ) values ('IF','IF', 28)";
            sql[3] = "insert into Rules ( Name, Abkuerzung, Digit ) values ('US','US', 29)";
            sql[4] = "insert into Rules ( Name, Abkuerzung, Digit ) values ('CA','CA', 30)";
            sql[5] = "insert into Rules ( Name, Abkuerzung, Digit ) values ('CU','CU', 31)";
            // The link rows below use ClubRules_ID 12, 13 and 14, which match these three rows
            // only if they are assigned those IDs in insert order.
            sql[6] = "insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen, FWLanguage, FWVersion ) values ('United States', 'US', 12, '1', 'A', '0343')";
            sql[7] = "insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen, FWLanguage, FWVersion ) values ('Australia', 'U2', 13, '1', 'U', '0330')";
            sql[8] = "insert into ClubRules ( Name, Abkuerzung, Digit, Anzeigen, FWLanguage, FWVersion ) values ('New Zealand', 'N1', 14, '1', 'N', '0322')";
            // Each new club rule set receives the same four rules: 27, 28, 29 and 31. Rules_ID 26
            // and 30 are not linked to any club rule set in this step.
            sql[9] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (27, 12)";
            sql[10] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (28, 12)";
            sql[11] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (29, 12)";
            sql[12] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (31, 12)";
            sql[13] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (27, 13)";
            sql[14] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (28, 13)";
            sql[15] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (29, 13)";
            sql[16] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (31, 13)";
            sql[17] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (27, 14)";
            sql[18] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (28, 14)";
            sql[19] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (29, 14)";
            sql[20] = "INSERT INTO PigeonRulesforClubRules ( Rules_ID, ClubRules_ID) values (31, 14)";
            // The colour links for ClubRules_ID 12 repeat the 1 to 30 plus 80 list from updateDB23
            // and updateDB26. The blocks for 13 and 14 below are the same list with only the club
            // ID changed.
            sql[21] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 12)";
            sql[22] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 12)";
            sql[23] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 12)";
            sql[24] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 12)";
            sql[25] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 12)";
            sql[26] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 12)";
            sql[27] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 12)";
            sql[28] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 12)";
            sql[29] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 12)";
            sql[30] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 12)";
            sql[31] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 12)";
            sql[32] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 12)";
            sql[33] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 12)";
            sql[34] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 12)";
            sql[35] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 12)";
            sql[36] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 12)";
            sql[37] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 12)";
            sql[38] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 12)";
            sql[39] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 12)";
            sql[40] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 12)";
            sql[41] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 12)";
            sql[42] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 12)";
            sql[43] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 12)";
            sql[44] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 12)";
            sql[45] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 12)";
            sql[46] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 12)";
            sql[47] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 12)";
            sql[48] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 12)";
            sql[49] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 12)";
            sql[50] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 12)";
            sql[51] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (80, 12)";
            sql[52] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 13)"; //Australia
            sql[53] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 13)";
            sql[54] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 13)";
            sql[55] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 13)";
            sql[56] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 13)";
            sql[57] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 13)";
            sql[58] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 13)";
            sql[59] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 13)";
            sql[60] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 13)";
            sql[61] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 13)";
            sql[62] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 13)";
            sql[63] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 13)";
            sql[64] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 13)";
            sql[65] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 13)";
            sql[66] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 13)";
            sql[67] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 13)";
            sql[68] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 13)";
            sql[69] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 13)";
            sql[70] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 13)";
            sql[71] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 13)";
            sql[72] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 13)";
            sql[73] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 13)";
            sql[74] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 13)";
            sql[75] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 13)";
            sql[76] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 13)";
            sql[77] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 13)";
            sql[78] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 13)";
            sql[79] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 13)";
            sql[80] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 13)";
            sql[81] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 13)";
            sql[82] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (80, 13)";

            // new zealand
            sql[83] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (1, 14)";
            sql[84] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (2, 14)";
            sql[85] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (3, 14)";
            sql[86] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (4, 14)";
            sql[87] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (5, 14)";
            sql[88] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (6, 14)";
            sql[89] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (7, 14)";
            sql[90] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (8, 14)";
            sql[91] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (9, 14)";
            sql[92] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (10, 14)";
            sql[93] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (11, 14)";
            sql[94] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (12, 14)";
            sql[95] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (13, 14)";
            sql[96] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (14, 14)";
            sql[97] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (15, 14)";
            sql[98] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (16, 14)";
            sql[99] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (17, 14)";
            sql[100] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (18, 14)";
            sql[101] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (19, 14)";
            sql[102] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (20, 14)";
            sql[103] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (21, 14)";
            sql[104] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (22, 14)";
            sql[105] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (23, 14)";
            sql[106] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (24, 14)";
            sql[107] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (25, 14)";
            sql[108] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (26, 14)";
            sql[109] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (27, 14)";
            sql[110] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (28, 14)";
            sql[111] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (29, 14)";
            sql[112] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (30, 14)";
            sql[113] = "INSERT INTO ColorForRules ( Color_ID, ClubRules_ID) values (80, 14)";
            // As the last element, it moves the stored version to 2.7 in the same call that writes
            // all the new rows.
            sql[114] = "UPDATE Setup SET Version = '2.7' WHERE ID = 1";

            if (!OLEDatabase.getInstance().executeStatements(sql))
            {
                success = false;
            }
        }

        /// <summary>
        /// Adds a rule entry with Digit 32, links Rules_ID 32 to ClubRules_ID 1 to 6, and stamps
        /// version 2.8 in the same batch.
        /// </summary>
        public void updateDB28()
        {
            bool success = true;
            // The array initializer sizes the array from the listed statements, so unlike the
            // earlier steps there is no separate length to keep in step with the entries. Only
            // ClubRules_ID 1 to 6 get the new rule; club rule sets 10 to 14 from earlier steps
            // receive no link here.
            string[] sql = { "INSERT INTO Rules (Name, Abkuerzung, Digit) VALUES ('PL', 'PL', 32)",
                             "INSERT INTO PigeonRulesforClubRules (Rules_ID, ClubRules_ID) VALUES (32, 1)",
                             "INSERT INTO PigeonRulesforClubRules (Rules_ID, ClubRules_ID) VALUES (32, 2)",
                             "INSERT INTO PigeonRulesforClubRules (Rules_ID, ClubRules_ID) VALUES (32, 3)",
                             "INSERT INTO PigeonRulesforClubRules (Rules_ID, ClubRules_ID) VALUES (32, 4)",
                             "INSERT INTO PigeonRulesforClubRules (Rules_ID, ClubRules_ID) VALUES (32, 5)",
                             "INSERT INTO PigeonRulesforClubRules (Rules_ID, ClubRules_ID) VALUES (32, 6)",
                             "UPDATE Setup SET Version = '2.8' WHERE ID = 1"};
            // Order inside the batch matters here: the Rules insert comes before its links, and
            // the version update comes last.
            if (!OLEDatabase.getInstance().executeStatements(sql))
            {
                success = false;
            }
        }
    }
}

/*
 * UI tests for the setup page and the first-start form, run against the live main window. Each
 * test edits controls, fires handlers with Click, and checks what was stored with SQL through
 * Value. Restart checks that a value survives a new start, and shown records the titles of message
 * boxes in order. File dialogs are answered by a delegate stored in Answer before the handler that
 * opens them runs. Images and backups are written under dir.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Evvolia.Tests
{
    public class SetupPageTests : MainWindowFolder
    {
        /// <summary>
        /// Every test begins on the setup page, so the Control lookups in the tests find the setup
        /// page's controls.
        /// </summary>
        public SetupPageTests()
        {
            Click("navSetup_linkLabel_LinkClicked");
        }

        /// <summary>
        /// Answers the next file dialogs as a user does: goes to the file's folder, then opens it,
        /// each once the dialog has listed its folder (Mono's dialog lists it on its own thread).
        /// </summary>
        private void answerFile(string file)
        {
            // The delegate is set before the click that opens the dialog and receives that
            // dialog's form. Typing a folder and pressing open changes directory; typing a bare
            // name and pressing open then picks the file.
            Answer = delegate (Form form)
            {
                FileDialog dialog = Control<FileDialog>(form, "owner");
                // These are private fields of the platform's FileDialog, so they are read by
                // reflection.
                ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                Button open = (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                waitForList();
                name.Text = Path.GetDirectoryName(file);
                open.PerformClick();
                waitForList();
                name.Text = Path.GetFileName(file);
                open.PerformClick();
            };
        }

        private static void waitForList()
        {
            // This is a fixed wait with no condition: 20 rounds of 25 ms pump messages for about
            // half a second.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(25);
            }
        }

        /// <summary>
        /// Writes a square GIF of random colours under dir and returns its path. The fixed seed
        /// gives the same pixels every run. The noise keeps the file's size growing with its side,
        /// so a side of 400 gives a far larger file than 40.
        /// </summary>
        private string gif(string name, int size)
        {
            string file = Path.Combine(dir, name);
            Bitmap picture = new Bitmap(size, size);
            Random random = new Random(1);
            for (int x = 0; x < size; x++)
            {
                for (int y = 0; y < size; y++)
                {
                    picture.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                }
            }
            picture.Save(file, ImageFormat.Gif);
            picture.Dispose();
            return file;
        }

        private static int logoBytes()
        {
            // Reads the stored logo of setup row 1 as bytes. After an erase the tests expect a
            // length of exactly 1.
            return ((byte[])Value("SELECT Clublogo FROM Setup WHERE ID = 1")).Length;
        }

        /// <summary>The unit columns of the distance and result lists.</summary>
        private string[] unitHeaders()
        {
            return new[] { Control<ColumnHeader>("distanceMiles_columnHeader").Text, Control<ColumnHeader>("distanceYards_columnHeader").Text, Control<ColumnHeader>("resultVelocity_columnHeader").Text };
        }

        [Fact]
        public void ClubDataIsSavedOnLeavingThePageAndShownAfterARestart()
        {
            Control<TextBox>("clubStreet_textBox").Text = "1 High Street";
            Control<TextBox>("locality_textBox").Text = "Leeds";
            // RPRA clubs type their own abbreviation or choose a race coding.
            ComboBox codings = Control<ComboBox>("clubAbbre_comboBox");
            Assert.True(codings.Visible);
            Control<TextBox>("clubAbbre_textBox").Text = "LDS";
            // Leaving the page is what saves club data, so each check of the database follows a
            // switch to the home page.
            Click("navHome_linkLabel_LinkClicked");
            Assert.Equal("LDS", Value("SELECT Abkuerzung FROM RaceCoding WHERE Digit = 0"));
            Assert.Equal("Leeds", Value("SELECT Ort FROM Clubdata"));

            Click("navSetup_linkLabel_LinkClicked");
            codings.SelectedIndex = codings.FindStringExact("National Flying Club");
            Click("navHome_linkLabel_LinkClicked");
            // Picking a coding from the list stores its number in Clubdata, 2 for this one.
            Assert.Equal(2, Convert.ToInt32(Value("SELECT RaceCode FROM Clubdata")));

            Restart();
            Click("navSetup_linkLabel_LinkClicked");
            Assert.Equal("1 High Street", Control<TextBox>("clubStreet_textBox").Text);
            Assert.Equal("National Flying Club", Control<ComboBox>("clubAbbre_comboBox").Text);
            Assert.Equal("NFC", Control<TextBox>("clubAbbre_textBox").Text);
            // After a restart the chosen coding fills the abbreviation box and disables it.
            Assert.False(Control<TextBox>("clubAbbre_textBox").Enabled);
        }

        [Fact]
        public void RaceCodingsAreThoseOfTheRulesDigitHereAndInTheFirstStart()
        {
            // Rules with digit 10 after ID 8, as step 2.3 adds Romania's; the National Flying Club is linked to them.
            OLEDatabase.getInstance().executeStatement("INSERT INTO ClubRules (Name, Abkuerzung, Digit, Anzeigen) values ('Romania', 'RO', 10, '1');");
            // The link table joins rules to codings by Digit, not by ID.
            OLEDatabase.getInstance().executeStatement("INSERT INTO LibPointForRaceCoding (ClubRules_Digit, RaceCoding_Digit) values (10, 2);");
            object romania = Value("SELECT ID FROM ClubRules WHERE Digit = 10");
            // The new rule's ID must differ from its Digit 10. Otherwise a lookup by ID would pass
            // by chance, and the test could not tell the two apart.
            Assert.NotEqual(10, Convert.ToInt32(romania));
            Click("navHome_linkLabel_LinkClicked");
            // The rules are changed while the setup page is not shown, so returning to it reloads
            // the coding list.
            OLEDatabase.getInstance().executeStatement("UPDATE Clubdata SET Regeln = " + romania + ";");
            Click("navSetup_linkLabel_LinkClicked");
            // Only the entries after the first two are compared. They must be exactly the codings
            // linked to digit 10.
            Assert.Equal(new[] { "National Flying Club" }, Control<ComboBox>("clubAbbre_comboBox").Items.Cast<RaceCoding>().Skip(2).Select(c => c.club));

            FirstStart first = new FirstStart();
            // Choosing rules on the first-start form must fill its own coding list the same way.
            ComboBox rules = Control<ComboBox>(first, "clubRules_comboBox");
            rules.SelectedIndex = rules.FindStringExact("Romania");
            Assert.Equal(new[] { "National Flying Club" }, Control<ComboBox>(first, "clubAbbre_comboBox").Items.Cast<RaceCoding>().Skip(2).Select(c => c.club));
            first.Dispose();
        }

        [Fact]
        public void LoadedLogoIsStoredAndShownTooLargeOrNoPictureIsRefusedAndEraseRemovesIt()
        {
            answerFile(gif("logo.gif", 40));
            Click("SetupLoadclubLogo_button_Click");
            // A stored logo is longer than the single byte left after an erase.
            Assert.True(logoBytes() > 1);
            Restart();
            Click("navSetup_linkLabel_LinkClicked");
            Assert.NotNull(Control<PictureBox>("SetupLogoPictureBoxpictureBox").Image);

            answerFile(gif("large.gif", 400));
            Click("SetupLoadclubLogo_button_Click");
            // The file has a picture extension but holds text, so loading it must fail.
            File.WriteAllText(Path.Combine(dir, "text.gif"), "no picture");
            answerFile(Path.Combine(dir, "text.gif"));
            Click("SetupLoadclubLogo_button_Click");
            // The last three messages, in order, are the size refusal for the large GIF, then a
            // dialog and the load-failure title for the text file.
            Assert.Equal(new[] { Text("PictureToLarge"), "DialogForm", Text("PictureLoadFailedTitel") }, shown.GetRange(shown.Count - 3, 3));
            // Neither refused file replaces the logo loaded before.
            Assert.NotNull(Setup.getInstance().Clublogo);

            Click("SetupEraseclubLogo_button_Click");
            Assert.Null(Control<PictureBox>("SetupLogoPictureBoxpictureBox").Image);
            Assert.Null(Setup.getInstance().Clublogo);
            Assert.Equal(1, logoBytes());
        }

        [Fact]
        public void OptionsAreStoredAtOnceAndHoldAfterARestartUnitsSwitchTheDistanceAndResultLists()
        {
            Control<NumericUpDown>("setupCopies_numericUpDown").UpButton();
            Control<NumericUpDown>("setupDays_numericUpDown").DownButton();
            Control<CheckBox>("setupShowPigComment_checkBox").Checked = true;
            // Setting Checked alone does not save, so the MouseClick handler is fired to store the
            // option.
            Click("setupShowPigComment_checkBox_MouseClick");
            Control<ComboBox>("setupMode_comboBox").SelectedIndex = 0;
            // The mode is stored on leaving the list, so Leave is fired after the index changes.
            Click("setupMode_comboBox_Leave");
            Assert.Equal(new object[] { 2, 29, true, true }, new object[] { Convert.ToInt32(Value("SELECT Copies FROM Setup")),
                Convert.ToInt32(Value("SELECT Backupdays FROM Setup")), Convert.ToBoolean(Value("SELECT ShowPigComment FROM Setup")),
                Convert.ToBoolean(Value("SELECT CheckMarkers FROM Setup")) });
            Assert.Equal(new[] { Text("Kilometres"), Text("Metres"), Text("MetresPerMinute") }, unitHeaders());

            Restart();
            // The unit columns are already set after a restart, before the setup page is opened.
            Assert.Equal(Text("Kilometres"), Control<ColumnHeader>("distanceMiles_columnHeader").Text);
            Click("navSetup_linkLabel_LinkClicked");
            Assert.Equal(2m, Control<NumericUpDown>("setupCopies_numericUpDown").Value);
            Assert.Equal(29m, Control<NumericUpDown>("setupDays_numericUpDown").Value);
            Assert.True(Control<CheckBox>("setupShowPigComment_checkBox").Checked);
            Assert.Equal(0, Control<ComboBox>("setupMode_comboBox").SelectedIndex);

            Control<ComboBox>("setupMode_comboBox").SelectedIndex = 1;
            Click("setupMode_comboBox_Leave");
            Assert.Equal(new[] { Text("Miles"), Text("Yards"), Text("YardsPerMinute") }, unitHeaders());
        }

        [Fact]
        public void BackupIsADatedCopyWhichRestoresUpgradedAndTheLiveFileIsRefused()
        {
            // A file of version 2.7, before the 2.8 step added the PL ring rule.
            Assert.True(OLEDatabase.getInstance().executeStatements("DELETE FROM PigeonRulesforClubRules WHERE Rules_ID = 32",
                "DELETE FROM Rules WHERE Digit = 32", "UPDATE Setup SET Version = '2.7' WHERE ID = 1"));
            Click("SetupBackupnow_button_Click");
            string backup = Assert.Single(Directory.GetFiles(Path.Combine(dir, "Database backup")));
            // The backup's name starts with the database name and the year and month, with the
            // month unpadded, for example "evvolia2 2024-3-".
            Assert.StartsWith("evvolia2 " + DateTime.Now.Year + "-" + DateTime.Now.Month + "-", Path.GetFileName(backup));
            Assert.Contains(Text("BackupSuccessfulTitel"), shown);

            // The name is changed and saved after the backup, so the restore has to bring back
            // "Test Club".
            Control<TextBox>("clubName_textBox").Text = "Other Club";
            Click("navHome_linkLabel_LinkClicked");
            Click("navSetup_linkLabel_LinkClicked");
            answerFile(backup);
            Click("SetupLoadBackup_button_Click");
            // A warning comes before the restore, then the success message.
            Assert.Equal(new[] { Text("Warning"), Text("RestoreSuccessful") }, shown.GetRange(shown.Count - 2, 2));
            Assert.Equal("Test Club", Control<TextBox>("clubName_textBox").Text);
            Assert.Equal("2.8", Value("SELECT Version FROM Setup"));
            Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM Rules WHERE Digit = 32")));

            // Choosing the live database file is refused, and its data stays as it was.
            answerFile(Path.Combine(dir, "evvolia2.dat"));
            Click("SetupLoadBackup_button_Click");
            Assert.Equal(Text("CurrentDatabase"), shown[shown.Count - 1]);
            Assert.Equal("Test Club", Value("SELECT Name FROM Clubdata"));
        }

        [Fact]
        public void OldBackupIsImportedAndAFailedImportPutsTheLiveDatabaseBack()
        {
            string old = Path.Combine(dir, "old.dat");
            // A database in the old format is imported through the same restore button.
            DatabaseTests.writeOldDatabase(old);
            answerFile(old);
            Click("SetupLoadBackup_button_Click");
            Assert.Equal(Text("RestoreSuccessful"), shown[shown.Count - 1]);
            // Malta's rules have no race codings to choose.
            Assert.Equal("Valletta RPC", Control<TextBox>("clubName_textBox").Text);
            Assert.False(Control<ComboBox>("clubAbbre_comboBox").Visible);
            // A member, its clock serial and its single pigeon are carried over by the import.
            Assert.Equal(new object[] { "Borg", 4711, 1 }, new object[] { Value("SELECT Name FROM Member WHERE ID = 7"),
                Convert.ToInt32(Value("SELECT SerialNumber FROM Clock WHERE Member_ID = 7")), Convert.ToInt32(Value("SELECT COUNT(*) FROM Pidgeon WHERE Member_ID = 7")) });

            // Its club table is missing, so the import fails after the live file was deleted.
            string broken = Path.Combine(dir, "broken.dat");
            DatabaseTests.writeDatabase(broken, "CREATE TABLE Setup (ID INT NOT NULL IDENTITY(1,1), Version VARCHAR(10) NULL);",
                "INSERT INTO Setup (Version) values ('1.4')");
            answerFile(broken);
            Click("SetupLoadBackup_button_Click");
            // After the failed import the live database is back, still holding the club imported
            // before.
            Assert.Equal(Text("DBRestoreFailed"), shown[shown.Count - 1]);
            Assert.Equal("Valletta RPC", Value("SELECT Name FROM Clubdata"));
        }

        [Fact]
        public void FirstStartLoadsAndErasesTheLogoAndFiltersKeysAsTheSetupPage()
        {
            FirstStart first = new FirstStart();
            // OnKeyPress is protected, so it is called by reflection. A key counts as passed when
            // no handler set Handled, and the keys that pass are returned in order.
            Func<TextBox, string> passed = delegate (TextBox box)
            {
                string keys = "";
                foreach (char key in "aZ1 '\\\b\u00e4")
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(key);
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
                    keys += e.Handled ? "" : key.ToString();
                }
                return keys;
            };
            // For each box, the first-start form must let through exactly the same keys as the
            // setup page.
            foreach (string box in new[] { "clubName_textBox", "clubStreet_textBox", "postcode_textBox", "locality_textBox", "clubAbbre_textBox" })
            {
                Assert.Equal(passed(Control<TextBox>(box)), passed(Control<TextBox>(first, box)));
            }
            // For the abbreviation, only the two letters and backspace pass. Digits, space,
            // quotes, backslash and the umlaut are refused.
            Assert.Equal("aZ\b", passed(Control<TextBox>(first, "clubAbbre_textBox")));

            answerFile(gif("LOGO.GIF", 40));
            // The first-start handlers are private and are fired directly by reflection with null
            // sender and arguments.
            typeof(FirstStart).GetMethod("SetupLoadclubLogo_button_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(first, new object[] { null, null });
            Assert.NotNull(Control<PictureBox>(first, "SetupLogoPictureBoxpictureBox").Image);
            Assert.True(logoBytes() > 1);
            typeof(FirstStart).GetMethod("SetupEraseclubLogo_button_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(first, new object[] { null, null });
            Assert.Null(Control<PictureBox>(first, "SetupLogoPictureBoxpictureBox").Image);
            // Erasing on the first-start form leaves the same one-byte logo as erasing on the
            // setup page.
            Assert.Equal(1, logoBytes());
            first.Dispose();
        }
    }
}

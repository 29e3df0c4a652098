/*
 * Runs the Races page menu jobs against one race whose data the constructor writes straight into
 * the database: distances, result calculation, status, hand-entered clock times, the clocking
 * sheet and XML export. The helpers drive controls by raising their protected On... methods
 * through reflection, enter the other clock's times in a fixed sequence, and wait for printed
 * PDFs, whose text is read with pdftotext. Tests that check results call distance before
 * enterTimes, and menu always opens the page and picks the first race row before running a
 * handler.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Evvolia.Tests
{
    /// <summary>
    /// The jobs of the Races page's menu on one race of the day below: John Smith has a clock
    /// entered by its serial number and rings 101-103, Jane Doe has none.
    /// </summary>
    public class RaceEvaluationTests : MainWindowFolder
    {
        /// <summary>
        /// A fixed day keeps the times and worked values the same on every run; the race is
        /// liberated at 07:00 of it.
        /// </summary>
        private readonly DateTime day = new DateTime(2025, 6, 14);
        /// <summary>
        /// John's member ID as the database returned it, spliced into the SQL text of later
        /// statements.
        /// </summary>
        private readonly object john;

        public RaceEvaluationTests()
        {
            OLEDatabase db = OLEDatabase.getInstance();
            db.executeStatement("INSERT INTO Member (Name, LoftLetter, LoftNumber) values ('John Smith', 'GB', '1234');");
            db.executeStatement("INSERT INTO Member (Name, LoftLetter, LoftNumber) values ('Jane Doe', 'GB', '5678');");
            john = Value("SELECT ID FROM Member WHERE Name = 'John Smith'");
            // The clock row has only a serial number and a synchronise date and no firmware
            // fields, which the arrival-time test treats as a clock entered by hand.
            db.executeStatement("INSERT INTO Clock (Member_ID, SerialNumber, DateSynchronise) values (" + john + ", 4711, " + date(day) + ");");
            for (int ring = 101; ring <= 103; ring++)
            {
                db.executeStatement("INSERT INTO Pidgeon (Regeln, Member_ID, Color_ID, Geburtsjahr, RegistrationLetter, RegistrationNumber, "
                    + "electronicNumber, sex, Notes) values (1, " + john + ", 1, 21, 'A', " + ring + ", '0000000000', '1', '');");
            }
            // Code 5003 at 07:00 is the only race, so menu's row 0 is always this one unless a
            // test adds another.
            db.executeStatement("INSERT INTO LiberationPoints (LiberationCode, Abbreviation, LiberationSiteDetails, LibarationDate) "
                + "values ('5003', 'ARRAS', 'Arras, France', " + date(day.AddHours(7)) + ");");
        }

        /// <summary>Opens the Races page and runs an item of the race's menu.</summary>
        private void menu(string handler)
        {
            Click("navRaces_linkLabel_LinkClicked");
            Select(Control<ListView>("races_listView"), 0);
            Click(handler);
        }

        /// <summary>A date as the program writes it: quoted text in the current culture.</summary>
        private static string date(DateTime value)
        {
            // The G pattern gives the short date and long time in the current culture, and the
            // quotes make it a text literal in the SQL.
            return "'" + value.ToString("G") + "'";
        }

        /// <summary>Runs a protected On... method of a control, as the control's message does.</summary>
        private static void raise(Control control, string method, EventArgs e)
        {
            // GetMethod returns null when no such method exists, so Invoke then throws
            // NullReferenceException; the single argument is the event args.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>Clicks a cell of the distance list, types the text into its editor and presses Enter.</summary>
        private void type(int row, int column, string text)
        {
            ListView list = Control<ListView>("distance_listViewEx");
            Rectangle cell = list.Items[row].Bounds;
            // The x coordinate lies 3 pixels into the wanted column: the item's left edge plus the
            // widths of all earlier columns, so column 2 adds the widths of columns 0 and 1.
            int x = cell.Left + 3 + list.Columns.Cast<ColumnHeader>().Take(column).Sum(c => c.Width);
            // A mouse-up at that point is what opens the cell's editor, which is checked to be
            // visible below.
            raise(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, cell.Top + 3, 0));
            // Column 2 is edited in the miles box and any other column in the yards box.
            TextBox editor = Control<TextBox>(column == 2 ? "distanceMiles_textBox" : "distanceYards_textBox");
            Assert.True(editor.Visible);
            editor.Text = text;
            // A key-up is raised before the Enter key-down, and Enter commits the typed text.
            raise(editor, "OnKeyUp", new KeyEventArgs(Keys.D0));
            raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        private void setTime(string picker, DateTime time)
        {
            // Both pickers of a pair take the full value, each showing its own part of it.
            Control<DateTimePicker>(picker + "Date_dateTimePicker").Value = time;
            Control<DateTimePicker>(picker + "Time_dateTimePicker").Value = time;
        }

        /// <summary>
        /// On the other clocks' page: John's clock set at 06:00 and read at 14:00 running 40 s fast;
        /// ring 102 found by its number and saved with Enter, ring 101 saved with the button.
        /// </summary>
        private void enterTimes()
        {
            menu("addEditOtherCockToolStripMenuItem_Click");
            setTime("memberSet", day.AddHours(6));
            setTime("masterCheck", day.AddHours(14));
            // At 14:00 the member clock reads 40 s ahead of the master, the gain used to correct
            // the arrival times.
            setTime("memberCheck", day.AddHours(14).AddSeconds(40));
            Control<TextBox>("addEditSearch_textBox").Text = "102";
            setTime("ankunft", day.AddHours(9.5));
            // A carriage return in the arrival time picker saves ring 102 without the OK button.
            raise(Control<DateTimePicker>("ankunftTime_dateTimePicker"), "OnKeyPress", new KeyPressEventArgs('\r'));
            Control<TextBox>("addEditSearch_textBox").Text = "101";
            setTime("ankunft", day.AddHours(10));
            Click("addEditOK_button_Click");
        }

        private void distance()
        {
            // Only John gets a distance, 312 miles 1045 yards; Jane has none.
            OLEDatabase.getInstance().executeStatement("INSERT INTO LiberationPoints_has_Member (LiberationPoints_Code, Member_ID, Miles, Yards) "
                + "values ('5003', " + john + ", 312, 1045);");
        }

        private static string[] row(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>Answers the print dialog with OK and returns the text of the PDF it printed.</summary>
        private string print(string handler, string expected)
        {
            // The home directory is the sixth colon-separated field of the current user's line in
            // /etc/passwd, and PDFs are looked for in its PDF folder.
            string pdfDir = Path.Combine(File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5], "PDF");
            // Files last written more than one second before the click are skipped, so a PDF from
            // an earlier run is never read.
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            Answer = delegate (Form form) { form.AcceptButton.PerformClick(); };
            Click(handler);
            // 240 tries 250 ms apart wait up to about 60 seconds.
            for (int i = 0; i < 240; i++)
            {
                Thread.Sleep(250);
                foreach (FileInfo pdf in Directory.Exists(pdfDir) ? new DirectoryInfo(pdfDir).GetFiles("*.pdf") : new FileInfo[0])
                {
                    if (pdf.LastWriteTimeUtc < start)
                    {
                        continue;
                    }
                    // -layout keeps the page's column layout and - sends the text to standard
                    // output.
                    using (Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false }))
                    {
                        string text = pdftotext.StandardOutput.ReadToEnd();
                        if (text.Contains(expected))
                        {
                            // The matched PDF is deleted so a later print cannot match it again.
                            pdf.Delete();
                            return text;
                        }
                    }
                }
            }
            // An empty string after the wait makes the caller's Contains checks fail.
            return "";
        }

        [Fact]
        public void DistancesTypedIntoTheListAreStoredShownAgainAndSorted()
        {
            menu("distanceToolStripMenuItem_Click");
            Assert.Equal(11, Control<TabControl>("tabControl1").SelectedIndex);
            type(0, 2, "312");
            // 1800 yards is refused with LessThanTitel, while the 1045 typed next is stored at
            // once, before OK.
            type(0, 3, "1800");
            Assert.Equal(Text("LessThanTitel"), shown.Last());
            type(0, 3, "1045");
            Assert.Equal(1045, Convert.ToInt32(Value("SELECT Yards FROM LiberationPoints_has_Member WHERE Member_ID = " + john)));

            Click("distanceOK_button_Click");
            menu("distanceToolStripMenuItem_Click");
            ListView list = Control<ListView>("distance_listViewEx");
            Assert.Equal(new[] { "John Smith", "GB 1234", "312", "1045" }, row(list.Items[0]));
            // A click on the Miles header sorts by miles, a second one the other way round.
            raise(list, "OnColumnClick", new ColumnClickEventArgs(2));
            // Jane has no distance, so she comes first when miles sort ascending.
            Assert.Equal("Jane Doe", list.Items[0].Text);
            raise(list, "OnColumnClick", new ColumnClickEventArgs(2));
            Assert.Equal("John Smith", list.Items[0].Text);
        }

        [Fact]
        public void ResultRanksByCorrectedVelocityRenumbersWhenUntickedAndPrintsTheTickedRows()
        {
            // The distance is stored before times are entered, because the calculation divides it
            // by the flight time.
            distance();
            enterTimes();
            menu("calculateToolStripMenuItem_Click");

            // 550165 yards; the clock gained 40 s in 8 h, so 17.5 s by 09:30 and 20 s by 10:00.
            ListView list = Control<ListView>("result_listViewEx");
            // Ring 102 arrived at 09:30, 2:30:00 after liberation; less 17.5 s gain that is 8982.5
            // s, shown as 02:29:42, and 550165 yards over 149.708 minutes gives 3674.91 yards per
            // minute.
            Assert.Equal(new[] { "", "1", "John Smith", "GB 21 A 00102", day.AddHours(9.5).ToString("T"), "02:29:42", (3674.91233).ToString(), "312/1045" }, row(list.Items[0]));
            // Ring 101 flew 3:00:00 less 20 s, which is 10780 s shown as 02:59:40, and 550165
            // yards over 179.667 minutes gives 3062.14.
            Assert.Equal(new[] { "2", "02:59:40", (3062.142857).ToString() }, new[] { 1, 5, 6 }.Select(i => row(list.Items[1])[i]));
            list.Items[0].Checked = false;
            // Unticking row 0 shows - - - as its place and moves ring 101 up to place 1.
            Assert.Equal(new[] { "- - -", "1" }, list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));

            string printed = print("ResultBevelPrinter_button_Click", "GB 21 A 00101");
            Assert.Contains("Arras, France", printed);
            // Only ticked rows are printed, so ring 102 is missing while 101 and the site details
            // appear.
            Assert.DoesNotContain("00102", printed);
        }

        [Fact]
        public void StatusCountsThePigeonsMarkedAndArrivedPerClock()
        {
            enterTimes();
            // Ring 103 marked on John's clock, and a ring of Jane's on her own clock, neither back.
            OLEDatabase db = OLEDatabase.getInstance();
            // This runs before Jane's race exists, so the only Race row is John's and ring 103 is
            // marked on it alone.
            db.executeStatement("INSERT INTO RacePigeon (Race_ID, Pidgeon_ID) SELECT r.ID, p.ID FROM Race r, Pidgeon p WHERE p.RegistrationNumber = 103;");
            object jane = Value("SELECT ID FROM Member WHERE Name = 'Jane Doe'");
            db.executeStatement("INSERT INTO Clock (Member_ID, SerialNumber, DateSynchronise, FirmwareRB, BIOSRB, CountryRB) values (" + jane + ", 4712, " + date(day) + ", '1.0', '1.0', 'E');");
            db.executeStatement("INSERT INTO Pidgeon (Regeln, Member_ID, Color_ID, Geburtsjahr, RegistrationLetter, RegistrationNumber, electronicNumber, sex, Notes) "
                + "values (1, " + jane + ", 1, 21, 'B', 201, '0000000000', '1', '');");
            db.executeStatement("INSERT INTO Race (Clock_ID, LiberationPoints_ID) SELECT c.ID, l.ID FROM Clock c, LiberationPoints l WHERE c.SerialNumber = 4712;");
            // The join to clock 4712 attaches ring 201 to Jane's race only.
            db.executeStatement("INSERT INTO RacePigeon (Race_ID, Pidgeon_ID) SELECT r.ID, p.ID FROM Race r, Clock c, Pidgeon p WHERE r.Clock_ID = c.ID AND c.SerialNumber = 4712 AND p.RegistrationNumber = 201;");
            menu("statusToolStripMenuItem_Click");

            // John has 101, 102 and 103 marked and the two timed rings arrived; Jane has 201
            // marked and none arrived.
            Assert.Equal(new[] { new[] { "John Smith", "4711", "3", "2" }, new[] { "Jane Doe", "4712", "1", "0" } },
                Control<ListView>("statusRace_listViewEx").Items.Cast<ListViewItem>().Select(row));
        }

        [Fact]
        public void TimesOfAnOtherClockAreStoredListedAndPrintedAsAClockingSheet()
        {
            enterTimes();
            // Saving a ring again replaces its time.
            Control<TextBox>("addEditSearch_textBox").Text = "101";
            setTime("ankunft", day.AddHours(10.25));
            Click("addEditOK_button_Click");

            // TimeModul holds the member clock's check time, 14:00:40, not the master's.
            Assert.Equal(day.AddHours(14).AddSeconds(40), Convert.ToDateTime(Value("SELECT TimeModul FROM Race")));
            // Two rows after saving ring 101 twice show that the second save replaced its time.
            Assert.Equal(2, Convert.ToInt32(Value("SELECT COUNT(*) FROM RacePigeon")));
            // Timed rings are listed by arrival, 102 and then 101 at its new 10:15, and ring 103,
            // still untimed, comes last with an empty time.
            Assert.Equal(new[] { new[] { "GB 21 A 00102", day.AddHours(9.5).ToString("G") }, new[] { "GB 21 A 00101", day.AddHours(10.25).ToString("G") }, new[] { "GB 21 A 00103", "" } },
                Control<ListView>("addEdiTimeRing_listViewEx").Items.Cast<ListViewItem>().Select(row));

            string printed = print("addEditBevelPrint_button_Click", "GB 21 A 00102");
            Assert.Contains("John Smith", printed);
            Assert.Contains(day.AddHours(14).AddSeconds(40).ToString("G"), printed);
            // Ring 103 has no time and is left off the sheet.
            Assert.DoesNotContain("00103", printed);
        }

        [Fact]
        public void RingsClockedInOneRaceAreListedUnclockedForTheNext()
        {
            enterTimes();
            // A second race, code 5004, a week after the first.
            OLEDatabase.getInstance().executeStatement("INSERT INTO LiberationPoints (LiberationCode, Abbreviation, LiberationSiteDetails, LibarationDate) "
                + "values ('5004', 'TOURS', 'Tours, France', " + date(day.AddDays(7)) + ");");
            Click("navRaces_linkLabel_LinkClicked");
            ListView races = Control<ListView>("races_listView");
            // The race is picked by its code because the list now holds two races.
            Select(races, races.Items.Cast<ListViewItem>().First(i => i.Text == "5004").Index);
            Click("addEditOtherCockToolStripMenuItem_Click");
            // Times from the Arras race are not carried over; the rows are sorted here because the
            // list's order is not checked.
            Assert.Equal(new[] { new[] { "GB 21 A 00101", "" }, new[] { "GB 21 A 00102", "" }, new[] { "GB 21 A 00103", "" } },
                Control<ListView>("addEdiTimeRing_listViewEx").Items.Cast<ListViewItem>().Select(row).OrderBy(r => r[0]));
        }

        [Fact]
        public void EnterInTheArrivalTimeWithNoMemberAsksForOne()
        {
            // John's clock was read from the clock, so no member has a clock entered by hand.
            OLEDatabase.getInstance().executeStatement("UPDATE Clock SET FirmwareRB = '0307', BIOSRB = '0207', CountryRB = 'E';");
            menu("addEditOtherCockToolStripMenuItem_Click");
            // With no hand-entered clock, Enter in the arrival time asks for a member instead of
            // saving.
            raise(Control<DateTimePicker>("ankunftTime_dateTimePicker"), "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal(Text("SelectMemberEditClocksTitle"), shown.Last());
        }

        [Fact]
        public void ExportWritesTheRaceWithItsFlyersClocksAndPigeons()
        {
            distance();
            enterTimes();
            // Ring 102 has no colour set.
            OLEDatabase.getInstance().executeStatement("UPDATE Pidgeon SET Color_ID = null WHERE RegistrationNumber = 102;");
            string file = Path.Combine(dir, "arras.xml");
            Answer = delegate (Form form)
            {
                // Single requires exactly one drop-down combo box on the save dialog, and it takes
                // the file path.
                form.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                form.AcceptButton.PerformClick();
            };
            menu("exportAsXMLToolStripMenuItem_Click");

            Assert.Equal(Text("ExportSuccessfulTitle"), shown.Last());
            XmlDocument xml = new XmlDocument();
            xml.Load(file);
            Assert.Equal("5003", xml.SelectSingleNode("/EVVOLIA_Manager/Race/Code").InnerText);
            XmlNode flyer = xml.SelectSingleNode("/EVVOLIA_Manager/Race/Flyer");
            Assert.Equal("John Smith", flyer["FlyersName"].InnerText);
            // 550165 is 312 × 1760 + 1045 yards, tagged with the imperial format.
            Assert.Equal("550165", flyer["Distance"].InnerText);
            Assert.Equal("imperial", flyer["Distance"].GetAttribute("Format"));
            Assert.Equal("4711", flyer["Clock"]["SerialNumber"].InnerText);
            // Dates are written as MM/dd/yyyy HH:mm:ss, as the expected text shows.
            Assert.Equal("06/14/2025 06:00:00", flyer["Clock"]["MemberSet"].InnerText);
            // Pigeons appear in arrival order, and ring 102 is exported even though its colour is
            // null.
            Assert.Equal(new[] { "102 06/14/2025 09:30:00", "101 06/14/2025 10:00:00" },
                flyer["Clock"].SelectNodes("Pigeon").Cast<XmlNode>().Select(p => p["RegistrationNumber"].InnerText + " " + p["Time"].InnerText));
        }
    }
}

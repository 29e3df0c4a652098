/*
 * Drives the clock jobs through the main window the way a user would. Each test writes the clock's
 * state files into the clock folder, clicks the window's handlers through MainWindowFolder's
 * helpers, and then checks the database, the dialogs shown and the files the program writes back.
 * The two State methods write and read those files; every write replaces the whole file, so keys
 * set by an earlier write are gone afterwards. importJohn, addRing, synchronise and clocks chain
 * clicks in the order the pages need them. Wait pumps the message loop so that results the worker
 * threads post through Invoke arrive before the asserts run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Evvolia.Tests
{
    /// <summary>
    /// The clock jobs as a user runs them in the window, with the clock stand-in's state as the
    /// pocket clock 123456 in the base station. The club's rules (RPRA) want clocks of country E.
    /// </summary>
    public class ClockJobsTests : MainWindowFolder
    {
        /// <summary>John Smith's clock: his address, loft AB 123 and two rings.</summary>
        private static readonly string[] john = {
            "S1LS1 4AB   Leeds               AA",
            "S2High Street 1       0113 4960000   ",
            "S3RPRAAB00123John Smith          5323451234567",
            "Z  GB20  GB054321C0000000000M",
            "Z  GB21  GB012345H0004A3F2C1J" };

        /// <summary>
        /// Writes the named file in the clock folder, replacing all of its lines; this is how a
        /// test sets what the base station holds.
        /// </summary>
        private void State(string file, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(dir, "clock", file), lines);
        }

        /// <summary>
        /// Reads a clock file back to check what the program uploaded. In admin.txt the S lines
        /// come first and the ring lines after them.
        /// </summary>
        private string[] State(string file)
        {
            return File.ReadAllLines(Path.Combine(dir, "clock", file));
        }

        /// <summary>Lets the window run until the workers, which report through Invoke, are done.</summary>
        private static void Wait(Func<bool> done)
        {
            // The deadline is twenty seconds from now; a condition still false by then fails the
            // test instead of hanging it.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                // Runs pending window messages, among them the Invoke calls the workers post;
                // without this, done could never turn true on this thread.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Imports John Smith with his clock and rings on the add-member page.</summary>
        private void importJohn()
        {
            // The admin file holds the member data and two rings, so the add-member page finds
            // data to import; without the file the import shows the no-data message.
            State("admin.txt", john);
            Click("addMember_button_Click");
            Click("addeditMemberAddNext_button_Click");
        }

        /// <summary>Adds a ring on the member's Pigeons page.</summary>
        private void addRing(string year, string letter, string number)
        {
            // Only one member is listed here, so index 0 is the member the ring is added to.
            Select(Control<ListView>("member_ListView"), 0);
            Click("Pigeon_toolStripMenuItem_Click");
            Click("PidgeonAddRing_button_Click");
            Control<TextBox>("PidgeonBirthYear_textBox").Text = year;
            Control<TextBox>("PidgeonRegLetter_textBox").Text = letter;
            // These fields become a ring line in the upload: year 22, letter AB and number 777
            // give a line starting "Z  GB22  AB000777", with the number padded to six digits.
            Control<TextBox>("PidgeonRegNum_textBox").Text = number;
            Click("PidgeonEnter_button_Click");
        }

        /// <summary>Synchronises the clock in the base with Next clock and Yes.</summary>
        private void synchronise()
        {
            Click("navSynchronise_linkLabel_LinkClicked");
            Click("synchNext_button_Click");
            Click("synchYes_button_Click");
            // The Next button is enabled again only when the synchronisation has finished, so
            // waiting on it keeps the asserts behind the worker.
            Wait(() => Control<Button>("synchNext_button").Enabled);
        }

        /// <summary>The Clocks page of the first member: serial and "needs a synchronisation".</summary>
        private string[] clocks()
        {
            Click("navMembers_linkLabel_LinkClicked");
            Select(Control<ListView>("member_ListView"), 0);
            Click("Clocks_toolStripMenuItem_Click");
            // Each row reads as the serial, a blank and the fifth column's text, e.g. "123456 No"
            // for a clock just read and "4711 Yes" for one typed in by hand.
            return Control<ListView>("clock_listView").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[4].Text).ToArray();
        }

        /// <summary>The messages shown, without the search's own dialog, which may close unseen.</summary>
        private IEnumerable<string> messages()
        {
            // Filtering out this dialog keeps the Skip counts in the tests independent of whether
            // it was recorded.
            return shown.Where(s => s != "SearchComport");
        }

        [Fact]
        public void FirstSynchronisationSearchesTheBaseStationAndStoresItsPortWhichTheNextStartOpens()
        {
            // A new install: no port is stored, so the start opens none.
            Setup.getInstance().Comport = "";
            // Saving the empty port makes the restart below act as a first start with no port to
            // open.
            DBCommunication.getInstance().saveSetup();
            Restart();
            // With no base station answering, Next searches, finds none and shows the warning;
            // Skip(2) passes over the messages shown before this step.
            State("clock.conf", "base=0");
            Click("navSynchronise_linkLabel_LinkClicked");
            Click("synchNext_button_Click");
            Assert.Equal(new[] { Text("Warning"), Text("NoBaseStationFound") }, messages().Skip(2));

            // The search finds the base station; then its clock answers, one of no member.
            State("clock.conf", "port=4");
            // Replacing the file drops base=0, so the search now finds the base on port 4, and the
            // clock there answers with a serial that no member owns.
            Click("synchNext_button_Click");
            Assert.Equal(new[] { Text("Warning"), Text("UnknownClock") }, messages().Skip(4));
            // The port found is stored with a COM prefix, together with protocol 1, and the next
            // start reads both.
            Assert.Equal("COM4", Value("SELECT Comport FROM Setup"));
            Assert.Equal(1, Convert.ToInt32(Value("SELECT Protocol FROM Setup")));

            Restart();
            Click("navSynchronise_linkLabel_LinkClicked");
            Click("synchNext_button_Click");
            // After this restart the stored port opens at once: no search warning appears, only
            // the unknown clock, and the window stays usable.
            Assert.Equal(new[] { Text("UnknownClock") }, messages().Skip(6));
            Assert.True(window.Enabled);
        }

        [Fact]
        public void ClockIsAddedByItsSerialNumberAndByReadingItWhichLoadsTheMemberIntoIt()
        {
            Click("navMembers_linkLabel_LinkClicked");
            AddMember("Jane Doe", "CD", "456");
            addRing("22", "CD", "777");
            clocks();
            // Answer handles the modal dialog that Click opens. Here it types the serial and
            // presses OK without Discover, so the clock row exists with no firmware read.
            Answer = delegate (Form form)
            {
                Control<TextBox>(form, "serialnumber_textBox").Text = "4711";
                Control<Button>(form, "ok_button").PerformClick();
            };
            Click("clockAddNew_button_Click");
            Assert.Equal(new[] { "4711 " + Text("Yes") }, clocks());
            Assert.True(Value("SELECT FirmwareRB FROM Clock") is DBNull);

            // With an empty serial, Discover reads the serial and firmware from the clock in the
            // base and loads the member's data into it.
            addClock("");

            Assert.Contains(Text("MemberDataTrans"), shown);
            Assert.Equal(new[] { "123456 " + Text("No") }, clocks());
            Assert.Equal("0307", Value("SELECT FirmwareRB FROM Clock"));
            // The member's S3 line as written to the clock: loft letter CD, loft number padded to
            // 00456, the name padded to twenty characters, then thirteen zeros.
            Assert.Equal("S3RPRACD00456Jane Doe            0000000000000", State("admin.txt")[2]);
            Assert.StartsWith("Z  GB22  CD000777", State("admin.txt")[3]);
        }

        /// <summary>Opens the new-clock dialog, types the serial, presses Discover and then OK.</summary>
        private void addClock(string serial)
        {
            // Any other dialog reaching Answer, such as the messages Discover and OK show, closes
            // without input.
            Answer = delegate (Form form)
            {
                if (form is AddNewClock)
                {
                    Control<TextBox>(form, "serialnumber_textBox").Text = serial;
                    // After this answer, so that the timer answers the dialogs Discover and OK open.
                    form.BeginInvoke(new MethodInvoker(delegate
                    {
                        Control<Button>(form, "discover_button").PerformClick();
                        Control<Button>(form, "ok_button").PerformClick();
                    }));
                }
            };
            Click("clockAddNew_button_Click");
        }

        [Fact]
        public void TypedSerialIsStoredWhenDiscoverFindsNoClock()
        {
            Click("navMembers_linkLabel_LinkClicked");
            AddMember("Jane Doe", "CD", "456");
            clocks();
            // There is no clock in the base, so Discover finds nothing and OK stores the serial
            // the user typed.
            State("clock.conf", "clock=0");
            addClock("4711");
            Assert.Equal(4711, Convert.ToInt32(Value("SELECT SerialNumber FROM Clock")));
        }

        [Fact]
        public void MemberWithClockAndRingsIsImportedFromTheClockButNotFromABlankOne()
        {
            // No admin file has been written yet, so the clock holds no member data and nothing is
            // imported.
            Click("addMember_button_Click");
            Click("addeditMemberAddNext_button_Click");
            Assert.Equal(Text("ClockNotContainAnyData"), shown.Last());
            Assert.Equal(0, Convert.ToInt32(Value("SELECT COUNT(*) FROM Member")));

            importJohn();

            Assert.Equal(Text("ImportSuccess"), shown.Last());
            Assert.Equal("John Smith", Control<ListView>("member_ListView").Items[0].Text);
            // The street from the S2 line lands in the member row, found by the loft letter and
            // number from the S3 line.
            Assert.Equal("High Street 1", Value("SELECT Strasse FROM Member WHERE LoftLetter = 'AB' AND LoftNumber = '00123'"));
            Assert.Equal(new[] { "123456 " + Text("No") }, clocks());
            // From the line "Z  GB21  GB012345H0004A3F2C1J", GB012345 gives registration number
            // 12345, and the ten characters after the H are kept as the electronic number.
            Assert.Equal("0004A3F2C1", Value("SELECT electronicNumber FROM Pidgeon WHERE RegistrationNumber = 12345"));
            Assert.Equal(2, Convert.ToInt32(Value("SELECT COUNT(*) FROM Pidgeon")));
        }

        [Fact]
        public void SynchronisingExchangesRingsBothWaysAndLoadsTheComingRaces()
        {
            importJohn();
            addRing("22", "AB", "777");
            // The clock's admin file gains a ring that only the clock knows (year 19, number
            // 11111), while ring 777 added above exists only in the database.
            State("admin.txt", john.Concat(new[] { "Z  GB19  GB011111C0000000000J" }).ToArray());
            State("clock.conf", "counter=B");
            AddRace("Ulm, Germany", "42", "ULM", DateTime.Today.AddDays(3));

            synchronise();

            // Each of the four steps sets its picture once it has run, so four images mean the
            // whole sequence ran.
            Assert.All(new[] { "synchClockDown", "synchClockCheck", "synchClockMerge", "synchClockUpload" },
                step => Assert.NotNull(Control<PictureBox>(step + "_pictureBox").Image));
            Assert.Contains(State("admin.txt"), l => l.StartsWith("Z  GB22  AB000777"));
            Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM Pidgeon WHERE RegistrationNumber = 11111")));
            // The race three days ahead goes to the clock as one line: "I001", then day and month,
            // the abbreviation padded to eleven characters, and "TST".
            Assert.Equal(new[] { "I001" + DateTime.Today.AddDays(3).ToString("ddMM") + "ULM        TST" }, State("points.txt"));
            Assert.Equal(new[] { "123456 " + Text("No") }, clocks());
        }

        [Fact]
        public void RingWithoutColourIsUploadedWithABlankColour()
        {
            importJohn();
            // Removes the colour from this ring, so its upload has to be built without one.
            OLEDatabase.getInstance().executeStatement("UPDATE Pidgeon SET Color_ID = NULL WHERE RegistrationNumber = 12345");
            addRing("22", "AB", "777");

            synchronise();

            // The colour character at the end of the ring line is uploaded as a blank where the
            // imported line had J, and the line keeps its length.
            Assert.Contains("Z  GB21  GB012345H0004A3F2C1 ", State("admin.txt"));
        }

        [Fact]
        public void ImportAndSynchronisationShowTheirStepsOnTheWindowsThread()
        {
            // As under a debugger: a control changed from another thread throws.
            bool check = System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls;
            // The flag is static for the whole process, so the old value is saved and restored in
            // finally for the other tests.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                importJohn();
                Assert.Equal(Text("ImportSuccess"), shown.Last());
                addRing("22", "AB", "777");
                synchronise();
                Assert.All(new[] { "synchClockDown", "synchClockCheck", "synchClockMerge", "synchClockUpload" },
                    step => Assert.NotNull(Control<PictureBox>(step + "_pictureBox").Image));
            }
            finally
            {
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = check;
            }
        }

        [Fact]
        public void AutomaticSynchronisationWaitsWithTheWindowAnsweringSynchronisesEachClockPutInAndStops()
        {
            importJohn();
            // With no clock in the base, the automatic run starts and waits instead of
            // synchronising at once.
            State("clock.conf", "clock=0");
            Click("navSynchronise_linkLabel_LinkClicked");
            Click("synchAuto_button_Click");
            // While the automatic run is active, the button shows the off label.
            Assert.Equal(Text("AutoOff"), Control<Button>("synchAuto_button").Text);

            State("clock.conf", "counter=B");
            // Putting in a clock with counter B makes the automatic run synchronise it and store B
            // as its SynchCount; Wait keeps the window answering meanwhile.
            Wait(() => "B".Equals(Value("SELECT SynchCount FROM Clock")));
            Click("synchAuto_button_Click");
            // The second press ends the thread, and the test waits for it to exit before changing
            // the clock.
            Wait(() => !Control<Thread>("synchThread").IsAlive);
            State("clock.conf", "counter=C");
            DateTime later = DateTime.Now.AddSeconds(1);
            // A second of message pumping would give a loop still running time to pick up counter
            // C.
            Wait(() => DateTime.Now > later);

            Assert.True(Control<Button>("synchNext_button").Enabled);
            Assert.Equal(Text("AutoOn"), Control<Button>("synchAuto_button").Text);
            // SynchCount is still B, so no synchronisation happened after the stop.
            Assert.Equal("B", Value("SELECT SynchCount FROM Clock"));
        }

        [Fact]
        public void RingsClockedInARaceComeInWithTheirTimesAndAreListedInTheResult()
        {
            importJohn();
            // Arras, from the club's sites: its display text ends in a blank, which the clock drops.
            Click("navRaces_linkLabel_LinkClicked");
            ComboBox sites = Control<ComboBox>("racesLibSiteDetails_comboBox");
            // The site is chosen by its abbreviation including the trailing blank, as it is stored
            // in the list.
            sites.SelectedItem = sites.Items.Cast<LiberationPoints>().First(site => site.Abbreviation == "ARRAS ");
            Control<DateTimePicker>("races_dateTimePicker").Value = DateTime.Today;
            Click("racesAdd_button_Click");
            synchronise();
            // Gives every member a distance of 312 miles 1045 yards to the site with code 5003.
            OLEDatabase.getInstance().executeStatement("INSERT INTO LiberationPoints_has_Member (LiberationPoints_Code, Member_ID, Miles, Yards) "
                + "SELECT '5003', ID, 312, 1045 FROM Member;");
            string day = DateTime.Today.ToString("ddMMyy");
            // One R line with three times on today's date, and one P line clocking the ring line
            // john[4] at 093015 on this day and month.
            State("clockings.txt", "R 1 " + day + "060000 " + day + "180000 " + day + "180004", "P 1 093015" + day.Substring(0, 4) + " " + john[4]);

            synchronise();

            Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM Race")));
            // 9.5 hours plus 15 seconds after midnight is 09:30:15, the time in the clocking line.
            Assert.Equal(DateTime.Today.AddHours(9.5).AddSeconds(15), Convert.ToDateTime(Value("SELECT ClockingTime FROM RacePigeon")));
            Click("navRaces_linkLabel_LinkClicked");
            Select(Control<ListView>("races_listView"), 0);
            Click("calculateToolStripMenuItem_Click");
            ListViewItem result = Assert.Single(Control<ListView>("result_listViewEx").Items.Cast<ListViewItem>());
            // Subitems 1 to 4 hold the place, the member's name, the ring with its leading zero
            // dropped (GB012345 becomes GB 12345) and the clocking time. The race folder is named
            // from TST, the day and month and the site without its trailing blank, and the
            // serial's file repeats the ring line without its first character, followed by the
            // time and date.
            Assert.Equal(new[] { "1", "John Smith", "GB 21 GB 12345", "09:30:15" }, result.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(4).Select(i => i.Text));
            // The clock's race is also kept as it came, in a folder of its own.
            Assert.Equal(john[4].Substring(1) + "093015" + day.Substring(0, 4),
                File.ReadAllLines(Path.Combine(dir, "Races", "TST   " + day.Substring(0, 4) + " ARRAS", "123456.txt"))[1]);
        }

        [Fact]
        public void MemberManagedElsewhereIsTakenOverOnlyWithItsOwnClockInTheBase()
        {
            importJohn();
            Select(Control<ListView>("member_ListView"), 0);
            Click("EditMember_toolStripMenuItem_Click");
            // Marking the member as managed elsewhere stores RaceOnly as true.
            Click("EditmemberManagedNOTHere_radioButton_Click");
            Click("addeditMemberOK_button_Click");
            Assert.True(Convert.ToBoolean(Value("SELECT RaceOnly FROM Member")));

            Select(Control<ListView>("member_ListView"), 0);
            Click("EditMember_toolStripMenuItem_Click");
            // The name of a member managed elsewhere cannot be edited.
            Assert.False(Control<TextBox>("addeditMemberName_textBox").Enabled);
            // A clock with a different serial is in the base, so the switch back is refused with a
            // message and the fields stay locked.
            State("clock.conf", "serial=999");
            Click("EditmemberManagedHere_radioButton_Click");
            Assert.Equal("clock no assign", shown.Last());
            Assert.False(Control<TextBox>("addeditMemberName_textBox").Enabled);
            // Only with the member's own clock, 123456, in the base does the switch succeed and
            // unlock the fields.
            State("clock.conf", "serial=123456");
            Click("EditmemberManagedHere_radioButton_Click");
            Assert.True(Control<TextBox>("addeditMemberName_textBox").Enabled);
            Click("addeditMemberOK_button_Click");

            Assert.False(Convert.ToBoolean(Value("SELECT RaceOnly FROM Member")));
        }
    }
}

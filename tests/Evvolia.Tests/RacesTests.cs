/*
 * Adds, edits, sorts and opens races on the Races page, and every test starts there because the
 * constructor clicks its link. A race added through the form is checked in the list, in the
 * database through DBCommunication, and in the liberation sets that SynchroniseClock generates for
 * upload to a clock. Races created with AddRace feed the sort test and the Home page test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Evvolia.Tests
{
    public class RacesTests : MainWindowFolder
    {
        /// <summary>
        /// Three days ahead keeps the race in the future, so lists that start from today include
        /// it.
        /// </summary>
        private readonly DateTime day = DateTime.Today.AddDays(3);

        public RacesTests()
        {
            Click("navRaces_linkLabel_LinkClicked");
        }

        private ListView list
        {
            get { return Control<ListView>("races_listView"); }
        }

        [Fact]
        public void AddedRaceIsListedWithItsDateAndCodingAndGoesToTheClock()
        {
            // The first of the club's liberation sites brings its code and display text.
            ComboBox sites = Control<ComboBox>("racesLibSiteDetails_comboBox");
            // Choosing a site fills the display box with that site's abbreviation.
            sites.SelectedIndex = 0;
            LiberationPoints site = (LiberationPoints)sites.SelectedItem;
            Assert.Equal(site.Abbreviation, Control<TextBox>("racesDisplay_textBox").Text);
            Control<DateTimePicker>("races_dateTimePicker").Value = day;
            Control<DateTimePicker>("raceTime_dateTimePicker").Value = day.AddHours(7.5);
            Click("racesAdd_button_Click");

            ListViewItem item = list.Items[0];
            // The columns are the code, abbreviation, site details, short date, short time, the
            // club coding TST and 0.
            Assert.Equal(new[] { site.LiberationCode, site.Abbreviation, site.LiberationSiteDetails, day.ToString("d"), day.AddHours(7.5).ToString("t"), "TST", "0" },
                new[] { item.Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text, item.SubItems[4].Text, item.SubItems[5].Text, item.SubItems[6].Text });
            // Synchronisation writes it for the clock, with the club's coding as its code.
            Assert.Equal(new[] { "I001" + day.ToString("ddMM") + site.Abbreviation.PadRight(8).Substring(0, 8) + "   TST" },
                SynchroniseClock.getInstance().generateUploadLiberationPointSets());
        }

        [Fact]
        public void EditedRaceKeepsItsIdAndTakesItsNewDate()
        {
            AddRace("Ulm, Germany", "42", "ULM", day);
            // Only one race exists, so the query's single ID is the one the edit must keep.
            int id = Convert.ToInt32(Value("SELECT ID FROM LiberationPoints"));

            Select(list, 0);
            Click("races_listView_MouseDoubleClick");
            Assert.Equal("Ulm, Germany", Control<TextBox>("racesLibSiteDetails_textBox").Text);
            // The completed button is enabled in edit mode, and clicking it updates the race
            // rather than inserting a new one.
            Assert.True(Control<Button>("racesCompleted_button").Enabled);
            Control<DateTimePicker>("races_dateTimePicker").Value = day.AddDays(7);
            Click("racesCompleted_button_Click");

            LiberationPoints race = Assert.Single(DBCommunication.getInstance().getAllRaces());
            Assert.Equal(id, race.id);
            Assert.Equal(day.AddDays(7), race.LibarationDate);
            Assert.Equal(day.AddDays(7).ToString("d"), list.Items[0].SubItems[3].Text);
        }

        [Fact]
        public void DateColumnSortsByDateBothWays()
        {
            AddRace("Site 1", "41", "S1", new DateTime(2030, 1, 14));
            // Both races fall on the same day of the month in different years, so a sort on the
            // shown text would put the 2030 race first (1/14/2030 before 12/14/2029); Site 2
            // coming first shows a sort by date.
            AddRace("Site 2", "42", "S2", new DateTime(2029, 12, 14));
            Click("races_listView_ColumnClick", new ColumnClickEventArgs(3));
            Assert.Equal(new[] { "Site 2", "Site 1" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
            // A second click on the same column reverses the order.
            Click("races_listView_ColumnClick", new ColumnClickEventArgs(3));
            Assert.Equal(new[] { "Site 1", "Site 2" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
        }

        [Fact]
        public void HomeListsTheRacesFromTodayOnAndOpensOneOnTheRacesPage()
        {
            // Yesterday's race stays off the Home list, so the race in two days is the only one
            // shown.
            AddRace("Site -1", "40", "S0", DateTime.Today.AddDays(-1));
            AddRace("Site 2", "43", "S3", DateTime.Today.AddDays(2));
            Click("navHome_linkLabel_LinkClicked");
            ListView home = Control<ListView>("home_listView");
            Assert.Equal("Site 2", Assert.Single(home.Items.Cast<ListViewItem>()).SubItems[2].Text);

            Select(home, 0);
            Click("home_listView_MouseDoubleClick");
            // A double-click switches to tab 5, the Races page, with the same race selected there.
            Assert.Equal(5, Control<TabControl>("tabControl1").SelectedIndex);
            Assert.Equal("Site 2", Assert.Single(list.SelectedItems.Cast<ListViewItem>()).SubItems[2].Text);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;

namespace Evvolia {
    public partial class Evvolia : Form {

        /// <summary>
        /// Shows the Races page with its link highlighted, and loads the liberation sites of the
        /// club's rules and the club codings for entering a race.
        /// </summary>
        private void initRaceTab() {
            openPage(navRaces_linkLabel, 5);

            racesLibSiteDetails_comboBox.Items.Clear();
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("Select s.Code, s.EVVOLIADisplay, s.Town, s.Location, "
                + "s.County, s.Country From LiberationSites s, LiberationSitesforClubRules f, ClubRules cr, Clubdata c "
                + "Where c.Regeln = cr.ID AND cr.Digit = f.ClubRules_Digit AND s.Digit = f.LiberationSites_Digit;");
            while (reader.Read()) {
                LiberationPoints site = new LiberationPoints();
                if (!reader.IsDBNull(0)) {
                    site.LiberationCode = reader.GetString(0);
                }
                if (!reader.IsDBNull(1)) {
                    site.Abbreviation = reader.GetString(1);
                }
                // Town, location, county and country, leaving out the empty ones.
                for (int i = 2; i < 6; i++) {
                    if (!reader.IsDBNull(i) && !reader.GetString(i).Equals("")) {
                        site.LiberationSiteDetails += (site.LiberationSiteDetails.Equals("") ? "" : ", ") + reader.GetString(i);
                    }
                }
                racesLibSiteDetails_comboBox.Items.Add(site);
            }
            reader.Close();

            // The codings of the club's rules, as on the Setup page; the club's own is chosen for
            // a new race.
            racesClub_comboBox.Items.Clear();
            racesClub_comboBox.Tag = null;
            reader = OLEDatabase.getInstance().queryDB("Select m.ID, m.Abkuerzung, m.Club, m.Digit, c.RaceCode "
                + "From RaceCoding m, LibPointForRaceCoding l, ClubRules cr, Clubdata c Where c.Regeln = cr.ID "
                + "AND cr.Digit = l.ClubRules_Digit AND m.Digit = l.RaceCoding_Digit;");
            while (reader.Read()) {
                RaceCoding rc = new RaceCoding();
                if (!reader.IsDBNull(0)) {
                    rc.id = reader.GetInt32(0);
                }
                if (!reader.IsDBNull(1)) {
                    rc.abkuerzung = reader.GetString(1);
                }
                if (!reader.IsDBNull(2)) {
                    rc.club = reader.GetString(2);
                }
                if (!reader.IsDBNull(3)) {
                    rc.digit = reader.GetInt32(3);
                }
                racesClub_comboBox.Items.Add(rc);
                if (!reader.IsDBNull(4) && reader.GetInt32(4) == rc.digit) {
                    racesClub_comboBox.Tag = rc;
                }
            }
            reader.Close();

            racesCancel_button_Click(null, null);
            generatedRacesList();
        }

        /// <summary>
        /// One row per liberation point with its club coding and the number of clocks that
        /// brought it home; the LiberationPoints is the item's Tag.
        /// </summary>
        private void generatedRacesList() {
            races_listView.Items.Clear();
            Dictionary<int, int> clocks = new Dictionary<int, int>();
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("SELECT r.LiberationPoints_ID, COUNT(r.ID) FROM Race AS r "
                + "GROUP BY r.LiberationPoints_ID;");
            while (reader.Read()) {
                clocks[reader.GetInt32(0)] = reader.GetInt32(1);
            }
            reader.Close();

            List<ListViewItem> lviList = new List<ListViewItem>();
            foreach (LiberationPoints lp in DBCommunication.getInstance().getAllRaces()) {
                if (clocks.ContainsKey(lp.id)) {
                    lp.NumberOfClocks = clocks[lp.id];
                }
                ListViewItem lvi = new ListViewItem();
                lvi.Tag = lp;
                lvi.Text = lp.LiberationCode;
                lvi.SubItems.Add(lp.Abbreviation);
                lvi.SubItems.Add(lp.LiberationSiteDetails);
                lvi.SubItems.Add(lp.LibarationDate.ToString("d", DateTimeFormatInfo.CurrentInfo));
                lvi.SubItems.Add(lp.LibarationDate.ToString("t", DateTimeFormatInfo.CurrentInfo));
                lvi.SubItems.Add(lp.Club);
                lvi.SubItems.Add(Convert.ToString(lp.NumberOfClocks));
                lviList.Add(lvi);
            }
            races_listView.Items.AddRange(lviList.ToArray());
            racesCount_label.Text = rm.GetString("NumberOfRaces") + " " + races_listView.Items.Count;
        }

        private void races_listView_ColumnClick(object sender, ColumnClickEventArgs e) {
            sortListView(races_listView, e.Column);
        }

        /// <summary>
        /// Save is for the race loaded for editing, and only while it is selected; Add takes the
        /// entry as a new race otherwise.
        /// </summary>
        private void races_listView_SelectedIndexChanged(object sender, EventArgs e) {
            racesCompleted_button.Enabled = lpEdit != null && races_listView.SelectedItems.Count == 1
                && (races_listView.SelectedItems[0].Tag as LiberationPoints).id == lpEdit.id;
            racesAdd_button.Enabled = !racesCompleted_button.Enabled;
        }

        /// <summary>
        /// Loads the selected race into the entry fields. A site that is not among the club's
        /// liberation sites is shown as a custom site.
        /// </summary>
        private void editRacesToolStripMenuItem_Click(object sender, EventArgs e) {
            if (races_listView.SelectedItems.Count != 1) {
                MessageBox.Show(rm.GetString("ChooseRace"),
                    rm.GetString("NoRaceSelected"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            LiberationPoints lp = races_listView.SelectedItems[0].Tag as LiberationPoints;
            racesCancel_button_Click(null, null);
            foreach (LiberationPoints site in racesLibSiteDetails_comboBox.Items) {
                if (site.LiberationSiteDetails.Equals(lp.LiberationSiteDetails)) {
                    racesLibSiteDetails_comboBox.SelectedItem = site;
                }
            }
            if (racesLibSiteDetails_comboBox.SelectedIndex < 0) {
                racesCustom_checkBox.Checked = true;
                racesCustom_checkBox_Click(null, null);
                racesLibSiteDetails_textBox.Text = lp.LiberationSiteDetails;
            }
            racesLibCode_textBox.Text = lp.LiberationCode;
            racesDisplay_textBox.Text = lp.Abbreviation;
            races_dateTimePicker.Value = lp.LibarationDate;
            raceTime_dateTimePicker.Value = lp.LibarationDate;
            racesClub_comboBox.SelectedIndex = -1;
            foreach (RaceCoding rc in racesClub_comboBox.Items) {
                if (rc.abkuerzung.Equals(lp.Club)) {
                    racesClub_comboBox.SelectedItem = rc;
                }
            }
            lpEdit = lp;
            races_listView_SelectedIndexChanged(null, null);
        }

        private void races_listView_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (races_listView.SelectedItems.Count == 1) {
                editRacesToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// Empties the entry and leaves editing; the date is today's.
        /// </summary>
        private void racesCancel_button_Click(object sender, EventArgs e) {
            lpEdit = null;
            racesLibSiteDetails_comboBox.SelectedIndex = -1;
            racesCustom_checkBox.Checked = false;
            racesCustom_checkBox_Click(null, null);
            racesLibSiteDetails_textBox.Text = "";
            racesLibCode_textBox.Text = "";
            racesDisplay_textBox.Text = "";
            races_dateTimePicker.Value = DateTime.Today;
            raceTime_dateTimePicker.Value = DateTime.Today;
            racesClub_comboBox.SelectedItem = racesClub_comboBox.Tag;
            races_listView_SelectedIndexChanged(null, null);
        }

        private void racesAdd_button_Click(object sender, EventArgs e) {
            saveRace("INSERT INTO LiberationPoints ( LiberationCode, Abbreviation, LiberationSiteDetails, LibarationDate, "
                + "RaceCoding_ID ) values ( @LiberationCode, @Abbreviation, @LiberationSiteDetails, @LibarationDate, @RaceCoding_ID );");
        }

        private void racesCompleted_button_Click(object sender, EventArgs e) {
            saveRace("UPDATE LiberationPoints SET LiberationCode = @LiberationCode, Abbreviation = @Abbreviation, "
                + "LiberationSiteDetails = @LiberationSiteDetails, LibarationDate = @LibarationDate, RaceCoding_ID = @RaceCoding_ID "
                + "WHERE ID = @ID;", sqlParameter("@ID", lpEdit.id));
        }

        /// <summary>
        /// Stores the entry with the statement given (where holds the values of its WHERE), then
        /// empties it and shows the list again. Code, display text and site are needed. The
        /// display text is stored without outer blanks, as the clock gives it back.
        /// </summary>
        private void saveRace(string statement, params OleDbParameter[] where) {
            string site = racesLibSiteDetails_comboBox.Text;
            if (racesCustom_checkBox.Checked) {
                site = racesLibSiteDetails_textBox.Text;
            }
            if (racesLibCode_textBox.Text.Equals("") || racesDisplay_textBox.Text.Equals("") || site.Equals("")) {
                MessageBox.Show(rm.GetString("NoEnteredAllInformation"), rm.GetString("NotAllInformation"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DateTime date = new DateTime(races_dateTimePicker.Value.Year, races_dateTimePicker.Value.Month, races_dateTimePicker.Value.Day,
                raceTime_dateTimePicker.Value.Hour, raceTime_dateTimePicker.Value.Minute, 0);
            RaceCoding rc = racesClub_comboBox.SelectedItem as RaceCoding;
            List<OleDbParameter> para = new List<OleDbParameter>(new OleDbParameter[] {
                sqlParameter("@LiberationCode", racesLibCode_textBox.Text), sqlParameter("@Abbreviation", racesDisplay_textBox.Text.Trim()),
                sqlParameter("@LiberationSiteDetails", site), sqlParameter("@LibarationDate", date),
                sqlParameter("@RaceCoding_ID", rc == null ? (object)DBNull.Value : rc.id) });
            para.AddRange(where);
            OLEDatabase.getInstance().executeStatement(statement, para.ToArray());
            racesCancel_button_Click(null, null);
            generatedRacesList();
        }

        /// <summary>
        /// A site of the list brings its code and display text.
        /// </summary>
        private void racesLibSiteDetails_comboBox_SelectedIndexChanged(object sender, EventArgs e) {
            LiberationPoints site = racesLibSiteDetails_comboBox.SelectedItem as LiberationPoints;
            if (site != null) {
                racesLibCode_textBox.Text = site.LiberationCode;
                racesDisplay_textBox.Text = site.Abbreviation;
            }
        }

        /// <summary>
        /// Ticked, the site is typed instead of chosen from the list.
        /// </summary>
        private void racesCustom_checkBox_Click(object sender, EventArgs e) {
            racesLibSiteDetails_textBox.Enabled = racesCustom_checkBox.Checked;
            racesLibSiteDetails_comboBox.Enabled = !racesCustom_checkBox.Checked;
        }

        private void racesClub_comboBox_SelectedIndexChanged(object sender, EventArgs e) {
            // The coding is read when the race is saved.
        }

        private void racesLibSiteDetails_textBox_KeyPress(object sender, KeyPressEventArgs e) {
            Zeichen_0x20_0x7F(e);
        }

        private void racesLibCode_textBox_KeyPress(object sender, KeyPressEventArgs e) {
            Zeichen_Clock(e, "");
        }

        private void racesDisplay_textBox_KeyPress(object sender, KeyPressEventArgs e) {
            Zeichen_Clock(e, " ");
        }

        /// <summary>
        /// The clock shows the code and display text in capitals and digits: a small letter
        /// becomes a capital, other keys are blocked, except those in more and backspace.
        /// </summary>
        private void Zeichen_Clock(KeyPressEventArgs e, String more) {
            e.KeyChar = Char.ToUpperInvariant(e.KeyChar);
            String allowChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ" + more + (char)8;
            if (allowChar.IndexOf(e.KeyChar.ToString()) < 0) {
                e.Handled = true;
            }
        }

        private void RaceBevelPrinter_button_Click(object sender, EventArgs e) {
            printList(races_listView, racesTitle_label.Text, "NoRacePrint", "NoRace");
        }
    }
}

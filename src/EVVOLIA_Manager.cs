/*
 * Handles the race, clock and pigeon pages of the main form. Context-menu handlers act on the
 * single race selected in races_listView: they delete it, export it to XML, or switch tabControl1
 * to a page set up for that race. The clock page lists the clocks of the member held in
 * clockMember, read through DBCommunication and direct OLEDatabase queries, and a double-click on
 * a clock opens the ring page through initPidgeon. initPidgeon fills the association and colour
 * combo boxes, locks the input fields and loads the member's rings; list selection, the add button
 * and cancel then move the fields between read-only and editable. Each page switch here sets
 * activeTabpage to the tab index plus one, and the link-label hover handlers read that value to
 * keep the current link highlighted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;

namespace Evvolia
{
    public partial class Evvolia : Form
    {

        #region boxHelper methods

        /**
         * %%%%%%%%%%%%%%%%%%%  PIDGEON CALENDAR METHODES %%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%
         */

        private void deletePointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each race action needs exactly one selected row. With none or with several selected,
            // the ChooseRace hint is shown and nothing else happens.
            if (races_listView.SelectedItems.Count == 1)
            {
                DialogResult result = MessageBox.Show(rm.GetString("DeleteRace"), rm.GetString("Warning"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                // Only an OK answer deletes; Cancel or closing the box leaves the race untouched.
                if (result == DialogResult.OK)
                {
                    LiberationPoints lp = races_listView.SelectedItems[0].Tag as LiberationPoints;

                    // The race row is removed by its id alone. The list is then rebuilt from the
                    // database so the view matches the table.
                    String sql = "DELETE FROM LiberationPoints WHERE id = " + lp.id;

                    OLEDatabase.getInstance().executeStatement(sql);
                    
                    generatedRacesList();
                }
            }
            else
            {
                MessageBox.Show(rm.GetString("ChooseRace"),
                    rm.GetString("NoRaceSelected"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void distanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (races_listView.SelectedItems.Count == 1)
            {
                LinkLabelsEnabledTrue(); LinkedLabelsLeaved();
                // Tab index 11 pairs with activeTabpage 12, keeping the page number one above the
                // zero-based tab index, as the other page switches do.
                tabControl1.SelectedIndex = 11;
                activeTabpage = 12;

                LiberationPoints lp = races_listView.SelectedItems[0].Tag as LiberationPoints;

                // The LiberationPoints object kept in the selected row's Tag is handed on, so the
                // distance page is set up for that race.
                initDistance(lp);
            }
            else
            {
                MessageBox.Show(rm.GetString("ChooseRace"),
                    rm.GetString("NoRaceSelected"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void calculateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (races_listView.SelectedItems.Count == 1)
            {
                LinkLabelsEnabledTrue(); LinkedLabelsLeaved();
                // Result page: tab index 12, activeTabpage 13, set up for the selected race.
                tabControl1.SelectedIndex = 12;
                activeTabpage = 13;

                LiberationPoints lp = races_listView.SelectedItems[0].Tag as LiberationPoints;
                initTabResult(lp);
            }
            else
            {
                MessageBox.Show(rm.GetString("ChooseRace"),
                    rm.GetString("NoRaceSelected"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void statusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (races_listView.SelectedItems.Count == 1)
            {
                LinkLabelsEnabledTrue(); LinkedLabelsLeaved();
                // Status page: tab index 13, activeTabpage 14.
                tabControl1.SelectedIndex = 13;
                activeTabpage = 14;

                LiberationPoints lp = races_listView.SelectedItems[0].Tag as LiberationPoints;

                init_StatusRace(lp);
            }
            else
            {
                MessageBox.Show(rm.GetString("ChooseRace"),
                    rm.GetString("NoRaceSelected"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void addEditOtherCockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (races_listView.SelectedItems.Count == 1)
            {
                LinkLabelsEnabledTrue(); LinkedLabelsLeaved();
                // Page for other members' clocks: tab index 9, activeTabpage 10.
                tabControl1.SelectedIndex = 9;
                activeTabpage = 10;

                LiberationPoints lp = races_listView.SelectedItems[0].Tag as LiberationPoints;
                initAddEditOtherClocks(lp);
            }
            else
            {
                MessageBox.Show(rm.GetString("ChooseRace"),
                    rm.GetString("NoRaceSelected"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void exportAsXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (races_listView.SelectedItems.Count == 1)
            {
                // The working directory is captured before the save dialog, because that dialog
                // can change it. It is restored after the export whether or not a file was chosen.
                String actualFolder = Directory.GetCurrentDirectory();
                
                SaveFileDialog sfd = new SaveFileDialog();

                sfd.InitialDirectory = Application.StartupPath;

                sfd.Filter = "EVVOLIA database (*.xml)|*.xml";
                
                // The dialog result is not read. A cancelled dialog is recognised by the empty
                // FileName checked below, since the dialog is new and starts with no name.
                sfd.ShowDialog();

                if (sfd.FileName != null && !sfd.FileName.Equals(""))
                {
                    LiberationPoints lp = races_listView.SelectedItems[0].Tag as LiberationPoints;

                    List<Member> memberList = DBCommunication.getInstance().getAllRaceMember(lp);

                    XMLRace xmlraces = new XMLRace();
                    xmlraces.LiberationCode = lp.LiberationCode;
                    // The invariant short-date pattern makes the exported date text the same
                    // whatever culture the user's system uses.
                    xmlraces.LiberationDate = lp.LibarationDate.ToString("d", DateTimeFormatInfo.InvariantInfo);
                    xmlraces.LiberationSites = lp.LiberationSiteDetails;
                    xmlraces.EVVOLIADisplay = lp.Abbreviation;
                    xmlraces.Association = lp.Club;

                    // One XML member entry per race member, each built by getRacePigeonAndClock
                    // from that member and this race.
                    foreach (Member mb in memberList)
                    {
                        xmlraces.Add_XMLRaceMember(DBCommunication.getInstance().getRacePigeonAndClock(mb, lp));
                    }

                    XML xml = new XML();
                    // createXML reports success as a bool, which decides between the success and
                    // failure messages.
                    bool create = xml.createXML(xmlraces, sfd.FileName);

                    if (create)
                    {
                        MessageBox.Show(rm.GetString("ExportDataSuccessful"), 
                            rm.GetString("ExportSuccessfulTitle"),MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(rm.GetString("ExportDataFailed"),
                            rm.GetString("ExportFailedTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

                Directory.SetCurrentDirectory(actualFolder);

            }
            else
            {
                MessageBox.Show(rm.GetString("ChooseRace"),
                    rm.GetString("NoRaceSelected"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion boxHelper methods

        #region clock methods

        /**
         * %%%%%%%%%%%%%%%%%%%% CLOCK METHODES %%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%
         */

        private void navClocks_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clicking the clocks link only calls saveSetup here.
            saveSetup();
        }

        private void navClocks_linkLabel_MouseEnter(object sender, EventArgs e)
        {
            // On hover the link switches to white text on the accent background.
            navClocks_linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
            navClocks_linkLabel.BackColor = Color.FromArgb(101, 40, 122);
        }

        private void navClocks_linkLabel_MouseLeave(object sender, EventArgs e)
        {
            // While the clock page is active (activeTabpage 5) the hover colours stay, marking the
            // current page. Otherwise the normal link colours are restored.
            if (activeTabpage == 5) { }
            else { navClocks_linkLabel.LinkColor = Color.FromArgb(101, 40, 122); navClocks_linkLabel.BackColor = Color.FromArgb(242, 242, 242); }
        }

        //############################ CLOCK TAB GENERATE #####################################

        private void initClockTab(Member mb)
        {
            // Activating page 5 here matches tab index 4 selected below.
            LinkLabelsEnabledTrue(); LinkedLabelsLeaved();
            activeTabpage = 5;
            deleteClockToolStripMenuItem.Enabled = true;
            clockAddNew_button.Enabled = true;
            clockTitel_label.Text = mb.name + "`s Clock List";
            // clockMember is shared state: generateClockList and the add-clock dialog both read
            // it, so it must be set before the list is filled.
            clockMember = mb;
            // The page is shown before its list is filled: Mono draws no header row for a list
            // filled while its page is hidden.
            tabControl1.SelectedIndex = 4;
            generateClockList();
            clockAddNew_button.Focus();
        }



        //**********************ADD NEW CLOCK *********************************

        private void clockAddNew_button_Click(object sender, EventArgs e)
        {

            // dummyClockID comes from the last generateClockList run, so it refers to
            // clockMember's clocks. It is 0 when none of them is a blank entry.
            AddNewClock ancl = new AddNewClock(clockMember, dummyClockID);
            ancl.ShowDialog();

            // The list is reloaded after the modal dialog closes, so a clock added there appears.
            generateClockList();
            try
            {
                // Comport is read as three characters followed by a port number, so "COM3" gives
                // 3. Any exception here, including a malformed or too short setting, is swallowed.
                uniOpenComms(Convert.ToInt32( Setup.getInstance().Comport.Substring(3)));
            }
            catch
            {

            }
        }

        public void generateClockList()
        {
            clock_listView.Items.Clear();

            // Both fields are reset before the reload, so values from the previously shown member
            // cannot carry over.
            dummyClockID = 0;
            synchMember = "";
            // If the member row is missing, synchMember stays empty.
            OleDbDataReader result = OLEDatabase.getInstance().queryDB("SELECT SyncMember FROM Member Where ID = " + clockMember.id + ";");
            // If the member row is missing or SyncMember is NULL, synchMember stays empty rather
            // than keeping the previous member's value.
            if (result.Read() && !result.IsDBNull(0))
            {
                synchMember = result.GetString(0);
            }
            result.Close();

            List<Clock> clockList = DBCommunication.getInstance().getClock(clockMember);
            List<ListViewItem> lviList = new List<ListViewItem>();
            foreach (Clock cl in clockList)
            {
                lviList.Add(generateListViewItem_Clock(cl));

                // A clock whose BIOS, Country and FWVersion are all empty is recorded as the blank
                // entry. If several match, the last one in the list wins.
                if (cl.BIOS.Equals("") && cl.Country.Equals("") && cl.FWVersion.Equals(""))
                { dummyClockID = cl.id; }



            }
            // The items are added in a single AddRange call instead of one at a time.
            clock_listView.Items.AddRange(lviList.ToArray());

            // The count label reflects the rows actually shown.
            clockNumber_label.Text = rm.GetString("NumberOfClocks") + " " + clock_listView.Items.Count;
        }

        private ListViewItem generateListViewItem_Clock(Clock cl)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Tag = cl;

            // The serial number forms the first column; the row keeps its Clock in Tag for the
            // menu and double-click handlers.
            lvi.Text = Convert.ToString(cl.SerialNumber);

            ListViewItem.ListViewSubItem lvItem_fw = new ListViewItem.ListViewSubItem();
            // Versions shorter than four characters are shown as stored. Longer ones become the
            // first two digits without leading zeros, a dot, then the rest: "0123" gives "1.23"
            // and "1005" gives "10.05".
            if (cl.FWVersion.Length < 4)
            {
                lvItem_fw.Text = cl.Country + " " + cl.FWVersion;
            }
            else
            {
                lvItem_fw.Text = cl.Country + " " + cl.FWVersion.Substring(0, 2).TrimStart('0') + "." + cl.FWVersion.Substring(2);
            }

            // When Country and FWVersion are both empty, only the separating space remains, and it
            // is replaced by the Unknow text.
            if (lvItem_fw.Text.Equals(" "))
            {
                lvItem_fw.Text = rm.GetString("Unknow");
            }

            ListViewItem.ListViewSubItem lvItem_bios = new ListViewItem.ListViewSubItem();
            // BIOS uses the same version formatting, but an empty value is caught first and shown
            // as Unknow.
            if (cl.BIOS.Equals(""))
            {
                lvItem_bios.Text = rm.GetString("Unknow");
            }
            else if (cl.BIOS.Length < 4)
            {
                lvItem_bios.Text = cl.BIOS;
            }
            else
            {
                lvItem_bios.Text = cl.BIOS.Substring(0, 2).TrimStart('0') + "." + cl.BIOS.Substring(2); ;
            }

            ListViewItem.ListViewSubItem lvItem_synch = new ListViewItem.ListViewSubItem();
            // The sync date uses the current culture's short-date pattern, unlike the invariant
            // pattern used for export.
            lvItem_synch.Text = cl.DateSynchronise.ToString("d", DateTimeFormatInfo.CurrentInfo);

            ListViewItem.ListViewSubItem lvItem_synchMember = new ListViewItem.ListViewSubItem();
            if (!synchMember.Equals(cl.SyncDB))
            {

                lvItem_synchMember.Text = rm.GetString("Yes");
            }
            else
            {
                lvItem_synchMember.Text = rm.GetString("No");
            }

            // The sub-items fill the columns after the serial number in this order: firmware,
            // BIOS, sync date, sync member.
            lvi.SubItems.Add(lvItem_fw);
            lvi.SubItems.Add(lvItem_bios);
            lvi.SubItems.Add(lvItem_synch);
            lvi.SubItems.Add(lvItem_synchMember);



            return lvi;

        }

        private void clock_listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (clock_listView.SelectedItems.Count == 1)
            {
                // The clicked row's Tag carries the Clock whose id is passed to initPidgeon.
                Clock cl = clock_listView.SelectedItems[0].Tag as Clock;

                // initPidgeon sets activeTabpage to 9; this selects tab index 8, keeping the
                // offset of one. The page is shown first, as initClockTab does.
                tabControl1.SelectedIndex = 8;
                initPidgeon(clockMember, cl.id);


            }
        }

        private void clock_listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is
            // being sorted.
            if (e.Column == lvwColumnSorterClock.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorterClock.Order == SortOrder.Ascending)
                {
                    lvwColumnSorterClock.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorterClock.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorterClock.SortColumn = e.Column;
                lvwColumnSorterClock.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.clock_listView.Sort();
        }

        private void clockBevelPrint_button_Click(object sender, EventArgs e)
        {
            // Printing an empty list is refused with a message.
            if (clock_listView.Items.Count == 0)
            {
                MessageBox.Show(rm.GetString("NoClockToPrint"), rm.GetString("NoClock"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Printing pr = new Printing();
            Club cl = DBCommunication.getInstance().getClub();
            // The list is widened only for the print call and set back to its normal width
            // afterwards.
            clock_listView.Width = 627;
            pr.Print(clock_listView, "Clock List", cl, Setup.getInstance().Clublogo, 0);
            clock_listView.Width = 614;

        }

        private void deleteClockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (clock_listView.SelectedItems.Count == 1)
            {
                DialogResult result = MessageBox.Show(rm.GetString("DeleteClock"), rm.GetString("Warning"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.OK)
                {
                    // The Clock is taken from the selected row's Tag, and its row is deleted by
                    // id.
                    Clock cl = clock_listView.SelectedItems[0].Tag as Clock;

                    String sql = "DELETE FROM Clock WHERE id = " + cl.id;

                    OLEDatabase.getInstance().executeStatement(sql);


                    // Reloading also recalculates dummyClockID and the clock count.
                    generateClockList();
                }
            }
            else
            {
                MessageBox.Show(rm.GetString("SelectClock"),
                    rm.GetString("NoClockSelected"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion clock methods

        #region pigeon methods

        /**
         * %%%%%%%%%%%%%%%%%%% PIDGEON METHODES %%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%
         */

        //################## PIDGEON LIST GENERATE ######################

        public void initPidgeon(Member member, int clock_ID)
        {
            // Page 9 corresponds to tab index 8, which the caller selects before calling.
            LinkLabelsEnabledTrue(); activeTabpage = 9; LinkedLabelsLeaved();
            // generatePidgeonList reads pidgeon_member, so it is stored before the list is built
            // at the end.
            pidgeon_member = member;

            // Leftover values and indicator images from a previously shown ring are cleared.
            pigeonRegLetter_pictureBox.Visible = false;
            pigeonRegNumber_pictureBox.Visible = false;
            PidgeonRegNum_textBox.Text = ""; PidgeonRegLetter_textBox.Text = "";
            PidgeonBirthYear_textBox.Text = "";

            pigeonTitle_label.Text = member.name + rm.GetString("RingList");

            PidgeonSeqRings_button.Enabled = true;
            PidgeonAddRing_button.Enabled = true;
            editPigeonToolStripMenuItem.Enabled = true;
            deletePigeonToolStripMenuItem.Enabled = true;

            // With Abkuerzung "P", the columns get fixed widths, and the fourth column, which
            // holds the colour, gets width 0 so it is not visible.
            if (Setup.getInstance().Abkuerzung.Equals("P"))
            {

                Pidgeon_listView.Columns[0].Width = 196;
                Pidgeon_listView.Columns[1].Width = 138;
                Pidgeon_listView.Columns[2].Width = 206;
                Pidgeon_listView.Columns[3].Width = 0;
            }

            // Associations are reloaded on every call, and the first one is selected when there is
            // any.
            PidgeonAssociation_comboBox.Items.Clear();
            PidgeonAssociation_comboBox.Text = "";
            List<Rules> list = DBCommunication.getInstance().getAssociation();
            PidgeonAssociation_comboBox.Items.AddRange(list.ToArray());
            if (PidgeonAssociation_comboBox.Items.Count > 0)
            {
                PidgeonAssociation_comboBox.SelectedIndex = 0;
            }

            //###################        Farbe        #############

            PidgeonColor_comboBox.Items.Clear();

              PidgeonColor_comboBox.Text = "";
              // Only colours linked through ColorForRules to the rule set named in Clubdata's
              // Regeln column are offered.
              OleDbDataReader result2 = OLEDatabase.getInstance().queryDB("Select m.ID, m.Name, m.Abkuerzung, m.Token From "+
                "(Color m INNER JOIN ColorForRules c ON m.ID = c.Color_ID)INNER JOIN Clubdata p ON (c.ClubRules_ID = p.Regeln);");

              PigeonColor other = null;
              while (result2.Read())
              {
                  PigeonColor pc = new PigeonColor();
                  if (!result2.IsDBNull(0)) { pc.id = result2.GetInt32(0); }
                  if (!result2.IsDBNull(1)) { pc.name = result2.GetString(1); }
                  if (!result2.IsDBNull(2)) { pc.abkuerzung = result2.GetString(2); }
                  if (!result2.IsDBNull(3)) { pc.token = result2.GetString(3); }
                  // The colour named Other is held back so it can be placed first after sorting.
                  // If several rows have that name, only the last is kept.
                  if (!pc.name.Equals("Other"))
                  {
                      PidgeonColor_comboBox.Items.Add(pc);
                  }
                  else
                  {
                      other = new PigeonColor();
                      other = pc;
                  }

              }
              result2.Close();
              // sort the list
              PidgeonColor_comboBox.Sorted = true;
              PidgeonColor_comboBox.Sorted = false;

              if (other != null) { PidgeonColor_comboBox.Items.Insert(0, other); }
              // select the first item
              if (PidgeonColor_comboBox.Items.Count > 0) { PidgeonColor_comboBox.SelectedIndex = 0; }
              else { PidgeonColor_comboBox.Visible = false; pigeonRingColor_label.Visible = false; }
                  

            // Sex defaults to index 1, the same index PidgeonFillLabels uses for a stored Sex of
            // "1".
            pidgeonSex_comboBox.SelectedIndex = 1;

            // disable all textfields
            PidgeonSetEnabledFalse();

            // The fields are locked before the list loads, so a ring must be selected or added
            // before anything can be edited.
            generatePidgeonList();
        }

        private void generatePidgeonList()
        {
            Pidgeon_listView.Items.Clear();
            // Only the id is copied into a fresh Member for the query.
            Member m = new Member();
            m.id = pidgeon_member.id;
            List<Pidgeon> pidgeonList = DBCommunication.getInstance().getAllPigeon(m);
            List<ListViewItem> lviList = new List<ListViewItem>();
            foreach (Pidgeon pd in pidgeonList)
            {
                // create a ListViewItem for a Pidgeon
                lviList.Add(generatePidgeon_listView(pd));
            }
            Pidgeon_listView.Items.AddRange(lviList.ToArray());

            PidgeonNumberrings_label.Text = rm.GetString("NumberRings") + " " + Pidgeon_listView.Items.Count;
        }

        //Pidgeon Generate
        private ListViewItem generatePidgeon_listView(Pidgeon pd)
        {
            ListViewItem lvi = new ListViewItem();
            lvi.Tag = pd;
            // set the number of the ring
            lvi.Text = pd.ToString();

            ListViewItem.ListViewSubItem lvItem_Sex = new ListViewItem.ListViewSubItem();
            // Stored Sex "0" shows Hen and "1" shows Cock; any other value shows Unknow.
            if (pd.Sex.Equals("0")) { lvItem_Sex.Text = rm.GetString("Hen"); }
            else if (pd.Sex.Equals("1")) { lvItem_Sex.Text = rm.GetString("Cock"); }
            else { lvItem_Sex.Text = rm.GetString("Unknow"); }

            ListViewItem.ListViewSubItem lvItem_ElectroRing = new ListViewItem.ListViewSubItem();
            // An empty number and a number of ten zeros both count as no electronic ring assigned.
            if (pd.electronicNumber.Equals("") || pd.electronicNumber.Equals("0000000000"))
            {
                lvItem_ElectroRing.Text = rm.GetString("NoRingAssigned");
            }
            else
            {
                lvItem_ElectroRing.Text = lvItem_ElectroRing.Text = rm.GetString("Assigned");
            }

            ListViewItem.ListViewSubItem lvItem_Color = new ListViewItem.ListViewSubItem();
            lvItem_Color.Text = pd.Color_Name;

            lvi.SubItems.Add(lvItem_Sex);
            lvi.SubItems.Add(lvItem_ElectroRing);
            lvi.SubItems.Add(lvItem_Color);

            return lvi;
        }

        // PIDGEON ADD RING ++ Single button
        private void PidgeonAddRing_button_Click(object sender, EventArgs e)
        {

            // state is set to 1 for a new ring here, while a double-click on the list sets it to
            // 0.
            state = 1;

            // reset labels
            PidgeonBirthYear_textBox.Text = "";
            PidgeonRegLetter_textBox.Text = "";
            PidgeonRegNum_textBox.Text = "";
            // The inputs are reset to the same defaults initPidgeon uses, so a new ring starts
            // from a blank form.
            pidgeonSex_comboBox.SelectedIndex = 1;

            if (PidgeonAssociation_comboBox.Items.Count > 0) { PidgeonAssociation_comboBox.SelectedIndex = 0; }
            if (PidgeonColor_comboBox.Items.Count > 0) { PidgeonColor_comboBox.SelectedIndex = 0; }

            // set textfields enabled
            PidgeonSetEnabledTrue();

            // Clearing the selection does not refill the fields, because SelectedIndexChanged only
            // fills them while something is selected.
            Pidgeon_listView.SelectedItems.Clear();

        }

        private void Pidgeon_listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Pidgeon_listView.SelectedItems.Count == 1)
            {
                // A double-click loads the ring and unlocks the fields for editing, with state 0.
                PidgeonFillLabels();

                PidgeonSetEnabledTrue();

                state = 0;
            }


        }

        private void Pidgeon_listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection shows that ring's values and hides the extra registration-number box.
            if (Pidgeon_listView.SelectedItems.Count > 0)
            {
                PidgeonFillLabels(); PigeonUpregNumber_textBox.Visible = false; 
                PigeonUpregNumber_textBox.Text = ""; PigeonUpregNumber_label.Visible = false;
            }
        }

        private void PidgeonFillLabels()
        {
            Pidgeon pd = Pidgeon_listView.SelectedItems[0].Tag as Pidgeon;
            // A one-digit birth year gets a leading zero, so 7 is shown as "07".
            String birthyear = Convert.ToString(pd.Geburtsjahr).Trim();
            if (birthyear.Length == 1)
            {
                birthyear = "0" + birthyear;
            }
            PidgeonBirthYear_textBox.Text = birthyear;
            PidgeonRegLetter_textBox.Text = pd.RegistrationLetter;
            PidgeonRegNum_textBox.Text = Convert.ToString(pd.RegistrationNumber);
            // Sex is used directly as the combo index, so it must be a numeric string within that
            // list's range.
            pidgeonSex_comboBox.SelectedIndex = Convert.ToInt32(pd.Sex);

            // set the association
            for (int i = 0; i < PidgeonAssociation_comboBox.Items.Count; i++)
            {
                Rules r = PidgeonAssociation_comboBox.Items[i] as Rules;
                if (r.abkuerzung.Equals(pd.Abkuerzung))
                {
                    PidgeonAssociation_comboBox.SelectedIndex = i;
                    break;
                }
            }

            PigeonComment_textBox.Text = pd.Comment;

            // set the right color
            if (PidgeonColor_comboBox.Items.Count > 0)
            {
                chooseColorComboBox(pd.Color_ID);
            }
        }

        // make a choice in combobox
        private void chooseColorComboBox(int color_id)
        {
            // Colour id 1 selects the first entry directly, without a database lookup.
            if (color_id == 1)
            {
                PidgeonColor_comboBox.SelectedIndex = 0;
                return;
            }


            OleDbDataReader result = OLEDatabase.getInstance().queryDB("SELECT Name FROM Color Where ID = " + color_id + ";");
            String color_name = "";
            // A missing row or a NULL name leaves color_name empty, which matches no entry.
            if (result.Read() && !result.IsDBNull(0))
            {
                color_name = result.GetString(0);
            }
            result.Close();
            // If no entry's text equals the name, the selection falls back to index 0.
            int selected = 0;
            for (int i = 0; i < PidgeonColor_comboBox.Items.Count; i++)
            {
                if (PidgeonColor_comboBox.Items[i].ToString().Equals(color_name))
                {
                    selected = i;
                    break;
                }
            }
            PidgeonColor_comboBox.SelectedIndex = selected;
        }


        // ##################### TEXTFIELDS SET ENABLED #########################

        // If deisable
        private void PidgeonSetEnabledFalse()
        {
            // The fields are locked for viewing only; the values in them are kept.
            PidgeonBirthYear_textBox.Enabled = false;
            PidgeonRegLetter_textBox.Enabled = false;
            PidgeonRegNum_textBox.Enabled = false;
            pidgeonSex_comboBox.Enabled = false;
            PidgeonColor_comboBox.Enabled = false;
            PidgeonAssociation_comboBox.Enabled = false;
            PidgeonEnter_button.Enabled = false;
            PidgeonCancel_button.Enabled = false;

            // labelEnable records whether the fields are editable; it is false here and true in
            // PidgeonSetEnabledTrue.
            labelEnable = false;
            // The extra registration-number box is hidden and emptied in both states.
            PigeonUpregNumber_textBox.Visible = false;
            PigeonUpregNumber_textBox.Text = "";
            PigeonUpregNumber_label.Visible = false;
            PigeonComment_textBox.Enabled = false;
        }

        private void PidgeonSetEnabledTrue()
        {
            PidgeonBirthYear_textBox.Enabled = true;
            PidgeonRegNum_textBox.Enabled = true;
            pidgeonSex_comboBox.Enabled = true;
            PidgeonColor_comboBox.Enabled = true;
            PidgeonAssociation_comboBox.Enabled = true;
            PidgeonEnter_button.Enabled = true;
            PidgeonCancel_button.Enabled = true;

            // labelEnable is set to true before PidgeonRules runs.
            labelEnable = true;

            PidgeonRules();
            
            PigeonUpregNumber_textBox.Visible = false;
            PigeonUpregNumber_textBox.Text = "";
            PigeonUpregNumber_label.Visible = false;

            PigeonComment_textBox.Enabled = true;
        }

        private void PidgeonCancel_button_Click(object sender, EventArgs e)
        {
            // Cancel only locks the fields. The values typed so far stay visible, and nothing is
            // reloaded.
            PidgeonSetEnabledFalse();
        }

        // LABELFELD BUCHSTABE WENN NOTWENDIG

        private void PidgeonFillLabelsEdit()
        {

            // Nothing is filled when no ring is selected.
            if (Pidgeon_listView.SelectedItems.Count > 0)
            {
                Pidgeon pd = Pidgeon_listView.SelectedItems[0].Tag as Pidgeon;

                String birthyear = Convert.ToString(pd.Geburtsjahr).Trim();
                if (birthyear.Length == 1)
                {
                    birthyear = "0" + birthyear;
                }
                PidgeonBirthYear_textBox.Text = birthyear;

                // For regionCode 0, 3 and 4 the stored registration letter is kept; for 1, 2 and 5
                // the letter box is cleared. Any other code leaves the box unchanged.
                if (regionCode == 0) { PidgeonRegLetter_textBox.Text = pd.RegistrationLetter; }
                else if (regionCode == 1) { PidgeonRegLetter_textBox.Text = ""; }
                else if (regionCode == 2) { PidgeonRegLetter_textBox.Text = ""; }
                else if (regionCode == 3) { PidgeonRegLetter_textBox.Text = pd.RegistrationLetter; }
                else if (regionCode == 4) { PidgeonRegLetter_textBox.Text = pd.RegistrationLetter; }
                else if (regionCode == 5) { PidgeonRegLetter_textBox.Text = ""; }

                // As in PidgeonFillLabels, Sex must be a numeric string within the sex list's
                // range.
                pidgeonSex_comboBox.SelectedIndex = Convert.ToInt32(pd.Sex);
            }
        }




        #endregion pigeon methods
    }
}

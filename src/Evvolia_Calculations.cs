/*
 * Runs the distance, result and race-status tabs of the main form, and prepares the add/edit
 * screen for another member's clock. In the distance list, only the miles and yards cells can be
 * edited, through digit-only text boxes; closing an edit writes the value into the row's Distance
 * and inserts or updates its LiberationPoints_has_Member row. Results come from CalculateRace, and
 * each pigeon becomes a row with its place and a registration string. Checking or unchecking
 * result rows renumbers the places and changes the clocked count, and only checked rows are copied
 * into a separate list view for printing. Form fields such as Editors, printPigeon, the three
 * counters, lpAddEdit, racePigeonList and dummyClockAddEdit carry state from one handler to the
 * next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Resources;
using System.Globalization;
using System.Data;
using System.Data.OleDb;

namespace Evvolia
{
    public partial class Evvolia : Form
    {
        /// <summary>
        /// Builds one distance row: member name, then loft, miles and yards sub-items at indexes 1,
        /// 2 and 3. The editor array and the end-editing handler depend on miles being at 2 and
        /// yards at 3. The Distance is kept in Tag so the end-editing handler can read it back and
        /// update it.
        /// </summary>
        private ListViewItem generateListViewItem_Distance(Distance myDistance)
        {
            ListViewItem item = new ListViewItem();
            item.Tag = myDistance;

            item.Text = myDistance.membername;

            ListViewItem.ListViewSubItem subItemLoft = new ListViewItem.ListViewSubItem();
            subItemLoft.Text = myDistance.loftletter + " " + myDistance.loftnumber;

            ListViewItem.ListViewSubItem subItemMiles = new ListViewItem.ListViewSubItem();
            subItemMiles.Text = Convert.ToString(myDistance.miles);

            ListViewItem.ListViewSubItem subItemYards = new ListViewItem.ListViewSubItem();
            subItemYards.Text = Convert.ToString(myDistance.yards);
            

            item.SubItems.Add(subItemLoft);
            item.SubItems.Add(subItemMiles);
            item.SubItems.Add(subItemYards);

            return item;
        }

        /// <summary>
        /// Uses the same steps as the OK buttons on the result and status tabs: re-enable the
        /// navigation links, keep the races link disabled, then call initRaceTab.
        /// </summary>
        private void distanceOK_button_Click(object sender, EventArgs e)
        {
            LinkLabelsEnabledTrue();
            navRaces_linkLabel.Enabled = false;

            initRaceTab();
        }

        /// <summary>
        /// Clicking the same header again flips the order. Clicking a different header always
        /// starts that column in ascending order.
        /// </summary>
        private void distance_listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == this.lvwColumnSorterDistance.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (this.lvwColumnSorterDistance.Order == SortOrder.Ascending)
                {
                    this.lvwColumnSorterDistance.Order = SortOrder.Descending;
                }
                else
                {
                    this.lvwColumnSorterDistance.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                this.lvwColumnSorterDistance.SortColumn = e.Column;
                this.lvwColumnSorterDistance.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.distance_listViewEx.Sort();
        }

        /// <summary>
        /// Creates the two cell editors at run time and sets them up: both start hidden at the same
        /// spot, with a 9-character limit for miles and 4 for yards. The KeyPress handlers drop any
        /// key that is not a digit. The yards KeyUp handler also checks the range.
        /// </summary>
        private void TextListBox()
        {
            distanceMiles_textBox = new TextBox();
            distanceYards_textBox = new TextBox();

           
            
            this.Controls.Add(distanceMiles_textBox);
            this.Controls.Add(distanceYards_textBox);
            

            distanceMiles_textBox.BorderStyle = BorderStyle.FixedSingle;
            distanceMiles_textBox.Location = new Point(32, 104);
            distanceMiles_textBox.Visible = false;
            distanceMiles_textBox.MaxLength = 9;

            distanceYards_textBox.BorderStyle = BorderStyle.FixedSingle;
            distanceYards_textBox.Location = new Point(32, 104);
            distanceYards_textBox.Visible = false;
            distanceYards_textBox.MaxLength = 4;



            // Both fields get the digit filter, but only yards gets the KeyUp range check.
            distanceYards_textBox.KeyPress += new KeyPressEventHandler(distanceYards_textBox_KeyPress);//yards
            distanceMiles_textBox.KeyPress += new KeyPressEventHandler(distanceMiles_textBox_KeyPress);//miles
            distanceYards_textBox.KeyUp += new KeyEventHandler(distanceYards_textBox_KeyUp);

            // Indexes match sub-item indexes, and only miles (2) and yards (3) have editors. The
            // check in distance_listViewEx_SubItemClicked keeps the null entries from ever being passed to
            // StartEditing.
            Editors = new Control[] { 
            null, // in case SubItem 0 is clicked
            null,  // in case SubItem 1 is clicked
            distanceMiles_textBox,  // in case SubItem 2 is clicked
            distanceYards_textBox  // in case SubItem 3 is clicked
        };
        }

        /// <summary>
        /// Resets yards to "0" once it reaches the limit: 1760 normally, or 1000 when CheckMarkers
        /// is set. For example, typing 1800 without CheckMarkers shows the LessThan message and
        /// clears the field to "0". If the text cannot be parsed, such as an empty box, yards stays
        /// 0 and no message appears.
        /// </summary>
        private void distanceYards_textBox_KeyUp(object sender, KeyEventArgs e)
        {
            int yards = 0;
            try
            {
                yards = Convert.ToInt32(distanceYards_textBox.Text);
            }
            catch
            {
                
            }
            if (!Setup.getInstance().CheckMarkers && yards >= 1760)
            {
                MessageBox.Show(rm.GetString("LessThan"), rm.GetString("LessThanTitel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                distanceYards_textBox.Text = "0";
            }
            else if(Setup.getInstance().CheckMarkers && yards >= 1000)
            {
                MessageBox.Show(rm.GetString("LessThanMeters"), rm.GetString("LessThanTitelMeters"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                distanceYards_textBox.Text = "0";
            }
            
        }

        /// <summary>
        /// Marks every key other than the ten digits and backspace as handled, so it never reaches
        /// the text box.
        /// </summary>
        private void distanceYards_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
               string keypressed = "1234567890" + '\b';
            if ((keypressed.IndexOf(e.KeyChar.ToString()) < 0))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same digit-and-backspace filter as the yards box, applied to the miles box.
        /// </summary>
        private void distanceMiles_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
              string keypressed = "1234567890" + '\b';
            if ((keypressed.IndexOf(e.KeyChar.ToString()) < 0))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only sub-items 2 (miles) and 3 (yards) have editors, so only those two indexes may be
        /// used to read the Editors array.
        /// </summary>
        private void distance_listViewEx_SubItemClicked(object sender, ListViewEx.SubItemEventArgs e)
        {

          
            if (e.SubItem == 2 || e.SubItem == 3)
            {
                   distance_listViewEx.StartEditing(Editors[e.SubItem], e.Item, e.SubItem);
            }
        }

        /// <summary>
        /// Reads the Distance from the first selected row, so this relies on the edited row being
        /// the selected one. The new value is parsed as an integer and stored in miles or yards.
        /// Afterwards a lookup decides between UPDATE, when a row already exists for this code and
        /// member, and INSERT, when none does. Both statements write both miles and yards, so the
        /// cell that was not edited is written again with its current value.
        /// </summary>
        private void distance_listViewEx_SubItemEndEditing(object sender, ListViewEx.SubItemEndEditingEventArgs e)
        {
            Distance dis = distance_listViewEx.SelectedItems[0].Tag as Distance;

            if (e.SubItem == 2)
            {
                dis.miles = Convert.ToInt32(e.DisplayText);
            }
            if (e.SubItem == 3)
            {
                dis.yards = Convert.ToInt32(e.DisplayText);
            }
            // Any single quote in the code is doubled so it fits inside the quoted SQL string
            // literal. The same escaped value is used in the lookup and in both write statements.
            string code = ("" + dis.LiberationPointsCode).Replace("'", "''");
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("SELECT * FROM LiberationPoints_has_Member WHERE LiberationPoints_Code = '" + code + "' AND Member_ID = " + dis.memberID + ";");
            

            if (reader.HasRows)
            {
                OLEDatabase.getInstance().executeStatement("UPDATE LiberationPoints_has_Member SET Miles = " + dis.miles + ", Yards = " + dis.yards + " WHERE Member_ID = " + dis.memberID + " AND LiberationPoints_Code = '" + code + "';");
            }
            else
            {
                OLEDatabase.getInstance().executeStatement("INSERT INTO LiberationPoints_has_Member ( LiberationPoints_Code, Member_ID, Miles, Yards ) values ('" + code + "', " + dis.memberID + "," + dis.miles + "," + dis.yards + ");");
            }

            // The reader from the lookup stays open until the UPDATE or INSERT has run, and is
            // closed only after that.
            reader.Close();
        }

        /// <summary>
        /// An empty list shows an information message instead of printing. Otherwise the on-screen
        /// distance list view goes to the printer as it is, with the tab title as the header.
        /// </summary>
        private void DistanceBevelPrint_button_Click(object sender, EventArgs e)
        {
            if (distance_listViewEx.Items.Count == 0)
            {
                MessageBox.Show(rm.GetString("NoMemberPrint"), rm.GetString("NoMemberTitel"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else
            {
                Printing print = new Printing();
                Club club = DBCommunication.getInstance().getClub();
                print.Print(distance_listViewEx, distanceTitel_label.Text, club, Setup.getInstance().Clublogo, 0);
            }
        }


        /// <summary>
        /// Fills the result tab for one liberation point. The title uses LiberationSiteDetails when
        /// it has text and Abbreviation when it does not. Column 2's header is set to match the
        /// value generateListViewItem_Result puts in that column. The member, bird and clocked
        /// counts are kept in form fields because conclusion later changes the clocked count as
        /// rows are checked or unchecked.
        /// </summary>
        private void initTabResult(LiberationPoints lp)
        {
            if (lp.LiberationSiteDetails.Equals(""))
            {
                resultTitel_label.Text = lp.Club + " " + rm.GetString("ResultsFor") + " " + lp.Abbreviation + " (" + lp.LibarationDate.ToString("g", DateTimeFormatInfo.CurrentInfo) + ")";
            }
            else
            {
                resultTitel_label.Text = lp.Club + " " + rm.GetString("ResultsFor") + " " + lp.LiberationSiteDetails + " (" + lp.LibarationDate.ToString("g", DateTimeFormatInfo.CurrentInfo) + ")";
            }

            if (Setup.getInstance().ShowPigComments)
            {
                result_listViewEx.Columns[2].Text = rm.GetString("Comment"); 
            }
            else
            {
                result_listViewEx.Columns[2].Text = rm.GetString("Member");
            }

            result_listViewEx.Items.Clear();

            CalculateRace cr = new CalculateRace(lp);

            // Places are numbered 1, 2, 3 and so on, in the order Calculate returns the pigeons.
            List<CalculatePigeon> pigeons = cr.Calculate(cr.SearchPigeon());

            totalBirds = cr.getCountBirds();
            clockedBirds = cr.getCountClockedBirds();
            totalMembers = cr.getCountMember();

            resultConclusion_label.Text = totalMembers + " " + rm.GetString("CalculatePigeon1") + " " + cr.getCountBirds() + " " + rm.GetString("CalculatePigeon2") + " " + cr.getCountClockedBirds() + " " + rm.GetString("CalculatePigeon3");

            List<ListViewItem> items = new List<ListViewItem>();

            int place = 1;

            foreach (CalculatePigeon pigeon in pigeons)
            {
               
                items.Add(generateListViewItem_Result(pigeon, place++));
            }
            // printPigeon is set to false so that checking every new row here does not run the
            // renumbering and count change in result_listViewEx_ItemChecked. The count from
            // CalculateRace therefore stays as it is. The flag is set back to true afterwards so
            // that the user's own clicks do run that handler.
            printPigeon = false;
            result_listViewEx.Items.AddRange(items.ToArray());
            for (int i = 0; i < result_listViewEx.Items.Count; i++)
            {
                result_listViewEx.Items[i].Checked = true;
            }
            printPigeon = true;

        }

        /// <summary>
        /// Item.Text is left empty, so the place goes into sub-item 1 and the other values follow
        /// at 2 to 7. The ItemChecked handler and the print handler both read the place from
        /// sub-item 1. The method also writes the place back into pigeon.Place.
        /// </summary>
        private ListViewItem generateListViewItem_Result(CalculatePigeon pigeon, int place)
        {
            ListViewItem item = new ListViewItem();
            item.Tag = pigeon;

            ListViewItem.ListViewSubItem subItemPlace = new ListViewItem.ListViewSubItem();
            subItemPlace.Text = Convert.ToString(place);
            pigeon.Place = place;

            ListViewItem.ListViewSubItem subItemMember = new ListViewItem.ListViewSubItem();
            // This choice must match the column 2 header set in initTabResult.
            if (Setup.getInstance().ShowPigComments)
            {
                subItemMember.Text = pigeon.Notes;
            }
            else
            {
                subItemMember.Text = pigeon.Name;
            }

            String yearBirth = "";
            // For GB and SU, the birth year is padded to two digits, so 5 becomes "05". For every
            // other code, values up to 31 get 2000 added, so 21 becomes "2021", and larger values
            // are shown as they are, so 98 stays "98".
            if (pigeon.Abkuerzung.Equals("GB") || pigeon.Abkuerzung.Equals("SU"))
            {
                yearBirth = Convert.ToString(pigeon.Geburtsjahr);
                if (yearBirth.Length == 1) yearBirth = "0" + yearBirth;
            }
            else
            {
                if (pigeon.Geburtsjahr <= 31)
                {
                    yearBirth = Convert.ToString(pigeon.Geburtsjahr + 2000);
                }
                else
                {
                    yearBirth = Convert.ToString(pigeon.Geburtsjahr);
                }
            }

            String regNumber = Convert.ToString(pigeon.RegistrationNumber);



            // Pads the number with leading zeros to a fixed width that depends on Abkuerzung. For
            // example, 42 under GB becomes "00042", and 1234 under D becomes "000001234". Codes
            // not listed are left unpadded.
            if (pigeon.Abkuerzung.Equals("GB") || pigeon.Abkuerzung.Equals("WHU")) while (regNumber.Length < 5) regNumber = "0" + regNumber;
            else
                if (pigeon.Abkuerzung.Equals("IHU")) while (regNumber.Length < 6) regNumber = "0" + regNumber;
                else
                    if (pigeon.Abkuerzung.Equals("NWHU")) while (regNumber.Length < 4) regNumber = "0" + regNumber;
                    else
                        if (pigeon.Abkuerzung.Equals("B") || pigeon.Abkuerzung.Equals("BELG") || pigeon.Abkuerzung.Equals("F") || pigeon.Abkuerzung.Equals("P") || pigeon.Abkuerzung.Equals("H")
                            || pigeon.Abkuerzung.Equals("L") || pigeon.Abkuerzung.Equals("N")) while (regNumber.Length < 7) regNumber = "0" + regNumber;
                        else
                            if (pigeon.Abkuerzung.Equals("A") || pigeon.Abkuerzung.Equals("D") || pigeon.Abkuerzung.Equals("E") || pigeon.Abkuerzung.Equals("I") || pigeon.Abkuerzung.Equals("S")
                                || pigeon.Abkuerzung.Equals("T") || pigeon.Abkuerzung.Equals("DK") || pigeon.Abkuerzung.Equals("CH")) while (regNumber.Length < 9) regNumber = "0" + regNumber;


            string regString = "";
            // These eight codes are all padded to at least 9 digits above, so Substring(0, 5) and
            // Substring(5) always have enough characters. For example, D with birth year 21 and
            // number 1234 gives "D 00000 2021 1234". Every other code uses the order code, year,
            // RegistrationLetter, number, for example "GB 05 X 00042" when the letter is X.
            if (pigeon.Abkuerzung.Equals("A") || pigeon.Abkuerzung.Equals("D") || pigeon.Abkuerzung.Equals("E") || pigeon.Abkuerzung.Equals("I") || pigeon.Abkuerzung.Equals("S")
                || pigeon.Abkuerzung.Equals("T") || pigeon.Abkuerzung.Equals("CH") || pigeon.Abkuerzung.Equals("DK"))
            {
                regString = pigeon.Abkuerzung + " " + regNumber.Substring(0, 5) + " " + yearBirth + " " + regNumber.Substring(5);
            }
            else regString = pigeon.Abkuerzung + " " + yearBirth + " " + pigeon.RegistrationLetter + " " + regNumber;


            ListViewItem.ListViewSubItem subItemRegistrationNumber = new ListViewItem.ListViewSubItem();
            subItemRegistrationNumber.Text = regString;
            
            ListViewItem.ListViewSubItem subItemClockingTime = new ListViewItem.ListViewSubItem();
            subItemClockingTime.Text = pigeon.ClockingTime.ToString("T", DateTimeFormatInfo.CurrentInfo);

            ListViewItem.ListViewSubItem subItemFlyingTime = new ListViewItem.ListViewSubItem();
            subItemFlyingTime.Text = pigeon.FlyingTime.ToString();


            ListViewItem.ListViewSubItem subItemVelocity = new ListViewItem.ListViewSubItem();
            // Velocity is rounded to six decimals, with exact halves rounded away from zero, so
            // 1.23456789 is shown as 1.234568.
            subItemVelocity.Text = Convert.ToString(Math.Round(pigeon.Velocity, 6, MidpointRounding.AwayFromZero));

            ListViewItem.ListViewSubItem subItemDistance = new ListViewItem.ListViewSubItem();
            // The distance is shown as miles and yards joined by a slash, for example "85/1200".
            subItemDistance.Text = Convert.ToString(pigeon.Miles) + "/" + Convert.ToString(pigeon.Yards);


            item.SubItems.Add(subItemPlace);
            item.SubItems.Add(subItemMember);
            item.SubItems.Add(subItemRegistrationNumber);
            item.SubItems.Add(subItemClockingTime);
            item.SubItems.Add(subItemFlyingTime);
            item.SubItems.Add(subItemVelocity);
            item.SubItems.Add(subItemDistance);

            return item;
        }

        private void resultOK_button_Click(object sender, EventArgs e)
        {
            LinkLabelsEnabledTrue();
            navRaces_linkLabel.Enabled = false;

            initRaceTab();
        }

        /// <summary>
        /// Builds a new list view just for printing. Its seven columns copy the text and width of
        /// result columns 1 to 7, which leaves out the empty column 0. Only checked rows are added,
        /// each rebuilt with the place currently shown on screen. If rows exist but none is
        /// checked, a message appears and nothing is printed.
        /// </summary>
        private void ResultBevelPrinter_button_Click(object sender, EventArgs e)
        {
            if (result_listViewEx.Items.Count == 0)
            {
                MessageBox.Show(rm.GetString("NoPigeonPrint"), rm.GetString("NoPigeon"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Printing print = new Printing();
                Club club = DBCommunication.getInstance().getClub();
                ListView lv = new ListView();
                ColumnHeader header0 = new ColumnHeader();
                ColumnHeader header1 = new ColumnHeader();
                ColumnHeader header2 = new ColumnHeader();
                ColumnHeader header3 = new ColumnHeader();
                ColumnHeader header4 = new ColumnHeader();
                ColumnHeader header5 = new ColumnHeader();
                ColumnHeader header6 = new ColumnHeader();

                header0.Text = result_listViewEx.Columns[1].Text;
                header1.Text = result_listViewEx.Columns[2].Text;
                header2.Text = result_listViewEx.Columns[3].Text;
                header3.Text = result_listViewEx.Columns[4].Text;
                header4.Text = result_listViewEx.Columns[5].Text;
                header5.Text = result_listViewEx.Columns[6].Text;
                header6.Text = result_listViewEx.Columns[7].Text;

                header0.Width = result_listViewEx.Columns[1].Width;
                header1.Width = result_listViewEx.Columns[2].Width;
                header2.Width = result_listViewEx.Columns[3].Width;
                header3.Width = result_listViewEx.Columns[4].Width;
                header4.Width = result_listViewEx.Columns[5].Width;
                header5.Width = result_listViewEx.Columns[6].Width;
                header6.Width = result_listViewEx.Columns[7].Width;

                lv.AllowColumnReorder = true;
                lv.BackColor = System.Drawing.Color.LightSteelBlue;
                lv.Columns.AddRange(new ColumnHeader[] { header0, header1, header2, header3, header4, header5, header6, });
                lv.FullRowSelect = true;
                lv.GridLines = true;
                lv.HideSelection = false;
                lv.UseCompatibleStateImageBehavior = false;
                lv.View = System.Windows.Forms.View.Details;
                lv.Width = result_listViewEx.Width;
                
                lv.Font = new Font("Microsoft Sans Serif", 9.75F);

                List<ListViewItem> items = new List<ListViewItem>();
                for(int i =0; i < result_listViewEx.Items.Count; i++)
                {
                    if(result_listViewEx.Items[i].Checked)
                    {
                        CalculatePigeon pigeon = result_listViewEx.Items[i].Tag as CalculatePigeon;
                        // The ItemChecked handler gives every checked row a numeric place, so this
                        // parse reads the renumbered place and not the original one. For example,
                        // if the second of three rows is unchecked, the third row prints with
                        // place 2.
                        items.Add(generatePrintPideon_Result(pigeon, Convert.ToInt32(result_listViewEx.Items[i].SubItems[1].Text)));
                    }
                }

                if (items.Count > 0)
                {
                    lv.Items.AddRange(items.ToArray());
                    // The printed header adds the conclusion text in brackets after the title, so
                    // the count in print reflects any checking done on screen.
                    String header = resultTitel_label.Text + "(" + resultConclusion_label.Text + ")";
                    print.Print(lv, header, club, Setup.getInstance().Clublogo, 0);
                }
                else
                    MessageBox.Show(rm.GetString("NoPideonPrintMarked"), rm.GetString("NoMarkedPideon"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Formats the row the same way as generateListViewItem_Result, but puts the place in the
        /// item text. That way the place fills the first printed column, matching header0, which is
        /// copied from result column 1. The two methods repeat the same year and registration
        /// formatting, so they need to be changed together.
        /// </summary>
        private ListViewItem generatePrintPideon_Result(CalculatePigeon pigeon, int place)
        {
            ListViewItem item = new ListViewItem();
            item.Tag = pigeon;

            item.Text = Convert.ToString(place);
            

            ListViewItem.ListViewSubItem subItemMember = new ListViewItem.ListViewSubItem();
            if (Setup.getInstance().ShowPigComments)
            {
                subItemMember.Text = pigeon.Notes;
            }
            else
            {
                subItemMember.Text = pigeon.Name;
            }

            String yearBirth = "";
            if (pigeon.Abkuerzung.Equals("GB") || pigeon.Abkuerzung.Equals("SU"))
            {
                yearBirth = Convert.ToString(pigeon.Geburtsjahr);
                if (yearBirth.Length == 1) yearBirth = "0" + yearBirth;
            }
            else
            {
                if (pigeon.Geburtsjahr <= 31)
                {
                    yearBirth = Convert.ToString(pigeon.Geburtsjahr + 2000);
                }
                else
                {
                    yearBirth = Convert.ToString(pigeon.Geburtsjahr);
                }
            }

            String regNumber = Convert.ToString(pigeon.RegistrationNumber);



            if (pigeon.Abkuerzung.Equals("GB") || pigeon.Abkuerzung.Equals("WHU")) while (regNumber.Length < 5) regNumber = "0" + regNumber;
            else
                if (pigeon.Abkuerzung.Equals("IHU")) while (regNumber.Length < 6) regNumber = "0" + regNumber;
                else
                    if (pigeon.Abkuerzung.Equals("NWHU")) while (regNumber.Length < 4) regNumber = "0" + regNumber;
                    else
                        if (pigeon.Abkuerzung.Equals("B") || pigeon.Abkuerzung.Equals("BELG") || pigeon.Abkuerzung.Equals("F") || pigeon.Abkuerzung.Equals("P") || pigeon.Abkuerzung.Equals("H")
                            || pigeon.Abkuerzung.Equals("L") || pigeon.Abkuerzung.Equals("N")) while (regNumber.Length < 7) regNumber = "0" + regNumber;
                        else
                            if (pigeon.Abkuerzung.Equals("A") || pigeon.Abkuerzung.Equals("D") || pigeon.Abkuerzung.Equals("E") || pigeon.Abkuerzung.Equals("I") || pigeon.Abkuerzung.Equals("S")
                                || pigeon.Abkuerzung.Equals("T") || pigeon.Abkuerzung.Equals("DK") || pigeon.Abkuerzung.Equals("CH")) while (regNumber.Length < 9) regNumber = "0" + regNumber;


            string regString = "";
            if (pigeon.Abkuerzung.Equals("A") || pigeon.Abkuerzung.Equals("D") || pigeon.Abkuerzung.Equals("E") || pigeon.Abkuerzung.Equals("I") || pigeon.Abkuerzung.Equals("S")
                || pigeon.Abkuerzung.Equals("T") || pigeon.Abkuerzung.Equals("CH") || pigeon.Abkuerzung.Equals("DK"))
            {
                regString = pigeon.Abkuerzung + " " + regNumber.Substring(0, 5) + " " + yearBirth + " " + regNumber.Substring(5);
            }
            else regString = pigeon.Abkuerzung + " " + yearBirth + " " + pigeon.RegistrationLetter + " " + regNumber;


            ListViewItem.ListViewSubItem subItemRegistrationNumber = new ListViewItem.ListViewSubItem();
            subItemRegistrationNumber.Text = regString;

            ListViewItem.ListViewSubItem subItemClockingTime = new ListViewItem.ListViewSubItem();
            subItemClockingTime.Text = pigeon.ClockingTime.ToString("T", DateTimeFormatInfo.CurrentInfo); 

            ListViewItem.ListViewSubItem subItemFlyingTime = new ListViewItem.ListViewSubItem();
            subItemFlyingTime.Text = pigeon.FlyingTime.ToString();


            ListViewItem.ListViewSubItem subItemVelocity = new ListViewItem.ListViewSubItem();
            subItemVelocity.Text = Convert.ToString(Math.Round(pigeon.Velocity, 6, MidpointRounding.AwayFromZero));

            ListViewItem.ListViewSubItem subItemDistance = new ListViewItem.ListViewSubItem();
            subItemDistance.Text = Convert.ToString(pigeon.Miles) + "/" + Convert.ToString(pigeon.Yards);


            item.SubItems.Add(subItemMember);
            item.SubItems.Add(subItemRegistrationNumber);
            item.SubItems.Add(subItemClockingTime);
            item.SubItems.Add(subItemFlyingTime);
            item.SubItems.Add(subItemVelocity);
            item.SubItems.Add(subItemDistance);

            return item;
        }

        /// <summary>
        /// Does nothing while printPigeon is false, that is, while initTabResult is adding rows.
        /// Otherwise it walks every row, numbers the checked ones 1, 2, 3 in list order and puts "-
        /// - -" on the unchecked ones. For example, checked, unchecked, checked gives 1, "- - -",
        /// 2. Afterwards it changes the clocked count by one for the row that was toggled.
        /// </summary>
        private void result_listViewEx_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if(printPigeon)
            {
            int place = 0;
            for (int i = 0; i < result_listViewEx.Items.Count; i++)
            {
                if (result_listViewEx.Items[i].Checked)
                {
                    place++;
                    result_listViewEx.Items[i].SubItems[1].Text = Convert.ToString(place);
                }
                else
                {
                    result_listViewEx.Items[i].SubItems[1].Text = "- - -";
                }
            }
            conclusion(e.Item.Checked);
            }
        }

        /// <summary>
        /// Adds one to clockedBirds when increment is true and subtracts one when it is false. It
        /// then rebuilds the conclusion label from the three counter fields that initTabResult
        /// filled in.
        /// </summary>
        public void conclusion(Boolean increment)
        {

            if (increment)
            {
                clockedBirds++;
            }
            else
            {
                clockedBirds--;
            }

            resultConclusion_label.Text = totalMembers + " members sent " + totalBirds + " birds of which " + clockedBirds + " were clocked.";
        }

        /// <summary>
        /// The title follows the same rule as the result title: LiberationSiteDetails when it has
        /// text, Abbreviation when it is empty.
        /// </summary>
        private void init_StatusRace(LiberationPoints lp)
        {
            if (lp.LiberationSiteDetails.Equals(""))
            {
                statusRace_Titel_label.Text = rm.GetString("StatusFor") + " " + lp.Abbreviation + " (" + lp.LibarationDate.ToString("g", DateTimeFormatInfo.CurrentInfo) + ")";
            }
            else
            {
                statusRace_Titel_label.Text = rm.GetString("StatusFor") + " " + lp.LiberationSiteDetails + " (" + lp.LibarationDate.ToString("g", DateTimeFormatInfo.CurrentInfo) + ")";
            }

            generatedStatusRaceList(lp);
        }

        /// <summary>
        /// Loads every pigeon row for this liberation point and reduces it to one list row per
        /// clock. The rows come sorted by serial number, so all rows for one clock arrive together.
        /// Counts build up while the clock_id stays the same. When the clock_id changes, the last
        /// record of the previous clock, which holds that clock's totals, is added to the list. For
        /// example, clocks 7, 7, 9 produce a row for clock 7 with 2 marked, then, after the loop, a
        /// row for clock 9 with 1 marked.
        /// </summary>
        private void generatedStatusRaceList(LiberationPoints lp)
        {
            statusRace_listViewEx.Items.Clear();
            
            // GROUP BY covers every selected column, so identical result rows collapse into one.
            // ORDER BY on SerialNumber is what keeps one clock's rows together for the counting
            // loop below.
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("Select m.ID, m.Name, c.ID, c.SerialNumber, rp.Pidgeon_ID, rp.ClockingTime FROM Member m, Clock c, Race r, RacePigeon rp "
            + "Where m.ID = Member_ID AND c.ID = r.Clock_ID AND LiberationPoints_ID = " + lp.id + " AND rp.Race_ID = r.ID " +
            "group by m.ID, m.Name, c.ID, c.SerialNumber, rp.Pidgeon_ID, rp.ClockingTime ORDER BY c.SerialNumber;");

            List<ListViewItem> sr_items = new List<ListViewItem>();

            int birdsMarked = 0;
            int birdsArrived = 0;
            int lastClockFromPigeon = 0;

            StatusRaces lastStatusRaces = null;

            while (reader.Read())
            {
                StatusRaces sr = new StatusRaces();
                if (!reader.IsDBNull(0)) sr.member_id = reader.GetInt32(0); // 0 Member ID
                if (!reader.IsDBNull(1)) sr.member_name = reader.GetString(1);//1 Membername
                if (!reader.IsDBNull(2)) sr.clock_id = reader.GetInt32(2);//2 ID Clock
                if (!reader.IsDBNull(3)) sr.serialNumber = reader.GetInt32(3);//Serialnumber
                if (!reader.IsDBNull(4)) sr.pideon_id = reader.GetInt32(4);//Pideon_ID
                // If the clocking time is null it is never set, so it keeps its default value with
                // zero Ticks. The counting below treats that as a bird that has not arrived.
                if (!reader.IsDBNull(5)) sr.clockingTime = reader.GetDateTime(5);//Clocking Time


                // The null check handles the first row. lastClockFromPigeon starts at 0, so the
                // first row could otherwise look like a change of clock.
                if (lastClockFromPigeon == sr.clock_id || lastStatusRaces == null)
                {
                    birdsMarked++;
                    sr.birdsMarked = birdsMarked;
                    if (sr.clockingTime.Ticks != 0) birdsArrived++;
                    sr.birdsArrived = birdsArrived;

                    lastStatusRaces = sr;
                    lastClockFromPigeon = sr.clock_id;
                }
                else//if other Clock (change the Member
                {
                    // A new clock starts with this row: marked goes back to 1, and arrived to 1 or
                    // 0 depending on whether this bird was clocked.
                    birdsMarked = 1;
                    sr.birdsMarked = birdsMarked;
                    birdsArrived = 0;
                    if (sr.clockingTime.Ticks != 0) birdsArrived = 1;
                    sr.birdsArrived = birdsArrived;
                    lastClockFromPigeon = sr.clock_id;

                    sr_items.Add(generateListViewItem_StatusRaces(lastStatusRaces));

                    lastStatusRaces = sr;

                }



            }
            // The loop only adds a clock's row when the next clock begins, so the last clock is
            // added here. When the query returns no rows, lastStatusRaces is still null and
            // nothing is added.
            if (lastStatusRaces != null) sr_items.Add(generateListViewItem_StatusRaces(lastStatusRaces));
            reader.Close();

            statusRace_listViewEx.Items.AddRange(sr_items.ToArray());
        }

        /// <summary>
        /// Columns are member name, clock serial number, birds marked and birds arrived, taken from
        /// the totals stored on the last record of each clock.
        /// </summary>
        private ListViewItem generateListViewItem_StatusRaces(StatusRaces sr)
        {
            ListViewItem item = new ListViewItem();
            item.Tag = sr;

            item.Text = sr.member_name;

            ListViewItem.ListViewSubItem subItemSerialNumber = new ListViewItem.ListViewSubItem();
            subItemSerialNumber.Text = Convert.ToString(sr.serialNumber);

            ListViewItem.ListViewSubItem subItemBirdsMarked = new ListViewItem.ListViewSubItem();
            subItemBirdsMarked.Text = Convert.ToString(sr.birdsMarked);

            ListViewItem.ListViewSubItem subItemBirdsArrived = new ListViewItem.ListViewSubItem();
            subItemBirdsArrived.Text = Convert.ToString(sr.birdsArrived);

            item.SubItems.Add(subItemSerialNumber);
            item.SubItems.Add(subItemBirdsMarked);
            item.SubItems.Add(subItemBirdsArrived);
            
            return item;
        }

        private void statusRace_OK_button_Click(object sender, EventArgs e)
        {
            LinkLabelsEnabledTrue();
            navRaces_linkLabel.Enabled = false;

            initRaceTab();
        }

        /// <summary>
        /// An empty status list shows an information message. Otherwise the on-screen list is
        /// printed with the status title as the header.
        /// </summary>
        private void statusRace_Printer_button_Click(object sender, EventArgs e)
        {
            if (statusRace_listViewEx.Items.Count == 0)
            {
                MessageBox.Show(rm.GetString("NoStatusInListToPrint"), rm.GetString("NoStatus"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Printing print = new Printing();
                Club club = DBCommunication.getInstance().getClub();
                
                print.Print(statusRace_listViewEx, statusRace_Titel_label.Text, club, Setup.getInstance().Clublogo, 0);
            }
        }

        /// <summary>
        /// lpAddEdit must be set before SelectedIndex is changed. Items.Clear leaves the combo with
        /// no selection, so setting index 0 fires SelectedIndexChanged, and that handler reads
        /// lpAddEdit right away. With no members, nothing is selected and the pigeon list and table
        /// are not loaded.
        /// </summary>
        private void initAddEditOtherClocks(LiberationPoints lp)
        {
            lpAddEdit = lp;

            List<Member> members = DBCommunication.getInstance().getAllMemberDummyClock();
            
            AddEditMember_comboBox.Items.Clear();

            foreach (Member m in members)
            {
                AddEditMember_comboBox.Items.Add(m);
            }

            if(AddEditMember_comboBox.Items.Count > 0)
            {
                AddEditMember_comboBox.SelectedIndex = 0;

            }

            addEditRaceName_label.Text = lp.LiberationCode + "  " + lp.Abbreviation + "  " + lp.LibarationDate.ToString("g", DateTimeFormatInfo.CurrentInfo);
        }

        /// <summary>
        /// Runs every time a different member is chosen. It clears the search box, reloads
        /// racePigeonList into the pigeon combo, picks the member's dummy clock and fills the table
        /// for that member and lpAddEdit. The dummy clock is the first clock whose BIOS, Country
        /// and FWVersion are all empty. If the member has no such clock, dummyClockAddEdit keeps
        /// whatever value it had before.
        /// </summary>
        private void AddEditMember_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            addEditSearch_textBox.Text = "";
            
                addEditPigeon_comboBox.Items.Clear();

                fillRacePigeonList();
               
                foreach (RacePigeon pigeon in racePigeonList)
                {
                   
                    addEditPigeon_comboBox.Items.Add(pigeon);

                }
                Member m = AddEditMember_comboBox.SelectedItem as Member;
                List<Clock> clocks = DBCommunication.getInstance().getClock(m);
                
                foreach (Clock clock in clocks)
                {
                    if (clock.BIOS.Equals("") && clock.Country.Equals("") && clock.FWVersion.Equals(""))
                    {
                        dummyClockAddEdit = clock;
                        break;
                    }
                }
                fillTable(m, lpAddEdit);
            
        }

       
        /// <summary>
        /// Stores its result in the shared racePigeonList field, which the member-selection handler
        /// reads straight after calling this method. It uses lpAddEdit, so it needs
        /// initAddEditOtherClocks to have run first.
        /// </summary>
        private void fillRacePigeonList()
        {
            Member m = AddEditMember_comboBox.SelectedItem as Member;
            racePigeonList = getRacePigeon(m, lpAddEdit);
        }
    }
}

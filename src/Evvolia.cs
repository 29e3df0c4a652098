/*
 * Handles the member edit form, the setup tab and database backup and restore inside the main
 * form. Saving a member checks the required fields, builds an INSERT or UPDATE on the Member table
 * with quotes doubled by escapeSql, returns to the member list and, when mb is set, reads that
 * member's clock serial numbers and prepares clock upload commands. The race-only radio buttons
 * decide whether the member's fields can be edited. Taking a member over needs the member's clock
 * in the base, and its serial number must match one of the member's Clock rows. initSetup fills
 * the setup tab from the Setup singleton and calls initClubTap, which loads club data, rules and
 * race codings into controls. Backup copies the database file to a timestamped file; restore keeps
 * a temporary copy of the live file, then upgrades or loads the chosen file by its stored version.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Text;
using System.Threading;
using System.Globalization;

namespace Evvolia {
    public partial class Evvolia : Form{

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null gives an empty string, so a null field is stored as empty
        /// text.
        /// </summary>
        private static string escapeSql(string value) {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Checks loft number, loft letter and name in that order, and the first empty one shows
        /// its message and stops the save. The addMember flag chooses between INSERT and UPDATE;
        /// the UPDATE is keyed by mb.id, so mb must be set when addMember is false.
        /// </summary>
        private void addeditMemberOK_button_Click(object sender, EventArgs e) {
            if (addEditmemberLoft_textBox.Text == "") {
                System.Windows.Forms.MessageBox.Show(rm.GetString("EnterLoftNumberMember"),
                    rm.GetString("NoLNumberEntered"), System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else if (addEditmemberLoftLetter_textBox.Text == "" && Setup.getInstance().Verband == 0) {
                System.Windows.Forms.MessageBox.Show(rm.GetString("EnterLoftNumberMember"),
                    rm.GetString("NoLNumberEntered"), System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else if (addeditMemberName_textBox.Text == "") {
                System.Windows.Forms.MessageBox.Show(rm.GetString("EnterMemberName"), rm.GetString("NoName"),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else {
                // Empty, non-numeric or out-of-range text leaves the value at 0, because the empty
                // catch swallows the conversion failure; for example an empty longitude field is
                // saved as 0.
                int Longitude = 0;
                try {
                    Longitude = Convert.ToInt32(addEditmemberLoftLongitude_textBox.Text);
                }
                catch {
                }
                int Latitude = 0;
                try {
                    Latitude = Convert.ToInt32(addEditmemberLoftLatitude_textBox.Text);
                }
                catch {
                }
                if (addMember) {
                    // Text columns are quoted and escaped, while Latitude and Longitude go in
                    // unquoted as integers in the same order as the column list. RaceOnly takes
                    // the Checked value of the not-managed-here radio button, which concatenates
                    // as True or False.
                    string statement = "Insert Into Member ( Name, Strasse, PLZ, Ort, Telefonnummer, LoftNumber, "
                        + "Latitude, Longitude, LoftLetter, Notes, RaceOnly ) values ('" + escapeSql(addeditMemberName_textBox.Text)
                        + "', '" + escapeSql(addeditMemberStrasse_textBox.Text) + "','" + escapeSql(addeditMemberPLZ_textBox.Text) + "','"
                        + escapeSql(addeditMemberOrt_textBox.Text) + "','" + escapeSql(addeditMemberTele_textBox.Text) + "','"
                        + escapeSql(addEditmemberLoft_textBox.Text) + "'," + Latitude + "," + Longitude
                        + ",'" + escapeSql(addEditmemberLoftLetter_textBox.Text) + "', '" + escapeSql(memberNotes_textBox.Text)
                        + "', " + EditmemberManagedNOTHere_radioButton.Checked + ");";
                    long result = OLEDatabase.getInstance().executeStatement(statement);
                    // This result is read as the insert being refused and is reported as an
                    // existing member. The early return skips clearing the form, so the user's
                    // input stays for correction.
                    if (result == -2147467259L) {
                        System.Windows.Forms.MessageBox.Show(rm.GetString("MemberExistsChooseAnother"), rm.GetString("MemberExists"), System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }
                }
                else {
                    // Same fields and escaping as the insert, written over the row whose ID is
                    // mb.id.
                    string query = "UPDATE Member SET Name = '" + escapeSql(addeditMemberName_textBox.Text) + "', Strasse = '"
                        + escapeSql(addeditMemberStrasse_textBox.Text) + "', PLZ = '" + escapeSql(addeditMemberPLZ_textBox.Text)
                        + "', Ort = '" + escapeSql(addeditMemberOrt_textBox.Text) + "', Telefonnummer = '"
                        + escapeSql(addeditMemberTele_textBox.Text) + "', LoftNumber = '" + escapeSql(addEditmemberLoft_textBox.Text)
                        + "', Latitude = " + Latitude + ", Longitude = " + Longitude
                        + ", LoftLetter = '" + escapeSql(addEditmemberLoftLetter_textBox.Text) + "', Notes = '"
                        + escapeSql(memberNotes_textBox.Text) + "', RaceOnly = " + EditmemberManagedNOTHere_radioButton.Checked
                        + " WHERE ID = " + mb.id;
                    long result = OLEDatabase.getInstance().executeStatement(query);
                    // The same result value counts as a failed update, and the early return again
                    // keeps the form filled.
                    if (result == -2147467259L) {
                        System.Windows.Forms.MessageBox.Show(rm.GetString("MemberEditFailed"), rm.GetString("MemberEditFail"),
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }
                }
                // After a successful save, return to the member list tab and clear the form for
                // the next entry. The list is filled once its tab shows, or Mono leaves its
                // header blank.
                tabControl1.SelectedIndex = 3;
                generateMemberList();
                addEditmemberClearTextBoxes();
                LinkLabelsEnabledTrue();

                // Disables the members link and paints it in the highlight colours, marking it as
                // the current page, as initSetup does for the setup link.
                navMembers_linkLabel.Enabled = false;
                navMembers_linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
                navMembers_linkLabel.BackColor = Color.FromArgb(101, 40, 122);

                // Runs only when mb is set, that is, when a member was being edited.
                if (mb != null) {
                    List<int> clocks = new List<int>();
                    // Collects the non-null serial numbers of every clock stored for this member.
                    OleDbDataReader reader = OLEDatabase.getInstance().queryDB("SELECT c.SerialNumber FROM Clock c Where "
                        + "c.Member_ID = " + mb.id + ";");
                    while (reader.Read()) {
                        if (!reader.IsDBNull(0)) {
                            clocks.Add(reader.GetInt32(0));
                        }
                    }
                    reader.Close();

                    // The command list is built once for the member; the loop then repeats the two
                    // calls once for each clock read above, passing the same list and member id
                    // each time.
                    List<string> cmds = SynchroniseClock.getInstance().generateUploadAdminData(mb.id);
                    foreach (int serialNR in clocks.ToArray()) {
                        SynchroniseClock.getInstance().getSychIDRingID(cmds);
                        BerechneHashCode(mb.id);
                    }
                }
            }
        }

        /// <summary>
        /// With Verband 0 only digits and backspace are accepted; otherwise Zeichen_0x20_0x7F
        /// decides. Setting e.Handled drops the keystroke before it reaches the box.
        /// </summary>
        private void addEditmemberLoft_textBox_KeyPress(object sender, KeyPressEventArgs e) {
            if (Setup.getInstance().Verband == 0) {
                String allowedChar = "1234567890" + (char)8; //8 = Delete-Pref-Taste
                    // IndexOf gives -1 when the typed character is not in the allowed string, and
                    // that key is then suppressed.
                    if (allowedChar.IndexOf(e.KeyChar.ToString()) < 0) {
                    e.Handled = true;
                }
            }
            else {
                Zeichen_0x20_0x7F(e);
            }
        }

        /// <summary>
        /// Empties all ten edit fields; the radio buttons, the enabled state of the fields and mb
        /// are left unchanged.
        /// </summary>
        private void addEditmemberClearTextBoxes() {
            addeditMemberName_textBox.Text = "";
            addeditMemberStrasse_textBox.Text = "";
            addeditMemberOrt_textBox.Text = "";
            addeditMemberPLZ_textBox.Text = "";
            addeditMemberTele_textBox.Text = "";
            addEditmemberLoft_textBox.Text = "";
            addEditmemberLoftLetter_textBox.Text = "";
            addEditmemberLoftLatitude_textBox.Text = "";
            addEditmemberLoftLongitude_textBox.Text = "";
            memberNotes_textBox.Text = "";
        }

        /// <summary>
        /// Uppercases the typed character when the box is empty or the caret sits at the start, so
        /// typing m into an empty box gives M. The character then goes through the same filter as
        /// the other free-text fields.
        /// </summary>
        private void addeditMemberName_textBox_KeyPress(object sender, KeyPressEventArgs e) {
            TextBox textBox = (sender as TextBox);
            if ((addeditMemberName_textBox.Text.Length == 0) || (textBox.SelectionStart <= 0)) {
                e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
            }
            Zeichen_0x20_0x7F(e);
        }

        /// <summary>
        /// Accepts only ASCII digits, letters of either case and backspace, whatever the Verband
        /// setting.
        /// </summary>
        private void addEditmemberLoftLetter_textBox_KeyPress(object sender, KeyPressEventArgs e) {
            String allowChar = "0123456789" //Zahlen von 0 - 9
                + "ABCDEFGHIJKLMNOPQRSTUVWXYZ" //Grosse Buchstaben von A - Z
                + "abcdefghijklmnopqrstuvwxyz" //Kleine Buchstaben von a - z
                + (char)8; //8 = Delete-Pref-Taste

            if (allowChar.IndexOf(e.KeyChar.ToString()) < 0) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only digits and backspace, so no minus sign or decimal point can be typed; this fits the
        /// whole-number conversion done on save.
        /// </summary>
        private void addEditmemberLoftLatitude_textBox_KeyPress(object sender, KeyPressEventArgs e) {
            String allowChar = "0123456789" //Zahlen von 0 - 9
                + (char)8; //8 = Delete-Pref-Taste

            if (allowChar.IndexOf(e.KeyChar.ToString()) < 0) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-only filter as the latitude box.
        /// </summary>
        private void addEditmemberLoftLongitude_textBox_KeyPress(object sender, KeyPressEventArgs e) {
            String allowChar = "0123456789" //Zahlen von 0 - 9
                + (char)8; //8 = Delete-Pref-Taste

            if (allowChar.IndexOf(e.KeyChar.ToString()) < 0) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Telephone, postcode, town, street and notes all leave filtering to Zeichen_0x20_0x7F.
        /// </summary>
        private void addeditMemberTele_textBox_KeyPress(object sender, KeyPressEventArgs e) {
            Zeichen_0x20_0x7F(e);
        }

        private void addeditMemberPLZ_textBox_KeyPress(object sender, KeyPressEventArgs e) {
            Zeichen_0x20_0x7F(e);
        }

        private void addeditMemberOrt_textBox_KeyPress(object sender, KeyPressEventArgs e) {
            Zeichen_0x20_0x7F(e);
        }

        private void addeditMemberStrasse_textBox_KeyPress(object sender, KeyPressEventArgs e) {
            Zeichen_0x20_0x7F(e);
        }

        /// <summary>
        /// Refuses to run while Setup.printing is set. Otherwise it reads the version data from the
        /// base, whose third entry is compared with "0" as the no-clock case, and offers to import
        /// the member and clock found.
        /// </summary>
        private void addeditMemberAddNext_button_Click(object sender, EventArgs e) {
            if (Setup.getInstance().printing) {
                System.Windows.Forms.MessageBox.Show(rm.GetString("EVVOLIAPrint"), rm.GetString("EVVOLIAPrintTitle"),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else {
                String[] versionData = this.getVersionCommand();
                // On "0" the user is told to insert a clock; if no comport has been found yet,
                // SearchComport is tried and the version data is read again only when the search
                // succeeds.
                if (versionData[2].Equals("0")) {
                    System.Windows.Forms.MessageBox.Show((rm.GetString("InsertClock1") + "\n" + rm.GetString("InsertClock2")), rm.GetString("NoClockFound"),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    if (!Setup.getInstance().FoundComport) {
                        if (this.SearchComport()) {
                            versionData = this.getVersionCommand();
                        }
                    }
                }
                // Still "0" after the retry means nothing further happens and the form stays on
                // its current page.
                if (!versionData[2].Equals("0")) {
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(
                        rm.GetString("WouldYouLikeImportMember") + System.Environment.NewLine
                        + rm.GetString("IfNotSelectCancel") + System.Environment.NewLine + System.Environment.NewLine
                        + rm.GetString("ClockSerialNumber") + " " + versionData[2],
                        rm.GetString("ImportMemberAndClock"),
                        System.Windows.Forms.MessageBoxButtons.OKCancel,
                        System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    if (dialogResult == System.Windows.Forms.DialogResult.OK) {
                        // The import dialog is modal and receives the version data, so the list is
                        // rebuilt only after it closes.
                        ImportClockData importClockData = new ImportClockData(versionData);
                        importClockData.ShowDialog();
                        // Refresh the list only after an import was confirmed, once its tab
                        // shows, or Mono leaves its header blank.
                        tabControl1.SelectedIndex = 3;
                        generateMemberList();
                    }
                    try {
                        // Takes the port number after the first three characters of Comport, so
                        // "COM3" opens port 3; a shorter or non-numeric setting makes this throw,
                        // and the empty catch skips reopening.
                        uniOpenComms(Convert.ToInt32(Setup.getInstance().Comport.Substring(3)));
                    }
                    catch {
                    }
                    // Whether or not the import was accepted, the form returns to the member list,
                    // clears the fields and marks the members link as the current page.
                    tabControl1.SelectedIndex = 3;
                    addEditmemberClearTextBoxes();
                    LinkLabelsEnabledTrue();

                    navMembers_linkLabel.Enabled = false;
                    navMembers_linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
                    navMembers_linkLabel.BackColor = Color.FromArgb(101, 40, 122);
                }
            }
        }

        /// <summary>
        /// changeRaceOnly(false) disables the member fields and leaves the not-managed-here button
        /// checked.
        /// </summary>
        private void EditmemberManagedNOTHere_radioButton_Click(object sender, EventArgs e) {
            this.changeRaceOnly(false);
        }

        /// <summary>
        /// For an existing member with at least one clock row, control passes to the takeover steps
        /// in changeRaceOnly(true). With no clock rows, or with no member loaded, the fields are
        /// enabled directly without any clock check.
        /// </summary>
        private void EditmemberManagedHere_radioButton_Click(object sender, EventArgs e) {
            if (mb != null) {
                OleDbDataReader reader = OLEDatabase.getInstance().queryDB("Select c.ID, c.SerialNumber "
                    + "FROM Clock AS c Where c.member_ID = " + mb.id + ";");
                // HasRows checks only that some clock exists; no row is read here.
                if (reader.HasRows) {
                    this.changeRaceOnly(true);
                }
                else {
                    addeditMemberName_textBox.Enabled = true;
                    addeditMemberStrasse_textBox.Enabled = true;
                    addeditMemberOrt_textBox.Enabled = true;
                    addeditMemberPLZ_textBox.Enabled = true;
                    addeditMemberTele_textBox.Enabled = true;
                    addEditmemberLoft_textBox.Enabled = true;
                    addEditmemberLoftLetter_textBox.Enabled = true;
                    addEditmemberLoftLatitude_textBox.Enabled = true;
                    addEditmemberLoftLongitude_textBox.Enabled = true;
                    memberNotes_textBox.Enabled = true;
                }
                reader.Close();
            }
            else {
                addeditMemberName_textBox.Enabled = true;
                addeditMemberStrasse_textBox.Enabled = true;
                addeditMemberOrt_textBox.Enabled = true;
                addeditMemberPLZ_textBox.Enabled = true;
                addeditMemberTele_textBox.Enabled = true;
                addEditmemberLoft_textBox.Enabled = true;
                addEditmemberLoftLetter_textBox.Enabled = true;
                addEditmemberLoftLatitude_textBox.Enabled = true;
                addEditmemberLoftLongitude_textBox.Enabled = true;
                memberNotes_textBox.Enabled = true;
            }
        }

        /// <summary>
        /// With true, two confirmations are shown and a clock is read from the base; the member's
        /// fields are enabled and managed-here is checked only when that clock's serial number
        /// belongs to the member. Cancelling either dialog leaves the race-only state set by the
        /// first lines. With false, the fields are disabled and race-only is checked.
        /// </summary>
        private void changeRaceOnly(bool raceonly) {
            if (raceonly) {
                // Race-only is set before the dialogs so that any cancel or failed check below
                // leaves the member marked as managed elsewhere.
                EditmemberManagedNOTHere_radioButton.Checked = true;
                EditmemberManagedHere_radioButton.Checked = false;
            }
            else {
                EditmemberManagedHere_radioButton.Checked = true;
                EditmemberManagedNOTHere_radioButton.Checked = false;
            }
            if (raceonly) {
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("This member is currently"
                    + " beeing managed on another EVVOLIA Club Manager.\nIf you take responsability to manage"
                    + " this member please take note that:\n"
                    + "1. EVVOLIA recommends that only one EVVOLIA Club Manager should be responsible for each member\n"
                    + "2. You can take control of the member but you should inform the other club that this club is now"
                    + " responsible for this members EVVOLIA system.\n"
                    + "3. If you are not willing to accept responsibility for this members system please cancel this step.",
                    rm.GetString("Warning"), System.Windows.Forms.MessageBoxButtons.OKCancel,
                    System.Windows.Forms.MessageBoxIcon.Exclamation,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);

                if (dialogResult == System.Windows.Forms.DialogResult.OK) {
                    System.Windows.Forms.DialogResult dialogResult2 = System.Windows.Forms.MessageBox.Show("For this Club Manager to take"
                        + " ownership of a Pocket Clock you must have that members clock to continue.\n\n"
                        + "Please insert the members Pocket Clock into the club base.\n"
                        + "Wait a few moments until the main menu is displayed on the EVVOLIA Base before, then Click OK.", 
                        rm.GetString("Warning"), System.Windows.Forms.MessageBoxButtons.OKCancel,
                        System.Windows.Forms.MessageBoxIcon.Asterisk,
                        System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    if (dialogResult2 == System.Windows.Forms.DialogResult.OK) {
                        String[] versionData = this.getVersionCommand();
                        int ClockSerialNumber = Convert.ToInt32(versionData[2]);
                        // A zero serial triggers one comport search. If the search fails, the
                        // method reports no clock and returns with race-only kept; if the search
                        // succeeds but still reads 0, the else branch further down reports it.
                        if (ClockSerialNumber == 0) {
                            if (this.SearchComport()) {
                                versionData = this.getVersionCommand();
                                ClockSerialNumber = Convert.ToInt32(versionData[2]);
                            }
                            else {
                                System.Windows.Forms.MessageBox.Show(rm.GetString("NoClockFound"), rm.GetString("NoClock"),
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                EditmemberManagedHere_radioButton.Checked = false;
                                EditmemberManagedNOTHere_radioButton.Checked = true;
                                return;
                            }
                        }
                        // Zero or negative serials go to the no-member-clock message; a positive
                        // one is compared with each of the member's clock rows, skipping null
                        // serial numbers.
                        if (ClockSerialNumber > 0) {
                            bool FindSerialNumber = false;
                            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("Select c.ID, c.SerialNumber "
                                + "FROM Clock AS c Where c.member_ID = " + mb.id + ";");
                            while (reader.Read()) {
                                // The loop stops at the first matching serial number.
                                if (!reader.IsDBNull(1) && (ClockSerialNumber == reader.GetInt32(1))) {
                                    FindSerialNumber = true;
                                    break;
                                }
                            }
                            reader.Close();
                            // Only a matching clock unlocks the fields and switches the member to
                            // managed here.
                            if (FindSerialNumber) {
                                addeditMemberName_textBox.Enabled = true;
                                addeditMemberStrasse_textBox.Enabled = true;
                                addeditMemberOrt_textBox.Enabled = true;
                                addeditMemberPLZ_textBox.Enabled = true;
                                addeditMemberTele_textBox.Enabled = true;
                                addEditmemberLoft_textBox.Enabled = true;
                                addEditmemberLoftLetter_textBox.Enabled = true;
                                addEditmemberLoftLatitude_textBox.Enabled = true;
                                addEditmemberLoftLongitude_textBox.Enabled = true;
                                memberNotes_textBox.Enabled = true;

                                EditmemberManagedHere_radioButton.Checked = true;
                                EditmemberManagedNOTHere_radioButton.Checked = false;
                            }
                            else {
                                System.Windows.Forms.MessageBox.Show("The clock is not assign to member",
                                    "clock no assign", System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Hand);
                                EditmemberManagedHere_radioButton.Checked = false;
                                EditmemberManagedNOTHere_radioButton.Checked = true;
                            }
                        }
                        else {
                            System.Windows.Forms.MessageBox.Show("No member clock in EVVOLIA base station", "no member clock",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            EditmemberManagedHere_radioButton.Checked = false;
                            EditmemberManagedNOTHere_radioButton.Checked = true;
                        }
                    }
                }
            }
            else {
                // Leaving management here locks every member field and checks race-only.
                addeditMemberName_textBox.Enabled = false;
                addeditMemberStrasse_textBox.Enabled = false;
                addeditMemberOrt_textBox.Enabled = false;
                addeditMemberPLZ_textBox.Enabled = false;
                addeditMemberTele_textBox.Enabled = false;
                addEditmemberLoft_textBox.Enabled = false;
                addEditmemberLoftLetter_textBox.Enabled = false;
                addEditmemberLoftLatitude_textBox.Enabled = false;
                addEditmemberLoftLongitude_textBox.Enabled = false;
                memberNotes_textBox.Enabled = false;

                EditmemberManagedHere_radioButton.Checked = false;
                EditmemberManagedNOTHere_radioButton.Checked = true;
            }
        }

        private void memberNotes_textBox_KeyPress(object sender, KeyPressEventArgs e) {
            Zeichen_0x20_0x7F(e);
        }

        private void navSetup_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // A failed saveSetup keeps the current page; the setup page is rebuilt only after a
            // successful save.
            if (!this.saveSetup()) {
                return;
            }
            this.initSetup();
        }

        private void navSetup_linkLabel_MouseEnter(object sender, System.EventArgs e) {
            // Hover highlight, using the same colours that mark the current page.
            navSetup_linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
            navSetup_linkLabel.BackColor = Color.FromArgb(101, 40, 122);
        }

        private void navSetup_linkLabel_MouseLeave(object sender, System.EventArgs e) {
            // Page 7 is the setup page, so while it is active the link keeps its highlight after
            // the mouse leaves.
            if (activeTabpage != 7) {
                navSetup_linkLabel.LinkColor = Color.FromArgb(101, 40, 122);
                navSetup_linkLabel.BackColor = Color.FromArgb(242, 242, 242);
            }
        }

        /// <summary>
        /// Marks the setup link as current and records page 7, then fills the club data through
        /// initClubTap before loading the backup, logo, comment, language and mode settings from
        /// Setup.
        /// </summary>
        private void initSetup() {
            LinkLabelsEnabledTrue();
            navSetup_linkLabel.Enabled = false;
            LinkedLabelsLeaved();
            navSetup_linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
            navSetup_linkLabel.BackColor = Color.FromArgb(101, 40, 122);
            activeTabpage = 7;
            // initClubTap switches to tab 2 itself, so the tab selection further down must come
            // after this call for the setup tab to end up shown.
            initClubTap();

            // The stored days and copies must lie within each control's Minimum and Maximum, or
            // setting Value throws ArgumentOutOfRangeException.
            setupDays_numericUpDown.Value = Setup.getInstance().Backupdays;
            setupCopies_numericUpDown.Value = Setup.getInstance().Copies;

            tabControl1.SelectedIndex = 6;

            if (Setup.getInstance().Clublogo != null) {
                // The picture box gets a new Bitmap built from the stored logo and is left
                // unchanged when no logo is set.
                SetupLogoPictureBoxpictureBox.Image = new System.Drawing.Bitmap(Setup.getInstance().Clublogo);
            }

            setupShowPigComment_checkBox.Checked = Setup.getInstance().ShowPigComments;
            setupLanguage_comboBox.SelectedIndex = this.getIntLanguage();
            // CheckMarkers true selects mode entry 0, false selects entry 1.
            if (Setup.getInstance().CheckMarkers) {
                setupMode_comboBox.SelectedIndex = 0;
            }
            else {
                setupMode_comboBox.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Reads the first Clubdata row into the club fields, then looks up the ClubRules row whose
        /// ID equals the stored Regeln value. It then lists the race codings linked to those rules
        /// through LibPointForRaceCoding and selects the one matching the stored RaceCode. A
        /// missing Regeln or RaceCode stays -1, which matches no rules row and selects no ordinary
        /// coding.
        /// </summary>
        private void initClubTap() {
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("SELECT Regeln, ClubSecretaer, "
                + "Name, Strasse, PLZ, Ort, RaceCode FROM Clubdata;");
            int rulesDigit = -1;
            int raceCodeDigit = -1;
            // Only the first row is read; a null column leaves its text box with whatever it
            // already held.
            if (reader.Read()) {
                if (!reader.IsDBNull(0)) {
                    rulesDigit = reader.GetInt32(0);
                }
                if (!reader.IsDBNull(2)) {
                    clubName_textBox.Text = reader.GetString(2);
                }
                if (!reader.IsDBNull(3)) {
                    clubStreet_textBox.Text = reader.GetString(3);
                }
                if (!reader.IsDBNull(4)) {
                    postcode_textBox.Text = reader.GetString(4);
                }
                if (!reader.IsDBNull(5)) {
                    locality_textBox.Text = reader.GetString(5);
                }
                if (!reader.IsDBNull(6)) {
                    raceCodeDigit = reader.GetInt32(6);
                }
            }
            reader.Close();
            // With rulesDigit still -1 this asks for ID -1, and the Tag and text of the rules box
            // keep their earlier contents.
            reader = OLEDatabase.getInstance().queryDB("SELECT ID, Name, Abkuerzung, Digit "
                + " FROM ClubRules WHERE ID = " + rulesDigit + ";");
            if (reader.Read()) {
                Rules rules = new Rules();
                if (!reader.IsDBNull(0)) {
                    rules.id = reader.GetInt32(0);
                }
                if (!reader.IsDBNull(1)) {
                    rules.name = reader.GetString(1);
                }
                if (!reader.IsDBNull(2)) {
                    rules.abkuerzung = reader.GetString(2);
                }
                if (!reader.IsDBNull(3)) {
                    rules.digit = reader.GetInt32(3);
                }
                // The Tag carries the Rules object itself; the race coding query below reads its
                // id and abkuerzung back from there.
                clubRules_textbox.Tag = rules;
                clubRules_textbox.Text = rules.name;
            }
            reader.Close();

            tabControl1.SelectedIndex = 2;

            // With no club rules read yet, empty rules stand in: no race codings are listed and the
            // clock settings are hidden.
            Rules rul = (clubRules_textbox.Tag as Rules) ?? new Rules();
            clubAbbre_comboBox.Items.Clear();
            // The connection is closed before the race coding query, so that query runs on a fresh
            // connection opened by queryDB.
            OLEDatabase.getInstance().closeConnection();
            // Joins on the rules' Digit rather than their ID: a coding is listed when
            // LibPointForRaceCoding pairs its Digit with the Digit of the chosen rules.
            reader = OLEDatabase.getInstance().queryDB("Select m.ID, m.Abkuerzung, m.Club, m.Digit "
                + "From RaceCoding m, LibPointForRaceCoding l, ClubRules cr Where cr.ID = " + rul.id
                + " AND cr.Digit = l.ClubRules_Digit AND m.Digit = l.RaceCoding_Digit;");
            // Holds the coding whose Digit is 0; when several rows have 0 the last one read wins,
            // and when none has it, key stays a default RaceCoding.
            RaceCoding key = new RaceCoding();
            while (reader.Read()) {
                int id = 0;
                if (!reader.IsDBNull(0)) {
                    id = reader.GetInt32(0);
                }
                string abkuerzung = "";
                if (!reader.IsDBNull(1)) {
                    abkuerzung = reader.GetString(1);
                }
                String club = "";
                if (!reader.IsDBNull(2)) {
                    club = reader.GetString(2);
                }
                // A null Digit becomes -1, and such a row goes into the list like any other
                // non-zero coding.
                int digit = -1;
                if (!reader.IsDBNull(3)) {
                    digit = reader.GetInt32(3);
                }
                if (digit == 0) {
                    key.id = id;
                    key.abkuerzung = abkuerzung;
                    key.club = club;
                    key.digit = digit;
                }
                else {
                    RaceCoding rc = new RaceCoding();
                    rc.id = id;
                    rc.abkuerzung = abkuerzung;
                    rc.club = club;
                    rc.digit = digit;
                    clubAbbre_comboBox.Items.Add(rc);
                }
            }
            reader.Close();
            // Turning Sorted on and then off sorts the items already added once, by their display
            // text, and lets the two inserts below land at fixed positions.
            this.clubAbbre_comboBox.Sorted = true;
            this.clubAbbre_comboBox.Sorted = false;
            // The separator has only its club text set and fills position 1, just under the
            // digit-0 coding at position 0.
            RaceCoding separator = new RaceCoding();
            separator.club = "---------------------------------------";
            this.clubAbbre_comboBox.Items.Insert(0, key);
            this.clubAbbre_comboBox.Items.Insert(1, separator);
            // Selects the first item whose Digit equals the stored RaceCode, so RaceCode 0 selects
            // the coding at index 0; when nothing matches, the selection is left as it is.
            for (int i = 0; i < clubAbbre_comboBox.Items.Count; i++) {
                RaceCoding raceCoding = (clubAbbre_comboBox.Items[i] as RaceCoding);
                if (raceCoding.digit == raceCodeDigit) {
                    clubAbbre_comboBox.SelectedIndex = i;
                    break;
                }
            }

            // The rules abbreviation maps to a code, and only code 0 shows the clock settings.
            int vCode = CountryCode.getInstance().getRulesCode(rul.abkuerzung);
            if (vCode == 0) {
                setClockVisible(true);
            }
            else {
                setClockVisible(false);
            }
        }

        /// <summary>
        /// Closes the database connection, pausing one second and closing again if the first close
        /// throws, then copies evvolia2.dat into a Database backup folder under the program folder.
        /// It returns true after a copy and false after any failure, with a message either way.
        /// </summary>
        private bool generateBackup() {
            Cursor.Current = Cursors.WaitCursor;
            //Vorher Connection zu OLEDB schliesen
            try {
                OLEDatabase.getInstance().closeConnection();
            }
            catch {
                Thread.Sleep(1000);
            }
            try {
                OLEDatabase.getInstance().closeConnection();
                //Ordner, wenn noch nicht vorhanden anlegen
                if (!Directory.Exists(Application.StartupPath + "\\Database backup")) {
                    Directory.CreateDirectory(Application.StartupPath + "\\Database backup");
                }

                //Datenbank Kopieren
                File.Copy(Application.StartupPath + "\\evvolia2.dat"
                    , Application.StartupPath + "\\Database backup\\evvolia2 " + DateTime.Now.Year + "-" + DateTime.Now.Month + "-"
                    + DateTime.Now.Day + "-" + DateTime.Now.Hour + "-" + DateTime.Now.Minute
                    + "-" + DateTime.Now.Second + ".dat");
                Cursor.Current = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(rm.GetString("BackupSuccessful"), rm.GetString("BackupSuccessfulTitel")
                    , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return true;
            }
            catch {
                Cursor.Current = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(rm.GetString("BackupFailed"), rm.GetString("BackupFailedTitel")
                    , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
        }

        private void SetupBackupnow_button_Click(object sender, EventArgs e) {
            // The result is ignored here; the message box inside generateBackup is the only
            // feedback.
            this.generateBackup();
        }

        /// <summary>
        /// Lets the user pick a backup file and, after confirmation, saves the live file to
        /// TEMPunikon2.dat and reads the Version from the chosen file. Version 2 or higher is
        /// copied over the live file and upgraded; version 1.4 or lower replaces the live file
        /// through loadDB. Any exception copies the temporary file back and reports the restore as
        /// failed.
        /// </summary>
        private void SetupLoadBackup_button_Click(object sender, EventArgs e) {
            try {
                OLEDatabase.getInstance().closeConnection();
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.InitialDirectory = Application.StartupPath + "\\Database backup";
                openFileDialog1.Filter = "EVVOLIA database (*.dat)|*.dat";
                openFileDialog1.ShowDialog();
                // A cancelled dialog leaves FileName empty, and then the method only reopens the
                // live database below.
                if (!openFileDialog1.FileName.Equals("") && openFileDialog1.FileName != null) {
                    // The live file cannot serve as its own backup, because the restore copies
                    // over it or deletes it. The dialog gives the path with the system's separator.
                    if (openFileDialog1.FileName.Equals(Path.Combine(Application.StartupPath, "evvolia2.dat"))) {
                        System.Windows.Forms.MessageBox.Show(rm.GetString("ChooseAnotherDatabase"), rm.GetString("CurrentDatabase"),
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(
                        rm.GetString("OverwriteDatabase1") + "\n" + rm.GetString("OverwriteDatabase2")
                        , rm.GetString("Warning"), System.Windows.Forms.MessageBoxButtons.OKCancel,
                        System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                    if (dialogResult == System.Windows.Forms.DialogResult.OK) {
                        Cursor.Current = Cursors.WaitCursor;
                        OLEDatabase.getInstance().closeConnection();
                        System.GC.Collect();
                        // Overwrites the temporary copy with the live file, so the catch block has
                        // the state before this restore to copy back.
                        File.Copy(Application.StartupPath + "\\evvolia2.dat", Application.StartupPath + "\\TEMPunikon2.dat", true);
                        // Points the connection at the chosen file so its Setup table can be read
                        // before anything is replaced.
                        OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", openFileDialog1.FileName,
                            new StringBuilder("<database-password>"));
                        OleDbDataReader reader = OLEDatabase.getInstance().queryDB("SELECT Version FROM Setup;");
                        String version = "";
                        if (reader.Read()) {
                            try {
                                version = reader.GetString(0);
                            }
                            catch { }
                        }
                        reader.Close();

                        // Parsing with the invariant culture reads "1.4" the same under any
                        // locale. An empty or unreadable version throws here, and the catch block
                        // restores the live file.
                        float fVersion = float.Parse(version, NumberFormatInfo.InvariantInfo);

                        bool loaded = false;
                        // The chosen file overwrites the live one, the connection is reopened on
                        // it, and loaded becomes whatever upgradeDatabase reports.
                        if (fVersion >= 2f) {
                            File.Copy(openFileDialog1.FileName, Application.StartupPath + "\\evvolia2.dat", true);
                            OLEDatabase.getInstance().closeConnection();
                            OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", Application.StartupPath + "\\evvolia2.dat"
                                , new StringBuilder("<database-password>"));
                            OLEDatabase.getInstance().openConnection();
                            loaded = UpdateDatabase.getInstance().upgradeDatabase();
                        }
                        else if (fVersion <= 1.4f) {
                            OLEDatabase.getInstance().closeConnection();
                            File.Delete(Application.StartupPath + "\\evvolia2.ldb");
                            File.Delete(Application.StartupPath + "\\evvolia2.dat");
                            OLEDatabase.getInstance().closeConnection();
                            OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", openFileDialog1.FileName
                                , new StringBuilder("<database-password>"));
                            UpdateDatabase.getInstance().loadDB(openFileDialog1.FileName);
                            loaded = true;
                        }

                        if (!loaded) {
                            System.Windows.Forms.MessageBox.Show((rm.GetString("DBNotOpen1") + "\n" + rm.GetString("DBNotOpen2"))
                                , rm.GetString("DBToNew"), System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                        else {
                            System.Windows.Forms.MessageBox.Show(rm.GetString("DBSuccessful"), rm.GetString("RestoreSuccessful"),
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            // The setup page is rebuilt only after a successful restore, so it
                            // shows the club data of the restored database.
                            this.initSetup();
                        }
                        Cursor.Current = Cursors.Default;
                    }
                }
                // Every path that does not throw, including cancel and a failed upgrade, ends with
                // the connection pointed back at evvolia2.dat and opened.
                OLEDatabase.getInstance().closeConnection();
                OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", Application.StartupPath + "\\evvolia2.dat", new StringBuilder("<database-password>"));
                OLEDatabase.getInstance().openConnection();
            }
            catch {
                // Copies the saved temporary file back over the live database when possible and
                // points the settings at it; this path does not reopen the connection.
                OLEDatabase.getInstance().closeConnection();
                try {
                    File.Copy(Application.StartupPath + "\\TEMPunikon2.dat", Application.StartupPath + "\\evvolia2.dat", true);
                }
                catch { }
                OLEDatabase.getInstance().closeConnection();
                OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", Application.StartupPath + "\\evvolia2.dat", new StringBuilder("<database-password>"));
                System.Windows.Forms.MessageBox.Show(rm.GetString("RestoreFailed"), rm.GetString("DBRestoreFailed")
                    , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void setupDays_numericUpDown_Click(object sender, EventArgs e) {
            // Each change of the value (Mono raises no Click for the arrows) stores it and saves the
            // setup straight away; the copies do the same.
            Setup.getInstance().Backupdays = Convert.ToInt32(setupDays_numericUpDown.Value);
            DBCommunication.getInstance().saveSetup();
        }

        private void setupCopies_numericUpDown_Click(object sender, EventArgs e) {
            // Stores the copies count and saves the whole setup at once, like the days field
            // above.
            Setup.getInstance().Copies = Convert.ToInt32(setupCopies_numericUpDown.Value);
            DBCommunication.getInstance().saveSetup();
        }
    }
}

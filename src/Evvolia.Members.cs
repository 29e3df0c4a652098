/*
 * Runs the member tab of the main form. It fills the member list from the database, opens the
 * add/edit page for a new or a chosen member, deletes members, moves to their pigeon and clock
 * pages, and restores one member's pigeons from a backup file. Every menu action first calls
 * selectedMember, which returns null unless exactly one row is selected, so each handler stops on
 * null. Each row keeps its Member object in Tag, so handlers take the member from the row without
 * querying again. The restore points the shared OLEDatabase connection at another file for a
 * while, and always points it back at the live file before going on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace Evvolia {
    public partial class Evvolia : Form {

        /// <summary>
        /// One row per member: name, loft and the number of clocks; the Member is the item's Tag.
        /// </summary>
        private void generateMemberList() {
            // Clearing first means the list can be rebuilt after any change, as the delete handler
            // does. The rows are collected in a separate list and added in one AddRange call.
            member_ListView.Items.Clear();
            List<ListViewItem> lviList = new List<ListViewItem>();
            foreach (Member member in DBCommunication.getInstance().getAllMember()) {
                // Runs one getClock query per member and stores the count on the Member itself, so
                // the Tag object carries the same number the third column shows.
                member.clocks = DBCommunication.getInstance().getClock(member).Count;
                ListViewItem lvi = new ListViewItem();
                lvi.Tag = member;
                lvi.Text = member.name;
                // With letter "A" and number "12" the column reads "A 12". When one part is
                // missing, Trim removes the leftover joining space.
                lvi.SubItems.Add((member.loftletter + " " + member.loftnumber).Trim());
                lvi.SubItems.Add(Convert.ToString(member.clocks));
                lviList.Add(lvi);
            }
            member_ListView.Items.AddRange(lviList.ToArray());
            // The count is taken from the list after AddRange, so it always equals the number of
            // members returned.
            memberNumber_label.Text = rm.GetString("NumberOfMembers") + " " + member_ListView.Items.Count;
        }

        /// <summary>
        /// The selected member, or null after telling the user to select one.
        /// </summary>
        private Member selectedMember() {
            // Zero selected rows and several selected rows both fall through to the message, so a
            // caller gets a member only when exactly one row is selected.
            if (member_ListView.SelectedItems.Count == 1) {
                return member_ListView.SelectedItems[0].Tag as Member;
            }
            System.Windows.Forms.MessageBox.Show(rm.GetString("ChooseMember"), rm.GetString("NoMemberSelected"),
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            return null;
        }

        /// <summary>
        /// Opens the add/edit page, empty for a new member (null) or filled with the member given.
        /// A member managed on another club manager is shown locked.
        /// </summary>
        private void initAddEditMember(Member member) {
            addEditmemberClearTextBoxes();
            // With mb unset, the managed-here handler unlocks every field.
            mb = null;
            EditmemberManagedHere_radioButton_Click(null, null);
            EditmemberManagedHere_radioButton.Checked = true;
            EditmemberManagedNOTHere_radioButton.Checked = false;
            // Assigned only after the radio handler has run, so that call always sees the cleared
            // value, whatever member was open before.
            mb = member;
            // True only when no member was passed, which keeps the new-member case apart from
            // editing.
            addMember = (member == null);
            if (member != null) {
                addeditMemberName_textBox.Text = member.name;
                addeditMemberStrasse_textBox.Text = member.strasse;
                addeditMemberPLZ_textBox.Text = member.plz;
                addeditMemberOrt_textBox.Text = member.ort;
                addeditMemberTele_textBox.Text = member.telefonnummer;
                addEditmemberLoft_textBox.Text = member.loftnumber;
                addEditmemberLoftLetter_textBox.Text = member.loftletter;
                addEditmemberLoftLatitude_textBox.Text = Convert.ToString(member.latitude);
                addEditmemberLoftLongitude_textBox.Text = Convert.ToString(member.longitude);
                memberNotes_textBox.Text = member.notes;
                // Only members stored as raceonly get changeRaceOnly(false). All others keep the
                // unlocked state set above.
                if (member.raceonly) {
                    changeRaceOnly(false);
                }
            }
            // Index 7 is the add/edit page, the cancel handler returns to index 3 and the pigeon
            // action uses 8. These numbers must change whenever the tab order changes.
            tabControl1.SelectedIndex = 7;
        }

        private void addMember_button_Click(object sender, EventArgs e) {
            initAddEditMember(null);
        }

        private void EditMember_toolStripMenuItem_Click(object sender, EventArgs e) {
            Member member = selectedMember();
            if (member != null) {
                initAddEditMember(member);
            }
        }

        /// <summary>
        /// Unlike the menu actions, a double-click without a single selected row does nothing and
        /// shows no message.
        /// </summary>
        private void member_ListView_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (member_ListView.SelectedItems.Count == 1) {
                initAddEditMember(member_ListView.SelectedItems[0].Tag as Member);
            }
        }

        private void addeditMemberCancel_button_Click(object sender, EventArgs e) {
            addEditmemberClearTextBoxes();
            tabControl1.SelectedIndex = 3;
        }

        private void member_ListView_ColumnClick(object sender, ColumnClickEventArgs e) {
            sortListView(member_ListView, e.Column);
        }

        /// <summary>
        /// The database removes the member's clocks and pigeons with the member.
        /// </summary>
        private void DeleteMember_toolStripMenuItem_Click(object sender, EventArgs e) {
            Member member = selectedMember();
            if (member != null) {
                DialogResult result = MessageBox.Show(rm.GetString("DeleteMember"), rm.GetString("Warning"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.OK) {
                    // The member's ID goes in as a parameter. The list is rebuilt afterwards, so
                    // the row and the member count update. Cancelling the warning changes nothing.
                    OLEDatabase.getInstance().executeStatement("DELETE FROM Member WHERE ID = @ID;", sqlParameter("@ID", member.id));
                    generateMemberList();
                }
            }
        }

        private void Pigeon_toolStripMenuItem_Click(object sender, EventArgs e) {
            Member member = selectedMember();
            if (member != null) {
                // The page is shown first, and initPidgeon then fills it for this member.
                tabControl1.SelectedIndex = 8;
                initPidgeon(member, 0);
            }
        }

        private void Clocks_toolStripMenuItem_Click(object sender, EventArgs e) {
            Member member = selectedMember();
            if (member != null) {
                initClockTab(member);
            }
        }

        /// <summary>
        /// Brings back the pigeons the selected member (found by loft number and letter) has in a
        /// backup file. The connection points at the backup only while its pigeons are read.
        /// Rings already in the live database are counted, not added.
        /// </summary>
        private void restoreMember_ToolStripMenuItem_Click(object sender, EventArgs e) {
            Member member = selectedMember();
            if (member == null) {
                return;
            }
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = Application.StartupPath + "\\Database backup";
            openFileDialog1.Filter = "EVVOLIA database (*.dat)|*.dat";
            // The result of ShowDialog is not used. On this new dialog a cancel leaves FileName
            // empty, and the next check returns on that.
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName.Equals("")) {
                return;
            }
            // Choosing the live database file itself is refused, because the steps below close
            // that connection and repoint it.
            if (openFileDialog1.FileName.Equals(Path.Combine(Application.StartupPath, "evvolia2.dat"))) {
                System.Windows.Forms.MessageBox.Show(rm.GetString("ChooseAnotherDatabase"), rm.GetString("CurrentDatabase"),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            List<Pidgeon> pigeons;
            try {
                // Closes the live connection and points the shared instance at the chosen file, so
                // getAllPigeonRestoreDB reads the backup and not the live data.
                OLEDatabase.getInstance().closeConnection();
                OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", openFileDialog1.FileName,
                    new StringBuilder("<database-password>"));
                pigeons = DBCommunication.getInstance().getAllPigeonRestoreDB(member);
            }
            catch {
                // Any exception while switching or reading becomes null. The failure is reported
                // only after the live database is back.
                pigeons = null;
            }
            // These three calls run on both the success path and the failure path, so the program
            // always goes on with the live file and an open connection.
            OLEDatabase.getInstance().closeConnection();
            OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", Application.StartupPath + "\\evvolia2.dat",
                new StringBuilder("<database-password>"));
            OLEDatabase.getInstance().openConnection();
            if (pigeons == null) {
                System.Windows.Forms.MessageBox.Show(rm.GetString("RestoreFailed"), rm.GetString("DBRestoreFailed"),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // Each pigeon is stored in the live database under the selected member's ID, whatever
            // ID its owner had in the backup.
            int number_add = 0;
            int number_exist = 0;
            foreach (Pidgeon pd in pigeons) {
                long exit = OLEDatabase.getInstance().executeStatement("INSERT INTO Pidgeon ( Regeln, Member_ID, Color_ID, Geburtsjahr, "
                    + "RegistrationLetter, RegistrationNumber, electronicNumber, sex, Notes ) values ( @Regeln, @Member_ID, @Color_ID, "
                    + "@Geburtsjahr, @RegistrationLetter, @RegistrationNumber, @electronicNumber, @sex, @Notes );",
                    sqlParameter("@Regeln", pd.Regeln), sqlParameter("@Member_ID", member.id),
                    // Pigeons of rules without colours have none.
                    sqlParameter("@Color_ID", pd.Color_ID == 0 ? (object)DBNull.Value : pd.Color_ID),
                    sqlParameter("@Geburtsjahr", pd.Geburtsjahr), sqlParameter("@RegistrationLetter", pd.RegistrationLetter),
                    sqlParameter("@RegistrationNumber", pd.RegistrationNumber), sqlParameter("@electronicNumber", pd.electronicNumber),
                    sqlParameter("@sex", pd.Sex), sqlParameter("@Notes", pd.Comment));
                // Only this exact return value counts as a pigeon already present. Every other
                // result counts as added.
                if (exit == -2147467259) {
                    number_exist++;
                }
                else {
                    number_add++;
                }
            }
            // Runs once for the member after all inserts, even when none were added.
            BerechneHashCode(member.id);
            // Example: 12 pigeons read, 3 of which return the value above, gives "9 of 12 added"
            // and "3 not added".
            MessageBox.Show(number_add + " " + rm.GetString("PigeonsOf") + " " + pigeons.Count + " " + rm.GetString("Added") + "\n"
                + number_exist + " " + rm.GetString("NotAddedRingInDB"), rm.GetString("PigeonsAdded"), MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        private void MemberBevelPrinter_button_Click(object sender, EventArgs e) {
            printList(member_ListView, memberTitle_label.Text, "NoMemberPrint", "NoMemberTitel");
        }
    }
}

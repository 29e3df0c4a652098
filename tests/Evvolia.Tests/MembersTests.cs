/*
 * Drives the members page of the main window through its event handlers and checks both the shown
 * list and the database rows behind it. Every test starts on that page, because the constructor
 * clicks the members link before any test body runs. Members are added with AddMember, while
 * pigeons are written straight into the Pidgeon table by addPigeons, so the deletion and restore
 * tests do not depend on the ring entry form. Dialogs are answered through Answer, and the last
 * message shown is read from shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Evvolia.Tests
{
    public class MembersTests : MainWindowFolder
    {
        public MembersTests()
        {
            Click("navMembers_linkLabel_LinkClicked");
        }

        private ListView list
        {
            get { return Control<ListView>("member_ListView"); }
        }

        private void addPigeons(int count)
        {
            // Takes the first ID the query returns; the tests call this with exactly one member,
            // so every pigeon belongs to that member.
            object member = Value("SELECT ID FROM Member");
            // Rings are numbered 1 to count, so addPigeons(2) writes rings A 1 and A 2, and a
            // count of zero or less writes nothing.
            for (int i = 1; i <= count; i++)
            {
                OLEDatabase.getInstance().executeStatement("INSERT INTO Pidgeon ( Regeln, Member_ID, Color_ID, Geburtsjahr, "
                    + "RegistrationLetter, RegistrationNumber, electronicNumber, sex, Notes ) values (1, " + member + ", 1, 21, 'A', "
                    + i + ", '0000000000', '1', '');");
            }
        }

        [Fact]
        public void AddedMemberIsListedWithNoClocksAndEditingChangesIt()
        {
            AddMember("John Smith", "GB", "1234");
            Assert.Equal(3, Control<TabControl>("tabControl1").SelectedIndex);
            // The row's sub-items are the name, the loft letter and number joined by a space, and
            // the clock count, which is 0 for a new member.
            Assert.Equal(new[] { "John Smith", "GB 1234", "0" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

            Select(list, 0);
            // A double-click on the selected row opens the edit form filled from that member.
            Click("member_ListView_MouseDoubleClick");
            Assert.Equal("John Smith", Control<TextBox>("addeditMemberName_textBox").Text);
            Control<TextBox>("addeditMemberName_textBox").Text = "John Smyth";
            Click("addeditMemberOK_button_Click");

            Assert.Equal("John Smyth", Assert.Single(list.Items.Cast<ListViewItem>()).Text);
            // One Member row after the edit shows that OK updated the existing member instead of
            // inserting a second one.
            Assert.Equal(1, Convert.ToInt32(Value("SELECT COUNT(*) FROM Member")));
        }

        [Fact]
        public void SecondMemberWithTheSameLoftIsRefused()
        {
            AddMember("John Smith", "GB", "1234");
            // The loft letter differs only in case, so the refusal shows that the duplicate check
            // ignores the letter's case.
            AddMember("Jane Doe", "gb", "1234");

            Assert.Equal(Text("MemberExists"), shown.Last());
            // After the refusal, tab index 7 stays selected and the first member is still the only
            // one listed.
            Assert.Equal(7, Control<TabControl>("tabControl1").SelectedIndex);
            Assert.Equal("John Smith", Assert.Single(list.Items.Cast<ListViewItem>()).Text);
        }

        [Fact]
        public void DeletingAMemberRemovesItWithItsPigeons()
        {
            AddMember("John Smith", "GB", "1234");
            // Two rings are stored for the member so the deletion can be checked to remove them as
            // well.
            addPigeons(2);

            Select(list, 0);
            Click("DeleteMember_toolStripMenuItem_Click");

            Assert.Equal(Text("Warning"), shown.Last());
            Assert.Empty(list.Items);
            // Counting every Pidgeon row is enough here because only this member had pigeons.
            Assert.Equal(0, Convert.ToInt32(Value("SELECT COUNT(*) FROM Pidgeon")));
        }

        [Fact]
        public void ScottishRingWithoutBirthYearIsRefused()
        {
            AddMember("John Smith", "GB", "1234");
            Select(list, 0);
            Click("Pigeon_toolStripMenuItem_Click");
            Click("PidgeonAddRing_button_Click");
            ComboBox associations = Control<ComboBox>("PidgeonAssociation_comboBox");
            // FindStringExact picks the SU entry by its exact text, and the birth year is left
            // empty, so only the ring number is given.
            associations.SelectedIndex = associations.FindStringExact("SU");
            Control<TextBox>("PidgeonRegNum_textBox").Text = "123";
            Click("PidgeonEnter_button_Click");

            Assert.Equal(Text("NotAllInformation"), shown.Last());
            // No pigeon row exists, so the refusal comes before any insert.
            Assert.Equal(0, Convert.ToInt32(Value("SELECT COUNT(*) FROM Pidgeon")));
        }

        [Fact]
        public void RingEntryOpensWhenTheClubsRulesHaveNoAssociations()
        {
            // Emptying this table leaves the club's rules with no associations, and ring entry
            // must still open.
            OLEDatabase.getInstance().executeStatement("DELETE FROM PigeonRulesforClubRules;");
            AddMember("John Smith", "GB", "1234");
            Select(list, 0);
            Click("Pigeon_toolStripMenuItem_Click");
            Click("PidgeonAddRing_button_Click");
            Assert.True(Control<TextBox>("PidgeonRegNum_textBox").Enabled);
            Click("PidgeonSeqRings_button_Click");
            // The sequence button shows the upper number box, used for a range of rings.
            Assert.True(Control<TextBox>("PigeonUpregNumber_textBox").Visible);
        }

        [Fact]
        public void RestoringFromABackupBringsTheMembersPigeonsBack()
        {
            AddMember("John Smith", "GB", "1234");
            addPigeons(2);
            // Ring 2 has no colour set.
            OLEDatabase.getInstance().executeStatement("UPDATE Pidgeon SET Color_ID = null WHERE RegistrationNumber = 2;");
            // The backup is taken while both rings exist, and Single requires exactly one file in
            // the backup folder.
            Click("SetupBackupnow_button_Click");
            string backup = Directory.GetFiles(Path.Combine(dir, "Database backup")).Single();
            // Removing ring 2 after the backup leaves the restore exactly one pigeon to bring
            // back, the one without a colour.
            OLEDatabase.getInstance().executeStatement("DELETE FROM Pidgeon WHERE RegistrationNumber = 2;");
            // The file dialog: the path typed as the file name, then Open.
            Answer = delegate (Form form)
            {
                // Each DropDown-style combo box on the dialog form gets the path, and combo boxes
                // of other styles are skipped.
                foreach (ComboBox box in form.Controls.OfType<ComboBox>().Where(c => c.DropDownStyle == ComboBoxStyle.DropDown))
                {
                    box.Text = backup;
                }
                form.AcceptButton.PerformClick();
            };

            Select(list, 0);
            Click("restoreMember_ToolStripMenuItem_Click");

            Assert.Equal(Text("PigeonsAdded"), shown.Last());
            // The join counts only pigeons whose Member_ID matches an existing member, so 2 means
            // ring 2 came back linked to the member beside ring 1.
            Assert.Equal(2, Convert.ToInt32(Value("SELECT COUNT(*) FROM Pidgeon p, Member m WHERE p.Member_ID = m.ID")));
        }
    }
}

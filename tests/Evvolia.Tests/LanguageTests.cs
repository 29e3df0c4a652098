using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Evvolia.Tests
{
    public class LanguageTests : MainWindowFolder
    {
        /// <summary>
        /// Deutsch on the Setup page re-texts the window and the messages at once, the next start
        /// opens in German, and English brings the English texts back.
        /// </summary>
        [Fact]
        public void DeutschOnTheSetupPageHoldsUntilEnglishIsChosen()
        {
            chooseLanguage(1);
            assertTexts("Einstellungen", "Mitglied hinzufügen", "Schlagnummer", "Bearbeiten", "Anzahl der Mitglieder: 0");

            // A new start begins in the system's language; the stored choice must win.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            Restart();
            assertTexts("Einstellungen", "Mitglied hinzufügen", "Schlagnummer", "Bearbeiten", "Anzahl der Mitglieder: 0");

            chooseLanguage(0);
            assertTexts("Setup", "Add member", "Loft number", "Edit", "Number of members: 0");
        }

        private void chooseLanguage(int index)
        {
            Click("navSetup_linkLabel_LinkClicked");
            Control<ComboBox>("setupLanguage_comboBox").SelectedIndex = index;
        }

        /// <summary>A link, a button, a column header, a menu item and a count read from the messages.</summary>
        private void assertTexts(string link, string button, string column, string menuItem, string count)
        {
            Click("navMembers_linkLabel_LinkClicked");
            Assert.Equal(link, Control<LinkLabel>("navSetup_linkLabel").Text);
            Assert.Equal(button, Control<Button>("addMember_button").Text);
            Assert.Equal(column, Control<ColumnHeader>("LoftNumber").Text);
            Assert.Equal(menuItem, Control<ToolStripMenuItem>("EditMember_toolStripMenuItem").Text);
            Assert.Equal(count, Control<Label>("memberNumber_label").Text);
        }
    }
}

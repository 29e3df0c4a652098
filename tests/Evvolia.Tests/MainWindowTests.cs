using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Evvolia.Tests
{
    /// <summary>
    /// Starts the main window as Program.Main does, with the program's folder (where it keeps its
    /// database) and the clock stand-in's state in a new temp folder. A timer on the UI thread
    /// answers each dialog the program opens: a message with its first button, the first-start
    /// dialog with a club, others through Answer.
    /// </summary>
    public abstract class MainWindowFolder : IDisposable
    {
        // Mono takes Application.StartupPath from the process's first argument.
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        protected readonly string dir = Path.Combine(Path.GetTempPath(), "evvolia-ui-" + Guid.NewGuid().ToString("N"));
        private readonly string[] args = Environment.GetCommandLineArgs();
        private readonly string workingDir = Directory.GetCurrentDirectory();
        private readonly CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly List<Form> seen = new List<Form>();
        private readonly List<Form> answered = new List<Form>();
        protected Evvolia window;
        /// <summary>The captions of the messages and the types of the dialogs shown, in order.</summary>
        protected readonly List<string> shown = new List<string>();
        /// <summary>Looks at each dialog when it first shows.</summary>
        protected Action<Form> Seen = delegate (Form form) { };
        /// <summary>Answers a dialog other than a message or the first-start dialog.</summary>
        protected Action<Form> Answer = delegate (Form form) { };

        protected MainWindowFolder()
        {
            Directory.CreateDirectory(Path.Combine(dir, "clock"));
            Environment.SetEnvironmentVariable("EVVOLIA_CLOCK_DIR", Path.Combine(dir, "clock"));
            mono_runtime_set_main_args(1, new string[] { Path.Combine(dir, "Evvolia.exe") });
            // The program hands the clock driver files in its working folder.
            Directory.SetCurrentDirectory(dir);
            timer.Interval = 100;
            timer.Tick += answerDialog;
            timer.Start();
            Start();
            // The base station's port, stored and opened as the search does.
            Setup.getInstance().Comport = "COM3";
            DBCommunication.getInstance().saveSetup();
            UniCommunication.uniOpenComms(3);
        }

        public void Dispose()
        {
            close();
            timer.Dispose();
            // The driver keeps the progress callback of the last clock dialog, which is gone.
            UniCommunication.uniSetCallBack(null);
            mono_runtime_set_main_args(args.Length, args);
            Directory.SetCurrentDirectory(workingDir);
            Environment.SetEnvironmentVariable("EVVOLIA_CLOCK_DIR", null);
            Thread.CurrentThread.CurrentUICulture = uiCulture;
            typeof(Setup).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(PrintEvent).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Directory.Delete(dir, true);
        }

        /// <summary>As Program.Main.</summary>
        protected void Start()
        {
            window = new Evvolia();
            window.Show();
        }

        protected void Restart()
        {
            close();
            Start();
        }

        /// <summary>
        /// Closing ends the printer thread within its next poll; waiting for it keeps a later
        /// start from running a second one beside it.
        /// </summary>
        private void close()
        {
            window.Close();
            window.Dispose();
            Control<Thread>(PrinterThread.getInstance(), "printThread").Join();
        }

        private void answerDialog(object sender, EventArgs e)
        {
            // Each dialog is noted when it first shows; the one on top is answered.
            Form top = null;
            foreach (Form form in Application.OpenForms)
            {
                if (form.Visible && form != window)
                {
                    top = form;
                    if (!seen.Contains(form))
                    {
                        seen.Add(form);
                        shown.Add(form.GetType().Name == "MessageBoxForm" ? form.Text : form.GetType().Name);
                        Seen(form);
                    }
                }
            }
            if (top == null || answered.Contains(top))
            {
                return;
            }
            answered.Add(top);
            if (top.GetType().Name == "MessageBoxForm")
            {
                top.AcceptButton.PerformClick();
            }
            else if (top is FirstStart)
            {
                Control<TextBox>(top, "clubName_textBox").Text = "Test Club";
                Control<ComboBox>(top, "clubRules_comboBox").SelectedIndex = 0;
                Control<TextBox>(top, "clubAbbre_textBox").Text = "TST";
                Control<Button>(top, "clubOK_button").PerformClick();
            }
            else
            {
                Answer(top);
            }
        }

        protected static T Control<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected T Control<T>(string name)
        {
            return Control<T>(window, name);
        }

        /// <summary>Runs a handler of the main window as its control would.</summary>
        protected void Click(string handler, object e = null)
        {
            typeof(Evvolia).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, e });
        }

        /// <summary>Fills the add/edit page and presses OK, as a user adds a member.</summary>
        protected void AddMember(string name, string loftLetter, string loftNumber)
        {
            Click("addMember_button_Click");
            Control<TextBox>("addeditMemberName_textBox").Text = name;
            Control<TextBox>("addEditmemberLoftLetter_textBox").Text = loftLetter;
            Control<TextBox>("addEditmemberLoft_textBox").Text = loftNumber;
            Click("addeditMemberOK_button_Click");
        }

        /// <summary>Adds a race with a typed site on the Races page.</summary>
        protected void AddRace(string site, string code, string display, DateTime day)
        {
            Click("navRaces_linkLabel_LinkClicked");
            Control<CheckBox>("racesCustom_checkBox").Checked = true;
            Click("racesCustom_checkBox_Click");
            Control<TextBox>("racesLibSiteDetails_textBox").Text = site;
            Control<TextBox>("racesLibCode_textBox").Text = code;
            Control<TextBox>("racesDisplay_textBox").Text = display;
            Control<DateTimePicker>("races_dateTimePicker").Value = day;
            Click("racesAdd_button_Click");
        }

        protected void Select(ListView list, int index)
        {
            list.SelectedItems.Clear();
            list.Items[index].Selected = true;
        }

        protected static string Text(string key)
        {
            return new System.Resources.ResourceManager("Evvolia.MeineRessourcen", typeof(Evvolia).Assembly).GetString(key);
        }

        protected static object Value(string query)
        {
            return OLEDatabase.getInstance().queryValue(query);
        }
    }

    public class MainWindowTests : MainWindowFolder
    {
        [Fact]
        public void OpensOnHomeAfterTheFirstStartDialogWhichTheNextStartSkips()
        {
            Assert.Equal(new[] { Text("NoRulesClubname"), "FirstStart" }, shown);
            Assert.Equal(0, Control<TabControl>("tabControl1").SelectedIndex);
            Assert.False(Control<LinkLabel>("navHome_linkLabel").Enabled);
            Assert.Equal("Test Club", Value("SELECT Name FROM Clubdata"));
            Assert.Equal(1, Convert.ToInt32(Value("SELECT Regeln FROM Clubdata")));
            Assert.Equal("TST", Value("SELECT Abkuerzung FROM RaceCoding WHERE Digit = 0"));

            Restart();
            Assert.Equal(2, shown.Count);
            Assert.Equal(0, Control<TabControl>("tabControl1").SelectedIndex);
        }

        [Fact]
        public void EachLinkOpensItsPage()
        {
            Click("navMembers_linkLabel_LinkClicked");
            Assert.Equal(3, Control<TabControl>("tabControl1").SelectedIndex);
            Click("navRaces_linkLabel_LinkClicked");
            Assert.Equal(5, Control<TabControl>("tabControl1").SelectedIndex);
            Assert.False(Control<LinkLabel>("navRaces_linkLabel").Enabled);
            Assert.True(Control<LinkLabel>("navMembers_linkLabel").Enabled);
            Click("navHome_linkLabel_LinkClicked");
            Assert.Equal(0, Control<TabControl>("tabControl1").SelectedIndex);
        }

        [Fact]
        public void SetupOpensWhenTheFirstStartLeftNoClub()
        {
            OLEDatabase.getInstance().executeStatement("DELETE FROM Clubdata;");
            Click("navSetup_linkLabel_LinkClicked");
            Assert.Equal(6, Control<TabControl>("tabControl1").SelectedIndex);
            Assert.Equal("", Control<TextBox>("clubRules_textbox").Text);
        }

        [Fact]
        public void DialogsOpenLaidOutAndLabelled()
        {
            List<string> unlabelled = new List<string>();
            Seen = delegate (Form form)
            {
                foreach (Control control in form.Controls)
                {
                    if ((control is Button || control is Label) && (control.Text.Trim() == "" || control.Width == 0))
                    {
                        unlabelled.Add(form.GetType().Name + "." + control.Name);
                    }
                }
            };
            Answer = delegate (Form form) { form.Close(); };
            // Importing a member from a clock that holds none. (The search for the base station
            // opens in the clock jobs' tests.)
            Click("addMember_button_Click");
            Click("addeditMemberAddNext_button_Click");
            // Adding a clock to a member.
            Click("navMembers_linkLabel_LinkClicked");
            AddMember("John Smith", "GB", "1234");
            Select(Control<ListView>("member_ListView"), 0);
            Click("Clocks_toolStripMenuItem_Click");
            Click("clockAddNew_button_Click");

            Assert.Contains("FirstStart", shown);
            Assert.Contains("ImportClockData", shown);
            Assert.Contains("AddNewClock", shown);
            Assert.Empty(unlabelled);
            Assert.True(window.Enabled);
        }
    }
}

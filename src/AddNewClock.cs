/*
 * Registers a clock for one member given to the constructor, using either a serial number typed by
 * the user or one read from an attached clock through UniCommunication. The discover field tells
 * the OK button which path to take. A typed serial inserts a Clock row directly, while a
 * discovered one passes the version reply and dummyClockID to ImportClockData. When no clock
 * answers and Setup has no port yet, SearchComport runs a port search through the evvoliaDrv.dll
 * calls and saves the result in Setup.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Evvolia
{
    public class AddNewClock : Form
    {
        /// <summary>
        /// Holds the last reply from getVersionCommand: element 2 is the serial, with "0" meaning
        /// no clock answered, and element 1 is checked against "1" on OK. Only the discover button
        /// fills it, so the import branch of OK depends on a discover having run.
        /// </summary>
        private String[] versioncommand = null;
        /// <summary>
        /// Set to true by a discover, and reset by any accepted keystroke in the serial box, so
        /// editing the number makes OK fall back to the plain insert.
        /// </summary>
        bool discover = false;

        private ResourceManager rm = new ResourceManager("Evvolia.MeineRessourcen",
                                           typeof(AddNewClock).Assembly);
        /// <summary>
        /// A positive value locks the serial box, so the serial can only come from the clock; the
        /// value is also handed on to ImportClockData.
        /// </summary>
        private int dummyClockID;

        private System.ComponentModel.IContainer components = null;
        private TextBox serialnumber_textBox;
        private ComboBox fancier_comboBox;
        private Button cancel_button;
        private Button ok_button;
        private Button discover_button;
        private Label fancier_label;
        private Label serialnumber_label;
        private Label instruction_label;

        [DllImport("evvoliaDrv.dll")]
        public static extern int uniCancel();

        [DllImport("evvoliaDrv.dll")]
        public static extern int uniOpenComms(int PortNumber);

        [DllImport("evvoliaDrv.dll")]
        public static extern int uniCloseComms();

        public AddNewClock(Member mb, int dummyClockID)
        {
            InitializeComponent();

            fancier_comboBox.Items.Clear();
            // Overrides the designer's DropDownList, and the list only ever holds the single
            // member passed in.
            fancier_comboBox.DropDownStyle = ComboBoxStyle.Simple;
            fancier_comboBox.Items.Add(mb);
            fancier_comboBox.SelectedIndex = 0;
            if (dummyClockID > 0)
            {
                serialnumber_textBox.Enabled = false;
            }
            else
            {
                serialnumber_textBox.Enabled = true;
            }
            this.dummyClockID = dummyClockID;
        }

        private void cancel_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private bool SearchComport()
        {

            DialogResult DR = MessageBox.Show(rm.GetString("SearchNewClock1") + "\n" + rm.GetString("SearchNewClock2"), rm.GetString("Warning"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            if (DR == DialogResult.OK)
            {
                // Comms are closed, opened with 256 and closed again before the search dialog, and
                // are reopened only on the port the search picks.
                uniCloseComms();
                uniOpenComms(256);
                uniCloseComms();
                SearchComport sc = new SearchComport(Setup.getInstance().Protocol);
                sc.ShowDialog();
                int[] portProniskon = sc.getComport();
                // getComport gives the port at index 0 and the protocol at index 1; -1 in the
                // first slot means no port was found and nothing is saved.
                if (portProniskon[0] == -1)
                {
                    sc.Dispose();
                    this.Activate();
                    return false;
                }
                else
                {
                    // For example, port 3 is stored as "COM3"; the setup is persisted through
                    // saveSetup before the search dialog is disposed.
                    Setup.getInstance().Comport = ("COM" + portProniskon[0]);
                    Setup.getInstance().Protocol = portProniskon[1];
                    uniOpenComms(portProniskon[0]);
                    DBCommunication.getInstance().saveSetup();
                    sc.Dispose();
                    this.Activate();
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        private void discover_button_Click(object sender, EventArgs e)
        {
            // Discovery is refused while Setup reports that printing is in progress.
            if (Setup.getInstance().printing)
            {
                MessageBox.Show(rm.GetString("EVVOLIAPrint"), rm.GetString("EVVOLIAPrintTitle"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The box is read-only and the button disabled only while the clock is queried; both
            // are restored at the end whatever the outcome.
            serialnumber_textBox.ReadOnly = true;
            discover = true;
            discover_button.Enabled = false;
            versioncommand = UniCommunication.getInstance().getVersionCommand();
            String serial = versioncommand[2];
            if (serial.Equals("0"))
            {
                MessageBox.Show(rm.GetString("InsertClock1") + "\n" + rm.GetString("InsertClock2"), rm.GetString("NoClockFound"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // A port search is offered only if Setup has not already found a port, and after a
                // successful search the clock is queried once more.
                if (!(Setup.getInstance().FoundComport))
                {
                    if (this.SearchComport())
                    {
                        versioncommand = UniCommunication.getInstance().getVersionCommand();
                        serial = versioncommand[2];
                    }
                }
            }
            // On "0" the typed text is kept, and OK stores it directly.
            if (!serial.Equals("0"))
            {
                serialnumber_textBox.Text = serial;
            }
            else if (serialnumber_textBox.Text.Length > 0)
            {
                discover = false;
            }
            discover_button.Enabled = true;
            serialnumber_textBox.ReadOnly = false;
        }

        private void serialnumber_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            String filter = "1234567890\b";
            // Only digits and backspace get through: 'a' is swallowed, while '7' is kept and
            // clears discover.
            if (filter.IndexOf(e.KeyChar.ToString()) < 0)
            {
                e.Handled = true;
            }
            else
            {
                discover = false;
            }
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
            if (!discover)    // Add Clock without importData
            {
                Member mb = fancier_comboBox.SelectedItem as Member;
                // Single quotes in the text are doubled for the SQL literal, and the sync date
                // uses the invariant yyyy-MM-dd HH:mm:ss format.
                long result = OLEDatabase.getInstance().executeStatement("INSERT INTO Clock ( Member_ID, SerialNumber, DateSynchronise ) values (" + mb.id + ",'" + serialnumber_textBox.Text.Replace("'", "''") + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "');");
                // This return value is taken to mean the serial is already registered. The owner
                // is looked up by the serial parsed as an int and named in the message, and the
                // dialog stays open.
                if (result == -2147467259L)
                {
                    Clock c = new Clock();
                    c.SerialNumber = Convert.ToInt32(serialnumber_textBox.Text);
                    Member memb = DBCommunication.getInstance().getClockMember(c);
                    MessageBox.Show(rm.GetString("ClockExists") + " " + memb.name, rm.GetString("ClockExistsTitle"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    this.Close();
                }
            }
            else        //Add Clock with importData
            {
                // This is reached, for example, when discover got "0" with an empty box, which
                // leaves discover true.
                if (serialnumber_textBox.Text == "" || serialnumber_textBox.Text == "0")
                {
                    MessageBox.Show(rm.GetString("EnterSerialnumber"), rm.GetString("NoSerialnumber"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (fancier_comboBox.Text == "")
                {
                    MessageBox.Show(rm.GetString("EnterFanciername"), rm.GetString("NoFancier"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // A "1" in element 1 blocks the import with the ClockRaceMode message and keeps
                // the dialog open.
                if (versioncommand[1].Equals("1"))
                {
                    MessageBox.Show(rm.GetString("ClockRaceMode1") + "\n" + rm.GetString("ClockRaceMode2"), rm.GetString("ClockRaceModeTitel"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                Member newOwner = fancier_comboBox.SelectedItem as Member;
                // The dialog closes after this question whether the user confirms or cancels;
                // ImportClockData runs only on OK.
                DialogResult DR = MessageBox.Show(rm.GetString("ClockErasedFilledInformationNewOwner"), rm.GetString("AddClock"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (DR == DialogResult.OK)
                {
                    ImportClockData dlgImport = new ImportClockData(newOwner.id, versioncommand, dummyClockID);
                    dlgImport.ShowDialog();
                }
                this.Close();
            }
        }

        private void fancier_comboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With an empty filter IndexOf returns -1 for every key, so every keystroke in the
            // combo box is swallowed.
            String filter = "";
            if (filter.IndexOf(e.KeyChar.ToString()) < 0)
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddNewClock));
            this.serialnumber_textBox = new TextBox();
            this.fancier_comboBox = new ComboBox();
            this.cancel_button = new Button();
            this.ok_button = new Button();
            this.discover_button = new Button();
            this.fancier_label = new Label();
            this.serialnumber_label = new Label();
            this.instruction_label = new Label();
            this.SuspendLayout();
            // 
            // serialnumber_textBox
            // 
            resources.ApplyResources(this.serialnumber_textBox, "serialnumber_textBox");
            this.serialnumber_textBox.Name = "serialnumber_textBox";
            this.serialnumber_textBox.KeyPress += new KeyPressEventHandler(this.serialnumber_textBox_KeyPress);
            // 
            // fancier_comboBox
            // 
            this.fancier_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fancier_comboBox.FormattingEnabled = true;
            resources.ApplyResources(this.fancier_comboBox, "fancier_comboBox");
            this.fancier_comboBox.Name = "fancier_comboBox";
            this.fancier_comboBox.KeyPress += new KeyPressEventHandler(this.fancier_comboBox_KeyPress);
            // 
            // cancel_button
            // 
            resources.ApplyResources(this.cancel_button, "cancel_button");
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new EventHandler(this.cancel_button_Click);
            // 
            // ok_button
            // 
            resources.ApplyResources(this.ok_button, "ok_button");
            this.ok_button.Name = "ok_button";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new EventHandler(this.ok_button_Click);
            // 
            // discover_button
            // 
            resources.ApplyResources(this.discover_button, "discover_button");
            this.discover_button.Name = "discover_button";
            this.discover_button.UseVisualStyleBackColor = true;
            this.discover_button.Click += new EventHandler(this.discover_button_Click);
            // 
            // fancier_label
            // 
            resources.ApplyResources(this.fancier_label, "fancier_label");
            this.fancier_label.Name = "fancier_label";
            // 
            // serialnumber_label
            // 
            resources.ApplyResources(this.serialnumber_label, "serialnumber_label");
            this.serialnumber_label.Name = "serialnumber_label";
            // 
            // instruction_label
            // 
            resources.ApplyResources(this.instruction_label, "instruction_label");
            this.instruction_label.Name = "instruction_label";
            // 
            // AddNewClock
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.instruction_label);
            this.Controls.Add(this.serialnumber_label);
            this.Controls.Add(this.fancier_label);
            this.Controls.Add(this.discover_button);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.fancier_comboBox);
            this.Controls.Add(this.serialnumber_textBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddNewClock";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

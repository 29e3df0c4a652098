using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Evvolia {
    public partial class Evvolia : Form {

        private ResourceManager rm = new ResourceManager("Evvolia.MeineRessourcen", typeof(Evvolia).Assembly);

        // Member page: the member on the add/edit page, and whether OK inserts (true) or updates.
        private Member mb;
        private bool addMember;
        // Tab index + 1 of the page shown; its link keeps its highlight when the mouse leaves it.
        private int activeTabpage;

        // Synchronisation
        private bool autoSynch;
        private bool repeat;
        private int lastSerialNumber;
        private int synch_member_ID;
        private int synch_ClockID;
        private string[] versionCommand;
        private StringBuilder informationData;
        private int maxValue;
        // Offset added to the clock's counter while the second upload runs.
        private int synchProgressBarHub;
        private Thread synchThread;
        // Keeps the callback registered with the driver alive.
        private intFunctionPtr lpfnCallBack;

        // Clock and pigeon pages
        private Member clockMember;
        private int dummyClockID;
        private string synchMember = "";
        private Member pidgeon_member;
        // 0 edit a ring, 1 new ring, 2 range of rings
        private int state;
        private int regionCode;
        private string pigeonRules = "";
        private bool labelEnable;
        private ListViewColumnSorter lvwColumnSorterClock;
        private ListViewColumnSorter lvwColumnSorterPidgeon;

        // Types changeLayout leaves alone.
        private List<object> excludeList;

        // Race pages: the race being edited on the Races page, other clocks, distances, result.
        private LiberationPoints lpEdit;
        private LiberationPoints lpAddEdit;
        private Clock dummyClockAddEdit;
        private List<RacePigeon> racePigeonList;
        private Control[] Editors;
        private TextBox distanceMiles_textBox;
        private TextBox distanceYards_textBox;
        private ListViewColumnSorter lvwColumnSorterDistance;
        private int totalBirds;
        private int clockedBirds;
        private int totalMembers;
        private bool printPigeon;

        [DllImport("evvoliaDrv.dll")]
        public static extern int uniOpenComms(int PortNumber);

        [DllImport("evvoliaDrv.dll")]
        public static extern int uniCloseComms();

        [DllImport("evvoliaDrv.dll")]
        public static extern int uniCancel();

        [DllImport("evvoliaDrv.dll")]
        public static extern int uniDownloadRaceData(string fileName);

        [DllImport("evvoliaDrv.dll")]
        public static extern int uniInformationCommand(StringBuilder lpReturnedString, uint nSize);

        [DllImport("evvoliaDrv.dll")]
        public static extern int uniResetAssignmentFlag();

        [DllImport("evvoliaDrv.dll")]
        public static extern int uniSetCallBack(intFunctionPtr lpfnCallBack);

        /// <summary>
        /// Opens evvolia2.dat beside the program (a new file is created and brought up to date),
        /// loads the settings, builds the window in the stored language, asks for the club on a
        /// new database, and starts the base station's port and printer thread.
        /// </summary>
        public Evvolia() {
            OLEDatabase.getInstance().setPreferences("Microsoft.Jet.OLEDB.4.0", Application.StartupPath + "\\evvolia2.dat",
                new StringBuilder("<database-password>"));
            OLEDatabase.getInstance().openConnection();
            if (!UpdateDatabase.getInstance().upgradeDatabase()) {
                System.Windows.Forms.MessageBox.Show((rm.GetString("DBNotOpen1") + "\n" + rm.GetString("DBNotOpen2")),
                    rm.GetString("DBToNew"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            DBCommunication.getInstance().loadSetup();
            // Set before InitializeComponent, so the controls take their texts in this language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Setup.getInstance().SWLanguage);

            InitializeComponent();

            // No club rules yet: FirstStart closes only once a club and its rules are saved.
            if (Setup.getInstance().Verband == -1) {
                FirstStart firstStart = new FirstStart();
                firstStart.ShowDialog();
            }
            try {
                // Comport is "COMn"; it stays empty until a base station has been found.
                uniOpenComms(Convert.ToInt32(Setup.getInstance().Comport.Substring(3)));
            }
            catch {
            }
            PrintEvent.getInstance().StartPrinting += new EventHandler(startPrinting_Event);
            PrintEvent.getInstance().StopPrinting += new EventHandler(stopPrinting_Event);
            PrinterThread.getInstance().PrintThreadStart();

            homeDLLVersion_label.Text = UniCommunication.getInstance().uniDllVersion();
            homeProgrammVersion_label.Text = Application.ProductVersion;
            setCurrentTimeFormat();
            setMetrischImperial(Setup.getInstance().CheckMarkers);

            lvwColumnSorterClock = new ListViewColumnSorter();
            clock_listView.ListViewItemSorter = lvwColumnSorterClock;
            lvwColumnSorterPidgeon = new ListViewColumnSorter();
            Pidgeon_listView.ListViewItemSorter = lvwColumnSorterPidgeon;
            lvwColumnSorterDistance = new ListViewColumnSorter();
            distance_listViewEx.ListViewItemSorter = lvwColumnSorterDistance;
            distance_listViewEx.ColumnClick += new ColumnClickEventHandler(distance_listView_ColumnClick);
            home_listView.ListViewItemSorter = new ListViewColumnSorter();
            member_ListView.ListViewItemSorter = new ListViewColumnSorter();
            races_listView.ListViewItemSorter = new ListViewColumnSorter();

            initHomeTab();
        }

        /// <summary>
        /// Ends what the constructor started.
        /// </summary>
        private void Evvolia_FormClosing(object sender, FormClosingEventArgs e) {
            repeat = false;
            uniCancel();
            if (synchThread != null) {
                synchThread.Abort();
            }
            PrinterThread.getInstance().PrintThreadEnd();
            saveSetup();
            uniCloseComms();
            OLEDatabase.getInstance().closeConnection();
        }

        private string[] getVersionCommand() {
            return UniCommunication.getInstance().getVersionCommand();
        }

        /// <summary>
        /// The search's dialogs open on the window's thread, also when the polling worker asks.
        /// </summary>
        private bool SearchComport() {
            if (InvokeRequired) {
                return (bool)Invoke(new SearchComportCallback(SearchComport));
            }
            return UniCommunication.getInstance().SearchComport();
        }

        private void Zeichen_0x20_0x7F(KeyPressEventArgs e) {
            FirstStart.Zeichen_0x20_0x7F(e);
        }

        /// <summary>
        /// Stores the member's new sync hash, so that the member's clocks show that they need a
        /// synchronisation.
        /// </summary>
        private void BerechneHashCode(int memberId) {
            List<string> uploadAdministrationdata = SynchroniseClock.getInstance().generateUploadAdminData(memberId);
            string sychIDRingID = SynchroniseClock.getInstance().getSychIDRingID(uploadAdministrationdata);
            OLEDatabase.getInstance().executeStatement("UPDATE Member SET SyncMember = @SyncMember WHERE ID = @ID;",
                sqlParameter("@SyncMember", sychIDRingID), sqlParameter("@ID", memberId));
        }

        /// <summary>
        /// A value for the placeholder of that name; the type follows the value.
        /// </summary>
        private static OleDbParameter sqlParameter(string name, object value) {
            OleDbParameter parameter = new OleDbParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            return parameter;
        }

        /// <summary>
        /// The column headers whose unit depends on the Setup mode: kilometres and metres, or
        /// miles and yards.
        /// </summary>
        private void setMetrischImperial(bool metric) {
            if (metric) {
                distanceMiles_columnHeader.Text = rm.GetString("Kilometres");
                distanceYards_columnHeader.Text = rm.GetString("Metres");
                resultVelocity_columnHeader.Text = rm.GetString("MetresPerMinute");
            }
            else {
                distanceMiles_columnHeader.Text = rm.GetString("Miles");
                distanceYards_columnHeader.Text = rm.GetString("Yards");
                resultVelocity_columnHeader.Text = rm.GetString("YardsPerMinute");
            }
        }

        /// <summary>
        /// Prints a page's list under its title, or says that there is nothing to print.
        /// </summary>
        private void printList(ListView listView, string title, string noneText, string noneTitle) {
            if (listView.Items.Count == 0) {
                MessageBox.Show(rm.GetString(noneText), rm.GetString(noneTitle), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Printing print = new Printing();
            Club club = DBCommunication.getInstance().getClub();
            print.Print(listView, title, club, Setup.getInstance().Clublogo, 0);
        }

        /// <summary>
        /// Sorts a list by the clicked column; a second click on the same column reverses the order.
        /// </summary>
        private void sortListView(ListView listView, int column) {
            ListViewColumnSorter sorter = listView.ListViewItemSorter as ListViewColumnSorter;
            if (column == sorter.SortColumn && sorter.Order == SortOrder.Ascending) {
                sorter.Order = SortOrder.Descending;
            }
            else {
                sorter.SortColumn = column;
                sorter.Order = SortOrder.Ascending;
            }
            listView.Sort();
        }

        #region navigation

        private void LinkLabelsEnabledTrue() {
            setLinkLabeTrue(true);
        }

        /// <summary>
        /// Takes the highlight off every link.
        /// </summary>
        private void LinkedLabelsLeaved() {
            foreach (LinkLabel linkLabel in linkLabels()) {
                linkLabel.LinkColor = Color.FromArgb(101, 40, 122);
                linkLabel.BackColor = Color.FromArgb(242, 242, 242);
            }
        }

        /// <summary>
        /// Shows a page with its link highlighted and disabled. The page shows before its list is
        /// filled: Mono leaves the header of a list filled while hidden blank.
        /// </summary>
        private void openPage(LinkLabel linkLabel, int tabIndex) {
            LinkLabelsEnabledTrue();
            linkLabel.Enabled = false;
            LinkedLabelsLeaved();
            linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
            linkLabel.BackColor = Color.FromArgb(101, 40, 122);
            activeTabpage = tabIndex + 1;
            tabControl1.SelectedIndex = tabIndex;
        }

        private LinkLabel[] linkLabels() {
            return new LinkLabel[] { navHome_linkLabel, navSynchronise_linkLabel, navClub_linkLabel, navMembers_linkLabel, navClocks_linkLabel, navRaces_linkLabel, navSetup_linkLabel, navLiberationPoints_linkLabel };
        }

        private void navHome_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (!saveSetup()) {
                return;
            }
            initHomeTab();
        }

        private void navHome_linkLabel_MouseEnter(object sender, EventArgs e) {
            navHome_linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
            navHome_linkLabel.BackColor = Color.FromArgb(101, 40, 122);
        }

        private void navHome_linkLabel_MouseLeave(object sender, EventArgs e) {
            if (activeTabpage != 1) {
                navHome_linkLabel.LinkColor = Color.FromArgb(101, 40, 122);
                navHome_linkLabel.BackColor = Color.FromArgb(242, 242, 242);
            }
        }

        private void navMembers_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (!saveSetup()) {
                return;
            }
            openPage(navMembers_linkLabel, 3);
            generateMemberList();
        }

        private void navMembers_linkLabel_MouseEnter(object sender, EventArgs e) {
            navMembers_linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
            navMembers_linkLabel.BackColor = Color.FromArgb(101, 40, 122);
        }

        private void navMembers_linkLabel_MouseLeave(object sender, EventArgs e) {
            if (activeTabpage != 4) {
                navMembers_linkLabel.LinkColor = Color.FromArgb(101, 40, 122);
                navMembers_linkLabel.BackColor = Color.FromArgb(242, 242, 242);
            }
        }

        private void navRaces_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (!saveSetup()) {
                return;
            }
            initRaceTab();
        }

        private void navRaces_linkLabel_MouseEnter(object sender, EventArgs e) {
            navRaces_linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
            navRaces_linkLabel.BackColor = Color.FromArgb(101, 40, 122);
        }

        private void navRaces_linkLabel_MouseLeave(object sender, EventArgs e) {
            if (activeTabpage != 6) {
                navRaces_linkLabel.LinkColor = Color.FromArgb(101, 40, 122);
                navRaces_linkLabel.BackColor = Color.FromArgb(242, 242, 242);
            }
        }

        #endregion

        #region Home page

        private void initHomeTab() {
            openPage(navHome_linkLabel, 0);
            generateHomeList();
        }

        /// <summary>
        /// Lists the liberation points the next synchronisation uploads to the clocks: those from
        /// today on, at most the 50 that generateUploadLiberationPointSets keeps, earliest first.
        /// </summary>
        private void generateHomeList() {
            home_listView.Items.Clear();
            List<LiberationPoints> races = new List<LiberationPoints>();
            foreach (LiberationPoints lp in DBCommunication.getInstance().getAllRaces()) {
                if (DateTime.Today.CompareTo(lp.LibarationDate.Date) <= 0) {
                    races.Add(lp);
                }
            }
            races.Sort(new LibPointDateComparer());
            if (races.Count > 50) {
                races.RemoveRange(50, races.Count - 50);
            }
            races.Reverse();
            foreach (LiberationPoints lp in races) {
                ListViewItem lvi = new ListViewItem();
                lvi.Tag = lp;
                lvi.Text = lp.LibarationDate.ToString("g", DateTimeFormatInfo.CurrentInfo);
                lvi.SubItems.Add(lp.LiberationCode);
                lvi.SubItems.Add(lp.LiberationSiteDetails);
                home_listView.Items.Add(lvi);
            }
        }

        private void home_listView_ColumnClick(object sender, ColumnClickEventArgs e) {
            sortListView(home_listView, e.Column);
        }

        /// <summary>
        /// Opens the Races page with the double-clicked race selected.
        /// </summary>
        private void home_listView_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (home_listView.SelectedItems.Count == 1) {
                LiberationPoints lp = home_listView.SelectedItems[0].Tag as LiberationPoints;
                initRaceTab();
                foreach (ListViewItem item in races_listView.Items) {
                    if ((item.Tag as LiberationPoints).id == lp.id) {
                        item.Selected = true;
                        item.EnsureVisible();
                    }
                }
            }
        }

        private void home_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            navRaces_linkLabel_LinkClicked(sender, e);
        }

        #endregion

        #region thread-safe setters for the synchronisation worker
        // They ask the form whether to invoke, as the hidden progress controls have no handle
        // before their first showing (see setStartSynch).

        private void setLinkLabeTrue(bool value) {
            if (navHome_linkLabel.InvokeRequired) {
                setLinkLabeTrueCallback d = new setLinkLabeTrueCallback(setLinkLabeTrue);
                this.Invoke(d, new object[] { value });
            }
            else {
                foreach (LinkLabel linkLabel in linkLabels()) {
                    linkLabel.Enabled = value;
                }
            }
        }

        private void setSynch_progressBarMax(int value) {
            if (InvokeRequired) {
                setSynch_progressBarMaxCallback d = new setSynch_progressBarMaxCallback(setSynch_progressBarMax);
                this.Invoke(d, new object[] { value });
            }
            else {
                synch_progressBar.Maximum = value;
            }
        }

        private void setSynch_progressBarStyle(ProgressBarStyle value) {
            if (InvokeRequired) {
                setSynch_progressBarStyleCallback d = new setSynch_progressBarStyleCallback(setSynch_progressBarStyle);
                this.Invoke(d, new object[] { value });
            }
            else {
                synch_progressBar.Style = value;
            }
        }

        /// <summary>
        /// During the second upload the clock counts from 0 again, so synchProgressBarHub is added.
        /// </summary>
        private void setSynch_progressBarValue(int value) {
            if (InvokeRequired) {
                setSynch_progressBarValueCallback d = new setSynch_progressBarValueCallback(setSynch_progressBarValue);
                this.Invoke(d, new object[] { value });
            }
            else {
                synch_progressBar.Value = Math.Min(synchProgressBarHub + value, synch_progressBar.Maximum);
            }
        }

        private void setValueSynchNext_button() {
            if (synchNext_button.InvokeRequired) {
                setValueSynchNext_buttonCallback d = new setValueSynchNext_buttonCallback(setValueSynchNext_button);
                this.Invoke(d);
            }
            else {
                synchNext_button.Enabled = true;
                synchAuto_button.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the progress of a synchronisation, which setComponentsFalse hid.
        /// </summary>
        private void setVisibleEnabled() {
            if (InvokeRequired) {
                setVisibleEnabledCallback d = new setVisibleEnabledCallback(setVisibleEnabled);
                this.Invoke(d);
            }
            else {
                synch_progressBar.Visible = true;
                synchClockProgress_label.Visible = true;
                synchClockDownload_label.Visible = true;
                synchClockCheck_label.Visible = true;
                synchClockMerge_label.Visible = true;
                synchClockUpload_label.Visible = true;
                SynchClock_flowLayoutPanel.Visible = true;
            }
        }

        /// <summary>
        /// Shows a worker thread's message on the thread of the window given: under Mono a
        /// message box opened on a worker thread takes no input.
        /// </summary>
        internal static DialogResult showMessage(Control owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            if (owner.InvokeRequired) {
                showMessageCallback d = new showMessageCallback(showMessage);
                return (DialogResult)owner.Invoke(d, new object[] { owner, text, caption, buttons, icon });
            }
            return MessageBox.Show(text, caption, buttons, icon);
        }

        #endregion
    }
}

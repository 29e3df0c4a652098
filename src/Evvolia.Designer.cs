using System;
namespace Evvolia
{
    public partial class Evvolia : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ColumnHeader columnHeader2;
            System.Windows.Forms.ColumnHeader columnHeader6;
            System.Windows.Forms.ColumnHeader columnHeader14;
            System.Windows.Forms.TabPage distance_tabPage;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Evvolia));
            this.DistanceBevelPrint_button = new System.Windows.Forms.Button();
            this.distance_listViewEx = new ListViewEx.ListViewEx();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.distanceMiles_columnHeader = new System.Windows.Forms.ColumnHeader();
            this.distanceYards_columnHeader = new System.Windows.Forms.ColumnHeader();
            this.distanceOK_button = new System.Windows.Forms.Button();
            this.flowLayoutPanel30 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel28 = new System.Windows.Forms.FlowLayoutPanel();
            this.distanceTitel_label = new System.Windows.Forms.Label();
            this.result_tabPage = new System.Windows.Forms.TabPage();
            this.resultConclusion_label = new System.Windows.Forms.Label();
            this.result_listViewEx = new ListViewEx.ListViewEx();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.resultVelocity_columnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.ResultBevelPrinter_button = new System.Windows.Forms.Button();
            this.resultOK_button = new System.Windows.Forms.Button();
            this.flowLayoutPanel33 = new System.Windows.Forms.FlowLayoutPanel();
            this.resultTitel_label = new System.Windows.Forms.Label();
            this.flowLayoutPanel32 = new System.Windows.Forms.FlowLayoutPanel();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Home_tabPage = new System.Windows.Forms.TabPage();
            this.home_listView = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.flowLayoutPanel25 = new System.Windows.Forms.FlowLayoutPanel();
            this.home_linkLabel = new System.Windows.Forms.LinkLabel();
            this.label43 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.SynchroniseClocks_tabPage = new System.Windows.Forms.TabPage();
            this.synchAuto_button = new System.Windows.Forms.Button();
            this.synchConnection_pictureBox = new System.Windows.Forms.PictureBox();
            this.synchConnection_label = new System.Windows.Forms.Label();
            this.SynchClock_flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.synchClockUpload_pictureBox = new System.Windows.Forms.PictureBox();
            this.synchClockMerge_pictureBox = new System.Windows.Forms.PictureBox();
            this.synchClockCheck_pictureBox = new System.Windows.Forms.PictureBox();
            this.synchClockDown_pictureBox = new System.Windows.Forms.PictureBox();
            this.synchClockUpload_label = new System.Windows.Forms.Label();
            this.synchClockMerge_label = new System.Windows.Forms.Label();
            this.synchClockCheck_label = new System.Windows.Forms.Label();
            this.synchClockDownload_label = new System.Windows.Forms.Label();
            this.synchClockProgress_label = new System.Windows.Forms.Label();
            this.synch_progressBar = new System.Windows.Forms.ProgressBar();
            this.synchNo_button = new System.Windows.Forms.Button();
            this.synchYes_button = new System.Windows.Forms.Button();
            this.synchClockDetails_label = new System.Windows.Forms.Label();
            this.synchOwner_textBox = new System.Windows.Forms.TextBox();
            this.synchOwner_label = new System.Windows.Forms.Label();
            this.synchSerialNumber_textBox = new System.Windows.Forms.TextBox();
            this.synchSerialNumber_label = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.synchNext_button = new System.Windows.Forms.Button();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.Club_tabPage = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.Member_tabPage = new System.Windows.Forms.TabPage();
            this.member_ListView = new System.Windows.Forms.ListView();
            this.MemberName_ListView = new System.Windows.Forms.ColumnHeader();
            this.LoftNumber = new System.Windows.Forms.ColumnHeader();
            this.numberClocks = new System.Windows.Forms.ColumnHeader();
            this.Member_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.EditMember_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteMember_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Pigeon_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Clocks_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.restoreMember_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MemberBevelPrinter_button = new System.Windows.Forms.Button();
            this.memberNumber_label = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.addMember_button = new System.Windows.Forms.Button();
            this.memberTitle_label = new System.Windows.Forms.Label();
            this.Clocks_tabPage = new System.Windows.Forms.TabPage();
            this.clock_listView = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.Clock_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clockBevelPrint_button = new System.Windows.Forms.Button();
            this.clockNumber_label = new System.Windows.Forms.Label();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.clockAddNew_button = new System.Windows.Forms.Button();
            this.clockTitel_label = new System.Windows.Forms.Label();
            this.Races_tabPage = new System.Windows.Forms.TabPage();
            this.RaceBevelPrinter_button = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.raceTime_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.racesLibSiteDetails_comboBox = new System.Windows.Forms.ComboBox();
            this.racesCustom_checkBox = new System.Windows.Forms.CheckBox();
            this.racesClub_label = new System.Windows.Forms.Label();
            this.racesClub_comboBox = new System.Windows.Forms.ComboBox();
            this.racesCancel_button = new System.Windows.Forms.Button();
            this.racesCompleted_button = new System.Windows.Forms.Button();
            this.racesAdd_button = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.racesLibSiteDetails_textBox = new System.Windows.Forms.TextBox();
            this.racesLibCode_textBox = new System.Windows.Forms.TextBox();
            this.racesDisplay_textBox = new System.Windows.Forms.TextBox();
            this.races_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.racesCount_label = new System.Windows.Forms.Label();
            this.races_listView = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.Race_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editRacesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.distanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.addEditOtherCockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAsXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.racesTitle_label = new System.Windows.Forms.Label();
            this.Setup_tabPage = new System.Windows.Forms.TabPage();
            this.label35 = new System.Windows.Forms.Label();
            this.setupMode_comboBox = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.setupTest_button = new System.Windows.Forms.Button();
            this.setupLanguage_comboBox = new System.Windows.Forms.ComboBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.homeProgrammVersion_label = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.homeDLLVersion_label = new System.Windows.Forms.Label();
            this.clubRules_textbox = new System.Windows.Forms.TextBox();
            this.clubRules_label = new System.Windows.Forms.Label();
            this.setupShowPigComment_checkBox = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel34 = new System.Windows.Forms.FlowLayoutPanel();
            this.SetupData_groupBox = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.setupCopies_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.clubAddressgroupBox = new System.Windows.Forms.GroupBox();
            this.clubAbbre_label = new System.Windows.Forms.Label();
            this.clubAbbre_comboBox = new System.Windows.Forms.ComboBox();
            this.ClubName_label = new System.Windows.Forms.Label();
            this.clubAbbre_textBox = new System.Windows.Forms.TextBox();
            this.locality_textBox = new System.Windows.Forms.TextBox();
            this.clubName_textBox = new System.Windows.Forms.TextBox();
            this.label = new System.Windows.Forms.Label();
            this.clubStreet_label = new System.Windows.Forms.Label();
            this.postcode_textBox = new System.Windows.Forms.TextBox();
            this.clubStreet_textBox = new System.Windows.Forms.TextBox();
            this.clubPostcode_label = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.SetupLogoPictureBoxpictureBox = new System.Windows.Forms.PictureBox();
            this.SetupLoadclubLogo_button = new System.Windows.Forms.Button();
            this.SetupEraseclubLogo_button = new System.Windows.Forms.Button();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.SetupBackup_groupBox = new System.Windows.Forms.GroupBox();
            this.SetupLoadBackup_button = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.setupDays_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SetupBackupnow_button = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.AddEdit_tabPage = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.EditmemberManagedNOTHere_radioButton = new System.Windows.Forms.RadioButton();
            this.EditmemberManagedHere_radioButton = new System.Windows.Forms.RadioButton();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.memberNotes_textBox = new System.Windows.Forms.TextBox();
            this.addeditMemberAddNext_button = new System.Windows.Forms.Button();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.addEditmemberLoftLongitude_textBox = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.addEditmemberLoftLatitude_textBox = new System.Windows.Forms.TextBox();
            this.addeditMemberOK_button = new System.Windows.Forms.Button();
            this.addeditMemberCancel_button = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.addeditMemberTele_textBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.addeditMemberOrt_textBox = new System.Windows.Forms.TextBox();
            this.addeditMemberName_textBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.addeditMemberPLZ_textBox = new System.Windows.Forms.TextBox();
            this.addeditMemberStrasse_textBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.addEditmemberLoftLetter_textBox = new System.Windows.Forms.TextBox();
            this.addEditmemberLoft_textBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.addeditMember_label = new System.Windows.Forms.Label();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.Pidgeon_tabPage = new System.Windows.Forms.TabPage();
            this.PigeonComment_textBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.PigeonBevelPrinter_button = new System.Windows.Forms.Button();
            this.pigeonRegNumber_pictureBox = new System.Windows.Forms.PictureBox();
            this.pigeonRegLetter_pictureBox = new System.Windows.Forms.PictureBox();
            this.PigeonUpregNumber_textBox = new System.Windows.Forms.TextBox();
            this.PigeonUpregNumber_label = new System.Windows.Forms.Label();
            this.PidgeonColor_comboBox = new System.Windows.Forms.ComboBox();
            this.pigeonRingColor_label = new System.Windows.Forms.Label();
            this.pidgeonSex_comboBox = new System.Windows.Forms.ComboBox();
            this.PidgeonCancel_button = new System.Windows.Forms.Button();
            this.PidgeonEnter_button = new System.Windows.Forms.Button();
            this.PidgeonSeqRings_button = new System.Windows.Forms.Button();
            this.PidgeonAddRing_button = new System.Windows.Forms.Button();
            this.PidgeonRegNum_textBox = new System.Windows.Forms.TextBox();
            this.PidgeonRegLetter_textBox = new System.Windows.Forms.TextBox();
            this.PidgeonBirthYear_textBox = new System.Windows.Forms.TextBox();
            this.PidgeonAssociation_comboBox = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.PidgeonNumberrings_label = new System.Windows.Forms.Label();
            this.flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
            this.Pidgeon_listView = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.Pigeon_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editPigeonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePigeonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pigeonTitle_label = new System.Windows.Forms.Label();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.SynchroniseLibPoints = new System.Windows.Forms.TabPage();
            this.addEditBevelPrint_button = new System.Windows.Forms.Button();
            this.addEditRaceName_label = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.memberSetDate_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.memberSetTime_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.masterCheckDate_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.masterCheckTime_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label20 = new System.Windows.Forms.Label();
            this.memberCheckTime_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.memberCheckDate_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.ankunftTime_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.ankunftDate_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.addEditOK_button = new System.Windows.Forms.Button();
            this.addEditPigeon_comboBox = new System.Windows.Forms.ComboBox();
            this.addEditSearch_textBox = new System.Windows.Forms.TextBox();
            this.addEdiTimeRing_listViewEx = new ListViewEx.ListViewEx();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.label10 = new System.Windows.Forms.Label();
            this.AddEditMember_comboBox = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel24 = new System.Windows.Forms.FlowLayoutPanel();
            this.label36 = new System.Windows.Forms.Label();
            this.LibPoints_tabPage = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel26 = new System.Windows.Forms.FlowLayoutPanel();
            this.label47 = new System.Windows.Forms.Label();
            this.statusRace_tabPage = new System.Windows.Forms.TabPage();
            this.statusRace_Printer_button = new System.Windows.Forms.Button();
            this.statusRace_OK_button = new System.Windows.Forms.Button();
            this.flowLayoutPanel37 = new System.Windows.Forms.FlowLayoutPanel();
            this.statusRace_listViewEx = new ListViewEx.ListViewEx();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.statusRace_Titel_label = new System.Windows.Forms.Label();
            this.flowLayoutPanel38 = new System.Windows.Forms.FlowLayoutPanel();
            this.navHome_linkLabel = new System.Windows.Forms.LinkLabel();
            this.navSynchronise_linkLabel = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.navClub_linkLabel = new System.Windows.Forms.LinkLabel();
            this.navMembers_linkLabel = new System.Windows.Forms.LinkLabel();
            this.navClocks_linkLabel = new System.Windows.Forms.LinkLabel();
            this.navRaces_linkLabel = new System.Windows.Forms.LinkLabel();
            this.navSetup_linkLabel = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel17 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel18 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel19 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel20 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel21 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel22 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel23 = new System.Windows.Forms.FlowLayoutPanel();
            this.navLiberationPoints_linkLabel = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel29 = new System.Windows.Forms.FlowLayoutPanel();
            this.bar_timer = new System.Windows.Forms.Timer(this.components);
            this.printing_extProgressBar = new ExtControls.ExtProgressBar();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader6 = new System.Windows.Forms.ColumnHeader();
            columnHeader14 = new System.Windows.Forms.ColumnHeader();
            distance_tabPage = new System.Windows.Forms.TabPage();
            distance_tabPage.SuspendLayout();
            this.result_tabPage.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.Home_tabPage.SuspendLayout();
            this.SynchroniseClocks_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.synchConnection_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.synchClockUpload_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.synchClockMerge_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.synchClockCheck_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.synchClockDown_pictureBox)).BeginInit();
            this.Club_tabPage.SuspendLayout();
            this.Member_tabPage.SuspendLayout();
            this.Member_contextMenuStrip.SuspendLayout();
            this.Clocks_tabPage.SuspendLayout();
            this.Clock_contextMenuStrip.SuspendLayout();
            this.Races_tabPage.SuspendLayout();
            this.Race_contextMenuStrip.SuspendLayout();
            this.Setup_tabPage.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.SetupData_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setupCopies_numericUpDown)).BeginInit();
            this.clubAddressgroupBox.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetupLogoPictureBoxpictureBox)).BeginInit();
            this.SetupBackup_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setupDays_numericUpDown)).BeginInit();
            this.AddEdit_tabPage.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.Pidgeon_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pigeonRegNumber_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pigeonRegLetter_pictureBox)).BeginInit();
            this.Pigeon_contextMenuStrip.SuspendLayout();
            this.SynchroniseLibPoints.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.LibPoints_tabPage.SuspendLayout();
            this.statusRace_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // columnHeader2
            // 
            resources.ApplyResources(columnHeader2, "columnHeader2");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(columnHeader6, "columnHeader6");
            // 
            // columnHeader14
            // 
            resources.ApplyResources(columnHeader14, "columnHeader14");
            // 
            // distance_tabPage
            // 
            distance_tabPage.BackColor = System.Drawing.SystemColors.Window;
            distance_tabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            distance_tabPage.Controls.Add(this.DistanceBevelPrint_button);
            distance_tabPage.Controls.Add(this.distance_listViewEx);
            distance_tabPage.Controls.Add(this.distanceOK_button);
            distance_tabPage.Controls.Add(this.flowLayoutPanel30);
            distance_tabPage.Controls.Add(this.flowLayoutPanel28);
            distance_tabPage.Controls.Add(this.distanceTitel_label);
            resources.ApplyResources(distance_tabPage, "distance_tabPage");
            distance_tabPage.Name = "distance_tabPage";
            distance_tabPage.UseVisualStyleBackColor = true;
            // 
            // DistanceBevelPrint_button
            // 
            resources.ApplyResources(this.DistanceBevelPrint_button, "DistanceBevelPrint_button");
            this.DistanceBevelPrint_button.Name = "DistanceBevelPrint_button";
            this.DistanceBevelPrint_button.UseVisualStyleBackColor = true;
            this.DistanceBevelPrint_button.Click += new System.EventHandler(this.DistanceBevelPrint_button_Click);
            // 
            // distance_listViewEx
            // 
            this.distance_listViewEx.AllowColumnReorder = true;
            this.distance_listViewEx.BackColor = System.Drawing.Color.LightSteelBlue;
            this.distance_listViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader20,
            this.columnHeader30,
            this.distanceMiles_columnHeader,
            this.distanceYards_columnHeader});
            this.distance_listViewEx.DoubleClickActivation = false;
            resources.ApplyResources(this.distance_listViewEx, "distance_listViewEx");
            this.distance_listViewEx.FullRowSelect = true;
            this.distance_listViewEx.GridLines = true;
            this.distance_listViewEx.HideSelection = false;
            this.distance_listViewEx.MultiSelect = false;
            this.distance_listViewEx.Name = "distance_listViewEx";
            this.distance_listViewEx.UseCompatibleStateImageBehavior = false;
            this.distance_listViewEx.View = System.Windows.Forms.View.Details;
            this.distance_listViewEx.SubItemClicked += new ListViewEx.SubItemEventHandler(this.distance_listViewEx_SubItemClicked);
            this.distance_listViewEx.SubItemEndEditing += new ListViewEx.SubItemEndEditingEventHandler(this.distance_listViewEx_SubItemEndEditing);
            // 
            // columnHeader20
            // 
            resources.ApplyResources(this.columnHeader20, "columnHeader20");
            // 
            // columnHeader30
            // 
            resources.ApplyResources(this.columnHeader30, "columnHeader30");
            // 
            // distanceMiles_columnHeader
            // 
            resources.ApplyResources(this.distanceMiles_columnHeader, "distanceMiles_columnHeader");
            // 
            // distanceYards_columnHeader
            // 
            resources.ApplyResources(this.distanceYards_columnHeader, "distanceYards_columnHeader");
            // 
            // distanceOK_button
            // 
            resources.ApplyResources(this.distanceOK_button, "distanceOK_button");
            this.distanceOK_button.Name = "distanceOK_button";
            this.distanceOK_button.UseVisualStyleBackColor = true;
            this.distanceOK_button.Click += new System.EventHandler(this.distanceOK_button_Click);
            // 
            // flowLayoutPanel30
            // 
            this.flowLayoutPanel30.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel30, "flowLayoutPanel30");
            this.flowLayoutPanel30.Name = "flowLayoutPanel30";
            // 
            // flowLayoutPanel28
            // 
            this.flowLayoutPanel28.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel28, "flowLayoutPanel28");
            this.flowLayoutPanel28.Name = "flowLayoutPanel28";
            // 
            // distanceTitel_label
            // 
            resources.ApplyResources(this.distanceTitel_label, "distanceTitel_label");
            this.distanceTitel_label.Name = "distanceTitel_label";
            // 
            // result_tabPage
            // 
            this.result_tabPage.BackColor = System.Drawing.SystemColors.Window;
            this.result_tabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.result_tabPage.Controls.Add(this.resultConclusion_label);
            this.result_tabPage.Controls.Add(this.result_listViewEx);
            this.result_tabPage.Controls.Add(this.ResultBevelPrinter_button);
            this.result_tabPage.Controls.Add(this.resultOK_button);
            this.result_tabPage.Controls.Add(this.flowLayoutPanel33);
            this.result_tabPage.Controls.Add(this.resultTitel_label);
            this.result_tabPage.Controls.Add(this.flowLayoutPanel32);
            resources.ApplyResources(this.result_tabPage, "result_tabPage");
            this.result_tabPage.Name = "result_tabPage";
            this.result_tabPage.UseVisualStyleBackColor = true;
            // 
            // resultConclusion_label
            // 
            resources.ApplyResources(this.resultConclusion_label, "resultConclusion_label");
            this.resultConclusion_label.Name = "resultConclusion_label";
            // 
            // result_listViewEx
            // 
            this.result_listViewEx.AllowColumnReorder = true;
            this.result_listViewEx.BackColor = System.Drawing.Color.LightSteelBlue;
            this.result_listViewEx.CheckBoxes = true;
            this.result_listViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader40,
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader45,
            this.resultVelocity_columnHeader,
            this.columnHeader21});
            this.result_listViewEx.DoubleClickActivation = false;
            resources.ApplyResources(this.result_listViewEx, "result_listViewEx");
            this.result_listViewEx.FullRowSelect = true;
            this.result_listViewEx.GridLines = true;
            this.result_listViewEx.HideSelection = false;
            this.result_listViewEx.MultiSelect = false;
            this.result_listViewEx.Name = "result_listViewEx";
            this.result_listViewEx.UseCompatibleStateImageBehavior = false;
            this.result_listViewEx.View = System.Windows.Forms.View.Details;
            this.result_listViewEx.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.result_listViewEx_ItemChecked);
            // 
            // columnHeader40
            // 
            resources.ApplyResources(this.columnHeader40, "columnHeader40");
            // 
            // columnHeader41
            // 
            resources.ApplyResources(this.columnHeader41, "columnHeader41");
            // 
            // columnHeader42
            // 
            resources.ApplyResources(this.columnHeader42, "columnHeader42");
            // 
            // columnHeader43
            // 
            resources.ApplyResources(this.columnHeader43, "columnHeader43");
            // 
            // columnHeader44
            // 
            resources.ApplyResources(this.columnHeader44, "columnHeader44");
            // 
            // columnHeader45
            // 
            resources.ApplyResources(this.columnHeader45, "columnHeader45");
            // 
            // resultVelocity_columnHeader
            // 
            resources.ApplyResources(this.resultVelocity_columnHeader, "resultVelocity_columnHeader");
            // 
            // columnHeader21
            // 
            resources.ApplyResources(this.columnHeader21, "columnHeader21");
            // 
            // ResultBevelPrinter_button
            // 
            resources.ApplyResources(this.ResultBevelPrinter_button, "ResultBevelPrinter_button");
            this.ResultBevelPrinter_button.Name = "ResultBevelPrinter_button";
            this.ResultBevelPrinter_button.UseVisualStyleBackColor = true;
            this.ResultBevelPrinter_button.Click += new System.EventHandler(this.ResultBevelPrinter_button_Click);
            // 
            // resultOK_button
            // 
            resources.ApplyResources(this.resultOK_button, "resultOK_button");
            this.resultOK_button.Name = "resultOK_button";
            this.resultOK_button.UseVisualStyleBackColor = true;
            this.resultOK_button.Click += new System.EventHandler(this.resultOK_button_Click);
            // 
            // flowLayoutPanel33
            // 
            this.flowLayoutPanel33.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel33, "flowLayoutPanel33");
            this.flowLayoutPanel33.Name = "flowLayoutPanel33";
            // 
            // resultTitel_label
            // 
            resources.ApplyResources(this.resultTitel_label, "resultTitel_label");
            this.resultTitel_label.Name = "resultTitel_label";
            // 
            // flowLayoutPanel32
            // 
            this.flowLayoutPanel32.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel32, "flowLayoutPanel32");
            this.flowLayoutPanel32.Name = "flowLayoutPanel32";
            // 
            // columnHeader11
            // 
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.Home_tabPage);
            this.tabControl1.Controls.Add(this.SynchroniseClocks_tabPage);
            this.tabControl1.Controls.Add(this.Club_tabPage);
            this.tabControl1.Controls.Add(this.Member_tabPage);
            this.tabControl1.Controls.Add(this.Clocks_tabPage);
            this.tabControl1.Controls.Add(this.Races_tabPage);
            this.tabControl1.Controls.Add(this.Setup_tabPage);
            this.tabControl1.Controls.Add(this.AddEdit_tabPage);
            this.tabControl1.Controls.Add(this.Pidgeon_tabPage);
            this.tabControl1.Controls.Add(this.SynchroniseLibPoints);
            this.tabControl1.Controls.Add(this.LibPoints_tabPage);
            this.tabControl1.Controls.Add(distance_tabPage);
            this.tabControl1.Controls.Add(this.result_tabPage);
            this.tabControl1.Controls.Add(this.statusRace_tabPage);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // Home_tabPage
            // 
            this.Home_tabPage.BackColor = System.Drawing.SystemColors.Window;
            this.Home_tabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Home_tabPage.Controls.Add(this.home_listView);
            this.Home_tabPage.Controls.Add(this.flowLayoutPanel25);
            this.Home_tabPage.Controls.Add(this.home_linkLabel);
            this.Home_tabPage.Controls.Add(this.label43);
            this.Home_tabPage.Controls.Add(this.label40);
            this.Home_tabPage.Controls.Add(this.label38);
            this.Home_tabPage.Controls.Add(this.label22);
            this.Home_tabPage.Controls.Add(this.flowLayoutPanel5);
            this.Home_tabPage.Controls.Add(this.label1);
            resources.ApplyResources(this.Home_tabPage, "Home_tabPage");
            this.Home_tabPage.Name = "Home_tabPage";
            this.Home_tabPage.UseVisualStyleBackColor = true;
            // 
            // home_listView
            // 
            this.home_listView.BackColor = System.Drawing.Color.LightSteelBlue;
            this.home_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            columnHeader14,
            this.columnHeader15});
            resources.ApplyResources(this.home_listView, "home_listView");
            this.home_listView.FullRowSelect = true;
            this.home_listView.GridLines = true;
            this.home_listView.HideSelection = false;
            this.home_listView.MultiSelect = false;
            this.home_listView.Name = "home_listView";
            this.home_listView.UseCompatibleStateImageBehavior = false;
            this.home_listView.View = System.Windows.Forms.View.Details;
            this.home_listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.home_listView_MouseDoubleClick);
            this.home_listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.home_listView_ColumnClick);
            // 
            // columnHeader13
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            // 
            // columnHeader15
            // 
            resources.ApplyResources(this.columnHeader15, "columnHeader15");
            // 
            // flowLayoutPanel25
            // 
            this.flowLayoutPanel25.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel25, "flowLayoutPanel25");
            this.flowLayoutPanel25.Name = "flowLayoutPanel25";
            // 
            // home_linkLabel
            // 
            resources.ApplyResources(this.home_linkLabel, "home_linkLabel");
            this.home_linkLabel.Name = "home_linkLabel";
            this.home_linkLabel.TabStop = true;
            this.home_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.home_linkLabel_LinkClicked);
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SynchroniseClocks_tabPage
            // 
            this.SynchroniseClocks_tabPage.BackColor = System.Drawing.SystemColors.Window;
            this.SynchroniseClocks_tabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchAuto_button);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchConnection_pictureBox);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchConnection_label);
            this.SynchroniseClocks_tabPage.Controls.Add(this.SynchClock_flowLayoutPanel);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchClockUpload_pictureBox);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchClockMerge_pictureBox);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchClockCheck_pictureBox);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchClockDown_pictureBox);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchClockUpload_label);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchClockMerge_label);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchClockCheck_label);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchClockDownload_label);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchClockProgress_label);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synch_progressBar);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchNo_button);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchYes_button);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchClockDetails_label);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchOwner_textBox);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchOwner_label);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchSerialNumber_textBox);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchSerialNumber_label);
            this.SynchroniseClocks_tabPage.Controls.Add(this.label8);
            this.SynchroniseClocks_tabPage.Controls.Add(this.synchNext_button);
            this.SynchroniseClocks_tabPage.Controls.Add(this.flowLayoutPanel6);
            this.SynchroniseClocks_tabPage.Controls.Add(this.label2);
            resources.ApplyResources(this.SynchroniseClocks_tabPage, "SynchroniseClocks_tabPage");
            this.SynchroniseClocks_tabPage.Name = "SynchroniseClocks_tabPage";
            this.SynchroniseClocks_tabPage.UseVisualStyleBackColor = true;
            // 
            // synchAuto_button
            // 
            resources.ApplyResources(this.synchAuto_button, "synchAuto_button");
            this.synchAuto_button.Name = "synchAuto_button";
            this.synchAuto_button.UseVisualStyleBackColor = true;
            this.synchAuto_button.Click += new System.EventHandler(this.synchAuto_button_Click);
            // 
            // synchConnection_pictureBox
            // 
            resources.ApplyResources(this.synchConnection_pictureBox, "synchConnection_pictureBox");
            this.synchConnection_pictureBox.Name = "synchConnection_pictureBox";
            this.synchConnection_pictureBox.TabStop = false;
            // 
            // synchConnection_label
            // 
            resources.ApplyResources(this.synchConnection_label, "synchConnection_label");
            this.synchConnection_label.Name = "synchConnection_label";
            // 
            // SynchClock_flowLayoutPanel
            // 
            this.SynchClock_flowLayoutPanel.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.SynchClock_flowLayoutPanel, "SynchClock_flowLayoutPanel");
            this.SynchClock_flowLayoutPanel.Name = "SynchClock_flowLayoutPanel";
            // 
            // synchClockUpload_pictureBox
            // 
            resources.ApplyResources(this.synchClockUpload_pictureBox, "synchClockUpload_pictureBox");
            this.synchClockUpload_pictureBox.Name = "synchClockUpload_pictureBox";
            this.synchClockUpload_pictureBox.TabStop = false;
            // 
            // synchClockMerge_pictureBox
            // 
            resources.ApplyResources(this.synchClockMerge_pictureBox, "synchClockMerge_pictureBox");
            this.synchClockMerge_pictureBox.Name = "synchClockMerge_pictureBox";
            this.synchClockMerge_pictureBox.TabStop = false;
            // 
            // synchClockCheck_pictureBox
            // 
            resources.ApplyResources(this.synchClockCheck_pictureBox, "synchClockCheck_pictureBox");
            this.synchClockCheck_pictureBox.Name = "synchClockCheck_pictureBox";
            this.synchClockCheck_pictureBox.TabStop = false;
            // 
            // synchClockDown_pictureBox
            // 
            resources.ApplyResources(this.synchClockDown_pictureBox, "synchClockDown_pictureBox");
            this.synchClockDown_pictureBox.Name = "synchClockDown_pictureBox";
            this.synchClockDown_pictureBox.TabStop = false;
            // 
            // synchClockUpload_label
            // 
            resources.ApplyResources(this.synchClockUpload_label, "synchClockUpload_label");
            this.synchClockUpload_label.Name = "synchClockUpload_label";
            // 
            // synchClockMerge_label
            // 
            resources.ApplyResources(this.synchClockMerge_label, "synchClockMerge_label");
            this.synchClockMerge_label.Name = "synchClockMerge_label";
            // 
            // synchClockCheck_label
            // 
            resources.ApplyResources(this.synchClockCheck_label, "synchClockCheck_label");
            this.synchClockCheck_label.Name = "synchClockCheck_label";
            // 
            // synchClockDownload_label
            // 
            resources.ApplyResources(this.synchClockDownload_label, "synchClockDownload_label");
            this.synchClockDownload_label.Name = "synchClockDownload_label";
            // 
            // synchClockProgress_label
            // 
            resources.ApplyResources(this.synchClockProgress_label, "synchClockProgress_label");
            this.synchClockProgress_label.Name = "synchClockProgress_label";
            // 
            // synch_progressBar
            // 
            resources.ApplyResources(this.synch_progressBar, "synch_progressBar");
            this.synch_progressBar.Name = "synch_progressBar";
            this.synch_progressBar.Step = 1;
            // 
            // synchNo_button
            // 
            resources.ApplyResources(this.synchNo_button, "synchNo_button");
            this.synchNo_button.Name = "synchNo_button";
            this.synchNo_button.UseVisualStyleBackColor = true;
            this.synchNo_button.Click += new System.EventHandler(this.synchNo_button_Click);
            // 
            // synchYes_button
            // 
            resources.ApplyResources(this.synchYes_button, "synchYes_button");
            this.synchYes_button.Name = "synchYes_button";
            this.synchYes_button.UseVisualStyleBackColor = true;
            this.synchYes_button.Click += new System.EventHandler(this.synchYes_button_Click);
            // 
            // synchClockDetails_label
            // 
            resources.ApplyResources(this.synchClockDetails_label, "synchClockDetails_label");
            this.synchClockDetails_label.Name = "synchClockDetails_label";
            // 
            // synchOwner_textBox
            // 
            resources.ApplyResources(this.synchOwner_textBox, "synchOwner_textBox");
            this.synchOwner_textBox.Name = "synchOwner_textBox";
            this.synchOwner_textBox.ReadOnly = true;
            // 
            // synchOwner_label
            // 
            resources.ApplyResources(this.synchOwner_label, "synchOwner_label");
            this.synchOwner_label.Name = "synchOwner_label";
            // 
            // synchSerialNumber_textBox
            // 
            resources.ApplyResources(this.synchSerialNumber_textBox, "synchSerialNumber_textBox");
            this.synchSerialNumber_textBox.Name = "synchSerialNumber_textBox";
            this.synchSerialNumber_textBox.ReadOnly = true;
            // 
            // synchSerialNumber_label
            // 
            resources.ApplyResources(this.synchSerialNumber_label, "synchSerialNumber_label");
            this.synchSerialNumber_label.Name = "synchSerialNumber_label";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // synchNext_button
            // 
            resources.ApplyResources(this.synchNext_button, "synchNext_button");
            this.synchNext_button.Name = "synchNext_button";
            this.synchNext_button.UseVisualStyleBackColor = true;
            this.synchNext_button.Click += new System.EventHandler(this.synchNext_button_Click);
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Club_tabPage
            // 
            this.Club_tabPage.BackColor = System.Drawing.SystemColors.Window;
            this.Club_tabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Club_tabPage.Controls.Add(this.flowLayoutPanel2);
            this.Club_tabPage.Controls.Add(this.label3);
            resources.ApplyResources(this.Club_tabPage, "Club_tabPage");
            this.Club_tabPage.Name = "Club_tabPage";
            this.Club_tabPage.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // Member_tabPage
            // 
            this.Member_tabPage.BackColor = System.Drawing.SystemColors.Window;
            this.Member_tabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Member_tabPage.Controls.Add(this.member_ListView);
            this.Member_tabPage.Controls.Add(this.MemberBevelPrinter_button);
            this.Member_tabPage.Controls.Add(this.memberNumber_label);
            this.Member_tabPage.Controls.Add(this.flowLayoutPanel3);
            this.Member_tabPage.Controls.Add(this.addMember_button);
            this.Member_tabPage.Controls.Add(this.memberTitle_label);
            resources.ApplyResources(this.Member_tabPage, "Member_tabPage");
            this.Member_tabPage.Name = "Member_tabPage";
            this.Member_tabPage.UseVisualStyleBackColor = true;
            // 
            // member_ListView
            // 
            this.member_ListView.BackColor = System.Drawing.Color.LightSteelBlue;
            this.member_ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.MemberName_ListView,
            this.LoftNumber,
            this.numberClocks});
            this.member_ListView.ContextMenuStrip = this.Member_contextMenuStrip;
            resources.ApplyResources(this.member_ListView, "member_ListView");
            this.member_ListView.FullRowSelect = true;
            this.member_ListView.GridLines = true;
            this.member_ListView.HideSelection = false;
            this.member_ListView.MultiSelect = false;
            this.member_ListView.Name = "member_ListView";
            this.member_ListView.UseCompatibleStateImageBehavior = false;
            this.member_ListView.View = System.Windows.Forms.View.Details;
            this.member_ListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.member_ListView_MouseDoubleClick);
            this.member_ListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.member_ListView_ColumnClick);
            // 
            // MemberName_ListView
            // 
            resources.ApplyResources(this.MemberName_ListView, "MemberName_ListView");
            // 
            // LoftNumber
            // 
            resources.ApplyResources(this.LoftNumber, "LoftNumber");
            // 
            // numberClocks
            // 
            resources.ApplyResources(this.numberClocks, "numberClocks");
            // 
            // Member_contextMenuStrip
            // 
            this.Member_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditMember_toolStripMenuItem,
            this.DeleteMember_toolStripMenuItem,
            this.toolStripSeparator1,
            this.Pigeon_toolStripMenuItem,
            this.Clocks_toolStripMenuItem,
            this.toolStripSeparator3,
            this.restoreMember_ToolStripMenuItem});
            this.Member_contextMenuStrip.Name = "Member_contextMenuStrip";
            resources.ApplyResources(this.Member_contextMenuStrip, "Member_contextMenuStrip");
            // 
            // EditMember_toolStripMenuItem
            // 
            this.EditMember_toolStripMenuItem.Name = "EditMember_toolStripMenuItem";
            resources.ApplyResources(this.EditMember_toolStripMenuItem, "EditMember_toolStripMenuItem");
            this.EditMember_toolStripMenuItem.Click += new System.EventHandler(this.EditMember_toolStripMenuItem_Click);
            // 
            // DeleteMember_toolStripMenuItem
            // 
            this.DeleteMember_toolStripMenuItem.Name = "DeleteMember_toolStripMenuItem";
            resources.ApplyResources(this.DeleteMember_toolStripMenuItem, "DeleteMember_toolStripMenuItem");
            this.DeleteMember_toolStripMenuItem.Click += new System.EventHandler(this.DeleteMember_toolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // Pigeon_toolStripMenuItem
            // 
            this.Pigeon_toolStripMenuItem.Name = "Pigeon_toolStripMenuItem";
            resources.ApplyResources(this.Pigeon_toolStripMenuItem, "Pigeon_toolStripMenuItem");
            this.Pigeon_toolStripMenuItem.Click += new System.EventHandler(this.Pigeon_toolStripMenuItem_Click);
            // 
            // Clocks_toolStripMenuItem
            // 
            this.Clocks_toolStripMenuItem.Name = "Clocks_toolStripMenuItem";
            resources.ApplyResources(this.Clocks_toolStripMenuItem, "Clocks_toolStripMenuItem");
            this.Clocks_toolStripMenuItem.Click += new System.EventHandler(this.Clocks_toolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // restoreMember_ToolStripMenuItem
            // 
            this.restoreMember_ToolStripMenuItem.Name = "restoreMember_ToolStripMenuItem";
            resources.ApplyResources(this.restoreMember_ToolStripMenuItem, "restoreMember_ToolStripMenuItem");
            this.restoreMember_ToolStripMenuItem.Click += new System.EventHandler(this.restoreMember_ToolStripMenuItem_Click);
            // 
            // MemberBevelPrinter_button
            // 
            resources.ApplyResources(this.MemberBevelPrinter_button, "MemberBevelPrinter_button");
            this.MemberBevelPrinter_button.Name = "MemberBevelPrinter_button";
            this.MemberBevelPrinter_button.UseVisualStyleBackColor = true;
            this.MemberBevelPrinter_button.Click += new System.EventHandler(this.MemberBevelPrinter_button_Click);
            // 
            // memberNumber_label
            // 
            resources.ApplyResources(this.memberNumber_label, "memberNumber_label");
            this.memberNumber_label.Name = "memberNumber_label";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // addMember_button
            // 
            resources.ApplyResources(this.addMember_button, "addMember_button");
            this.addMember_button.Name = "addMember_button";
            this.addMember_button.UseVisualStyleBackColor = true;
            this.addMember_button.Click += new System.EventHandler(this.addMember_button_Click);
            // 
            // memberTitle_label
            // 
            resources.ApplyResources(this.memberTitle_label, "memberTitle_label");
            this.memberTitle_label.Name = "memberTitle_label";
            // 
            // Clocks_tabPage
            // 
            this.Clocks_tabPage.BackColor = System.Drawing.SystemColors.Window;
            this.Clocks_tabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Clocks_tabPage.Controls.Add(this.clock_listView);
            this.Clocks_tabPage.Controls.Add(this.clockBevelPrint_button);
            this.Clocks_tabPage.Controls.Add(this.clockNumber_label);
            this.Clocks_tabPage.Controls.Add(this.flowLayoutPanel7);
            this.Clocks_tabPage.Controls.Add(this.clockAddNew_button);
            this.Clocks_tabPage.Controls.Add(this.clockTitel_label);
            resources.ApplyResources(this.Clocks_tabPage, "Clocks_tabPage");
            this.Clocks_tabPage.Name = "Clocks_tabPage";
            this.Clocks_tabPage.UseVisualStyleBackColor = true;
            // 
            // clock_listView
            // 
            this.clock_listView.BackColor = System.Drawing.Color.LightSteelBlue;
            this.clock_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.clock_listView.ContextMenuStrip = this.Clock_contextMenuStrip;
            resources.ApplyResources(this.clock_listView, "clock_listView");
            this.clock_listView.FullRowSelect = true;
            this.clock_listView.GridLines = true;
            this.clock_listView.HideSelection = false;
            this.clock_listView.MultiSelect = false;
            this.clock_listView.Name = "clock_listView";
            this.clock_listView.UseCompatibleStateImageBehavior = false;
            this.clock_listView.View = System.Windows.Forms.View.Details;
            this.clock_listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.clock_listView_MouseDoubleClick);
            this.clock_listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.clock_listView_ColumnClick);
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // Clock_contextMenuStrip
            // 
            this.Clock_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteClockToolStripMenuItem});
            this.Clock_contextMenuStrip.Name = "Clock_contextMenuStrip";
            resources.ApplyResources(this.Clock_contextMenuStrip, "Clock_contextMenuStrip");
            // 
            // deleteClockToolStripMenuItem
            // 
            this.deleteClockToolStripMenuItem.Name = "deleteClockToolStripMenuItem";
            resources.ApplyResources(this.deleteClockToolStripMenuItem, "deleteClockToolStripMenuItem");
            this.deleteClockToolStripMenuItem.Click += new System.EventHandler(this.deleteClockToolStripMenuItem_Click);
            // 
            // clockBevelPrint_button
            // 
            resources.ApplyResources(this.clockBevelPrint_button, "clockBevelPrint_button");
            this.clockBevelPrint_button.Name = "clockBevelPrint_button";
            this.clockBevelPrint_button.UseVisualStyleBackColor = true;
            this.clockBevelPrint_button.Click += new System.EventHandler(this.clockBevelPrint_button_Click);
            // 
            // clockNumber_label
            // 
            resources.ApplyResources(this.clockNumber_label, "clockNumber_label");
            this.clockNumber_label.Name = "clockNumber_label";
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel7, "flowLayoutPanel7");
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            // 
            // clockAddNew_button
            // 
            resources.ApplyResources(this.clockAddNew_button, "clockAddNew_button");
            this.clockAddNew_button.Name = "clockAddNew_button";
            this.clockAddNew_button.UseVisualStyleBackColor = true;
            this.clockAddNew_button.Click += new System.EventHandler(this.clockAddNew_button_Click);
            // 
            // clockTitel_label
            // 
            resources.ApplyResources(this.clockTitel_label, "clockTitel_label");
            this.clockTitel_label.Name = "clockTitel_label";
            // 
            // Races_tabPage
            // 
            this.Races_tabPage.BackColor = System.Drawing.SystemColors.Window;
            this.Races_tabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Races_tabPage.CausesValidation = false;
            this.Races_tabPage.Controls.Add(this.RaceBevelPrinter_button);
            this.Races_tabPage.Controls.Add(this.label18);
            this.Races_tabPage.Controls.Add(this.raceTime_dateTimePicker);
            this.Races_tabPage.Controls.Add(this.racesLibSiteDetails_comboBox);
            this.Races_tabPage.Controls.Add(this.racesCustom_checkBox);
            this.Races_tabPage.Controls.Add(this.racesClub_label);
            this.Races_tabPage.Controls.Add(this.racesClub_comboBox);
            this.Races_tabPage.Controls.Add(this.racesCancel_button);
            this.Races_tabPage.Controls.Add(this.racesCompleted_button);
            this.Races_tabPage.Controls.Add(this.racesAdd_button);
            this.Races_tabPage.Controls.Add(this.label26);
            this.Races_tabPage.Controls.Add(this.label25);
            this.Races_tabPage.Controls.Add(this.label24);
            this.Races_tabPage.Controls.Add(this.label23);
            this.Races_tabPage.Controls.Add(this.racesLibSiteDetails_textBox);
            this.Races_tabPage.Controls.Add(this.racesLibCode_textBox);
            this.Races_tabPage.Controls.Add(this.racesDisplay_textBox);
            this.Races_tabPage.Controls.Add(this.races_dateTimePicker);
            this.Races_tabPage.Controls.Add(this.flowLayoutPanel12);
            this.Races_tabPage.Controls.Add(this.label21);
            this.Races_tabPage.Controls.Add(this.racesCount_label);
            this.Races_tabPage.Controls.Add(this.races_listView);
            this.Races_tabPage.Controls.Add(this.flowLayoutPanel8);
            this.Races_tabPage.Controls.Add(this.racesTitle_label);
            resources.ApplyResources(this.Races_tabPage, "Races_tabPage");
            this.Races_tabPage.Name = "Races_tabPage";
            this.Races_tabPage.UseVisualStyleBackColor = true;
            // 
            // RaceBevelPrinter_button
            // 
            resources.ApplyResources(this.RaceBevelPrinter_button, "RaceBevelPrinter_button");
            this.RaceBevelPrinter_button.Name = "RaceBevelPrinter_button";
            this.RaceBevelPrinter_button.UseVisualStyleBackColor = true;
            this.RaceBevelPrinter_button.Click += new System.EventHandler(this.RaceBevelPrinter_button_Click);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // raceTime_dateTimePicker
            // 
            this.raceTime_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.raceTime_dateTimePicker, "raceTime_dateTimePicker");
            this.raceTime_dateTimePicker.Name = "raceTime_dateTimePicker";
            this.raceTime_dateTimePicker.ShowUpDown = true;
            // 
            // racesLibSiteDetails_comboBox
            // 
            this.racesLibSiteDetails_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.racesLibSiteDetails_comboBox.FormattingEnabled = true;
            resources.ApplyResources(this.racesLibSiteDetails_comboBox, "racesLibSiteDetails_comboBox");
            this.racesLibSiteDetails_comboBox.Name = "racesLibSiteDetails_comboBox";
            this.racesLibSiteDetails_comboBox.Sorted = true;
            this.racesLibSiteDetails_comboBox.SelectedIndexChanged += new System.EventHandler(this.racesLibSiteDetails_comboBox_SelectedIndexChanged);
            // 
            // racesCustom_checkBox
            // 
            resources.ApplyResources(this.racesCustom_checkBox, "racesCustom_checkBox");
            this.racesCustom_checkBox.Name = "racesCustom_checkBox";
            this.racesCustom_checkBox.UseVisualStyleBackColor = true;
            this.racesCustom_checkBox.Click += new System.EventHandler(this.racesCustom_checkBox_Click);
            // 
            // racesClub_label
            // 
            resources.ApplyResources(this.racesClub_label, "racesClub_label");
            this.racesClub_label.Name = "racesClub_label";
            // 
            // racesClub_comboBox
            // 
            this.racesClub_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.racesClub_comboBox.FormattingEnabled = true;
            resources.ApplyResources(this.racesClub_comboBox, "racesClub_comboBox");
            this.racesClub_comboBox.Name = "racesClub_comboBox";
            this.racesClub_comboBox.SelectedIndexChanged += new System.EventHandler(this.racesClub_comboBox_SelectedIndexChanged);
            // 
            // racesCancel_button
            // 
            resources.ApplyResources(this.racesCancel_button, "racesCancel_button");
            this.racesCancel_button.Name = "racesCancel_button";
            this.racesCancel_button.UseVisualStyleBackColor = true;
            this.racesCancel_button.Click += new System.EventHandler(this.racesCancel_button_Click);
            // 
            // racesCompleted_button
            // 
            resources.ApplyResources(this.racesCompleted_button, "racesCompleted_button");
            this.racesCompleted_button.Name = "racesCompleted_button";
            this.racesCompleted_button.UseVisualStyleBackColor = true;
            this.racesCompleted_button.Click += new System.EventHandler(this.racesCompleted_button_Click);
            // 
            // racesAdd_button
            // 
            resources.ApplyResources(this.racesAdd_button, "racesAdd_button");
            this.racesAdd_button.Name = "racesAdd_button";
            this.racesAdd_button.UseVisualStyleBackColor = true;
            this.racesAdd_button.Click += new System.EventHandler(this.racesAdd_button_Click);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // racesLibSiteDetails_textBox
            // 
            resources.ApplyResources(this.racesLibSiteDetails_textBox, "racesLibSiteDetails_textBox");
            this.racesLibSiteDetails_textBox.Name = "racesLibSiteDetails_textBox";
            this.racesLibSiteDetails_textBox.ShortcutsEnabled = false;
            this.racesLibSiteDetails_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.racesLibSiteDetails_textBox_KeyPress);
            // 
            // racesLibCode_textBox
            // 
            resources.ApplyResources(this.racesLibCode_textBox, "racesLibCode_textBox");
            this.racesLibCode_textBox.Name = "racesLibCode_textBox";
            this.racesLibCode_textBox.ShortcutsEnabled = false;
            this.racesLibCode_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.racesLibCode_textBox_KeyPress);
            // 
            // racesDisplay_textBox
            // 
            resources.ApplyResources(this.racesDisplay_textBox, "racesDisplay_textBox");
            this.racesDisplay_textBox.Name = "racesDisplay_textBox";
            this.racesDisplay_textBox.ShortcutsEnabled = false;
            this.racesDisplay_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.racesDisplay_textBox_KeyPress);
            // 
            // races_dateTimePicker
            // 
            this.races_dateTimePicker.Checked = false;
            this.races_dateTimePicker.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.races_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.races_dateTimePicker, "races_dateTimePicker");
            this.races_dateTimePicker.Name = "races_dateTimePicker";
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel12, "flowLayoutPanel12");
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // racesCount_label
            // 
            resources.ApplyResources(this.racesCount_label, "racesCount_label");
            this.racesCount_label.Name = "racesCount_label";
            // 
            // races_listView
            // 
            this.races_listView.BackColor = System.Drawing.Color.LightSteelBlue;
            this.races_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader1,
            columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader19,
            this.columnHeader18});
            this.races_listView.ContextMenuStrip = this.Race_contextMenuStrip;
            resources.ApplyResources(this.races_listView, "races_listView");
            this.races_listView.FullRowSelect = true;
            this.races_listView.GridLines = true;
            this.races_listView.HideSelection = false;
            this.races_listView.MultiSelect = false;
            this.races_listView.Name = "races_listView";
            this.races_listView.UseCompatibleStateImageBehavior = false;
            this.races_listView.View = System.Windows.Forms.View.Details;
            this.races_listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.races_listView_MouseDoubleClick);
            this.races_listView.SelectedIndexChanged += new System.EventHandler(this.races_listView_SelectedIndexChanged);
            this.races_listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.races_listView_ColumnClick);
            // 
            // columnHeader17
            // 
            resources.ApplyResources(this.columnHeader17, "columnHeader17");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader19
            // 
            resources.ApplyResources(this.columnHeader19, "columnHeader19");
            // 
            // columnHeader18
            // 
            resources.ApplyResources(this.columnHeader18, "columnHeader18");
            // 
            // Race_contextMenuStrip
            // 
            this.Race_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editRacesToolStripMenuItem,
            this.deletePointToolStripMenuItem,
            this.toolStripSeparator2,
            this.distanceToolStripMenuItem,
            this.statusToolStripMenuItem,
            this.calculateToolStripMenuItem,
            this.toolStripSeparator4,
            this.addEditOtherCockToolStripMenuItem,
            this.exportAsXMLToolStripMenuItem});
            this.Race_contextMenuStrip.Name = "Race_contextMenuStrip";
            resources.ApplyResources(this.Race_contextMenuStrip, "Race_contextMenuStrip");
            // 
            // editRacesToolStripMenuItem
            // 
            this.editRacesToolStripMenuItem.Name = "editRacesToolStripMenuItem";
            resources.ApplyResources(this.editRacesToolStripMenuItem, "editRacesToolStripMenuItem");
            this.editRacesToolStripMenuItem.Click += new System.EventHandler(this.editRacesToolStripMenuItem_Click);
            // 
            // deletePointToolStripMenuItem
            // 
            this.deletePointToolStripMenuItem.Name = "deletePointToolStripMenuItem";
            resources.ApplyResources(this.deletePointToolStripMenuItem, "deletePointToolStripMenuItem");
            this.deletePointToolStripMenuItem.Click += new System.EventHandler(this.deletePointToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // distanceToolStripMenuItem
            // 
            this.distanceToolStripMenuItem.Name = "distanceToolStripMenuItem";
            resources.ApplyResources(this.distanceToolStripMenuItem, "distanceToolStripMenuItem");
            this.distanceToolStripMenuItem.Click += new System.EventHandler(this.distanceToolStripMenuItem_Click);
            // 
            // statusToolStripMenuItem
            // 
            this.statusToolStripMenuItem.Name = "statusToolStripMenuItem";
            resources.ApplyResources(this.statusToolStripMenuItem, "statusToolStripMenuItem");
            this.statusToolStripMenuItem.Click += new System.EventHandler(this.statusToolStripMenuItem_Click);
            // 
            // calculateToolStripMenuItem
            // 
            this.calculateToolStripMenuItem.Name = "calculateToolStripMenuItem";
            resources.ApplyResources(this.calculateToolStripMenuItem, "calculateToolStripMenuItem");
            this.calculateToolStripMenuItem.Click += new System.EventHandler(this.calculateToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // addEditOtherCockToolStripMenuItem
            // 
            this.addEditOtherCockToolStripMenuItem.Name = "addEditOtherCockToolStripMenuItem";
            resources.ApplyResources(this.addEditOtherCockToolStripMenuItem, "addEditOtherCockToolStripMenuItem");
            this.addEditOtherCockToolStripMenuItem.Click += new System.EventHandler(this.addEditOtherCockToolStripMenuItem_Click);
            // 
            // exportAsXMLToolStripMenuItem
            // 
            this.exportAsXMLToolStripMenuItem.Name = "exportAsXMLToolStripMenuItem";
            resources.ApplyResources(this.exportAsXMLToolStripMenuItem, "exportAsXMLToolStripMenuItem");
            this.exportAsXMLToolStripMenuItem.Click += new System.EventHandler(this.exportAsXMLToolStripMenuItem_Click);
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel8, "flowLayoutPanel8");
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            // 
            // racesTitle_label
            // 
            resources.ApplyResources(this.racesTitle_label, "racesTitle_label");
            this.racesTitle_label.Name = "racesTitle_label";
            // 
            // Setup_tabPage
            // 
            this.Setup_tabPage.BackColor = System.Drawing.SystemColors.Window;
            this.Setup_tabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Setup_tabPage.Controls.Add(this.label35);
            this.Setup_tabPage.Controls.Add(this.setupMode_comboBox);
            this.Setup_tabPage.Controls.Add(this.label33);
            this.Setup_tabPage.Controls.Add(this.setupTest_button);
            this.Setup_tabPage.Controls.Add(this.setupLanguage_comboBox);
            this.Setup_tabPage.Controls.Add(this.groupBox14);
            this.Setup_tabPage.Controls.Add(this.clubRules_textbox);
            this.Setup_tabPage.Controls.Add(this.clubRules_label);
            this.Setup_tabPage.Controls.Add(this.setupShowPigComment_checkBox);
            this.Setup_tabPage.Controls.Add(this.flowLayoutPanel34);
            this.Setup_tabPage.Controls.Add(this.SetupData_groupBox);
            this.Setup_tabPage.Controls.Add(this.clubAddressgroupBox);
            this.Setup_tabPage.Controls.Add(this.groupBox12);
            this.Setup_tabPage.Controls.Add(this.flowLayoutPanel4);
            this.Setup_tabPage.Controls.Add(this.SetupBackup_groupBox);
            this.Setup_tabPage.Controls.Add(this.label7);
            resources.ApplyResources(this.Setup_tabPage, "Setup_tabPage");
            this.Setup_tabPage.Name = "Setup_tabPage";
            this.Setup_tabPage.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // setupMode_comboBox
            // 
            this.setupMode_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.setupMode_comboBox.FormattingEnabled = true;
            this.setupMode_comboBox.Items.AddRange(new object[] {
            resources.GetString("setupMode_comboBox.Items"),
            resources.GetString("setupMode_comboBox.Items1")});
            resources.ApplyResources(this.setupMode_comboBox, "setupMode_comboBox");
            this.setupMode_comboBox.Name = "setupMode_comboBox";
            this.setupMode_comboBox.Leave += new System.EventHandler(this.setupMode_comboBox_Leave);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // setupTest_button
            // 
            resources.ApplyResources(this.setupTest_button, "setupTest_button");
            this.setupTest_button.Name = "setupTest_button";
            this.setupTest_button.UseVisualStyleBackColor = true;
            this.setupTest_button.Click += new System.EventHandler(this.setupTest_button_Click);
            // 
            // setupLanguage_comboBox
            // 
            this.setupLanguage_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.setupLanguage_comboBox.FormattingEnabled = true;
            this.setupLanguage_comboBox.Items.AddRange(new object[] {
            resources.GetString("setupLanguage_comboBox.Items"),
            resources.GetString("setupLanguage_comboBox.Items1")});
            resources.ApplyResources(this.setupLanguage_comboBox, "setupLanguage_comboBox");
            this.setupLanguage_comboBox.Name = "setupLanguage_comboBox";
            this.setupLanguage_comboBox.SelectedIndexChanged += new System.EventHandler(this.setupLanguage_comboBox_SelectedIndexChanged);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label41);
            this.groupBox14.Controls.Add(this.label44);
            this.groupBox14.Controls.Add(this.homeProgrammVersion_label);
            this.groupBox14.Controls.Add(this.label42);
            this.groupBox14.Controls.Add(this.homeDLLVersion_label);
            resources.ApplyResources(this.groupBox14, "groupBox14");
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabStop = false;
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // homeProgrammVersion_label
            // 
            resources.ApplyResources(this.homeProgrammVersion_label, "homeProgrammVersion_label");
            this.homeProgrammVersion_label.Name = "homeProgrammVersion_label";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // homeDLLVersion_label
            // 
            resources.ApplyResources(this.homeDLLVersion_label, "homeDLLVersion_label");
            this.homeDLLVersion_label.Name = "homeDLLVersion_label";
            // 
            // clubRules_textbox
            // 
            resources.ApplyResources(this.clubRules_textbox, "clubRules_textbox");
            this.clubRules_textbox.Name = "clubRules_textbox";
            this.clubRules_textbox.ReadOnly = true;
            // 
            // clubRules_label
            // 
            resources.ApplyResources(this.clubRules_label, "clubRules_label");
            this.clubRules_label.Name = "clubRules_label";
            // 
            // setupShowPigComment_checkBox
            // 
            resources.ApplyResources(this.setupShowPigComment_checkBox, "setupShowPigComment_checkBox");
            this.setupShowPigComment_checkBox.Name = "setupShowPigComment_checkBox";
            this.setupShowPigComment_checkBox.UseVisualStyleBackColor = true;
            this.setupShowPigComment_checkBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.setupShowPigComment_checkBox_MouseClick);
            // 
            // flowLayoutPanel34
            // 
            this.flowLayoutPanel34.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel34, "flowLayoutPanel34");
            this.flowLayoutPanel34.Name = "flowLayoutPanel34";
            // 
            // SetupData_groupBox
            // 
            this.SetupData_groupBox.Controls.Add(this.label27);
            this.SetupData_groupBox.Controls.Add(this.setupCopies_numericUpDown);
            resources.ApplyResources(this.SetupData_groupBox, "SetupData_groupBox");
            this.SetupData_groupBox.Name = "SetupData_groupBox";
            this.SetupData_groupBox.TabStop = false;
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // setupCopies_numericUpDown
            // 
            this.setupCopies_numericUpDown.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.setupCopies_numericUpDown, "setupCopies_numericUpDown");
            this.setupCopies_numericUpDown.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.setupCopies_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.setupCopies_numericUpDown.Name = "setupCopies_numericUpDown";
            this.setupCopies_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.setupCopies_numericUpDown.ValueChanged += new System.EventHandler(this.setupCopies_numericUpDown_Click);
            // 
            // clubAddressgroupBox
            // 
            this.clubAddressgroupBox.Controls.Add(this.clubAbbre_label);
            this.clubAddressgroupBox.Controls.Add(this.clubAbbre_comboBox);
            this.clubAddressgroupBox.Controls.Add(this.ClubName_label);
            this.clubAddressgroupBox.Controls.Add(this.clubAbbre_textBox);
            this.clubAddressgroupBox.Controls.Add(this.locality_textBox);
            this.clubAddressgroupBox.Controls.Add(this.clubName_textBox);
            this.clubAddressgroupBox.Controls.Add(this.label);
            this.clubAddressgroupBox.Controls.Add(this.clubStreet_label);
            this.clubAddressgroupBox.Controls.Add(this.postcode_textBox);
            this.clubAddressgroupBox.Controls.Add(this.clubStreet_textBox);
            this.clubAddressgroupBox.Controls.Add(this.clubPostcode_label);
            resources.ApplyResources(this.clubAddressgroupBox, "clubAddressgroupBox");
            this.clubAddressgroupBox.Name = "clubAddressgroupBox";
            this.clubAddressgroupBox.TabStop = false;
            // 
            // clubAbbre_label
            // 
            resources.ApplyResources(this.clubAbbre_label, "clubAbbre_label");
            this.clubAbbre_label.Name = "clubAbbre_label";
            // 
            // clubAbbre_comboBox
            // 
            this.clubAbbre_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clubAbbre_comboBox.FormattingEnabled = true;
            resources.ApplyResources(this.clubAbbre_comboBox, "clubAbbre_comboBox");
            this.clubAbbre_comboBox.Name = "clubAbbre_comboBox";
            this.clubAbbre_comboBox.SelectedIndexChanged += new System.EventHandler(this.clubAbbre_comboBox_SelectedIndexChanged);
            // 
            // ClubName_label
            // 
            resources.ApplyResources(this.ClubName_label, "ClubName_label");
            this.ClubName_label.Name = "ClubName_label";
            // 
            // clubAbbre_textBox
            // 
            this.clubAbbre_textBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.clubAbbre_textBox, "clubAbbre_textBox");
            this.clubAbbre_textBox.Name = "clubAbbre_textBox";
            this.clubAbbre_textBox.ShortcutsEnabled = false;
            this.clubAbbre_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.clubAbbre_textBox_KeyPress);
            // 
            // locality_textBox
            // 
            resources.ApplyResources(this.locality_textBox, "locality_textBox");
            this.locality_textBox.Name = "locality_textBox";
            this.locality_textBox.ShortcutsEnabled = false;
            this.locality_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.locality_textBox_KeyPress);
            // 
            // clubName_textBox
            // 
            resources.ApplyResources(this.clubName_textBox, "clubName_textBox");
            this.clubName_textBox.Name = "clubName_textBox";
            this.clubName_textBox.ShortcutsEnabled = false;
            this.clubName_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.clubName_textBox_KeyPress);
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
            // 
            // clubStreet_label
            // 
            resources.ApplyResources(this.clubStreet_label, "clubStreet_label");
            this.clubStreet_label.Name = "clubStreet_label";
            // 
            // postcode_textBox
            // 
            resources.ApplyResources(this.postcode_textBox, "postcode_textBox");
            this.postcode_textBox.Name = "postcode_textBox";
            this.postcode_textBox.ShortcutsEnabled = false;
            this.postcode_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.postcode_textBox_KeyPress);
            // 
            // clubStreet_textBox
            // 
            resources.ApplyResources(this.clubStreet_textBox, "clubStreet_textBox");
            this.clubStreet_textBox.Name = "clubStreet_textBox";
            this.clubStreet_textBox.ShortcutsEnabled = false;
            this.clubStreet_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.clubStreet_textBox_KeyPress);
            // 
            // clubPostcode_label
            // 
            resources.ApplyResources(this.clubPostcode_label, "clubPostcode_label");
            this.clubPostcode_label.Name = "clubPostcode_label";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.SetupLogoPictureBoxpictureBox);
            this.groupBox12.Controls.Add(this.SetupLoadclubLogo_button);
            this.groupBox12.Controls.Add(this.SetupEraseclubLogo_button);
            resources.ApplyResources(this.groupBox12, "groupBox12");
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabStop = false;
            // 
            // SetupLogoPictureBoxpictureBox
            // 
            this.SetupLogoPictureBoxpictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.SetupLogoPictureBoxpictureBox, "SetupLogoPictureBoxpictureBox");
            this.SetupLogoPictureBoxpictureBox.Name = "SetupLogoPictureBoxpictureBox";
            this.SetupLogoPictureBoxpictureBox.TabStop = false;
            // 
            // SetupLoadclubLogo_button
            // 
            resources.ApplyResources(this.SetupLoadclubLogo_button, "SetupLoadclubLogo_button");
            this.SetupLoadclubLogo_button.Name = "SetupLoadclubLogo_button";
            this.SetupLoadclubLogo_button.UseVisualStyleBackColor = true;
            this.SetupLoadclubLogo_button.Click += new System.EventHandler(this.SetupLoadclubLogo_button_Click);
            // 
            // SetupEraseclubLogo_button
            // 
            resources.ApplyResources(this.SetupEraseclubLogo_button, "SetupEraseclubLogo_button");
            this.SetupEraseclubLogo_button.Name = "SetupEraseclubLogo_button";
            this.SetupEraseclubLogo_button.UseVisualStyleBackColor = true;
            this.SetupEraseclubLogo_button.Click += new System.EventHandler(this.SetupEraseclubLogo_button_Click);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // SetupBackup_groupBox
            // 
            this.SetupBackup_groupBox.Controls.Add(this.SetupLoadBackup_button);
            this.SetupBackup_groupBox.Controls.Add(this.label45);
            this.SetupBackup_groupBox.Controls.Add(this.setupDays_numericUpDown);
            this.SetupBackup_groupBox.Controls.Add(this.SetupBackupnow_button);
            this.SetupBackup_groupBox.Controls.Add(this.label9);
            resources.ApplyResources(this.SetupBackup_groupBox, "SetupBackup_groupBox");
            this.SetupBackup_groupBox.Name = "SetupBackup_groupBox";
            this.SetupBackup_groupBox.TabStop = false;
            // 
            // SetupLoadBackup_button
            // 
            resources.ApplyResources(this.SetupLoadBackup_button, "SetupLoadBackup_button");
            this.SetupLoadBackup_button.Name = "SetupLoadBackup_button";
            this.SetupLoadBackup_button.UseVisualStyleBackColor = true;
            this.SetupLoadBackup_button.Click += new System.EventHandler(this.SetupLoadBackup_button_Click);
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // setupDays_numericUpDown
            // 
            resources.ApplyResources(this.setupDays_numericUpDown, "setupDays_numericUpDown");
            this.setupDays_numericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.setupDays_numericUpDown.Name = "setupDays_numericUpDown";
            this.setupDays_numericUpDown.ReadOnly = true;
            this.setupDays_numericUpDown.ValueChanged += new System.EventHandler(this.setupDays_numericUpDown_Click);
            // 
            // SetupBackupnow_button
            // 
            resources.ApplyResources(this.SetupBackupnow_button, "SetupBackupnow_button");
            this.SetupBackupnow_button.Name = "SetupBackupnow_button";
            this.SetupBackupnow_button.UseVisualStyleBackColor = true;
            this.SetupBackupnow_button.Click += new System.EventHandler(this.SetupBackupnow_button_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // AddEdit_tabPage
            // 
            this.AddEdit_tabPage.BackColor = System.Drawing.SystemColors.Window;
            this.AddEdit_tabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AddEdit_tabPage.Controls.Add(this.groupBox15);
            this.AddEdit_tabPage.Controls.Add(this.groupBox13);
            this.AddEdit_tabPage.Controls.Add(this.addeditMemberAddNext_button);
            this.AddEdit_tabPage.Controls.Add(this.flowLayoutPanel11);
            this.AddEdit_tabPage.Controls.Add(this.groupBox1);
            this.AddEdit_tabPage.Controls.Add(this.addeditMemberOK_button);
            this.AddEdit_tabPage.Controls.Add(this.addeditMemberCancel_button);
            this.AddEdit_tabPage.Controls.Add(this.groupBox3);
            this.AddEdit_tabPage.Controls.Add(this.groupBox2);
            this.AddEdit_tabPage.Controls.Add(this.addeditMember_label);
            this.AddEdit_tabPage.Controls.Add(this.flowLayoutPanel9);
            resources.ApplyResources(this.AddEdit_tabPage, "AddEdit_tabPage");
            this.AddEdit_tabPage.Name = "AddEdit_tabPage";
            this.AddEdit_tabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.EditmemberManagedNOTHere_radioButton);
            this.groupBox15.Controls.Add(this.EditmemberManagedHere_radioButton);
            resources.ApplyResources(this.groupBox15, "groupBox15");
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.TabStop = false;
            // 
            // EditmemberManagedNOTHere_radioButton
            // 
            resources.ApplyResources(this.EditmemberManagedNOTHere_radioButton, "EditmemberManagedNOTHere_radioButton");
            this.EditmemberManagedNOTHere_radioButton.Name = "EditmemberManagedNOTHere_radioButton";
            this.EditmemberManagedNOTHere_radioButton.TabStop = true;
            this.EditmemberManagedNOTHere_radioButton.UseVisualStyleBackColor = true;
            this.EditmemberManagedNOTHere_radioButton.Click += new System.EventHandler(this.EditmemberManagedNOTHere_radioButton_Click);
            // 
            // EditmemberManagedHere_radioButton
            // 
            resources.ApplyResources(this.EditmemberManagedHere_radioButton, "EditmemberManagedHere_radioButton");
            this.EditmemberManagedHere_radioButton.Name = "EditmemberManagedHere_radioButton";
            this.EditmemberManagedHere_radioButton.TabStop = true;
            this.EditmemberManagedHere_radioButton.UseVisualStyleBackColor = true;
            this.EditmemberManagedHere_radioButton.Click += new System.EventHandler(this.EditmemberManagedHere_radioButton_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.memberNotes_textBox);
            resources.ApplyResources(this.groupBox13, "groupBox13");
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.TabStop = false;
            // 
            // memberNotes_textBox
            // 
            resources.ApplyResources(this.memberNotes_textBox, "memberNotes_textBox");
            this.memberNotes_textBox.Name = "memberNotes_textBox";
            this.memberNotes_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.memberNotes_textBox_KeyPress);
            // 
            // addeditMemberAddNext_button
            // 
            resources.ApplyResources(this.addeditMemberAddNext_button, "addeditMemberAddNext_button");
            this.addeditMemberAddNext_button.Name = "addeditMemberAddNext_button";
            this.addeditMemberAddNext_button.UseVisualStyleBackColor = true;
            this.addeditMemberAddNext_button.Click += new System.EventHandler(this.addeditMemberAddNext_button_Click);
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel11, "flowLayoutPanel11");
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.addEditmemberLoftLongitude_textBox);
            this.groupBox1.Controls.Add(this.label61);
            this.groupBox1.Controls.Add(this.label59);
            this.groupBox1.Controls.Add(this.addEditmemberLoftLatitude_textBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // addEditmemberLoftLongitude_textBox
            // 
            resources.ApplyResources(this.addEditmemberLoftLongitude_textBox, "addEditmemberLoftLongitude_textBox");
            this.addEditmemberLoftLongitude_textBox.Name = "addEditmemberLoftLongitude_textBox";
            this.addEditmemberLoftLongitude_textBox.ShortcutsEnabled = false;
            this.addEditmemberLoftLongitude_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addEditmemberLoftLongitude_textBox_KeyPress);
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // addEditmemberLoftLatitude_textBox
            // 
            resources.ApplyResources(this.addEditmemberLoftLatitude_textBox, "addEditmemberLoftLatitude_textBox");
            this.addEditmemberLoftLatitude_textBox.Name = "addEditmemberLoftLatitude_textBox";
            this.addEditmemberLoftLatitude_textBox.ShortcutsEnabled = false;
            this.addEditmemberLoftLatitude_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addEditmemberLoftLatitude_textBox_KeyPress);
            // 
            // addeditMemberOK_button
            // 
            resources.ApplyResources(this.addeditMemberOK_button, "addeditMemberOK_button");
            this.addeditMemberOK_button.Name = "addeditMemberOK_button";
            this.addeditMemberOK_button.UseVisualStyleBackColor = true;
            this.addeditMemberOK_button.Click += new System.EventHandler(this.addeditMemberOK_button_Click);
            // 
            // addeditMemberCancel_button
            // 
            resources.ApplyResources(this.addeditMemberCancel_button, "addeditMemberCancel_button");
            this.addeditMemberCancel_button.Name = "addeditMemberCancel_button";
            this.addeditMemberCancel_button.UseVisualStyleBackColor = true;
            this.addeditMemberCancel_button.Click += new System.EventHandler(this.addeditMemberCancel_button_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.addeditMemberTele_textBox);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.addeditMemberOrt_textBox);
            this.groupBox3.Controls.Add(this.addeditMemberName_textBox);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.addeditMemberPLZ_textBox);
            this.groupBox3.Controls.Add(this.addeditMemberStrasse_textBox);
            this.groupBox3.Controls.Add(this.label14);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // addeditMemberTele_textBox
            // 
            resources.ApplyResources(this.addeditMemberTele_textBox, "addeditMemberTele_textBox");
            this.addeditMemberTele_textBox.Name = "addeditMemberTele_textBox";
            this.addeditMemberTele_textBox.ShortcutsEnabled = false;
            this.addeditMemberTele_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addeditMemberTele_textBox_KeyPress);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // addeditMemberOrt_textBox
            // 
            resources.ApplyResources(this.addeditMemberOrt_textBox, "addeditMemberOrt_textBox");
            this.addeditMemberOrt_textBox.Name = "addeditMemberOrt_textBox";
            this.addeditMemberOrt_textBox.ShortcutsEnabled = false;
            this.addeditMemberOrt_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addeditMemberOrt_textBox_KeyPress);
            // 
            // addeditMemberName_textBox
            // 
            resources.ApplyResources(this.addeditMemberName_textBox, "addeditMemberName_textBox");
            this.addeditMemberName_textBox.Name = "addeditMemberName_textBox";
            this.addeditMemberName_textBox.ShortcutsEnabled = false;
            this.addeditMemberName_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addeditMemberName_textBox_KeyPress);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // addeditMemberPLZ_textBox
            // 
            resources.ApplyResources(this.addeditMemberPLZ_textBox, "addeditMemberPLZ_textBox");
            this.addeditMemberPLZ_textBox.Name = "addeditMemberPLZ_textBox";
            this.addeditMemberPLZ_textBox.ShortcutsEnabled = false;
            this.addeditMemberPLZ_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addeditMemberPLZ_textBox_KeyPress);
            // 
            // addeditMemberStrasse_textBox
            // 
            resources.ApplyResources(this.addeditMemberStrasse_textBox, "addeditMemberStrasse_textBox");
            this.addeditMemberStrasse_textBox.Name = "addeditMemberStrasse_textBox";
            this.addeditMemberStrasse_textBox.ShortcutsEnabled = false;
            this.addeditMemberStrasse_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addeditMemberStrasse_textBox_KeyPress);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.addEditmemberLoftLetter_textBox);
            this.groupBox2.Controls.Add(this.addEditmemberLoft_textBox);
            this.groupBox2.Controls.Add(this.label16);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // addEditmemberLoftLetter_textBox
            // 
            this.addEditmemberLoftLetter_textBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.addEditmemberLoftLetter_textBox, "addEditmemberLoftLetter_textBox");
            this.addEditmemberLoftLetter_textBox.Name = "addEditmemberLoftLetter_textBox";
            this.addEditmemberLoftLetter_textBox.ShortcutsEnabled = false;
            this.addEditmemberLoftLetter_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addEditmemberLoftLetter_textBox_KeyPress);
            // 
            // addEditmemberLoft_textBox
            // 
            resources.ApplyResources(this.addEditmemberLoft_textBox, "addEditmemberLoft_textBox");
            this.addEditmemberLoft_textBox.Name = "addEditmemberLoft_textBox";
            this.addEditmemberLoft_textBox.ShortcutsEnabled = false;
            this.addEditmemberLoft_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addEditmemberLoft_textBox_KeyPress);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // addeditMember_label
            // 
            resources.ApplyResources(this.addeditMember_label, "addeditMember_label");
            this.addeditMember_label.Name = "addeditMember_label";
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel9, "flowLayoutPanel9");
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            // 
            // Pidgeon_tabPage
            // 
            this.Pidgeon_tabPage.BackColor = System.Drawing.SystemColors.Window;
            this.Pidgeon_tabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pidgeon_tabPage.Controls.Add(this.PigeonComment_textBox);
            this.Pidgeon_tabPage.Controls.Add(this.label5);
            this.Pidgeon_tabPage.Controls.Add(this.PigeonBevelPrinter_button);
            this.Pidgeon_tabPage.Controls.Add(this.pigeonRegNumber_pictureBox);
            this.Pidgeon_tabPage.Controls.Add(this.pigeonRegLetter_pictureBox);
            this.Pidgeon_tabPage.Controls.Add(this.PigeonUpregNumber_textBox);
            this.Pidgeon_tabPage.Controls.Add(this.PigeonUpregNumber_label);
            this.Pidgeon_tabPage.Controls.Add(this.PidgeonColor_comboBox);
            this.Pidgeon_tabPage.Controls.Add(this.pigeonRingColor_label);
            this.Pidgeon_tabPage.Controls.Add(this.pidgeonSex_comboBox);
            this.Pidgeon_tabPage.Controls.Add(this.PidgeonCancel_button);
            this.Pidgeon_tabPage.Controls.Add(this.PidgeonEnter_button);
            this.Pidgeon_tabPage.Controls.Add(this.PidgeonSeqRings_button);
            this.Pidgeon_tabPage.Controls.Add(this.PidgeonAddRing_button);
            this.Pidgeon_tabPage.Controls.Add(this.PidgeonRegNum_textBox);
            this.Pidgeon_tabPage.Controls.Add(this.PidgeonRegLetter_textBox);
            this.Pidgeon_tabPage.Controls.Add(this.PidgeonBirthYear_textBox);
            this.Pidgeon_tabPage.Controls.Add(this.PidgeonAssociation_comboBox);
            this.Pidgeon_tabPage.Controls.Add(this.label32);
            this.Pidgeon_tabPage.Controls.Add(this.label31);
            this.Pidgeon_tabPage.Controls.Add(this.label30);
            this.Pidgeon_tabPage.Controls.Add(this.label29);
            this.Pidgeon_tabPage.Controls.Add(this.label28);
            this.Pidgeon_tabPage.Controls.Add(this.PidgeonNumberrings_label);
            this.Pidgeon_tabPage.Controls.Add(this.flowLayoutPanel14);
            this.Pidgeon_tabPage.Controls.Add(this.Pidgeon_listView);
            this.Pidgeon_tabPage.Controls.Add(this.pigeonTitle_label);
            this.Pidgeon_tabPage.Controls.Add(this.flowLayoutPanel13);
            resources.ApplyResources(this.Pidgeon_tabPage, "Pidgeon_tabPage");
            this.Pidgeon_tabPage.Name = "Pidgeon_tabPage";
            this.Pidgeon_tabPage.UseVisualStyleBackColor = true;
            // 
            // PigeonComment_textBox
            // 
            resources.ApplyResources(this.PigeonComment_textBox, "PigeonComment_textBox");
            this.PigeonComment_textBox.Name = "PigeonComment_textBox";
            this.PigeonComment_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PigeonComment_textBox_KeyPress);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // PigeonBevelPrinter_button
            // 
            resources.ApplyResources(this.PigeonBevelPrinter_button, "PigeonBevelPrinter_button");
            this.PigeonBevelPrinter_button.Name = "PigeonBevelPrinter_button";
            this.PigeonBevelPrinter_button.UseVisualStyleBackColor = true;
            this.PigeonBevelPrinter_button.Click += new System.EventHandler(this.PigeonBevelPrinter_button_Click);
            // 
            // pigeonRegNumber_pictureBox
            // 
            this.pigeonRegNumber_pictureBox.Image = global::Evvolia.Properties.Resources.icon_exclamationmark_red;
            resources.ApplyResources(this.pigeonRegNumber_pictureBox, "pigeonRegNumber_pictureBox");
            this.pigeonRegNumber_pictureBox.Name = "pigeonRegNumber_pictureBox";
            this.pigeonRegNumber_pictureBox.TabStop = false;
            // 
            // pigeonRegLetter_pictureBox
            // 
            this.pigeonRegLetter_pictureBox.Image = global::Evvolia.Properties.Resources.icon_exclamationmark_red;
            resources.ApplyResources(this.pigeonRegLetter_pictureBox, "pigeonRegLetter_pictureBox");
            this.pigeonRegLetter_pictureBox.Name = "pigeonRegLetter_pictureBox";
            this.pigeonRegLetter_pictureBox.TabStop = false;
            // 
            // PigeonUpregNumber_textBox
            // 
            resources.ApplyResources(this.PigeonUpregNumber_textBox, "PigeonUpregNumber_textBox");
            this.PigeonUpregNumber_textBox.Name = "PigeonUpregNumber_textBox";
            this.PigeonUpregNumber_textBox.ShortcutsEnabled = false;
            this.PigeonUpregNumber_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PigeonUpregNumber_textBox_KeyPress);
            // 
            // PigeonUpregNumber_label
            // 
            resources.ApplyResources(this.PigeonUpregNumber_label, "PigeonUpregNumber_label");
            this.PigeonUpregNumber_label.Name = "PigeonUpregNumber_label";
            // 
            // PidgeonColor_comboBox
            // 
            this.PidgeonColor_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PidgeonColor_comboBox.FormattingEnabled = true;
            resources.ApplyResources(this.PidgeonColor_comboBox, "PidgeonColor_comboBox");
            this.PidgeonColor_comboBox.Name = "PidgeonColor_comboBox";
            // 
            // pigeonRingColor_label
            // 
            resources.ApplyResources(this.pigeonRingColor_label, "pigeonRingColor_label");
            this.pigeonRingColor_label.Name = "pigeonRingColor_label";
            // 
            // pidgeonSex_comboBox
            // 
            this.pidgeonSex_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pidgeonSex_comboBox.FormattingEnabled = true;
            this.pidgeonSex_comboBox.Items.AddRange(new object[] {
            resources.GetString("pidgeonSex_comboBox.Items"),
            resources.GetString("pidgeonSex_comboBox.Items1")});
            resources.ApplyResources(this.pidgeonSex_comboBox, "pidgeonSex_comboBox");
            this.pidgeonSex_comboBox.Name = "pidgeonSex_comboBox";
            // 
            // PidgeonCancel_button
            // 
            resources.ApplyResources(this.PidgeonCancel_button, "PidgeonCancel_button");
            this.PidgeonCancel_button.Name = "PidgeonCancel_button";
            this.PidgeonCancel_button.UseVisualStyleBackColor = true;
            this.PidgeonCancel_button.Click += new System.EventHandler(this.PidgeonCancel_button_Click);
            // 
            // PidgeonEnter_button
            // 
            resources.ApplyResources(this.PidgeonEnter_button, "PidgeonEnter_button");
            this.PidgeonEnter_button.Name = "PidgeonEnter_button";
            this.PidgeonEnter_button.UseVisualStyleBackColor = true;
            this.PidgeonEnter_button.Click += new System.EventHandler(this.PidgeonEnter_button_Click);
            // 
            // PidgeonSeqRings_button
            // 
            resources.ApplyResources(this.PidgeonSeqRings_button, "PidgeonSeqRings_button");
            this.PidgeonSeqRings_button.Name = "PidgeonSeqRings_button";
            this.PidgeonSeqRings_button.UseVisualStyleBackColor = true;
            this.PidgeonSeqRings_button.Click += new System.EventHandler(this.PidgeonSeqRings_button_Click);
            // 
            // PidgeonAddRing_button
            // 
            resources.ApplyResources(this.PidgeonAddRing_button, "PidgeonAddRing_button");
            this.PidgeonAddRing_button.Name = "PidgeonAddRing_button";
            this.PidgeonAddRing_button.UseVisualStyleBackColor = true;
            this.PidgeonAddRing_button.Click += new System.EventHandler(this.PidgeonAddRing_button_Click);
            // 
            // PidgeonRegNum_textBox
            // 
            resources.ApplyResources(this.PidgeonRegNum_textBox, "PidgeonRegNum_textBox");
            this.PidgeonRegNum_textBox.Name = "PidgeonRegNum_textBox";
            this.PidgeonRegNum_textBox.ShortcutsEnabled = false;
            this.PidgeonRegNum_textBox.TextChanged += new System.EventHandler(this.PidgeonRegNum_textBox_TextChanged);
            this.PidgeonRegNum_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PidgeonRegNum_textBox_KeyPress);
            // 
            // PidgeonRegLetter_textBox
            // 
            this.PidgeonRegLetter_textBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.PidgeonRegLetter_textBox, "PidgeonRegLetter_textBox");
            this.PidgeonRegLetter_textBox.Name = "PidgeonRegLetter_textBox";
            this.PidgeonRegLetter_textBox.ShortcutsEnabled = false;
            this.PidgeonRegLetter_textBox.TextChanged += new System.EventHandler(this.PidgeonRegLetter_textBox_TextChanged);
            this.PidgeonRegLetter_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PidgeonRegLetter_textBox_KeyPress);
            // 
            // PidgeonBirthYear_textBox
            // 
            resources.ApplyResources(this.PidgeonBirthYear_textBox, "PidgeonBirthYear_textBox");
            this.PidgeonBirthYear_textBox.Name = "PidgeonBirthYear_textBox";
            this.PidgeonBirthYear_textBox.ShortcutsEnabled = false;
            this.PidgeonBirthYear_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PidgeonBirthYear_textBox_KeyPress);
            // 
            // PidgeonAssociation_comboBox
            // 
            this.PidgeonAssociation_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PidgeonAssociation_comboBox.FormattingEnabled = true;
            resources.ApplyResources(this.PidgeonAssociation_comboBox, "PidgeonAssociation_comboBox");
            this.PidgeonAssociation_comboBox.Name = "PidgeonAssociation_comboBox";
            this.PidgeonAssociation_comboBox.SelectedIndexChanged += new System.EventHandler(this.PidgeonAssociation_comboBox_SelectedIndexChanged);
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // PidgeonNumberrings_label
            // 
            resources.ApplyResources(this.PidgeonNumberrings_label, "PidgeonNumberrings_label");
            this.PidgeonNumberrings_label.Name = "PidgeonNumberrings_label";
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel14, "flowLayoutPanel14");
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            // 
            // Pidgeon_listView
            // 
            this.Pidgeon_listView.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Pidgeon_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader16});
            this.Pidgeon_listView.ContextMenuStrip = this.Pigeon_contextMenuStrip;
            resources.ApplyResources(this.Pidgeon_listView, "Pidgeon_listView");
            this.Pidgeon_listView.FullRowSelect = true;
            this.Pidgeon_listView.GridLines = true;
            this.Pidgeon_listView.HideSelection = false;
            this.Pidgeon_listView.Name = "Pidgeon_listView";
            this.Pidgeon_listView.UseCompatibleStateImageBehavior = false;
            this.Pidgeon_listView.View = System.Windows.Forms.View.Details;
            this.Pidgeon_listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Pidgeon_listView_MouseDoubleClick);
            this.Pidgeon_listView.SelectedIndexChanged += new System.EventHandler(this.Pidgeon_listView_SelectedIndexChanged);
            this.Pidgeon_listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.Pidgeon_listView_ColumnClick);
            // 
            // columnHeader10
            // 
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // columnHeader16
            // 
            resources.ApplyResources(this.columnHeader16, "columnHeader16");
            // 
            // Pigeon_contextMenuStrip
            // 
            this.Pigeon_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editPigeonToolStripMenuItem,
            this.deletePigeonToolStripMenuItem});
            this.Pigeon_contextMenuStrip.Name = "Pigeon_contextMenuStrip";
            resources.ApplyResources(this.Pigeon_contextMenuStrip, "Pigeon_contextMenuStrip");
            // 
            // editPigeonToolStripMenuItem
            // 
            this.editPigeonToolStripMenuItem.Name = "editPigeonToolStripMenuItem";
            resources.ApplyResources(this.editPigeonToolStripMenuItem, "editPigeonToolStripMenuItem");
            this.editPigeonToolStripMenuItem.Click += new System.EventHandler(this.editPigeonToolStripMenuItem_Click);
            // 
            // deletePigeonToolStripMenuItem
            // 
            this.deletePigeonToolStripMenuItem.Name = "deletePigeonToolStripMenuItem";
            resources.ApplyResources(this.deletePigeonToolStripMenuItem, "deletePigeonToolStripMenuItem");
            this.deletePigeonToolStripMenuItem.Click += new System.EventHandler(this.deletePigeonToolStripMenuItem_Click);
            // 
            // pigeonTitle_label
            // 
            resources.ApplyResources(this.pigeonTitle_label, "pigeonTitle_label");
            this.pigeonTitle_label.Name = "pigeonTitle_label";
            // 
            // flowLayoutPanel13
            // 
            this.flowLayoutPanel13.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel13, "flowLayoutPanel13");
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            // 
            // SynchroniseLibPoints
            // 
            this.SynchroniseLibPoints.BackColor = System.Drawing.SystemColors.Window;
            this.SynchroniseLibPoints.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SynchroniseLibPoints.Controls.Add(this.addEditBevelPrint_button);
            this.SynchroniseLibPoints.Controls.Add(this.addEditRaceName_label);
            this.SynchroniseLibPoints.Controls.Add(this.label48);
            this.SynchroniseLibPoints.Controls.Add(this.label46);
            this.SynchroniseLibPoints.Controls.Add(this.label39);
            this.SynchroniseLibPoints.Controls.Add(this.label37);
            this.SynchroniseLibPoints.Controls.Add(this.groupBox4);
            this.SynchroniseLibPoints.Controls.Add(this.ankunftTime_dateTimePicker);
            this.SynchroniseLibPoints.Controls.Add(this.ankunftDate_dateTimePicker);
            this.SynchroniseLibPoints.Controls.Add(this.addEditOK_button);
            this.SynchroniseLibPoints.Controls.Add(this.addEditPigeon_comboBox);
            this.SynchroniseLibPoints.Controls.Add(this.addEditSearch_textBox);
            this.SynchroniseLibPoints.Controls.Add(this.addEdiTimeRing_listViewEx);
            this.SynchroniseLibPoints.Controls.Add(this.label10);
            this.SynchroniseLibPoints.Controls.Add(this.AddEditMember_comboBox);
            this.SynchroniseLibPoints.Controls.Add(this.flowLayoutPanel24);
            this.SynchroniseLibPoints.Controls.Add(this.label36);
            resources.ApplyResources(this.SynchroniseLibPoints, "SynchroniseLibPoints");
            this.SynchroniseLibPoints.Name = "SynchroniseLibPoints";
            this.SynchroniseLibPoints.UseVisualStyleBackColor = true;
            // 
            // addEditBevelPrint_button
            // 
            resources.ApplyResources(this.addEditBevelPrint_button, "addEditBevelPrint_button");
            this.addEditBevelPrint_button.Name = "addEditBevelPrint_button";
            this.addEditBevelPrint_button.UseVisualStyleBackColor = true;
            this.addEditBevelPrint_button.Click += new System.EventHandler(this.addEditBevelPrint_button_Click);
            // 
            // addEditRaceName_label
            // 
            resources.ApplyResources(this.addEditRaceName_label, "addEditRaceName_label");
            this.addEditRaceName_label.Name = "addEditRaceName_label";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.memberSetDate_dateTimePicker);
            this.groupBox4.Controls.Add(this.memberSetTime_dateTimePicker);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.masterCheckDate_dateTimePicker);
            this.groupBox4.Controls.Add(this.masterCheckTime_dateTimePicker);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.memberCheckTime_dateTimePicker);
            this.groupBox4.Controls.Add(this.memberCheckDate_dateTimePicker);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // memberSetDate_dateTimePicker
            // 
            this.memberSetDate_dateTimePicker.Checked = false;
            this.memberSetDate_dateTimePicker.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.memberSetDate_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.memberSetDate_dateTimePicker, "memberSetDate_dateTimePicker");
            this.memberSetDate_dateTimePicker.Name = "memberSetDate_dateTimePicker";
            // 
            // memberSetTime_dateTimePicker
            // 
            this.memberSetTime_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.memberSetTime_dateTimePicker, "memberSetTime_dateTimePicker");
            this.memberSetTime_dateTimePicker.Name = "memberSetTime_dateTimePicker";
            this.memberSetTime_dateTimePicker.ShowUpDown = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // masterCheckDate_dateTimePicker
            // 
            this.masterCheckDate_dateTimePicker.Checked = false;
            this.masterCheckDate_dateTimePicker.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.masterCheckDate_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.masterCheckDate_dateTimePicker, "masterCheckDate_dateTimePicker");
            this.masterCheckDate_dateTimePicker.Name = "masterCheckDate_dateTimePicker";
            // 
            // masterCheckTime_dateTimePicker
            // 
            this.masterCheckTime_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.masterCheckTime_dateTimePicker, "masterCheckTime_dateTimePicker");
            this.masterCheckTime_dateTimePicker.Name = "masterCheckTime_dateTimePicker";
            this.masterCheckTime_dateTimePicker.ShowUpDown = true;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // memberCheckTime_dateTimePicker
            // 
            this.memberCheckTime_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.memberCheckTime_dateTimePicker, "memberCheckTime_dateTimePicker");
            this.memberCheckTime_dateTimePicker.Name = "memberCheckTime_dateTimePicker";
            this.memberCheckTime_dateTimePicker.ShowUpDown = true;
            // 
            // memberCheckDate_dateTimePicker
            // 
            this.memberCheckDate_dateTimePicker.Checked = false;
            this.memberCheckDate_dateTimePicker.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.memberCheckDate_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.memberCheckDate_dateTimePicker, "memberCheckDate_dateTimePicker");
            this.memberCheckDate_dateTimePicker.Name = "memberCheckDate_dateTimePicker";
            // 
            // ankunftTime_dateTimePicker
            // 
            this.ankunftTime_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.ankunftTime_dateTimePicker, "ankunftTime_dateTimePicker");
            this.ankunftTime_dateTimePicker.Name = "ankunftTime_dateTimePicker";
            this.ankunftTime_dateTimePicker.ShowUpDown = true;
            this.ankunftTime_dateTimePicker.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ankunftTime_dateTimePicker_KeyPress);
            // 
            // ankunftDate_dateTimePicker
            // 
            this.ankunftDate_dateTimePicker.Checked = false;
            this.ankunftDate_dateTimePicker.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ankunftDate_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.ankunftDate_dateTimePicker, "ankunftDate_dateTimePicker");
            this.ankunftDate_dateTimePicker.Name = "ankunftDate_dateTimePicker";
            // 
            // addEditOK_button
            // 
            resources.ApplyResources(this.addEditOK_button, "addEditOK_button");
            this.addEditOK_button.Name = "addEditOK_button";
            this.addEditOK_button.UseVisualStyleBackColor = true;
            this.addEditOK_button.Click += new System.EventHandler(this.addEditOK_button_Click);
            // 
            // addEditPigeon_comboBox
            // 
            this.addEditPigeon_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.addEditPigeon_comboBox.FormattingEnabled = true;
            resources.ApplyResources(this.addEditPigeon_comboBox, "addEditPigeon_comboBox");
            this.addEditPigeon_comboBox.Name = "addEditPigeon_comboBox";
            this.addEditPigeon_comboBox.SelectedIndexChanged += new System.EventHandler(this.addEditPigeon_comboBox_SelectedIndexChanged);
            // 
            // addEditSearch_textBox
            // 
            resources.ApplyResources(this.addEditSearch_textBox, "addEditSearch_textBox");
            this.addEditSearch_textBox.Name = "addEditSearch_textBox";
            this.addEditSearch_textBox.TextChanged += new System.EventHandler(this.addEditSearch_textBox_TextChanged);
            this.addEditSearch_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addEditSearch_textBox_KeyPress);
            // 
            // addEdiTimeRing_listViewEx
            // 
            this.addEdiTimeRing_listViewEx.AllowColumnReorder = true;
            this.addEdiTimeRing_listViewEx.BackColor = System.Drawing.Color.LightSteelBlue;
            this.addEdiTimeRing_listViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader24,
            this.columnHeader25});
            this.addEdiTimeRing_listViewEx.DoubleClickActivation = false;
            resources.ApplyResources(this.addEdiTimeRing_listViewEx, "addEdiTimeRing_listViewEx");
            this.addEdiTimeRing_listViewEx.FullRowSelect = true;
            this.addEdiTimeRing_listViewEx.GridLines = true;
            this.addEdiTimeRing_listViewEx.HideSelection = false;
            this.addEdiTimeRing_listViewEx.Name = "addEdiTimeRing_listViewEx";
            this.addEdiTimeRing_listViewEx.UseCompatibleStateImageBehavior = false;
            this.addEdiTimeRing_listViewEx.View = System.Windows.Forms.View.Details;
            this.addEdiTimeRing_listViewEx.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.addEdiTimeRing_listViewEx_MouseDoubleClick);
            // 
            // columnHeader24
            // 
            resources.ApplyResources(this.columnHeader24, "columnHeader24");
            // 
            // columnHeader25
            // 
            resources.ApplyResources(this.columnHeader25, "columnHeader25");
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // AddEditMember_comboBox
            // 
            this.AddEditMember_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AddEditMember_comboBox.FormattingEnabled = true;
            resources.ApplyResources(this.AddEditMember_comboBox, "AddEditMember_comboBox");
            this.AddEditMember_comboBox.Name = "AddEditMember_comboBox";
            this.AddEditMember_comboBox.SelectedIndexChanged += new System.EventHandler(this.AddEditMember_comboBox_SelectedIndexChanged);
            // 
            // flowLayoutPanel24
            // 
            this.flowLayoutPanel24.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel24, "flowLayoutPanel24");
            this.flowLayoutPanel24.Name = "flowLayoutPanel24";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // LibPoints_tabPage
            // 
            this.LibPoints_tabPage.BackColor = System.Drawing.SystemColors.Window;
            this.LibPoints_tabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LibPoints_tabPage.Controls.Add(this.flowLayoutPanel26);
            this.LibPoints_tabPage.Controls.Add(this.label47);
            resources.ApplyResources(this.LibPoints_tabPage, "LibPoints_tabPage");
            this.LibPoints_tabPage.Name = "LibPoints_tabPage";
            this.LibPoints_tabPage.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel26
            // 
            this.flowLayoutPanel26.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel26, "flowLayoutPanel26");
            this.flowLayoutPanel26.Name = "flowLayoutPanel26";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // statusRace_tabPage
            // 
            this.statusRace_tabPage.BackColor = System.Drawing.SystemColors.Window;
            this.statusRace_tabPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.statusRace_tabPage.Controls.Add(this.statusRace_Printer_button);
            this.statusRace_tabPage.Controls.Add(this.statusRace_OK_button);
            this.statusRace_tabPage.Controls.Add(this.flowLayoutPanel37);
            this.statusRace_tabPage.Controls.Add(this.statusRace_listViewEx);
            this.statusRace_tabPage.Controls.Add(this.statusRace_Titel_label);
            this.statusRace_tabPage.Controls.Add(this.flowLayoutPanel38);
            resources.ApplyResources(this.statusRace_tabPage, "statusRace_tabPage");
            this.statusRace_tabPage.Name = "statusRace_tabPage";
            this.statusRace_tabPage.UseVisualStyleBackColor = true;
            // 
            // statusRace_Printer_button
            // 
            resources.ApplyResources(this.statusRace_Printer_button, "statusRace_Printer_button");
            this.statusRace_Printer_button.Name = "statusRace_Printer_button";
            this.statusRace_Printer_button.UseVisualStyleBackColor = true;
            this.statusRace_Printer_button.Click += new System.EventHandler(this.statusRace_Printer_button_Click);
            // 
            // statusRace_OK_button
            // 
            resources.ApplyResources(this.statusRace_OK_button, "statusRace_OK_button");
            this.statusRace_OK_button.Name = "statusRace_OK_button";
            this.statusRace_OK_button.UseVisualStyleBackColor = true;
            this.statusRace_OK_button.Click += new System.EventHandler(this.statusRace_OK_button_Click);
            // 
            // flowLayoutPanel37
            // 
            this.flowLayoutPanel37.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel37, "flowLayoutPanel37");
            this.flowLayoutPanel37.Name = "flowLayoutPanel37";
            // 
            // statusRace_listViewEx
            // 
            this.statusRace_listViewEx.AllowColumnReorder = true;
            this.statusRace_listViewEx.BackColor = System.Drawing.Color.LightSteelBlue;
            this.statusRace_listViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader33,
            this.columnHeader34,
            this.columnHeader35,
            this.columnHeader36});
            this.statusRace_listViewEx.DoubleClickActivation = false;
            resources.ApplyResources(this.statusRace_listViewEx, "statusRace_listViewEx");
            this.statusRace_listViewEx.FullRowSelect = true;
            this.statusRace_listViewEx.GridLines = true;
            this.statusRace_listViewEx.HideSelection = false;
            this.statusRace_listViewEx.MultiSelect = false;
            this.statusRace_listViewEx.Name = "statusRace_listViewEx";
            this.statusRace_listViewEx.UseCompatibleStateImageBehavior = false;
            this.statusRace_listViewEx.View = System.Windows.Forms.View.Details;
            this.statusRace_listViewEx.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.result_listViewEx_ItemChecked);
            // 
            // columnHeader33
            // 
            resources.ApplyResources(this.columnHeader33, "columnHeader33");
            // 
            // columnHeader34
            // 
            resources.ApplyResources(this.columnHeader34, "columnHeader34");
            // 
            // columnHeader35
            // 
            resources.ApplyResources(this.columnHeader35, "columnHeader35");
            // 
            // columnHeader36
            // 
            resources.ApplyResources(this.columnHeader36, "columnHeader36");
            // 
            // statusRace_Titel_label
            // 
            resources.ApplyResources(this.statusRace_Titel_label, "statusRace_Titel_label");
            this.statusRace_Titel_label.Name = "statusRace_Titel_label";
            // 
            // flowLayoutPanel38
            // 
            this.flowLayoutPanel38.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.flowLayoutPanel38, "flowLayoutPanel38");
            this.flowLayoutPanel38.Name = "flowLayoutPanel38";
            // 
            // navHome_linkLabel
            // 
            this.navHome_linkLabel.ActiveLinkColor = System.Drawing.Color.White;
            resources.ApplyResources(this.navHome_linkLabel, "navHome_linkLabel");
            this.navHome_linkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.navHome_linkLabel.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navHome_linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.navHome_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navHome_linkLabel.Name = "navHome_linkLabel";
            this.navHome_linkLabel.TabStop = true;
            this.navHome_linkLabel.VisitedLinkColor = System.Drawing.Color.White;
            this.navHome_linkLabel.MouseLeave += new System.EventHandler(this.navHome_linkLabel_MouseLeave);
            this.navHome_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.navHome_linkLabel_LinkClicked);
            this.navHome_linkLabel.MouseEnter += new System.EventHandler(this.navHome_linkLabel_MouseEnter);
            // 
            // navSynchronise_linkLabel
            // 
            this.navSynchronise_linkLabel.ActiveLinkColor = System.Drawing.Color.White;
            resources.ApplyResources(this.navSynchronise_linkLabel, "navSynchronise_linkLabel");
            this.navSynchronise_linkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.navSynchronise_linkLabel.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navSynchronise_linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.navSynchronise_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navSynchronise_linkLabel.Name = "navSynchronise_linkLabel";
            this.navSynchronise_linkLabel.TabStop = true;
            this.navSynchronise_linkLabel.VisitedLinkColor = System.Drawing.Color.White;
            this.navSynchronise_linkLabel.MouseLeave += new System.EventHandler(this.navSynchronise_linkLabel_MouseLeave);
            this.navSynchronise_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.navSynchronise_linkLabel_LinkClicked);
            this.navSynchronise_linkLabel.MouseEnter += new System.EventHandler(this.navSynchronise_linkLabel_MouseEnter);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // navClub_linkLabel
            // 
            this.navClub_linkLabel.ActiveLinkColor = System.Drawing.Color.White;
            resources.ApplyResources(this.navClub_linkLabel, "navClub_linkLabel");
            this.navClub_linkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.navClub_linkLabel.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navClub_linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.navClub_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navClub_linkLabel.Name = "navClub_linkLabel";
            this.navClub_linkLabel.TabStop = true;
            this.navClub_linkLabel.VisitedLinkColor = System.Drawing.Color.White;
            this.navClub_linkLabel.MouseLeave += new System.EventHandler(this.navClub_linkLabel_MouseLeave);
            this.navClub_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.navClub_linkLabel_LinkClicked);
            this.navClub_linkLabel.MouseEnter += new System.EventHandler(this.navClub_linkLabel_MouseEnter);
            // 
            // navMembers_linkLabel
            // 
            this.navMembers_linkLabel.ActiveLinkColor = System.Drawing.Color.White;
            resources.ApplyResources(this.navMembers_linkLabel, "navMembers_linkLabel");
            this.navMembers_linkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.navMembers_linkLabel.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navMembers_linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.navMembers_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navMembers_linkLabel.Name = "navMembers_linkLabel";
            this.navMembers_linkLabel.TabStop = true;
            this.navMembers_linkLabel.VisitedLinkColor = System.Drawing.Color.White;
            this.navMembers_linkLabel.MouseLeave += new System.EventHandler(this.navMembers_linkLabel_MouseLeave);
            this.navMembers_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.navMembers_linkLabel_LinkClicked);
            this.navMembers_linkLabel.MouseEnter += new System.EventHandler(this.navMembers_linkLabel_MouseEnter);
            // 
            // navClocks_linkLabel
            // 
            this.navClocks_linkLabel.ActiveLinkColor = System.Drawing.Color.White;
            resources.ApplyResources(this.navClocks_linkLabel, "navClocks_linkLabel");
            this.navClocks_linkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.navClocks_linkLabel.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navClocks_linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.navClocks_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navClocks_linkLabel.Name = "navClocks_linkLabel";
            this.navClocks_linkLabel.TabStop = true;
            this.navClocks_linkLabel.VisitedLinkColor = System.Drawing.Color.White;
            this.navClocks_linkLabel.MouseLeave += new System.EventHandler(this.navClocks_linkLabel_MouseLeave);
            this.navClocks_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.navClocks_linkLabel_LinkClicked);
            this.navClocks_linkLabel.MouseEnter += new System.EventHandler(this.navClocks_linkLabel_MouseEnter);
            // 
            // navRaces_linkLabel
            // 
            this.navRaces_linkLabel.ActiveLinkColor = System.Drawing.Color.White;
            resources.ApplyResources(this.navRaces_linkLabel, "navRaces_linkLabel");
            this.navRaces_linkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.navRaces_linkLabel.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navRaces_linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.navRaces_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navRaces_linkLabel.Name = "navRaces_linkLabel";
            this.navRaces_linkLabel.TabStop = true;
            this.navRaces_linkLabel.VisitedLinkColor = System.Drawing.Color.White;
            this.navRaces_linkLabel.MouseLeave += new System.EventHandler(this.navRaces_linkLabel_MouseLeave);
            this.navRaces_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.navRaces_linkLabel_LinkClicked);
            this.navRaces_linkLabel.MouseEnter += new System.EventHandler(this.navRaces_linkLabel_MouseEnter);
            // 
            // navSetup_linkLabel
            // 
            this.navSetup_linkLabel.ActiveLinkColor = System.Drawing.Color.White;
            resources.ApplyResources(this.navSetup_linkLabel, "navSetup_linkLabel");
            this.navSetup_linkLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.navSetup_linkLabel.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navSetup_linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.navSetup_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navSetup_linkLabel.Name = "navSetup_linkLabel";
            this.navSetup_linkLabel.TabStop = true;
            this.navSetup_linkLabel.VisitedLinkColor = System.Drawing.Color.White;
            this.navSetup_linkLabel.MouseLeave += new System.EventHandler(this.navSetup_linkLabel_MouseLeave);
            this.navSetup_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.navSetup_linkLabel_LinkClicked);
            this.navSetup_linkLabel.MouseEnter += new System.EventHandler(this.navSetup_linkLabel_MouseEnter);
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            resources.ApplyResources(this.flowLayoutPanel15, "flowLayoutPanel15");
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            resources.ApplyResources(this.flowLayoutPanel16, "flowLayoutPanel16");
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            // 
            // flowLayoutPanel17
            // 
            this.flowLayoutPanel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            resources.ApplyResources(this.flowLayoutPanel17, "flowLayoutPanel17");
            this.flowLayoutPanel17.Name = "flowLayoutPanel17";
            // 
            // flowLayoutPanel18
            // 
            this.flowLayoutPanel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            resources.ApplyResources(this.flowLayoutPanel18, "flowLayoutPanel18");
            this.flowLayoutPanel18.Name = "flowLayoutPanel18";
            // 
            // flowLayoutPanel19
            // 
            this.flowLayoutPanel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            resources.ApplyResources(this.flowLayoutPanel19, "flowLayoutPanel19");
            this.flowLayoutPanel19.Name = "flowLayoutPanel19";
            // 
            // flowLayoutPanel20
            // 
            this.flowLayoutPanel20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            resources.ApplyResources(this.flowLayoutPanel20, "flowLayoutPanel20");
            this.flowLayoutPanel20.Name = "flowLayoutPanel20";
            // 
            // flowLayoutPanel21
            // 
            this.flowLayoutPanel21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            resources.ApplyResources(this.flowLayoutPanel21, "flowLayoutPanel21");
            this.flowLayoutPanel21.Name = "flowLayoutPanel21";
            // 
            // flowLayoutPanel22
            // 
            this.flowLayoutPanel22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            resources.ApplyResources(this.flowLayoutPanel22, "flowLayoutPanel22");
            this.flowLayoutPanel22.Name = "flowLayoutPanel22";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Evvolia.Properties.Resources.evvolia_logo;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Evvolia.Properties.Resources.Bild;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Evvolia.Properties.Resources.logo;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // flowLayoutPanel10
            // 
            resources.ApplyResources(this.flowLayoutPanel10, "flowLayoutPanel10");
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            // 
            // flowLayoutPanel23
            // 
            resources.ApplyResources(this.flowLayoutPanel23, "flowLayoutPanel23");
            this.flowLayoutPanel23.Name = "flowLayoutPanel23";
            // 
            // navLiberationPoints_linkLabel
            // 
            this.navLiberationPoints_linkLabel.ActiveLinkColor = System.Drawing.Color.White;
            resources.ApplyResources(this.navLiberationPoints_linkLabel, "navLiberationPoints_linkLabel");
            this.navLiberationPoints_linkLabel.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navLiberationPoints_linkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.navLiberationPoints_linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.navLiberationPoints_linkLabel.Name = "navLiberationPoints_linkLabel";
            this.navLiberationPoints_linkLabel.TabStop = true;
            this.navLiberationPoints_linkLabel.VisitedLinkColor = System.Drawing.Color.White;
            this.navLiberationPoints_linkLabel.MouseLeave += new System.EventHandler(this.navLiberationPoints_linkLabel_MouseLeave);
            this.navLiberationPoints_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.navLiberationPoints_linkLabel_LinkClicked);
            this.navLiberationPoints_linkLabel.MouseEnter += new System.EventHandler(this.navLiberationPoints_linkLabel_MouseEnter);
            // 
            // flowLayoutPanel29
            // 
            this.flowLayoutPanel29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            resources.ApplyResources(this.flowLayoutPanel29, "flowLayoutPanel29");
            this.flowLayoutPanel29.Name = "flowLayoutPanel29";
            // 
            // bar_timer
            // 
            this.bar_timer.Enabled = true;
            this.bar_timer.Tick += new System.EventHandler(this.bar_timer_Tick);
            // 
            // printing_extProgressBar
            // 
            this.printing_extProgressBar.BarColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.printing_extProgressBar.BarGradientShape = ExtControls.ExtProgressBar.GradientShape.Triangular;
            this.printing_extProgressBar.BarHatchStyle = System.Drawing.Drawing2D.HatchStyle.Horizontal;
            this.printing_extProgressBar.Label = "EVVOLIA is printing";
            resources.ApplyResources(this.printing_extProgressBar, "printing_extProgressBar");
            this.printing_extProgressBar.Name = "printing_extProgressBar";
            this.printing_extProgressBar.Scrolling = ExtControls.ExtProgressBar.BarStyle.Smooth;
            this.printing_extProgressBar.Style = ExtControls.ExtProgressBar.TextStyle.DuoColor;
            this.printing_extProgressBar.Value = 50;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.Controls.Add(this.flowLayoutPanel29);
            this.Controls.Add(this.flowLayoutPanel23);
            this.Controls.Add(this.flowLayoutPanel10);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.printing_extProgressBar);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.flowLayoutPanel22);
            this.Controls.Add(this.flowLayoutPanel21);
            this.Controls.Add(this.flowLayoutPanel20);
            this.Controls.Add(this.flowLayoutPanel19);
            this.Controls.Add(this.flowLayoutPanel18);
            this.Controls.Add(this.flowLayoutPanel17);
            this.Controls.Add(this.navHome_linkLabel);
            this.Controls.Add(this.navSetup_linkLabel);
            this.Controls.Add(this.navSynchronise_linkLabel);
            this.Controls.Add(this.navRaces_linkLabel);
            this.Controls.Add(this.navClub_linkLabel);
            this.Controls.Add(this.navClocks_linkLabel);
            this.Controls.Add(this.navLiberationPoints_linkLabel);
            this.Controls.Add(this.navMembers_linkLabel);
            this.Controls.Add(this.flowLayoutPanel16);
            this.Controls.Add(this.flowLayoutPanel15);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Evvolia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Evvolia_FormClosing);
            distance_tabPage.ResumeLayout(false);
            distance_tabPage.PerformLayout();
            this.result_tabPage.ResumeLayout(false);
            this.result_tabPage.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.Home_tabPage.ResumeLayout(false);
            this.Home_tabPage.PerformLayout();
            this.SynchroniseClocks_tabPage.ResumeLayout(false);
            this.SynchroniseClocks_tabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.synchConnection_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.synchClockUpload_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.synchClockMerge_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.synchClockCheck_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.synchClockDown_pictureBox)).EndInit();
            this.Club_tabPage.ResumeLayout(false);
            this.Club_tabPage.PerformLayout();
            this.Member_tabPage.ResumeLayout(false);
            this.Member_tabPage.PerformLayout();
            this.Member_contextMenuStrip.ResumeLayout(false);
            this.Clocks_tabPage.ResumeLayout(false);
            this.Clocks_tabPage.PerformLayout();
            this.Clock_contextMenuStrip.ResumeLayout(false);
            this.Races_tabPage.ResumeLayout(false);
            this.Races_tabPage.PerformLayout();
            this.Race_contextMenuStrip.ResumeLayout(false);
            this.Setup_tabPage.ResumeLayout(false);
            this.Setup_tabPage.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.SetupData_groupBox.ResumeLayout(false);
            this.SetupData_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setupCopies_numericUpDown)).EndInit();
            this.clubAddressgroupBox.ResumeLayout(false);
            this.clubAddressgroupBox.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SetupLogoPictureBoxpictureBox)).EndInit();
            this.SetupBackup_groupBox.ResumeLayout(false);
            this.SetupBackup_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setupDays_numericUpDown)).EndInit();
            this.AddEdit_tabPage.ResumeLayout(false);
            this.AddEdit_tabPage.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.Pidgeon_tabPage.ResumeLayout(false);
            this.Pidgeon_tabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pigeonRegNumber_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pigeonRegLetter_pictureBox)).EndInit();
            this.Pigeon_contextMenuStrip.ResumeLayout(false);
            this.SynchroniseLibPoints.ResumeLayout(false);
            this.SynchroniseLibPoints.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.LibPoints_tabPage.ResumeLayout(false);
            this.LibPoints_tabPage.PerformLayout();
            this.statusRace_tabPage.ResumeLayout(false);
            this.statusRace_tabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button DistanceBevelPrint_button;
        private ListViewEx.ListViewEx distance_listViewEx;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader distanceMiles_columnHeader;
        private System.Windows.Forms.ColumnHeader distanceYards_columnHeader;
        private System.Windows.Forms.Button distanceOK_button;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel30;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel28;
        private System.Windows.Forms.Label distanceTitel_label;
        private System.Windows.Forms.TabPage result_tabPage;
        private System.Windows.Forms.Label resultConclusion_label;
        private ListViewEx.ListViewEx result_listViewEx;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.ColumnHeader columnHeader42;
        private System.Windows.Forms.ColumnHeader columnHeader43;
        private System.Windows.Forms.ColumnHeader columnHeader44;
        private System.Windows.Forms.ColumnHeader columnHeader45;
        private System.Windows.Forms.ColumnHeader resultVelocity_columnHeader;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.Button ResultBevelPrinter_button;
        private System.Windows.Forms.Button resultOK_button;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel33;
        private System.Windows.Forms.Label resultTitel_label;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel32;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage Home_tabPage;
        private System.Windows.Forms.ListView home_listView;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel25;
        private System.Windows.Forms.LinkLabel home_linkLabel;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage SynchroniseClocks_tabPage;
        private System.Windows.Forms.Button synchAuto_button;
        private System.Windows.Forms.PictureBox synchConnection_pictureBox;
        private System.Windows.Forms.Label synchConnection_label;
        private System.Windows.Forms.FlowLayoutPanel SynchClock_flowLayoutPanel;
        private System.Windows.Forms.PictureBox synchClockUpload_pictureBox;
        private System.Windows.Forms.PictureBox synchClockMerge_pictureBox;
        private System.Windows.Forms.PictureBox synchClockCheck_pictureBox;
        private System.Windows.Forms.PictureBox synchClockDown_pictureBox;
        private System.Windows.Forms.Label synchClockUpload_label;
        private System.Windows.Forms.Label synchClockMerge_label;
        private System.Windows.Forms.Label synchClockCheck_label;
        private System.Windows.Forms.Label synchClockDownload_label;
        private System.Windows.Forms.Label synchClockProgress_label;
        private System.Windows.Forms.ProgressBar synch_progressBar;
        private System.Windows.Forms.Button synchNo_button;
        private System.Windows.Forms.Button synchYes_button;
        private System.Windows.Forms.Label synchClockDetails_label;
        private System.Windows.Forms.TextBox synchOwner_textBox;
        private System.Windows.Forms.Label synchOwner_label;
        private System.Windows.Forms.TextBox synchSerialNumber_textBox;
        private System.Windows.Forms.Label synchSerialNumber_label;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button synchNext_button;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage Club_tabPage;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage Member_tabPage;
        private System.Windows.Forms.ListView member_ListView;
        private System.Windows.Forms.ColumnHeader MemberName_ListView;
        private System.Windows.Forms.ColumnHeader LoftNumber;
        private System.Windows.Forms.ColumnHeader numberClocks;
        private System.Windows.Forms.ContextMenuStrip Member_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem EditMember_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteMember_toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem Pigeon_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Clocks_toolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem restoreMember_ToolStripMenuItem;
        private System.Windows.Forms.Button MemberBevelPrinter_button;
        private System.Windows.Forms.Label memberNumber_label;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Button addMember_button;
        private System.Windows.Forms.Label memberTitle_label;
        private System.Windows.Forms.TabPage Clocks_tabPage;
        private System.Windows.Forms.ListView clock_listView;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ContextMenuStrip Clock_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteClockToolStripMenuItem;
        private System.Windows.Forms.Button clockBevelPrint_button;
        private System.Windows.Forms.Label clockNumber_label;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.Button clockAddNew_button;
        private System.Windows.Forms.Label clockTitel_label;
        private System.Windows.Forms.TabPage Races_tabPage;
        private System.Windows.Forms.Button RaceBevelPrinter_button;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker raceTime_dateTimePicker;
        private System.Windows.Forms.ComboBox racesLibSiteDetails_comboBox;
        private System.Windows.Forms.CheckBox racesCustom_checkBox;
        private System.Windows.Forms.Label racesClub_label;
        private System.Windows.Forms.ComboBox racesClub_comboBox;
        private System.Windows.Forms.Button racesCancel_button;
        private System.Windows.Forms.Button racesCompleted_button;
        private System.Windows.Forms.Button racesAdd_button;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox racesLibSiteDetails_textBox;
        private System.Windows.Forms.TextBox racesLibCode_textBox;
        private System.Windows.Forms.TextBox racesDisplay_textBox;
        private System.Windows.Forms.DateTimePicker races_dateTimePicker;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label racesCount_label;
        private System.Windows.Forms.ListView races_listView;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ContextMenuStrip Race_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem editRacesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletePointToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem distanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem addEditOtherCockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAsXMLToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.Label racesTitle_label;
        private System.Windows.Forms.TabPage Setup_tabPage;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox setupMode_comboBox;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Button setupTest_button;
        private System.Windows.Forms.ComboBox setupLanguage_comboBox;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label homeProgrammVersion_label;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label homeDLLVersion_label;
        private System.Windows.Forms.TextBox clubRules_textbox;
        private System.Windows.Forms.Label clubRules_label;
        private System.Windows.Forms.CheckBox setupShowPigComment_checkBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel34;
        private System.Windows.Forms.GroupBox SetupData_groupBox;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown setupCopies_numericUpDown;
        private System.Windows.Forms.GroupBox clubAddressgroupBox;
        private System.Windows.Forms.Label clubAbbre_label;
        private System.Windows.Forms.ComboBox clubAbbre_comboBox;
        private System.Windows.Forms.Label ClubName_label;
        private System.Windows.Forms.TextBox clubAbbre_textBox;
        private System.Windows.Forms.TextBox locality_textBox;
        private System.Windows.Forms.TextBox clubName_textBox;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label clubStreet_label;
        private System.Windows.Forms.TextBox postcode_textBox;
        private System.Windows.Forms.TextBox clubStreet_textBox;
        private System.Windows.Forms.Label clubPostcode_label;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.PictureBox SetupLogoPictureBoxpictureBox;
        private System.Windows.Forms.Button SetupLoadclubLogo_button;
        private System.Windows.Forms.Button SetupEraseclubLogo_button;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.GroupBox SetupBackup_groupBox;
        private System.Windows.Forms.Button SetupLoadBackup_button;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.NumericUpDown setupDays_numericUpDown;
        private System.Windows.Forms.Button SetupBackupnow_button;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage AddEdit_tabPage;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.RadioButton EditmemberManagedNOTHere_radioButton;
        private System.Windows.Forms.RadioButton EditmemberManagedHere_radioButton;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.TextBox memberNotes_textBox;
        private System.Windows.Forms.Button addeditMemberAddNext_button;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox addEditmemberLoftLongitude_textBox;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox addEditmemberLoftLatitude_textBox;
        private System.Windows.Forms.Button addeditMemberOK_button;
        private System.Windows.Forms.Button addeditMemberCancel_button;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox addeditMemberTele_textBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox addeditMemberOrt_textBox;
        private System.Windows.Forms.TextBox addeditMemberName_textBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox addeditMemberPLZ_textBox;
        private System.Windows.Forms.TextBox addeditMemberStrasse_textBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox addEditmemberLoftLetter_textBox;
        private System.Windows.Forms.TextBox addEditmemberLoft_textBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label addeditMember_label;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.TabPage Pidgeon_tabPage;
        private System.Windows.Forms.TextBox PigeonComment_textBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button PigeonBevelPrinter_button;
        private System.Windows.Forms.PictureBox pigeonRegNumber_pictureBox;
        private System.Windows.Forms.PictureBox pigeonRegLetter_pictureBox;
        private System.Windows.Forms.TextBox PigeonUpregNumber_textBox;
        private System.Windows.Forms.Label PigeonUpregNumber_label;
        private System.Windows.Forms.ComboBox PidgeonColor_comboBox;
        private System.Windows.Forms.Label pigeonRingColor_label;
        private System.Windows.Forms.ComboBox pidgeonSex_comboBox;
        private System.Windows.Forms.Button PidgeonCancel_button;
        private System.Windows.Forms.Button PidgeonEnter_button;
        private System.Windows.Forms.Button PidgeonSeqRings_button;
        private System.Windows.Forms.Button PidgeonAddRing_button;
        private System.Windows.Forms.TextBox PidgeonRegNum_textBox;
        private System.Windows.Forms.TextBox PidgeonRegLetter_textBox;
        private System.Windows.Forms.TextBox PidgeonBirthYear_textBox;
        private System.Windows.Forms.ComboBox PidgeonAssociation_comboBox;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label PidgeonNumberrings_label;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel14;
        private System.Windows.Forms.ListView Pidgeon_listView;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ContextMenuStrip Pigeon_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem editPigeonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletePigeonToolStripMenuItem;
        private System.Windows.Forms.Label pigeonTitle_label;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private System.Windows.Forms.TabPage SynchroniseLibPoints;
        private System.Windows.Forms.Button addEditBevelPrint_button;
        private System.Windows.Forms.Label addEditRaceName_label;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DateTimePicker memberSetDate_dateTimePicker;
        private System.Windows.Forms.DateTimePicker memberSetTime_dateTimePicker;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker masterCheckDate_dateTimePicker;
        private System.Windows.Forms.DateTimePicker masterCheckTime_dateTimePicker;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker memberCheckTime_dateTimePicker;
        private System.Windows.Forms.DateTimePicker memberCheckDate_dateTimePicker;
        private System.Windows.Forms.DateTimePicker ankunftTime_dateTimePicker;
        private System.Windows.Forms.DateTimePicker ankunftDate_dateTimePicker;
        private System.Windows.Forms.Button addEditOK_button;
        private System.Windows.Forms.ComboBox addEditPigeon_comboBox;
        private System.Windows.Forms.TextBox addEditSearch_textBox;
        private ListViewEx.ListViewEx addEdiTimeRing_listViewEx;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox AddEditMember_comboBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel24;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TabPage LibPoints_tabPage;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel26;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TabPage statusRace_tabPage;
        private System.Windows.Forms.Button statusRace_Printer_button;
        private System.Windows.Forms.Button statusRace_OK_button;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel37;
        private ListViewEx.ListViewEx statusRace_listViewEx;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.Label statusRace_Titel_label;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel38;
        private System.Windows.Forms.LinkLabel navHome_linkLabel;
        private System.Windows.Forms.LinkLabel navSynchronise_linkLabel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel navClub_linkLabel;
        private System.Windows.Forms.LinkLabel navMembers_linkLabel;
        private System.Windows.Forms.LinkLabel navClocks_linkLabel;
        private System.Windows.Forms.LinkLabel navRaces_linkLabel;
        private System.Windows.Forms.LinkLabel navSetup_linkLabel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel15;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel16;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel17;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel18;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel19;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel20;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel21;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel22;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel23;
        private System.Windows.Forms.LinkLabel navLiberationPoints_linkLabel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel29;
        private System.Windows.Forms.Timer bar_timer;
        private ExtControls.ExtProgressBar printing_extProgressBar;
    }
}

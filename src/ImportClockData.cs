/*
 * Runs a clock transfer on a worker thread behind a modal progress dialog. The constructor taking
 * a member ID writes that member's administration data to the clock and records sync IDs. The
 * constructor taking only the version command reads the clock's data, creates member, clock and
 * pigeon rows from it, and writes sync IDs back. Both paths check firmware against the club rules
 * and the country table, drive the progress bar through a native driver callback, and marshal
 * image, label and bar changes onto the form's thread with Invoke. The shared busy and cancel
 * flags coordinate the worker with the OK button and FormClosing, which abort the thread and
 * cancel the driver.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Resources;
using System.Globalization;
using System.Threading;
using Evvolia.Properties;

namespace Evvolia
{
    public partial class ImportClockData : Form
    {
        /// <summary>
        /// Native driver entry points. uniResetAssignmentFlag runs after the upload in
        /// deleteClockData whatever its result, and in the import path only after a complete
        /// import.
        /// </summary>
        [DllImport("evvoliaDrv.dll")]public static extern int uniResetAssignmentFlag();
        /// <summary>
        /// Signature of the native progress callback; SetCallBackMethode treats the first argument
        /// as a status and the second as a counter.
        /// </summary>
        public delegate int intFunctionPtr(int i1, int i2);
        [DllImport("evvoliaDrv.dll")]public static extern int uniSetCallBack(intFunctionPtr lpfnCallBack);

        /// <summary>
        /// Fills the buffer with an information string of at most nSize characters;
        /// importMemberPigeonData reads four hex digits from it.
        /// </summary>
        [DllImport("evvoliaDrv.dll")]public static extern int uniInformationCommand(StringBuilder lpReturnedString, UInt32 nSize);
        /// <summary>
        /// Cancels the driver's running operation; called after thread aborts from ThreadProcSafe,
        /// the OK button and FormClosing.
        /// </summary>
        [DllImport("evvoliaDrv.dll")]public static extern int uniCancel();

        /// <summary>
        /// Holds the delegate passed to native code so it stays referenced, and is not
        /// garbage-collected, while the driver may still call it.
        /// </summary>
        private intFunctionPtr lpfnCallBack;
        /// <summary>
        /// Localized strings; lookups on the worker use the culture set in ThreadProcSafe.
        /// </summary>
        private ResourceManager rm = new ResourceManager("Evvolia.MeineRessourcen", typeof(ImportClockData).Assembly);
        /// <summary>
        /// True while a transfer runs; when it is set, the OK button asks for confirmation before
        /// aborting.
        /// </summary>
        private bool busy;
        /// <summary>
        /// Set once the dialog is closing by abort or failure. It silences the failure message in
        /// importMemberPigeonData's catch, skips the success message, and stops FormClosing from
        /// aborting again.
        /// </summary>
        private bool cancel;
        /// <summary>
        /// Chooses the worker's path: true reads the clock into the database, false writes a
        /// member's data to the clock.
        /// </summary>
        private bool importMember;
        private Clock clock;
        private Thread importDeleteThread;
        /// <summary>
        /// ID of a placeholder Clock row that is deleted after a successful upload; a value of zero
        /// or less deletes nothing.
        /// </summary>
        private int dummyClockID;
        /// <summary>
        /// Same value as the progress bar maximum, kept in a field so SetCallBackMethode can check
        /// its counter against it without reading the control.
        /// </summary>
        private int maxValue;

        /// <summary>
        /// Starts the upload path for an existing member. versioncommand is the clock's version
        /// reply: index 2 is the serial number, 3 the country, 4 the firmware version and 5 the
        /// BIOS. Index 2 must parse as an integer, or the constructor throws before the thread
        /// starts.
        /// </summary>
        public ImportClockData(int member_id, string[] versioncommand, int dummyClockID)
        {
            InitializeComponent();
            importMember = false;
            this.dummyClockID = dummyClockID;

            clock = new Clock();
            clock.Member_ID = member_id;
            clock.SerialNumber = Convert.ToInt32(versioncommand[2]);
            clock.FWVersion = versioncommand[4];
            clock.BIOS = versioncommand[5];
            clock.Country = versioncommand[3];
            
            this.Text = rm.GetString("InitClock");
            importDelete_label.Text = rm.GetString("LoadClockMemberData");
            // The worker starts inside the constructor. Its UI updates go through Invoke on this
            // form, whose handle must exist for that before the dialog shows.
            CreateHandle();
            importDeleteThread = new Thread(ThreadProcSafe);
            importDeleteThread.Start();
        }

        /// <summary>
        /// Starts the import path. The clock's member is not known yet, so Member_ID stays 0 until
        /// importMemberPigeonData inserts the member and assigns its ID.
        /// </summary>
        public ImportClockData(string[] versioncommand)
        {
            InitializeComponent();
            importMember = true;

            clock = new Clock();
            clock.Member_ID = 0;
            clock.SerialNumber = Convert.ToInt32(versioncommand[2]);
            clock.FWVersion = versioncommand[4];
            clock.BIOS = versioncommand[5];
            clock.Country = versioncommand[3];

            this.Text = rm.GetString("ImportClockData");
            importDelete_label.Text = rm.GetString("ImportClockData");
            CreateHandle();
            importDeleteThread = new Thread(ThreadProcSafe);
            importDeleteThread.Start();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, e.g. O'Neil becomes
        /// O''Neil; null is returned as null.
        /// </summary>
        private static string sqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Worker entry point. An abort from closeDialog or the OK button ends up in the catch,
        /// which also stops the driver's current operation.
        /// </summary>
        private void ThreadProcSafe()
        {
            try
            {
                // Sets the UI culture on this thread so rm.GetString calls made from the worker
                // use the configured language.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Setup.getInstance().SWLanguage);
                if (importMember)
                {
                    importMemberPigeonData(clock);
                }
                else
                {
                    deleteClockData(clock);
                }
            }
            catch (ThreadAbortException)
            {
                uniCancel();
            }
        }

        /// <summary>
        /// Upload path: checks the firmware, registers the clock, sends the member's administration
        /// data and, on success, stores the sync IDs on the clock and member rows.
        /// </summary>
        private void deleteClockData(Clock clock)
        {
            busy = true;
            setImage(global::Evvolia.Properties.Resources.in_arbeit011);
             
            // Only the first row of the club rules is read. Its language is the country code the
            // clock must match, and its version is the minimum firmware.
            OleDbDataReader r = OLEDatabase.getInstance().queryDB(
                "SELECT r.FWLanguage, r.FWVersion FROM Clubdata c inner join ClubRules r on c.Regeln = r.ID;");
            String countryCode = "";
            // Without a version in the club rules no minimum applies.
            String latestFirmwareVersionForCountryCode = "0";
            if (r.Read())
            {
                if (!r.IsDBNull(0))
                {
                    countryCode = r.GetString(0);
                }
                if (!r.IsDBNull(1))
                {
                    latestFirmwareVersionForCountryCode = r.GetString(1);
                }
            }
            r.Close();
            
            // Both versions are compared as integers, e.g. a clock at "105" against a rule of
            // "100" passes. A clock of another country, or with an older version, goes to the
            // obsolete branch. A version string that is not a number throws here.
            if (clock.Country.Equals(countryCode) &&
                Convert.ToInt32(clock.FWVersion)>=Convert.ToInt32(latestFirmwareVersionForCountryCode))
            {
                // An empty latest-firmware entry skips this check. An older clock only gets an
                // informational message, and the upload continues.
                if (CountryCode.getInstance().getLatestFirmware(countryCode).Length > 0 &&
                    Convert.ToInt32(clock.FWVersion)
                    < Convert.ToInt32(CountryCode.getInstance().getLatestFirmware(countryCode)))
                {
                    Evvolia.showMessage(this, rm.GetString("ClockDoesNotContainLatestFirmware"), rm.GetString("NewFirmwareAvailableTitle"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // On false, the clock's current member is looked up and named in the message.
                bool importClock = DBCommunication.getInstance().insertClock(clock);

                if (!importClock)
                {
                    setImage(global::Evvolia.Properties.Resources.no);
                    Member member = DBCommunication.getInstance().getClockMember(clock);

                    Evvolia.showMessage(this, rm.GetString("ClockExists") + " " + member.name, rm.GetString("ClockExistsTitle"),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // closeDialog aborts this worker thread from the UI thread and closes the form.
                    closeDialog();
                }
                // This list is both what is sent and the source of the sync IDs stored later, so
                // the same list is used for both.
                List<String> upload = SynchroniseClock.getInstance().generateUploadAdminData(clock.Member_ID);

                // maxValue and the bar's maximum are both the line count. The callback is
                // registered before the upload so the counter drives the bar from zero.
                maxValue = upload.Count;

                setMaxValue(upload.Count);
                setValue(0);
                CallBack();

                int uploadResult = SynchroniseClock.getInstance().UploadAdministrationData(upload);
                // One retry: unless the user has cancelled meanwhile, the code pauses, sends the
                // version command again and repeats the upload.
                if (uploadResult != 0 && !cancel)
                {
                    Thread.Sleep(223);
                    UniCommunication.getInstance().getVersionCommand();
                    uploadResult = SynchroniseClock.getInstance().UploadAdministrationData(upload);
                }

                // Runs whatever the upload result was. The version command read afterwards
                // supplies index 7, which is stored as SynchCount.
                uniResetAssignmentFlag();
                String[] versionCommand = UniCommunication.getInstance().getVersionCommand();

                if (uploadResult == 0)
                {
                    // The placeholder row is removed only after a successful upload.
                    if (dummyClockID > 0)
                    {
                        OLEDatabase.getInstance().executeStatement(
                            "DELETE FROM Clock WHERE id = " + dummyClockID);
                    }

                    String syncClock = SynchroniseClock.getInstance().getSychID(upload);
                    
                    // The timestamp uses a fixed invariant format so it does not depend on the
                    // thread's culture; the row is found by serial number.
                    long result = OLEDatabase.getInstance().executeStatement(
                        "UPDATE Clock SET DateSynchronise = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) 
                        + "', SyncClock = '" + sqlQuote(syncClock)
                        + "' WHERE SerialNumber = " + clock.SerialNumber);

                    // The ring ID from the same upload list becomes SyncDB on the clock and
                    // SyncMember on the member.
                    String syncDB = SynchroniseClock.getInstance().getSychIDRingID(upload);

                    OLEDatabase.getInstance().executeStatement(
                        "UPDATE Clock SET SyncDB = '" + sqlQuote(syncDB)
                        + "', SynchCount = '" + sqlQuote(versionCommand[7]) + "' WHERE SerialNumber = " + clock.SerialNumber);

                    OLEDatabase.getInstance().executeStatement(
                        "UPDATE Member SET SyncMember = '" + sqlQuote(syncDB) + "' WHERE ID = " + clock.Member_ID);

                    // Finds any clock of this member whose SyncDB differs from the member's
                    // SyncMember. If there is none, the pigeons' SerialChange flags are reset to
                    // 0.
                    OleDbDataReader syncStatus = OLEDatabase.getInstance().queryDB(
                        "Select Member.ID, Clock.Member_ID From Member, Clock Where "
                        + "Member.ID = Clock.Member_ID AND Member.ID = " + clock.Member_ID
                        + " AND Clock.SyncDB <> Member.SyncMember;");

                    if (!syncStatus.HasRows)
                    {
                        OLEDatabase.getInstance().executeStatement(
                            "UPDATE Pidgeon SET "
                            + "Pidgeon.SerialChange = " + 0
                            + " WHERE Pidgeon.Member_ID = " + clock.Member_ID + ";");
                    }
                    syncStatus.Close();

                    // Success is reported only when both the upload result and the first UPDATE's
                    // return value are 0; any other value shows the failure message.
                    if (result == 0)
                    {
                        setImage(global::Evvolia.Properties.Resources.ok);
                        Evvolia.showMessage(this, rm.GetString("InitCompleted"), rm.GetString("MemberDataTrans"), 
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        setImage(global::Evvolia.Properties.Resources.no);
                        Evvolia.showMessage(this, rm.GetString("InitClockFailed"), rm.GetString("MemberDataTransFailed"), 
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    setImage(global::Evvolia.Properties.Resources.no);
                    Evvolia.showMessage(this, rm.GetString("InitClockFailed"), rm.GetString("MemberDataTransFailed"), 
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                closeDialog();
            }
            else
            {
                // Reached when the country differs or the firmware is below the club's minimum;
                // nothing is written.
                Evvolia.showMessage(this, rm.GetString("FirmwareObsolete"), rm.GetString("SynchFailed"),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                closeDialog();
            }
            busy = false;
        }

        /// <summary>
        /// Import path: reads the clock's administration data, creates member and clock rows from
        /// it, merges the pigeons and stores sync IDs. Any exception lands in the catch at the end,
        /// which reports failure unless cancel is already set.
        /// </summary>
        private void importMemberPigeonData(Clock clock)
        {
            busy = true;
            try
            {
                setImage(global::Evvolia.Properties.Resources.in_arbeit011);

                OleDbDataReader r = OLEDatabase.getInstance().queryDB(
                    "SELECT r.FWLanguage, r.FWVersion FROM Clubdata c inner join ClubRules r on c.Regeln = r.ID;");
                String countryCode = "";
                if (r.Read())
                {
                    if (!r.IsDBNull(0))
                    {
                        countryCode = r.GetString(0);
                    }
                    if (!r.IsDBNull(1))
                    {
                        String latestFirmwareVersionForCountryCode = r.GetString(1);
                    }
                }
                r.Close();
                
                // Only the country table's latest firmware is checked here. No club minimum
                // applies, and an older clock just gets a notice.
                if (CountryCode.getInstance().getLatestFirmware(countryCode).Length > 0 &&
                    Convert.ToInt32(clock.FWVersion)
                    < Convert.ToInt32(CountryCode.getInstance().getLatestFirmware(countryCode)))
                {
                    Evvolia.showMessage(this, rm.GetString("ClockDoesNotContainLatestFirmware"), rm.GetString("NewFirmwareAvailableTitle"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                setLabelText("Download admindata");
                // The cancel checks between steps return early once the dialog is closing.
                if (cancel)
                    return;

                int maxBytes = 0;

                try
                {
                    StringBuilder info = new StringBuilder(250);
                    // Reads the four hex digits after the first character, e.g. "x01F4..." gives
                    // 500. Any failure leaves maxBytes at 0, so the bar's maximum becomes 3.
                    uniInformationCommand(info, 250);
                    maxBytes = int.Parse(info.ToString().Substring(1, 4), NumberStyles.HexNumber);
                }
                catch
                {
                }

                maxValue = maxBytes + 3;
                setMaxValue(maxBytes + 3);
                setValue(0);
                CallBack();


                if (cancel)
                    return;

                List<String> download = SynchroniseClock.getInstance().DownloadAdministrationData();

                if (cancel)
                    return;

                Member member = new Member();

                // download[2] is a fixed-width record. Here the coordinates are read at offsets 33
                // and 39 whatever the layout below, and an asterisk in either one stops the
                // import.
                String latitude = download[2].Substring(33, 6).Trim();
                String longitude = download[2].Substring(39, 7).Trim();
                if (latitude.Contains("*") || longitude.Contains("*"))
                {
                    Evvolia.showMessage(this, rm.GetString("PleaseAddClockViaMembertab") + "\n"
                        + rm.GetString("RightMouseClickMembersclockslist"), rm.GetString("ClockNotContainAnyData"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // cancel must be set before closeDialog. The abort it triggers lands in the catch
                    // below, and with cancel false that catch would report a failed sync.
                    cancel = true;
                    closeDialog();
                }
                
                // Three record layouts, chosen by Verband and Abkuerzung. Verband 0 keeps the loft
                // letter (offset 6, 2 chars) and loft number (offset 8, 5 chars) apart. Verband 5
                // outside US, N1 and U2 reads both as one 7-char loft number. All others read only
                // loft number, name and coordinates, with latitude at offset 32 for 7 chars.
                // Non-numeric coordinates make Convert.ToInt32 throw into the outer catch.
                if (Setup.getInstance().Verband == 0)
                {
                    member.plz = download[0].Substring(2, 10).Trim();
                    member.ort = download[0].Substring(12, 20).Trim();
                    member.strasse = download[1].Substring(2, 20).Trim();
                    member.telefonnummer = download[1].Substring(22, 15).Trim();
                    member.loftnumber = download[2].Substring(8, 5).Trim();
                    member.loftletter = download[2].Substring(6, 2).Trim();
                    member.name = download[2].Substring(13, 20).Trim();
                    member.latitude = Convert.ToInt32(download[2].Substring(33, 6).Trim());
                    member.longitude = Convert.ToInt32(download[2].Substring(39, 7).Trim());
                }
                else if (Setup.getInstance().Verband == 5
                    && !Setup.getInstance().Abkuerzung.Equals("US")
                    && !Setup.getInstance().Abkuerzung.Equals("N1")
                    && !Setup.getInstance().Abkuerzung.Equals("U2"))
                {
                    member.plz = download[0].Substring(2, 10).Trim();
                    member.ort = download[0].Substring(12, 20).Trim();
                    member.strasse = download[1].Substring(2, 20).Trim();
                    member.telefonnummer = download[1].Substring(22, 15).Trim();
                    member.loftnumber = download[2].Substring(6, 7).Trim();
                    member.name = download[2].Substring(13, 20).Trim();
                    member.latitude = Convert.ToInt32(download[2].Substring(33, 6).Trim());
                    member.longitude = Convert.ToInt32(download[2].Substring(39, 7).Trim());
                }
                else
                {
                    member.loftnumber = download[2].Substring(2, 10).Trim();
                    member.name = download[2].Substring(12, 20).Trim();
                    member.latitude = Convert.ToInt32(download[2].Substring(32, 7).Trim());
                    member.longitude = Convert.ToInt32(download[2].Substring(39, 7).Trim());
                }

                // Any exception from insertMember is shown as an existing member or loft. cancel
                // is set so the abort from closeDialog is not reported a second time.
                try
                {
                    member = DBCommunication.getInstance().insertMember(member);
                }
                catch
                {
                    Evvolia.showMessage(this, rm.GetString("MemberLoftExists"), rm.GetString("MemberExists"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    cancel = true;
                    closeDialog();
                }

                // The clock is tied to the newly inserted member before it is stored.
                clock.Member_ID = member.id;
                bool importClock = DBCommunication.getInstance().insertClock(clock);
                if (!importClock)
                {
                    Evvolia.showMessage(this, "This clock already exists.", rm.GetString("ClockExistsTitle"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    cancel = true;
                    closeDialog();
                }

                // True when pigeons were left out (their rules are unknown to the club): only then
                // is the clock loaded anew from the database, and the warning below shown.
                bool unknownPigeons = SynchroniseClock.getInstance().MergePigeonDataToDatabase(download, member.id);
                
                //Re-Upload
                List<String> upload = SynchroniseClock.getInstance().generateUploadAdminData(member.id);

                // Without unknown pigeons nothing is uploaded, but the upload list still supplies
                // the SyncClock ID below.
                if (unknownPigeons)
                {
                    // The bar is reset and rescaled from the download size to the upload's line
                    // count.
                    setValue(0);
                    maxValue = upload.Count;
                    setMaxValue(upload.Count);
                    CallBack();

                    setLabelText("Upload admindata");

                    int uploadResult = SynchroniseClock.getInstance().UploadAdministrationData(upload);
                    // A clock that did not take the upload is not in sync: no sync IDs are stored
                    // and the catch below reports the failure.
                    if (uploadResult != 0)
                        throw new Exception("UploadAdministrationDataError");
                }

                // Index 7 of the fresh version reply is stored as SynchCount.
                String[] versionCommand = UniCommunication.getInstance().getVersionCommand();

                String syncClock = SynchroniseClock.getInstance().getSychID(upload);

                OLEDatabase.getInstance().executeStatement(
                    "UPDATE Clock SET DateSynchronise = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "', SyncClock = '" + sqlQuote(syncClock)
                    + "', SynchCount = '" + sqlQuote(versionCommand[7]) + "' WHERE SerialNumber = " + clock.SerialNumber + ";");



                // Built again after the merge and the clock update. Its ring ID is written as
                // SyncDB on the clock and as SyncMember on the member, so the two match.
                List<String> upload2 = SynchroniseClock.getInstance().generateUploadAdminData(member.id);
                String syncDB = SynchroniseClock.getInstance().getSychIDRingID(upload2);

                OLEDatabase.getInstance().executeStatement(
                        "UPDATE Clock SET SyncDB = '" + sqlQuote(syncDB) + "' WHERE SerialNumber = " + clock.SerialNumber + ";");

                OLEDatabase.getInstance().executeStatement(
                        "UPDATE Member SET SyncMember = '" + sqlQuote(syncDB) + "' WHERE ID = " + member.id + ";");

                // Same check as in deleteClockData: if no clock of the member differs in SyncDB,
                // the pigeons' SerialChange flags are cleared.
                OleDbDataReader syncStatus = OLEDatabase.getInstance().queryDB(
                    "Select Member.ID, Clock.Member_ID From Member, Clock Where "
                    + "Member.ID = Clock.Member_ID AND Member.ID = " + member.id
                    + " AND Clock.SyncDB <> Member.SyncMember;");

                if (!syncStatus.HasRows)
                {
                    OLEDatabase.getInstance().executeStatement(
                        "UPDATE Pidgeon SET "
                        + "Pidgeon.SerialChange = " + 0
                        + " WHERE Pidgeon.Member_ID = " + member.id + ";");
                }
                syncStatus.Close();

                // Reached only when no exception was thrown, so the assignment flag is reset only
                // after a complete import.
                uniResetAssignmentFlag();

                setImage(global::Evvolia.Properties.Resources.ok);
                
                if (unknownPigeons)
                {
                    Evvolia.showMessage(this, rm.GetString("NotSupportedIDs1") + "\n" + rm.GetString("NotSupportedIDs2"), rm.GetString("NotSupportedIDsTitel"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                // When cancel is already set, the exception is the ThreadAbortException raised by
                // closeDialog or the button, so no failure message is shown. The runtime rethrows that
                // exception at the end of this catch, so the code below does not run after an
                // abort.
                if (!cancel)
                {
                    setImage(global::Evvolia.Properties.Resources.no);
                    busy = false;
                    cancel = true;

                    Evvolia.showMessage(this, rm.GetString("SynchNotSuccessful1") + "\n" + rm.GetString("SynchNotSuccessful2"), rm.GetString("SynchFailed"),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    closeDialog();
                }
            }

            busy = false;

            // The success message and close happen only when no failure or cancel set the flag.
            if (!cancel)
            {
                Evvolia.showMessage(this, rm.GetString("ImportClockSuccess"), rm.GetString("ImportSuccess"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                closeDialog();
            }

        }

        private delegate void CloseDialogCallback();

        /// <summary>
        /// Runs on the UI thread, while the worker's call waits in Invoke. It aborts the worker and
        /// closes the form. Close raises FormClosing, which repeats the abort and uniCancel unless
        /// cancel is already set.
        /// </summary>
        private void closeDialog()
        {
            if (this.InvokeRequired)
            {
                CloseDialogCallback d = new CloseDialogCallback(closeDialog);
                this.Invoke(d, new object[] { });
            }
            else
            {
                importDeleteThread.Abort();
                Close();
            }
        }

        private delegate void SetImageCallback(Image image);

        /// <summary>
        /// Asks the form, whose handle exists from the constructor on, as the picture box has none
        /// before the dialog shows.
        /// </summary>
        private void setImage(Image image)
        {
            if (this.InvokeRequired)
            {
                SetImageCallback d = new SetImageCallback(setImage);
                this.Invoke(d, new object[] { image });
            }
            else
            {
                importDelete_pictureBox.Image = image;
            }
        }

        private delegate void SetValueCallback(int value);

        /// <summary>
        /// Assigning a Value above Maximum throws; SetCallBackMethode filters counters before
        /// calling this.
        /// </summary>
        private void setValue(int value)
        {
            if (this.importDelete_progressBar.InvokeRequired)
            {
                SetValueCallback d = new SetValueCallback(setValue);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                importDelete_progressBar.Value = value;
            }
        }

        private delegate void SetMaxValueCallback(int value);

        /// <summary>
        /// Must run before setValue with the new range, because a Value above the old Maximum would
        /// throw.
        /// </summary>
        private void setMaxValue(int value)
        {
            if (this.importDelete_progressBar.InvokeRequired)
            {
                SetMaxValueCallback d = new SetMaxValueCallback(setMaxValue);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                importDelete_progressBar.Maximum = value;
            }
        }

        private delegate void setLabelTextCallback(string value);

        /// <summary>
        /// The texts passed from the worker are fixed English strings, not resource lookups.
        /// </summary>
        private void setLabelText(string value)
        {
            if (this.importDelete_label.InvokeRequired)
            {
                setLabelTextCallback d = new setLabelTextCallback(setLabelText);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                importDelete_label.Text = value;
            }
        }

        /// <summary>
        /// Registers a fresh delegate and keeps it in lpfnCallBack. It is called before each
        /// transfer, once maxValue and the bar's range are set.
        /// </summary>
        private void CallBack()
        {
            lpfnCallBack = null;
            lpfnCallBack = new intFunctionPtr(SetCallBackMethode);
            uniSetCallBack(lpfnCallBack);
        }//CallBack

        /// <summary>
        /// Driver callback for progress. Counters above maxValue are ignored, e.g. with maxValue
        /// 503 a counter of 504 leaves the bar as it is; the status argument is not used. Returns 0
        /// in every case.
        /// </summary>
        public int SetCallBackMethode(int statusInfo, int counter)
        {
            if (maxValue >= counter)
            {
                setValue(counter);
            }

            return 0;
        }

        /// <summary>
        /// While busy, the user must confirm before the thread is aborted and the driver cancelled;
        /// otherwise the thread is aborted without asking. cancel is set before Close so
        /// FormClosing does nothing more. Exceptions from Abort or Close are swallowed.
        /// </summary>
        private void importDeleteOK_button_Click(object sender, EventArgs e)
        {
            try
            {
                if (busy)
                {
                    DialogResult dialogResult = MessageBox.Show(rm.GetString("SynchNotComplete1") + "\n" 
                        + rm.GetString("SynchNotComplete2"), rm.GetString("Warning"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    if (dialogResult == DialogResult.Yes)
                    {
                        importDeleteThread.Abort();
                        uniCancel();
                        cancel = true;
                        Close();
                    }
                }
                else
                {
                    importDeleteThread.Abort();
                    cancel = true;
                    Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles closes not started by the OK button, including closeDialog's Close while cancel
        /// is false. It aborts the worker, cancels the driver, sets cancel and closes again, and
        /// the flag keeps the nested Close from repeating this. Exceptions are swallowed.
        /// </summary>
        private void ImportClockData_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!cancel) {
                try
                {
                    importDeleteThread.Abort();
                    uniCancel();
                    cancel = true;
                    Close();
                }
                catch
                {
                }
            }
        }
    }
}

/*
 * Runs one synchronisation between the local OLE database and the clock described by the form's
 * versionCommand, synch_member_ID and synch_ClockID fields, and shows each stage on four status
 * images. SynchProgress downloads race data into races.txt. When the clock's counter or flags call
 * for it, it also downloads and merges administration data. It then uploads pigeon and
 * administration data, or runs UploadLibPointData, and writes sync IDs and counters to the Member
 * and Clock tables. loadRaces reads races.txt back into per-liberation-point files and into Race
 * and RacePigeon rows, while CallBack hooks SetCallBackMethode to the progress bar and the setters
 * marshal control changes onto the window's thread.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Data.OleDb;
using System.Linq;
using System.Globalization;
using Evvolia.Properties;
using System.Windows.Forms;


namespace Evvolia
{
    public partial class Evvolia : Form
    {
        /// <summary>
        /// Takes a bool boxed as object and changes its status images through setters that marshal
        /// to the window's thread. Each stage sets its own image to red before it throws, and the
        /// outer catch treats every exception alike. It cancels through uniCancel, sets
        /// lastSerialNumber to -1 and resets the bar style, so the exception messages are never
        /// read.
        /// </summary>
        public void SynchProgress(object o)
        {

            // Starts as true, so if the culture line or the cast below throws, the finally block
            // still re-enables the Next button and links instead of starting another run.
            bool ende = true;
            try
            {
                // The thread's UI culture follows the configured software language, so
                // culture-dependent text lookups made on this thread use that language.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Setup.getInstance().SWLanguage);

                ende = (bool)o;
                
                // firmwareChange selects the download-and-merge path below and pigeonChange
                // selects the full upload. forceUpload and noSupportedIDs are set from the clock
                // flags and from the merge result.
                bool firmwareChange = false;
                bool raceExist = false;
                bool pigeonChange = false;

                bool forceUpload = false;

                bool noSupportedIDs = false;

                // The hub value is reset before any transfer. The full upload later raises it to
                // the number of pigeon sets before the administration data follows.
                synchProgressBarHub = 0;
                // getPigeonCount and existsRace ask this clock for its information afresh.
                informationData = null;


                // Only the ID is filled in; the merge and the upload data generation receive the
                // member through this object.
                Member member = new Member();
                member.id = synch_member_ID;

                setValueSynchYes_button(false);
                setVisibleEnabled();


                // Marquee style shows activity while the size of the download is not yet known.
                // The bar switches to Continuous once a maximum is set.
                setSynch_progressBarStyle(ProgressBarStyle.Marquee);
                setSynchImage(synchClockDown_pictureBox, Resources.in_arbeit011);

                // Outdated firmware ends the run at once: the user is told, the download image
                // turns red and the thrown exception leads to the cancel in the outer catch.
                bool firmware_ok = checkLanguageFirmware(versionCommand);
                if (!firmware_ok)
                {
                    showMessage(this, rm.GetString("FirmwareObsolete"), rm.GetString("SynchFailed"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    setSynchImage(synchClockDown_pictureBox, Resources.no);
                    throw new Exception("FirmwareObsoleteError");
                }
                // Indexes used below: [0] is checked against the sync ID of the downloaded
                // administration data, and [1] and [3] are compared both for the merge and for the
                // upload decision. [2] is the counter compared with versionCommand[7].
                string[] synchValues = getSynchValue(versionCommand, member);

                string syncDB = synchValues[1];
                string synchCount = synchValues[2];

                // A merge is needed when versionCommand[7] differs from synchCount, unless
                // synchCount is the text "Fehler", or when versionCommand[0] is "2" or
                // versionCommand[6] is "1". Example: "5" against "4" takes the merge path, but "5"
                // against "Fehler" with [0] "1" and [6] "0" skips it.
                if (!versionCommand[7].Equals(synchCount) && !synchCount.Equals("Fehler"))
                {
                    firmwareChange = true;
                }
                else if (versionCommand[0].Equals("2") || versionCommand[6].Equals("1"))
                {
                    firmwareChange = true;
                }
                else
                {
                    firmwareChange = false;
                }

                // versionCommand[6] equal to "1" also forces the upload later, on either path.
                if (versionCommand[6].Equals("1"))
                {
                    forceUpload = true;
                }

                #region download and update pigeon database
                if (firmwareChange)
                {                    
                    // A failing pigeon count is ignored and leaves 0, which only shortens the
                    // progress range.
                    int numSeqElems = 0;
                    try
                    {
                        numSeqElems = getPigeonCount();
                    }
                    catch
                    { }

                    raceExist = existsRace();
                    if (raceExist)
                    {
                        try
                        {
                            // uniDownloadRaceData writes races.txt, which loadRaces reads later in
                            // this run. Any non-zero result counts as a failure and ends the run.
                            int result = uniDownloadRaceData("races.txt");
                            if (result != 0)
                                throw new Exception();
                        }
                        catch
                        {
                            setSynchImage(synchClockDown_pictureBox, Resources.no);
                            throw new Exception("DownloadRaceDataError");
                        }
                    }
                    setSynch_progressBarStyle(ProgressBarStyle.Continuous);


                    List<string> administrationdata = null;
                    try
                    {
                        // The callback is registered before the download so that
                        // SetCallBackMethode can move the bar while it runs.
                        CallBack();

                        // maxValue caps the counters SetCallBackMethode accepts and equals the
                        // bar's maximum. With 40 pigeons the bar runs from 0 to 43.
                        maxValue = numSeqElems + 3;
                        setSynch_progressBarMax(numSeqElems + 3);
                        setSynch_progressBarValue(0);

                        // A failed administration download turns the download image red and ends
                        // the run before any check or merge.
                        administrationdata = SynchroniseClock.getInstance().DownloadAdministrationData();

                        setSynchImage(synchClockDown_pictureBox, Resources.ok);
                    }
                    catch (Exception)
                    {
                        setSynchImage(synchClockDown_pictureBox, Resources.no);
                        throw new Exception("DownloadAdministrationDataError");
                    }


                    setSynchImage(synchClockCheck_pictureBox, Resources.in_arbeit011);
                    // When checkDoubleID returns true, the merge is skipped: the check image turns
                    // red, the merge image shows the lock image and pigeonChange forces a full
                    // upload of the local data below.
                    bool doubleCheckID = SynchroniseClock.getInstance().checkDoubleID(administrationdata.ToArray());
                    if (doubleCheckID)
                    {
                        pigeonChange = true;
                        setSynchImage(synchClockCheck_pictureBox, Resources.no);
                        setSynchImage(synchClockMerge_pictureBox, Resources.ok_Schloss);
                    }
                    else
                    {
                        string clockSynch_ID = SynchroniseClock.getInstance().getSychID(administrationdata);

                        // A sync ID that differs from synchValues[0] only turns the check image
                        // red; the merge still runs.
                        if (!clockSynch_ID.Equals(synchValues[0]))
                        {
                            setSynchImage(synchClockCheck_pictureBox, Resources.no);
                        }
                        else
                        {
                            setSynchImage(synchClockCheck_pictureBox, Resources.ok);
                        }

                        // Tells the merge whether synchValues[1] and [3] are equal.
                        bool sameContentPDS = syncDB.Equals(synchValues[3]);

                        try
                        {
                            setSynchImage(synchClockMerge_pictureBox, Resources.in_arbeit011);
                            // result[0] set to true forces the upload. result[1] marks IDs the
                            // merge did not support, and the user is told about them at the end of
                            // the run.
                            bool[] result = SynchroniseClock.getInstance().MergeAdminDataToDatabase(administrationdata.ToArray(), member, sameContentPDS);
                            if (result[0])
                            {
                                forceUpload = true;
                            }
                            noSupportedIDs = result[1];

                            // The sync ID is computed from the data as it would now be uploaded
                            // and written to both Member.SyncMember and Clock.SyncDB. The two then
                            // agree, so the later comparison query finds no difference for this
                            // member.
                            List<string> UploadAdministrationdata = SynchroniseClock.getInstance().generateUploadAdminData(member.id);
                            string sychIDRingID = SynchroniseClock.getInstance().getSychIDRingID(UploadAdministrationdata);

                            OLEDatabase.getInstance().executeStatement("UPDATE Member SET SyncMember = '" + escapeSql(sychIDRingID) + "' WHERE ID = " + synch_member_ID);
                            OLEDatabase.getInstance().executeStatement("UPDATE Clock SET SyncDB = '" + escapeSql(sychIDRingID) + "' WHERE ID = " + synch_ClockID);


                            uniResetAssignmentFlag();

                            if (raceExist)
                            {
                                // Races are imported after the merge, so loadRaces matches clocked
                                // pigeons against the merged pigeon table.
                                loadRaces(versionCommand[2], member.id, versionCommand[3]);
                            }
                            setSynchImage(synchClockMerge_pictureBox, Resources.ok);

                        }
                        catch
                        {
                            setSynchImage(synchClockMerge_pictureBox, Resources.no);
                            throw new Exception("DatabaseMergeError");
                        }
                    }
                }
                else// Firmware nicht geändert
                {
                    // Without a firmware change nothing is merged. Only race data is downloaded
                    // and imported, and the check image is set to green without any check.
                    raceExist = existsRace();
                    if (raceExist)
                    {
                        try
                        {
                            int result = uniDownloadRaceData("races.txt");
                            if (result != 0)
                                throw new Exception();

                            setSynchImage(synchClockDown_pictureBox, Resources.ok);


                        }
                        catch
                        {
                            setSynchImage(synchClockDown_pictureBox, Resources.no);
                            throw new Exception("DownloadRaceDataError");
                        }
                        setSynchImage(synchClockCheck_pictureBox, Resources.ok);
                        setSynchImage(synchClockMerge_pictureBox, Resources.in_arbeit011);
                        // A false result only turns the merge image red; the run goes on to the
                        // upload.
                        bool result_loadRace = loadRaces(versionCommand[2], member.id, versionCommand[3]);//serial, race_member_ID, raceVerband
                        if (result_loadRace)
                        {
                            setSynchImage(synchClockMerge_pictureBox, Resources.ok);
                        }
                        else
                        {
                            setSynchImage(synchClockMerge_pictureBox, Resources.no);
                        }
                    }
                    else
                    {
                        // With no race on the clock there is nothing to download or merge, so all
                        // three images show success.
                        setSynchImage(synchClockDown_pictureBox, Resources.ok);
                        setSynchImage(synchClockCheck_pictureBox, Resources.ok);
                        setSynchImage(synchClockMerge_pictureBox, Resources.ok);
                    }
                }
                #endregion

                // An upload is also needed when the two sync values differ or when an upload was
                // forced.
                if (!synchValues[3].Equals(synchValues[1]) || forceUpload)
                {
                    pigeonChange = true;
                }

                #region upload pigeon database
                setSynchImage(synchClockUpload_pictureBox, Resources.in_arbeit011);

                // The full upload runs only when pigeon data changed and versionCommand[1] is not
                // "1". In every other case the else branch runs UploadLibPointData instead.
                if (pigeonChange && !versionCommand[1].Equals("1")) //VersionSynch [1] Renn-Flag
                {
                    try
                    {
                        // Both lists are built before the bar is set, so its maximum is their
                        // combined size. For example, 120 liberation point sets and 30
                        // administration entries give a maximum of 150.
                        List<string> pigeondata = SynchroniseClock.getInstance().generateUploadLiberationPointSets();
                        List<string> administrationdata = SynchroniseClock.getInstance().generateUploadAdminData(member.id);

                        synchProgressBarHub = 0;

                        // The callback is registered again before the upload.
                        CallBack();

                        setSynch_progressBarStyle(ProgressBarStyle.Continuous);
                        maxValue = pigeondata.Count + administrationdata.Count;
                        setSynch_progressBarMax((pigeondata.Count + administrationdata.Count));
                        setSynch_progressBarValue(0);

                        int returnValue = SynchroniseClock.getInstance().UploadLiberationPointSets(pigeondata);
                        if (returnValue != 0)
                        {
                            throw new Exception("Upload Pigeon error!");
                        }

                        // Records how many pigeon sets were sent before the administration upload
                        // starts.
                        synchProgressBarHub = pigeondata.Count;
                        returnValue = SynchroniseClock.getInstance().UploadAdministrationData(administrationdata);


                        // The version command is read again after the upload, so Clock.SynchCount
                        // receives the clock's new counter. This write happens before the
                        // administration upload's result is checked.
                        string[] versionCommand2 = getVersionCommand();
                        OLEDatabase.getInstance().executeStatement("UPDATE Clock SET SynchCount = '" + escapeSql(versionCommand2[7]) + "' WHERE ID = " + synch_ClockID);


                        if (returnValue == 0)
                        {
                            //DB-Update
                            string clockSynch_ID = SynchroniseClock.getInstance().getSychID(administrationdata);
                            // DateTime.Now is written year-first, read alike under any regional setting.
                            OLEDatabase.getInstance().executeStatement("UPDATE Clock SET DateSynchronise = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "', SyncClock = '" + escapeSql(clockSynch_ID) + "' WHERE ID = " + synch_ClockID);
                            // The upload data is generated again after Clock was updated, and its
                            // ring sync ID becomes Clock.SyncDB.
                            administrationdata = SynchroniseClock.getInstance().generateUploadAdminData(member.id);
                            string SynchID = SynchroniseClock.getInstance().getSychIDRingID(administrationdata);
                            OLEDatabase.getInstance().executeStatement("UPDATE Clock SET SyncDB = '" + escapeSql(SynchID) + "' WHERE ID = " + synch_ClockID);


                            // When Clock.SyncDB equals Member.SyncMember for this member, the
                            // query returns no row and the SerialChange flags of all the member's
                            // pigeons are cleared. A NULL on either side also yields no row under
                            // SQL comparison rules.
                            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("Select Member.ID, Clock.Member_ID " +
                                "From Member, Clock " +
                                "Where Member.ID = Clock.Member_ID AND Member.ID = " + member.id + " AND Clock.SyncDB <> Member.SyncMember;");
                            if (!reader.HasRows)
                            {
                                OLEDatabase.getInstance().executeStatement("UPDATE Pidgeon SET Pidgeon.SerialChange = " + 0 + " WHERE Pidgeon.Member_ID = " + member.id + ";");
                            }
                            reader.Close();
                            setSynchImage(synchClockUpload_pictureBox, Resources.ok);
                        }
                        else
                        {
                            throw new Exception("Upload Pigeon error!");
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure in the upload, including a non-zero first return value,
                        // turns the upload image red and ends the run.
                        setSynchImage(synchClockUpload_pictureBox, Resources.no);
                        throw new Exception("UploadPigeonError");
                    }
                }
                else // keine Pigeon Upload notwendig!
                {
                    setSynch_progressBarStyle(ProgressBarStyle.Continuous);
                    // A non-zero result only turns the upload image red and leaves
                    // Clock.SynchCount unchanged.
                    int resultNextGenUpload = UploadLibPointData();
                    //Versionscommand in DB übertragen
                    if (resultNextGenUpload != 0)
                    {
                        setSynchImage(synchClockUpload_pictureBox, Resources.no);
                    }
                    else
                    {
                        string[] versionC = getVersionCommand();
                        // A counter that is a lone single quote or a lone backslash is written
                        // through chr() with its character code, 39 or 92, instead of as a quoted
                        // literal.
                        if (versionC[7].Equals("'"))
                        {
                            OLEDatabase.getInstance().executeStatement("UPDATE Clock SET SynchCount = chr(39) WHERE ID = " + synch_ClockID);
                        }
                        else if (versionC[7].Equals("\\"))
                        {
                            OLEDatabase.getInstance().executeStatement("UPDATE Clock SET SynchCount = chr(92) WHERE ID = " + synch_ClockID);
                        }
                        else
                        {
                            OLEDatabase.getInstance().executeStatement("UPDATE Clock SET SynchCount = '" + escapeSql(versionC[7]) + "' WHERE ID = " + synch_ClockID);
                        }

                        // Whenever this flag is "1" the full upload is skipped, so the image shows
                        // the lock and the label gets the race-mode note.
                        if (versionCommand[1].Equals("1"))
                        { //Race active Flag
                            setSynchImage(synchClockUpload_pictureBox, Resources.ok_Schloss);
                            setsynchClockUpload_label(rm.GetString("ClockInRaceMode"));
                        }
                        else
                        {
                            setSynchImage(synchClockUpload_pictureBox, Resources.ok);
                        }
                    }
                }

                #endregion
                

                // Repeats the SerialChange reset on every path, including runs without a full
                // upload. synch_member_ID is the same value member.id holds.
                OleDbDataReader reader2 = OLEDatabase.getInstance().queryDB("Select Member.ID, Clock.Member_ID " +
                    "From Member, Clock " +
                    "Where Member.ID = Clock.Member_ID AND Member.ID = " + synch_member_ID + " AND Clock.SyncDB <> Member.SyncMember;");
                if (!reader2.HasRows)
                {
                    OLEDatabase.getInstance().executeStatement("UPDATE Pidgeon SET Pidgeon.SerialChange = " + 0 + " WHERE Pidgeon.Member_ID = " + member.id + ";");
                }
                reader2.Close();

                // Shown only when the whole run succeeded, because an earlier exception skips it.
                if (noSupportedIDs)
                {
                    showMessage(this, rm.GetString("NotSupportedIDs1") + "\n" + rm.GetString("NotSupportedIDs2"), rm.GetString("NotSupportedIDsTitel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                uniCancel();
                lastSerialNumber = -1;

                setSynch_progressBarStyle(ProgressBarStyle.Continuous);
            }
            finally
            {
                // Runs after success and after failure alike. When o was false, another run starts
                // after 300 ms through startSynch with both flags false. When o was true, the Next
                // button and links are enabled again.
                if (!(ende))
                {
                    System.Threading.Thread.Sleep(300);
                    bool[] parameter = { false, false };
                    startSynch(parameter);
                }
                if (ende)
                {
                    setValueSynchNext_button();
                    setLinkLabeTrue(true);
                }
            }
        }


        //Load Races from LiberationPointOld & LiberationPointNew => liberationpoints closed into pigeon database
        //a seperate race will be load for each liberationpoint opened at the clock
        //the pigeon-appurtenant synchronismtime is the local time of the clock
        private bool loadRaces(String serialnumber, int member_ID, String language)
        {
            // Returns true once every step below has run. It returns false as soon as an exception
            // reaches the outer catch, for example a missing races.txt, an unknown clock serial
            // number or a time field too short to parse. Rows written before a failure stay in the
            // database.
            bool existRaces = false;

            try
            {
                // Each line of the file downloaded in SynchProgress becomes one entry for the
                // parser.
                StreamReader read = new StreamReader("races.txt");
                List<string> racedata = new List<string>();
                while (!read.EndOfStream)
                {
                    racedata.Add(read.ReadLine());
                }
                read.Close();
                //races.data.txt:   SerialNumber is identify the clockunikon that the synchronisation is started
                //                  The language for the race-object is identified by parameter user selection!
                RaceClock race = ParseRaces.getInstance().parseRace(racedata.ToArray(), serialnumber, language);

                //save races
                if (!Directory.Exists("Races"))
                {
                    Directory.CreateDirectory("Races");
                }
                List<RaceLibCode> RaceLibCodeSets = race.Racelibcode;
                // One writer variable is shared by the loop, and each item opens and closes its
                // own file.
                StreamWriter sw = null; 
                RaceLibCodeSets.ForEach(wert =>
                {
                    // An exception in one item, such as a date shorter than three characters, only
                    // skips that item's file; the loop goes on.
                    try
                    {
                        if(Convert.ToInt64(wert.TimeMasterClock) > 0 && Convert.ToInt64(wert.TimeModuleClock) > 0)
                        {
                            existRaces = true;
                        }

                    // An item is written unless its code is "No race" and its date is empty at the
                    // same time.
                    if(!(wert.LiberationCode.Equals("No race")) || !(wert.LiberationDate.Equals("")))
                    { 
                        string folderName = "";
                        string liberationCode = wert.LiberationCode;
                        // The code is padded to five characters. For example, code "AB", date
                        // "12.05" and abbreviation "XY" give the folder "AB    1205 XY", because
                        // the date character at index 2 is dropped.
                        while (liberationCode.Length < 5)
                        {
                            liberationCode += " ";
                        }
                        folderName = liberationCode + " " + wert.LiberationDate.Substring(0, 2) + wert.LiberationDate.Substring(3) + " " + wert.Abbrivation;
                        // Mono maps the backslash in file names (MONO_IOMAP) but not in
                        // Directory's, so the folder is named with the system's separator.
                        if (!Directory.Exists(Path.Combine("Races", folderName)))
                        {
                            Directory.CreateDirectory(Path.Combine("Races", folderName));
                        }
                        // The file is named after the serial number parameter and is overwritten
                        // on each run. Its first line is the liberation point set, followed by one
                        // line per race pigeon.
                        sw = new StreamWriter(@"Races\" + folderName +  @"\"+ serialnumber + ".txt");
                        sw.AutoFlush = false;
                        sw.WriteLine(wert.RaceLibCodeSet);

                        List<RacePigeon> RacePigeonSets = wert.RacePigeon;
                        RacePigeonSets.ForEach(wert2 =>
                        {
                            sw.WriteLine(wert2.RacePigeonSet);
                        }
                        );
                        sw.Flush();
                        sw.Close();
                    }
                    }
                    catch(Exception)
                    { }
                }
           );

                // The serial number parsed from races.txt, not the parameter, selects the Clock
                // row. No match leaves clock_ID at 0 and makes the method return false.
                int clockSerialnumber = Convert.ToInt32(race.SerialNumber);
                int clock_ID = 0;

                OleDbDataReader reader = OLEDatabase.getInstance().queryDB("Select ID " +
                    "FROM Clock " +
                    "Where SerialNumber = " + clockSerialnumber + ";");
                if (reader.Read())
                {
                    if (!(reader.IsDBNull(0)))
                        clock_ID = reader.GetInt32(0);
                }
                reader.Close();
                if (clock_ID == 0)
                    throw new Exception();



                #region Race in DB anlegen
                List<RaceLibCode> libCode = race.Racelibcode;
                libCode.ForEach(wert =>
                    {
                        if (wert.LiberationCode.Equals("No race"))
                            return;

                        // A date beginning with two underscores is skipped, as is "No race",
                        // before the date is parsed.
                        if (wert.LiberationDate.Substring(0, 2).Equals("__"))
                            return;
                        // Day is the first two characters and month everything from index 3, so
                        // "12.05" gives day 12 and month 5.
                        int liberationDay = Convert.ToInt32(wert.LiberationDate.Substring(0, 2));
                        int liberationMonth = Convert.ToInt32(wert.LiberationDate.Substring(3));
                        int liberation_ID = 0;

                        OleDbDataReader reader2 = null;
                        // The columns that identify the liberation point depend on the setup. With
                        // Verband 0 the code is matched against RaceCoding.Abkuerzung, and with
                        // Abkuerzung US, U2 or N1 only the abbreviation counts. Otherwise both the
                        // abbreviation and LiberationPoints.LiberationCode must match.
                        if (Setup.getInstance().Verband == 0)
                        { //compare liberationdate && abbrevation && liberationcode
                            reader2 = OLEDatabase.getInstance().queryDB("Select l.ID, l.LibarationDate " +
                            "FROM LiberationPoints l, RaceCoding r " +
                            "Where r.ID = l.RaceCoding_ID " +
                            "AND l.Abbreviation = '" + escapeSql(wert.Abbrivation) + "' AND r.Abkuerzung = '" + escapeSql(wert.LiberationCode) + "';");
                        }
                        else if (Setup.getInstance().Abkuerzung.Equals("US") || Setup.getInstance().Abkuerzung.Equals("U2") || Setup.getInstance().Abkuerzung.Equals("N1"))
                        { //compare liberationdate && abbrevation
                            reader2 = OLEDatabase.getInstance().queryDB("Select l.ID, l.LibarationDate " +
                            "FROM LiberationPoints l " +
                            "Where l.Abbreviation = '" + escapeSql(wert.Abbrivation) + "';");
                        }
                        else
                        { //compare liberationdate && abbrevation && liberationcode
                            reader2 = OLEDatabase.getInstance().queryDB("Select l.ID, l.LibarationDate " +
                            "FROM LiberationPoints l " +
                            "Where l.Abbreviation = '" + escapeSql(wert.Abbrivation) + "' AND l.LiberationCode = '" + escapeSql(wert.LiberationCode) + "';");
                        }

                        // Among the candidate rows, the one whose date has the same day and month
                        // is taken. The year is ignored, the last match wins if there are several,
                        // and rows with an unreadable date are passed over.
                        while (reader2.Read())
                        {
                            try
                            {
                                DateTime libDate = reader2.GetDateTime(1);
                                if (liberationDay == libDate.Day && liberationMonth == libDate.Month)
                                {
                                    liberation_ID = reader2.GetInt32(0);
                                }
                            }
                            catch
                            { }
                        }
                        reader2.Close();
                        // Without a matching liberation point, this item gets no Race row.
                        if (liberation_ID == 0)
                            return;

                        // Time fields are DDMMYY followed by hhmmss, so "150524093000" gives 15
                        // May 2024 09:30:00. A day or month of 0, or an invalid date, stores SQL
                        // null. A field too short for its first six digits throws out of the loop,
                        // and the method then returns false.
                        int in_st = Convert.ToInt32(wert.RaceSynchTime.Substring(0, 2));
                        int in_mo = Convert.ToInt32(wert.RaceSynchTime.Substring(2, 2));
                        int in_yr = Convert.ToInt32(wert.RaceSynchTime.Substring(4, 2)) + 2000;
                        String in_s;
                        if (in_st != 0 && in_mo != 0)
                        {
                            try
                            {
                                DateTime dt = new DateTime(in_yr, in_mo, in_st, Convert.ToInt32(wert.RaceSynchTime.Substring(6, 2)), Convert.ToInt32(wert.RaceSynchTime.Substring(8, 2)), Convert.ToInt32(wert.RaceSynchTime.Substring(10, 2)));
                                // The literal uses the current culture's general pattern ("G"), so
                                // its text depends on the machine's regional setting.
                                in_s = "'" + dt.ToString("G", DateTimeFormatInfo.CurrentInfo) + "'";
                            }
                            catch
                            {//Format exception
                                in_s = "null";
                            }
                        }
                        else
                        {
                            in_s = "null";
                        }

                        // The master clock time follows the same layout and null rules.
                        int t_st = Convert.ToInt32(wert.TimeMasterClock.Substring(0, 2));
                        int t_mo = Convert.ToInt32(wert.TimeMasterClock.Substring(2, 2));
                        int t_yr = Convert.ToInt32(wert.TimeMasterClock.Substring(4, 2)) + 2000;
                        String t_s;
                        if (t_st != 0 && t_mo != 0)
                        {
                            try
                            {
                                DateTime dt = new DateTime(t_yr, t_mo, t_st, Convert.ToInt32(wert.TimeMasterClock.Substring(6, 2)), Convert.ToInt32(wert.TimeMasterClock.Substring(8, 2)), Convert.ToInt32(wert.TimeMasterClock.Substring(10, 2)));
                                t_s = "'" + dt.ToString("G", DateTimeFormatInfo.CurrentInfo) + "'";
                            }
                            catch
                            {//Format exception
                                t_s = "null";
                            }
                        }
                        else
                        {
                            t_s = "null";
                        }

                        // The module clock time follows them too.
                        int tu_st = Convert.ToInt32(wert.TimeModuleClock.Substring(0, 2));
                        int tu_mo = Convert.ToInt32(wert.TimeModuleClock.Substring(2, 2));
                        int tu_yr = Convert.ToInt32(wert.TimeModuleClock.Substring(4, 2)) + 2000;
                        String tu_s;
                        if (tu_st != 0 && tu_mo != 0)
                        {
                            try
                            {
                                DateTime dt = new DateTime(tu_yr, tu_mo, tu_st, Convert.ToInt32(wert.TimeModuleClock.Substring(6, 2)), Convert.ToInt32(wert.TimeModuleClock.Substring(8, 2)), Convert.ToInt32(wert.TimeModuleClock.Substring(10, 2)));
                                tu_s = "'" + dt.ToString("G", DateTimeFormatInfo.CurrentInfo) + "'";
                            }
                            catch
                            {//Format exception
                                tu_s = "null";
                            }
                        }
                        else
                        {
                            tu_s = "null";
                        }

                        // An existing Race row for this clock and liberation point is updated.
                        // Otherwise one is inserted and read back for its ID, and race_ID stays 0
                        // if that ID cannot be read.
                        OleDbDataReader raceReader = OLEDatabase.getInstance().queryDB("Select ID " +
                        "FROM Race " +
                        "Where Clock_ID = " + clock_ID + " AND LiberationPoints_ID = " + liberation_ID + ";");
                        int race_ID = 0;
                        if (raceReader.Read())
                        {
                            OLEDatabase.getInstance().executeStatement("UPDATE Race " +
                            "SET SyncTime = " + in_s + ", TimeMaster = " + t_s + ", TimeModul = " + tu_s + ", ParseStringRace = 'KEINES' " +
                            "Where Clock_ID = " + clock_ID + " AND LiberationPoints_ID = " + liberation_ID + ";");

                            try
                            {
                                race_ID = raceReader.GetInt32(0);
                            }
                            catch
                            { }
                        }
                        else
                        {
                            OLEDatabase.getInstance().executeStatement("INSERT INTO Race ( " +
                                "Clock_ID, LiberationPoints_ID, SyncTime, TimeMaster, TimeModul, ParseStringRace ) values (" +
                                 clock_ID + ", " + liberation_ID + "," + in_s + "," + t_s + "," + tu_s + ",'KEINES');");
                            
                            OleDbDataReader raceReader2 = OLEDatabase.getInstance().queryDB("Select ID " +
                            "FROM Race " +
                            "Where Clock_ID = " + clock_ID + " AND LiberationPoints_ID = " + liberation_ID + ";");
                            if (raceReader2.Read())
                            {
                                try
                                {
                                    race_ID = raceReader2.GetInt32(0);
                                }
                                catch
                                { }
                            }
                            raceReader2.Close();
                        }
                        raceReader.Close();
                        
                        // Each clocked pigeon is matched by association rule, birth year,
                        // registration letter and number. If several rows match, the last one read
                        // is used.
                        wert.RacePigeon.ForEach(wert2 =>
                        {
                            OleDbDataReader pigeonReader1 = OLEDatabase.getInstance().queryDB("Select p.ID " +
                                "FROM Pidgeon p , Rules r " +
                                "Where p.Regeln = r.ID AND r.Abkuerzung = '" + escapeSql(wert2.Association) + "' AND p.Geburtsjahr = " + Convert.ToInt32(wert2.GebJahr) +
                                " AND p.RegistrationLetter = '" + escapeSql(wert2.Regletter) + "' AND p.RegistrationNumber = " + Convert.ToInt32(wert2.Regnumber) + ";");

                            int pigeon_ID = 0;
                            while (pigeonReader1.Read())
                            {
                                try
                                {

                                    pigeon_ID = pigeonReader1.GetInt32(0);
                                }
                                catch
                                { }
                            }
                            pigeonReader1.Close();
                            // A pigeon unknown to the database has no row to be clocked for.
                            if (pigeon_ID == 0)
                                return;


                            // ClockingTime is hhmmss followed by DD and MM, with no year.
                            // "0730151205" gives 12 May at 07:30:15 in the year of the race's sync
                            // time, while a day or month of 0, or an invalid date, stores null.
                            int y_st = Convert.ToInt32(wert2.ClockingTime.Substring(6, 2));
                            int y_mo = Convert.ToInt32(wert2.ClockingTime.Substring(8, 2));
                            int day, month, year;
                            String y_s;

                            if (y_st != 0 && y_mo != 0)
                            {
                                day = Convert.ToInt32(wert2.ClockingTime.Substring(6, 2));
                                month = Convert.ToInt32(wert2.ClockingTime.Substring(8, 2));
                                year = in_yr;
                                try
                                {
                                    DateTime dt = new DateTime(year, month, day, Convert.ToInt32(wert2.ClockingTime.Substring(0, 2)), Convert.ToInt32(wert2.ClockingTime.Substring(2, 2)), Convert.ToInt32(wert2.ClockingTime.Substring(4, 2)));
                                    y_s = "'" + dt.ToString("G", DateTimeFormatInfo.CurrentInfo) + "'";
                                }
                                catch
                                {//Format exception
                                    y_s = "null";
                                }
                            }
                            else
                            {
                                y_s = "null";
                            }

                            // As with the race, the RacePigeon row is updated if present and
                            // inserted otherwise, and ParseStringRacePigeon is emptied.
                            OleDbDataReader pigeonRaceReader = OLEDatabase.getInstance().queryDB("Select * " +
                                "FROM RacePigeon " +
                                "Where Race_ID = " + race_ID + " AND Pidgeon_ID = " + pigeon_ID + ";");
                            if (pigeonRaceReader.Read())
                            {
                                OLEDatabase.getInstance().executeStatement("UPDATE RacePigeon " +
                                "SET ClockingTime = " + y_s + ", ParseStringRacePigeon = '' " +
                                "Where Race_ID = " + race_ID + " AND Pidgeon_ID = " + pigeon_ID + ";");
                            }
                            else
                            {
                                OLEDatabase.getInstance().executeStatement("INSERT INTO RacePigeon ( " +
                                    "Race_ID, Pidgeon_ID, ClockingTime, ParseStringRacePigeon) values (" +
                                     race_ID + ", " + pigeon_ID + ", " + y_s + " ,'');");
                            }
                            pigeonRaceReader.Close();
                            OLEDatabase.getInstance().closeConnection();
                        }
            );
                    }
                );
                #endregion

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        
        /// <summary>
        /// Progress callback registered by CallBack. Counters above maxValue are dropped so the bar
        /// never leaves the range set for the current stage; with maxValue 43, a counter of 50
        /// leaves the bar unchanged. statusInfo is not read.
        /// </summary>
        public int SetCallBackMethode(int statusInfo, int counter)
        {
            if(maxValue>=counter)
                setSynch_progressBarValue(counter);
            return 0;   // 0 = no error
        }
        /// <summary>
        /// The delegate is created anew and kept in the lpfnCallBack field, so it stays referenced
        /// after this method returns, then handed to uniSetCallBack. SynchProgress calls this
        /// before each transfer that reports progress.
        /// </summary>
        private void CallBack()
        {
            lpfnCallBack = null;
            lpfnCallBack = new intFunctionPtr(SetCallBackMethode);

            uniSetCallBack(lpfnCallBack);
           
        }
        /// <summary>
        /// Resets the synchronisation view: it hides the labels, boxes, buttons, bar and panel,
        /// clears the serial and owner text, and disposes and removes all five status images. It
        /// touches controls directly, so it must run on the window's thread.
        /// </summary>
        public void setComponentsFalse()
        {
            synchSerialNumber_label.Visible = false;
            synchSerialNumber_textBox.Visible = false;
            synchSerialNumber_textBox.Text = "";

            synchOwner_label.Visible = false;
            synchOwner_textBox.Visible = false;
            synchOwner_textBox.Text = "";

            synchClockDetails_label.Visible = false;

            synchNo_button.Visible = false;
            synchYes_button.Visible = false;

            synch_progressBar.Visible = false;
            synchClockProgress_label.Visible = false;

            synchClockDownload_label.Visible = false;
            synchClockCheck_label.Visible = false;
            synchClockMerge_label.Visible = false;
            synchClockUpload_label.Visible = false;

            SynchClock_flowLayoutPanel.Visible = false;


            if (synchClockDown_pictureBox.Image != null)
            {
                synchClockDown_pictureBox.Image.Dispose();
                synchClockDown_pictureBox.Image = null;
            }
            if (synchClockUpload_pictureBox.Image != null)
            {
                synchClockUpload_pictureBox.Image.Dispose();
                synchClockUpload_pictureBox.Image = null;
            }
            if (synchClockMerge_pictureBox.Image != null)
            {
                synchClockMerge_pictureBox.Image.Dispose();
                synchClockMerge_pictureBox.Image = null;
            }
            if (synchClockCheck_pictureBox.Image != null)
            {
                synchClockCheck_pictureBox.Image.Dispose();
                synchClockCheck_pictureBox.Image = null;
            }

            if (synchConnection_pictureBox.Image != null)
            {
                synchConnection_pictureBox.Image.Dispose();
                synchConnection_pictureBox.Image = null;
            }

            synchConnection_label.Visible = false;
        }

        private delegate void setNextautoButtonLinkLabelCallback(bool value);

        /// <summary>
        /// Also called by the polling worker of the automatic synchronisation.
        /// </summary>
        private void setNextautoButtonLinkLabel(bool value)
        {
            // Invoke blocks the calling thread until the window's thread has run this method with
            // the same value. The return keeps the calling thread from touching the controls
            // itself.
            if (this.InvokeRequired)
            {
                setNextautoButtonLinkLabelCallback d = new setNextautoButtonLinkLabelCallback(setNextautoButtonLinkLabel);
                this.Invoke(d, new object[] { value });
                return;
            }
            // One value enables or disables the Next and Auto buttons and all eight navigation
            // links together.
            synchNext_button.Enabled = value;
            synchAuto_button.Enabled = value;
            navHome_linkLabel.Enabled = value;
            navSynchronise_linkLabel.Enabled = value;
            navClub_linkLabel.Enabled = value;
            navMembers_linkLabel.Enabled = value;
            navClocks_linkLabel.Enabled = value;
            navRaces_linkLabel.Enabled = value;
            navSetup_linkLabel.Enabled = value;
            navLiberationPoints_linkLabel.Enabled = value;
        }

        private void setStartSynch()
        {
            // Asks the form: under Mono a control that has never been shown has no handle yet and
            // answers false on a worker thread, which would then create its handle there. The
            // setters below ask the form for the same reason.
            if (this.InvokeRequired)
            {
                setStartSynchCallback d = new setStartSynchCallback(setStartSynch);
                this.Invoke(d);
            }
            else
            {
                // Shows the connecting state and resets the upload label to its plain text, which
                // drops any race-mode note from an earlier run.
                synchConnection_label.Visible = true;
                synchConnection_label.Text = rm.GetString("EstablishingConnection");
                synchConnection_pictureBox.Image = Resources.in_arbeit011;

                synchClockUpload_label.Text = rm.GetString("UploadData");
            }
        }

        private void setStartSynchNoClock()
        {
            if (this.InvokeRequired)
            {
                setStartSynchNoClockCallback d = new setStartSynchNoClockCallback(setStartSynchNoClock);
                this.Invoke(d);
            }
            else
            {
                // When no clock is found, automatic synchronisation is also switched off and the
                // Auto button gets back its "AutoOn" text and its enabled state.
                synchConnection_pictureBox.Image = Resources.no;
                synchConnection_label.Text = rm.GetString("NoClockFound");

                synchNext_button.Enabled = true;
                autoSynch = false;
                synchAuto_button.Text = rm.GetString("AutoOn");
                synchAuto_button.Enabled = true;
            }
        }

        private void setSynchClockFound()
        {
            if (this.InvokeRequired)
            {
                setSynchClockFoundCallback d = new setSynchClockFoundCallback(setSynchClockFound);
                this.Invoke(d);
            }
            else
            {
                synchConnection_pictureBox.Image = Resources.ok;
                synchConnection_label.Text = rm.GetString("EVVOLIAConnected");
            }
        }

        private void setSynchSerialOwner(string serial, string name)
        {
            if (this.InvokeRequired)
            {
                setSynchSerialOwnerCallback d = new setSynchSerialOwnerCallback(setSynchSerialOwner);
                this.Invoke(d, new object[] { serial, name });
            }
            else
            {
                // Fills in the clock details before making their controls visible.
                synchSerialNumber_textBox.Text = serial;
                synchOwner_textBox.Text = name;

                synchSerialNumber_label.Visible = true;
                synchSerialNumber_textBox.Visible = true;
                synchOwner_label.Visible = true;
                synchOwner_textBox.Visible = true;
                synchClockDetails_label.Visible = true;
            }
        }

        private void setsynchClockUpload_label(String value)
        {
            // Appends the given text in parentheses to the upload label, so value X gives the
            // UploadData text followed by " (X)". SynchProgress uses it for the race-mode note.
            if (synchClockUpload_label.InvokeRequired)
            {
                setsynchClockUpload_labelCallback d = new setsynchClockUpload_labelCallback(setsynchClockUpload_label);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                synchClockUpload_label.Text = rm.GetString("UploadData") + " (" + value + ")";
            }
        }

        private delegate void setSynchImageCallback(PictureBox pictureBox, System.Drawing.Image image);

        /// <summary>
        /// Sets a status image of the synchronisation on the window's thread.
        /// </summary>
        private void setSynchImage(PictureBox pictureBox, System.Drawing.Image image)
        {
            // Invoke is synchronous, so the worker waits until each image is set, and successive
            // status images appear in the order SynchProgress sets them.
            if (this.InvokeRequired)
            {
                setSynchImageCallback d = new setSynchImageCallback(setSynchImage);
                this.Invoke(d, new object[] { pictureBox, image });
            }
            else
            {
                pictureBox.Image = image;
            }
        }

        private void setValueSynchYes_button(bool value)
        {
            // Goes through Invoke when called off the button's thread; otherwise it sets the Yes
            // button's enabled state directly.
            if (synchYes_button.InvokeRequired)
            {
                setValueSynchYes_buttonCallback d = new setValueSynchYes_buttonCallback(setValueSynchYes_button);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                synchYes_button.Enabled = value;
            }
        }
    }
}

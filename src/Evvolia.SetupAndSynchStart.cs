/*
 * Handles the setup page and the start of clock synchronisation. The setup handlers store or clear
 * the club logo in the Setup table, save club data and display options, and switch the interface
 * language by walking all controls and reloading their texts from the form's resources.
 * Synchronisation starts either as a single run (Next, then Yes or No) or as automatic polling on
 * a worker thread. In both cases startSynch reads the clock's version reply, finds the owning
 * member by serial number, and then hands over to a SynchProgress thread. These methods coordinate
 * through shared form fields: repeat, autoSynch, lastSerialNumber, synchThread, versionCommand and
 * the cached informationData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Data.OleDb;
using System.Threading;
using ADOX;
using System.IO; 
using System.Drawing.Imaging;
using Evvolia;





namespace Evvolia
{
public partial class Evvolia : Form
{
        /// <summary>
        /// Lets the user pick a GIF and checks its extension and encoded size. It stores the bytes
        /// as the Clublogo BLOB of Setup row 1, then shows a copy and keeps the loaded image in the
        /// Setup singleton. Every exception, including the two thrown on purpose below, ends in the
        /// single PictureLoadFailed message.
        /// </summary>
        private void SetupLoadclubLogo_button_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialogicon = new OpenFileDialog();
                openFileDialogicon.InitialDirectory = "";
                openFileDialogicon.Filter = "club logo (*.gif)|*.gif";
                // The dialog result is not read; when nothing is chosen FileName stays empty and
                // the check below skips all further work.
                openFileDialogicon.ShowDialog();

                if (!openFileDialogicon.FileName.Equals("") && openFileDialogicon.FileName != null)
                {
                    // Only the last three characters are compared, ignoring case, so
                    // "C:\club\logo.Gif" yields "Gif" and passes.
                    if (!openFileDialogicon.FileName.Substring(openFileDialogicon.FileName.Length - 3).Equals("gif", StringComparison.OrdinalIgnoreCase))
                    {
                        // Thrown only to reach the catch block and its load-failed message.
                        throw new Exception();
                    }

                    Image picicon = Image.FromFile(openFileDialogicon.FileName);
                    // The image is re-encoded as GIF, so the size limit applies to the re-encoded
                    // bytes rather than to the file on disk.
                    byte[] pic = ImageToByteArray(picicon, ImageFormat.Gif);
                    // Any logo above 78050 encoded bytes is rejected, and the database and the
                    // displayed logo stay as they were.
                    if (pic.Length > 78050)
                    {
                        MessageBox.Show(rm.GetString("MaxPictureSize")
                                            , rm.GetString("PictureToLarge")
                                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                        picicon.Dispose();
                    }
                    else
                    {
                        // The old displayed image is disposed before the write, so if the write
                        // fails the picture box is left empty.
                        if (SetupLogoPictureBoxpictureBox.Image != null)
                        {
                            SetupLogoPictureBoxpictureBox.Image.Dispose();
                            SetupLogoPictureBoxpictureBox.Image = null;
                        }
                        string statement = "UPDATE Setup SET Clublogo = @Clublogo WHERE ID = 1;";
                        // updateBLOB is expected to return 0 on success; any other value is
                        // handled as a failed write.
                        long result = OLEDatabase.getInstance().updateBLOB(statement, "Clublogo", pic);
                        if (result != 0)
                        {
                            picicon.Dispose();
                            throw new Exception();
                        }
                        // The picture box gets a separate Bitmap copy while the singleton keeps
                        // picicon itself, so disposing the box image later does not touch the
                        // singleton's logo.
                        SetupLogoPictureBoxpictureBox.Image = new System.Drawing.Bitmap(picicon);
                        Setup.getInstance().Clublogo = picicon;
                    }
                }
            }
            catch
            {
                MessageBox.Show(rm.GetString("PictureLoadFailed")
                                , rm.GetString("PictureLoadFailedTitel")
                                , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the displayed logo, overwrites the BLOB and clears the singleton's logo. Errors
        /// are swallowed without a message; if the write fails, the box is already empty but the
        /// singleton still holds the old logo.
        /// </summary>
        private void SetupEraseclubLogo_button_Click(object sender, EventArgs e)
        {
            try
            {
                if (SetupLogoPictureBoxpictureBox.Image != null)
                {
                    SetupLogoPictureBoxpictureBox.Image.Dispose();
                    SetupLogoPictureBoxpictureBox.Image = null;
                }
                string statement = "UPDATE Setup SET Clublogo = @Clublogo WHERE ID = 1;";
                // A one-byte zero array is written in place of the logo bytes, not a database
                // null.
                byte[] pic = new byte[1];
                long result = OLEDatabase.getInstance().updateBLOB(statement, "Clublogo", pic);
                if (result != 0)
                {
                    throw new Exception();
                }
                Setup.getInstance().Clublogo = null;
            }
            catch { }
        }

        /// <summary>
        /// Encodes the image in the given format into a memory stream and returns the bytes.
        /// ToArray returns the whole buffer whatever the stream position is, and the image itself
        /// is not disposed here.
        /// </summary>
        private byte[] ImageToByteArray(System.Drawing.Image Bild, System.Drawing.Imaging.ImageFormat format)
        {
            MemoryStream ms = new MemoryStream();
            Bild.Save(ms, format);
            ms.Flush();
            return ms.ToArray();
        }

        /// <summary>
        /// On MouseClick the check box has already toggled, so Checked is the new value, and the
        /// whole setup is saved at once.
        /// </summary>
        private void setupShowPigComment_checkBox_MouseClick(object sender, MouseEventArgs e)
        {
            Setup.getInstance().ShowPigComments = setupShowPigComment_checkBox.Checked;
            DBCommunication.getInstance().saveSetup();
        }

        private void clubName_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each of the four address boxes hands its key filtering to Zeichen_0x20_0x7F.
            Zeichen_0x20_0x7F(e);
        }

        private void clubStreet_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Zeichen_0x20_0x7F(e);
        }

        private void locality_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Zeichen_0x20_0x7F(e);
        }

        private void postcode_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Zeichen_0x20_0x7F(e);
        }

        /// <summary>
        /// Copies the selected coding's abbreviation into the text box, which is editable only for
        /// the entry with digit 0. Picking index 1 is redirected to index 0; for example, choosing
        /// the second entry ends with the first entry selected and its abbreviation shown editable.
        /// </summary>
        private void clubAbbre_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RaceCoding raceCoding = clubAbbre_comboBox.SelectedItem as RaceCoding;
            if (raceCoding.digit == 0)
            {
                clubAbbre_textBox.Enabled = true;
                clubAbbre_textBox.Text = raceCoding.abkuerzung;
            }
            else
            {
                clubAbbre_textBox.Enabled = false;
                clubAbbre_textBox.Text = raceCoding.abkuerzung;
            }
            if (clubAbbre_comboBox.SelectedIndex == 1)
            {
                // Setting SelectedIndex raises SelectedIndexChanged again, so this handler runs
                // nested for index 0 before the lines below repeat its effect.
                clubAbbre_comboBox.SelectedIndex = 0;
                RaceCoding firstCoding = clubAbbre_comboBox.SelectedItem as RaceCoding;
                clubAbbre_textBox.Enabled = true;
                clubAbbre_textBox.Text = firstCoding.abkuerzung;
            }

        }

        private void clubRules_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lets through only ASCII letters and backspace. Any other key, such as '7', a space or
        /// 'ä', gives IndexOf -1 and is marked handled, so it never reaches the box.
        /// </summary>
        private void clubAbbre_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string allowedChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz\b";

            if (allowedChars.IndexOf(e.KeyChar.ToString()) < 0)
            {
                e.Handled = true;
                return;
            }
            
        }

        /// <summary>
        /// When focus leaves the mode combo, index 0 turns marker checking on and calls
        /// setMetrischImperial(true). Every other index turns both off. The setup is then saved.
        /// </summary>
        private void setupMode_comboBox_Leave(object sender, EventArgs e)
        {
            if (setupMode_comboBox.SelectedIndex == 0)
            { 
                Setup.getInstance().CheckMarkers = true;
                setMetrischImperial(true);
            }
            else
            { 
                Setup.getInstance().CheckMarkers = false;
                setMetrischImperial(false);
            }

            DBCommunication.getInstance().saveSetup();

        
        }

        /// <summary>
        /// Shows or hides the abbreviation label, text box and combo together.
        /// </summary>
        private void setClockVisible(bool value)
        {
            clubAbbre_label.Visible = value;
            clubAbbre_textBox.Visible = value;
            clubAbbre_comboBox.Visible = value;
        }

        /// <summary>
        /// Writes the club page to the database only while activeTabpage is 7; on any other page
        /// nothing is written. It returns true on every path.
        /// </summary>
        private bool saveSetup()
        {
            if (activeTabpage == 7)
            {
                // The selected Rules object is carried in the Tag of clubRules_textbox, and its id
                // is written to Regeln.
                Rules setRules = clubRules_textbox.Tag as Rules;
                RaceCoding raceCoding = clubAbbre_comboBox.SelectedItem as RaceCoding;

                if (raceCoding != null)
                {
                    string abkuerzung = clubAbbre_textBox.Text;
                    // Looks up the abbreviation currently typed. If a row with a non-null Digit
                    // exists, its digit overwrites the digit of the selected item. For example,
                    // with the digit-0 entry selected and the abbreviation of a digit-3 row typed,
                    // RaceCode becomes 3 and the digit-0 row is not renamed.
                    OleDbDataReader l = OLEDatabase.getInstance().queryDB("SELECT ID, Abkuerzung, Club, Digit FROM RaceCoding WHERE Abkuerzung = '" + escapeSql(abkuerzung) + "';");
                    if (l.Read())
                    {
                        if (!l.IsDBNull(3))
                        {
                            raceCoding.digit = l.GetInt32(3);
                        }
                    }
                    l.Close();
                    // Regeln and RaceCode are numeric, so they are written unquoted; the text
                    // fields go through escapeSql.
                    OLEDatabase.getInstance().executeStatement("UPDATE Clubdata SET Regeln =" + setRules.id + ", Name = '" + escapeSql(clubName_textBox.Text) + "', Strasse = '" + escapeSql(clubStreet_textBox.Text) + "', PLZ = '" + escapeSql(postcode_textBox.Text) + "', Ort = '" + escapeSql(locality_textBox.Text) + "', RaceCode = " + raceCoding.digit + " WHERE ID = 1");
                    // Only the free entry, digit 0, has its stored abbreviation replaced by the
                    // typed text.
                    if (raceCoding.digit == 0)
                    {
                        OLEDatabase.getInstance().executeStatement("UPDATE RaceCoding SET Abkuerzung = '" + escapeSql(clubAbbre_textBox.Text) + "' WHERE Digit = 0;");
                    }
                }
                else
                {
                    // Without a selected coding, only the name and address fields are written;
                    // Regeln and RaceCode keep their stored values.
                    OLEDatabase.getInstance().executeStatement("UPDATE Clubdata SET Name = '" + escapeSql(clubName_textBox.Text) + "', Strasse = '" + escapeSql(clubStreet_textBox.Text) + "', PLZ = '" + escapeSql(postcode_textBox.Text) + "', Ort = '" + escapeSql(locality_textBox.Text) + "' WHERE ID = 1");
                }

                
            }
            return true;
            
        }

        private void setupLanguage_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is compared with the index mapped from the stored code, so only a
            // real change saves and relayouts.
            if (setupLanguage_comboBox.SelectedIndex != getIntLanguage())
            {
                Setup.getInstance().SWLanguage = getStringLanguage();
                DBCommunication.getInstance().saveSetup();
                // The UI culture must be set before changeLayout, because
                // ResourceManager.GetString without a culture argument reads CurrentUICulture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Setup.getInstance().SWLanguage);
                changeLayout();
            }
        }

        /// <summary>
        /// Recursively applies one language to a control and its children. Location is moved when
        /// the resources hold one, and Text is replaced except on the two version labels,
        /// Pidgeon_listView and the active form. Known list views get their column headers, and
        /// controls using a known context menu get its item texts. The active form's title comes
        /// from "$this.Text". Children whose type is in excludeList are skipped together with their
        /// own children.
        /// </summary>
        public void SetTextPropertysForAllControls(Control control, ResourceManager resources)
        {

            
            // A missing Location entry returns null and leaves the control where it is.
            object locationObj = resources.GetObject(control.Name + ".Location");

            if (locationObj != null)
                control.Location = (System.Drawing.Point)locationObj;

            if (control != homeDLLVersion_label && control != homeProgrammVersion_label) //Aktualisieren des Versionschecker labels vom Treiber und Programm soll nicht übersetzt werde, weil dieses schon übersetzt wird
            {
                    if (control != Pidgeon_listView && control != Form.ActiveForm)
                    {
                        control.Text = resources.GetString(control.Name + ".Text");
                    }
            }

            // Column headers are set by position with designer resource keys, so reordering
            // columns changes which header gets which text.
            if (control == home_listView)
            { 
                home_listView.Columns[0].Text = resources.GetString("columnHeader13.Text");
                home_listView.Columns[1].Text = resources.GetString("columnHeader14.Text");
                home_listView.Columns[2].Text = resources.GetString("columnHeader15.Text");
            }
            else if (control == member_ListView) 
            { 
                member_ListView.Columns[0].Text = resources.GetString("MemberName_ListView.Text");
                member_ListView.Columns[1].Text = resources.GetString("LoftNumber.Text");
                member_ListView.Columns[2].Text = resources.GetString("numberClocks.Text");
            }
            else if (control == clock_listView) 
            { 
                clock_listView.Columns[0].Text = resources.GetString("columnHeader5.Text");
                clock_listView.Columns[1].Text = resources.GetString("columnHeader6.Text");
                clock_listView.Columns[2].Text = resources.GetString("columnHeader7.Text");
                clock_listView.Columns[3].Text = resources.GetString("columnHeader8.Text");
                clock_listView.Columns[4].Text = resources.GetString("columnHeader9.Text");
            }
            else if (control == races_listView) 
            { 
                races_listView.Columns[0].Text = resources.GetString("columnHeader17.Text");
                races_listView.Columns[1].Text = resources.GetString("columnHeader1.Text");
                races_listView.Columns[2].Text = resources.GetString("columnHeader2.Text");
                races_listView.Columns[3].Text = resources.GetString("columnHeader3.Text");
                races_listView.Columns[4].Text = resources.GetString("columnHeader4.Text");
                races_listView.Columns[5].Text = resources.GetString("columnHeader19.Text");
                races_listView.Columns[6].Text = resources.GetString("columnHeader18.Text");
            }
            else if (control == Pidgeon_listView) 
            { 
                Pidgeon_listView.Columns[0].Text = resources.GetString("columnHeader10.Text");
                Pidgeon_listView.Columns[1].Text = resources.GetString("columnHeader11.Text");
                Pidgeon_listView.Columns[2].Text = resources.GetString("columnHeader12.Text");
                Pidgeon_listView.Columns[3].Text = resources.GetString("columnHeader16.Text");
            }
            else if (control == addEdiTimeRing_listViewEx) 
            { 
                addEdiTimeRing_listViewEx.Columns[0].Text = resources.GetString("columnHeader24.Text");
                addEdiTimeRing_listViewEx.Columns[1].Text = resources.GetString("columnHeader25.Text");
            }
            else if (control == distance_listViewEx) 
            { 
                distance_listViewEx.Columns[0].Text = resources.GetString("columnHeader20.Text");
                distance_listViewEx.Columns[1].Text = resources.GetString("columnHeader30.Text");
            }
            else if (control == result_listViewEx) 
            { 
                result_listViewEx.Columns[0].Text = resources.GetString("columnHeader40.Text");
                result_listViewEx.Columns[1].Text = resources.GetString("columnHeader41.Text");
                result_listViewEx.Columns[2].Text = resources.GetString("columnHeader42.Text");
                result_listViewEx.Columns[3].Text = resources.GetString("columnHeader43.Text");
                result_listViewEx.Columns[4].Text = resources.GetString("columnHeader44.Text");
                result_listViewEx.Columns[5].Text = resources.GetString("columnHeader45.Text");
                // Column 6 of the result list is not set here and keeps its current header.
                result_listViewEx.Columns[7].Text = resources.GetString("columnHeader21.Text");      
            }
            else if (control == statusRace_listViewEx)
            { 
                statusRace_listViewEx.Columns[0].Text = resources.GetString("columnHeader33.Text");
                statusRace_listViewEx.Columns[1].Text = resources.GetString("columnHeader34.Text");
                statusRace_listViewEx.Columns[2].Text = resources.GetString("columnHeader35.Text");
                statusRace_listViewEx.Columns[3].Text = resources.GetString("columnHeader36.Text");
            }

            // The match is on the control's ContextMenuStrip, so this runs for every control that
            // uses one of these menus. Items at indices 2 and 5 of the member and race menus are
            // left as they are.
            if (control.ContextMenuStrip == Member_contextMenuStrip)
                { 
                    Member_contextMenuStrip.Items[0].Text = resources.GetString("EditMember_toolStripMenuItem.Text");
                    Member_contextMenuStrip.Items[1].Text = resources.GetString("DeleteMember_toolStripMenuItem.Text");
                    Member_contextMenuStrip.Items[3].Text = resources.GetString("Pigeon_toolStripMenuItem.Text");
                    Member_contextMenuStrip.Items[4].Text = resources.GetString("Clocks_toolStripMenuItem.Text");
                    Member_contextMenuStrip.Items[6].Text = resources.GetString("restoreMember_ToolStripMenuItem.Text");     
                }

            else if (control.ContextMenuStrip == Pigeon_contextMenuStrip)
                    {
                        Pigeon_contextMenuStrip.Items[0].Text = resources.GetString("editPigeonToolStripMenuItem.Text");
                        Pigeon_contextMenuStrip.Items[1].Text = resources.GetString("deletePigeonToolStripMenuItem.Text");
                       
                    }

            else if (control.ContextMenuStrip == Clock_contextMenuStrip)
                        {
                            Clock_contextMenuStrip.Items[0].Text = resources.GetString("deleteClockToolStripMenuItem.Text");
                        }

            else if (control.ContextMenuStrip == Race_contextMenuStrip)
                        {
                            Race_contextMenuStrip.Items[0].Text = resources.GetString("editRacesToolStripMenuItem.Text");
                            Race_contextMenuStrip.Items[1].Text = resources.GetString("deletePointToolStripMenuItem.Text");
                            Race_contextMenuStrip.Items[3].Text = resources.GetString("distanceToolStripMenuItem.Text");
                            Race_contextMenuStrip.Items[4].Text = resources.GetString("statusToolStripMenuItem.Text");
                            Race_contextMenuStrip.Items[5].Text = resources.GetString("calculateToolStripMenuItem.Text");
                            Race_contextMenuStrip.Items[7].Text = resources.GetString("addEditOtherCockToolStripMenuItem.Text");
                            Race_contextMenuStrip.Items[8].Text = resources.GetString("exportAsXMLToolStripMenuItem.Text");
                        }

            // The form's own title is stored under "$this.Text" rather than under the form's name,
            // so it is set separately here.
            if (control == Form.ActiveForm)
            {
                control.Text = resources.GetString("$this.Text");
            }

            foreach (Control childControl in control.Controls)
            {
                // Types are compared exactly, so controls of types derived from an excluded type
                // are still translated.
                if (!excludeList.Contains(childControl.GetType()))
                    SetTextPropertysForAllControls(childControl, resources);
            }

        }

        /// <summary>
        /// Rebuilds excludeList so combo boxes, numeric fields and text boxes keep their user
        /// content and item lists. It then walks the whole form with layout suspended and resumes
        /// layout once at the end.
        /// </summary>
        private void changeLayout()
        {
            //Liste mit Controls die nicht angepasst werden sollen. Datum Eigenschaft funktioniert schon
            excludeList = new List<object>();
            // These throwaway instances are created only to obtain their runtime types.
            ComboBox com = new ComboBox();
            excludeList.Add(com.GetType());

            NumericUpDown num = new NumericUpDown();
            excludeList.Add(num.GetType());

            TextBox tt = new TextBox();
            excludeList.Add(tt.GetType());

            this.SuspendLayout();
            // A ResourceManager built from the form's type reads the resources generated for this
            // form, in the culture set just before.
            ResourceManager resourcesManager = new ResourceManager(this.GetType());
            SetTextPropertysForAllControls(this, resourcesManager);
            resourcesManager.ReleaseAllResources();

            this.ResumeLayout();
        }

       private void setCurrentTimeFormat()
        {
            // CustomFormat is shown only by a DateTimePicker whose Format is Custom; the patterns
            // follow the current culture, so this is re-read after a language change.
            races_dateTimePicker.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
            raceTime_dateTimePicker.CustomFormat = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
        }

       /// <summary>
       /// Maps the stored language code to the combo index: "" or "en" gives 0, "de" gives 1, "bg"
       /// gives 2 and any other code gives 0. It must stay in step with getStringLanguage.
       /// </summary>
       public int getIntLanguage()
       {
           if (Setup.getInstance().SWLanguage.Equals("") || Setup.getInstance().SWLanguage.Equals("en"))
               return 0;
           else if (Setup.getInstance().SWLanguage.Equals("de"))
               return 1;
           else if (Setup.getInstance().SWLanguage.Equals("bg"))
               return 2;
               
           else
               return 0;
       }

       /// <summary>
       /// Inverse of getIntLanguage; any index outside 0 to 2, such as -1 with nothing selected,
       /// gives "en".
       /// </summary>
       public string getStringLanguage()
       {
           if (setupLanguage_comboBox.SelectedIndex == 0)
               return "en";
           else if (setupLanguage_comboBox.SelectedIndex == 1)
               return "de";
           else if (setupLanguage_comboBox.SelectedIndex == 2)
               return "bg";
           else
               return "en";
       }

       private void navSynchronise_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
       {
           // Club data is saved before the page changes, so edits on the club page are written
           // when leaving it.
           if (!saveSetup())
           {
               return;
           }
           // All links are first enabled and reset, and then this link is disabled and given the
           // highlight colours so it alone stands out.
           LinkLabelsEnabledTrue();
           navSynchronise_linkLabel.Enabled = false;
           LinkedLabelsLeaved();
           navSynchronise_linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
           navSynchronise_linkLabel.BackColor = Color.FromArgb(101, 40, 122);
           // activeTabpage 2 marks the synchronisation page, while the tab control index for it is
           // 1; the two numberings differ.
           activeTabpage = 2;
           setComponentsFalse();
           this.tabControl1.SelectedIndex = 1;
       }

       private void navSynchronise_linkLabel_MouseEnter(object sender, EventArgs e)
       {
           navSynchronise_linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
           navSynchronise_linkLabel.BackColor = Color.FromArgb(101, 40, 122);
       }

       private void navSynchronise_linkLabel_MouseLeave(object sender, EventArgs e)
       {
           // The highlight colours stay while the synchronisation page is active, and are reset
           // only on other pages.
           if (activeTabpage != 2)
           {
               navSynchronise_linkLabel.LinkColor = Color.FromArgb(101, 40, 122);
               navSynchronise_linkLabel.BackColor = Color.FromArgb(242, 242, 242);
           }
       }

       private void synchNext_button_Click(object sender, EventArgs e)
       {
           // No synchronisation starts while printing is in progress.
           if (Setup.getInstance().printing)
           {
               MessageBox.Show(rm.GetString("EVVOLIAPrint"), rm.GetString("EVVOLIAPrintTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
               return;
           }
           setComponentsFalse();
           setNextautoButtonLinkLabel(false);
           bool[] flag = { true, true };
           // startSynch is called directly here, so a single run executes on the UI thread with
           // single mode and port search allowed.
           startSynch(flag);
       }

       private void synchAuto_button_Click(object sender, EventArgs e)
       {
           // Stopping: clearing repeat and autoSynch ends the polling loop in startSynch, and the
           // worker thread is aborted.
           if (autoSynch)
           {
               this.synchAuto_button.Text = rm.GetString("AutoOn");
               repeat = false;
               // The clock exchange is cancelled before the worker is aborted.
               uniCancel();
               if (synchThread != null)
               {
                   synchThread.Abort();
               }
               setComponentsFalse();
               this.synchNext_button.Enabled = true;
               setLinkLabeTrue(true);
               autoSynch = false;
               try
               {
                   // The port number comes from Comport after its first three characters; for
                   // example "COM4" gives 4. Any failure, including a non-numeric rest, is
                   // ignored.
                   Thread.Sleep(250); uniOpenComms(Convert.ToInt32(Setup.getInstance().Comport.Substring(3))); //Ausweichkomport, damit nicht sehr oft der Busy-Fehler kommen kann
               }
               catch { }
           }
           else
           {
               if (Setup.getInstance().printing)
               {
                   MessageBox.Show(rm.GetString("EVVOLIAPrint"), rm.GetString("EVVOLIAPrintTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
               }
               this.synchAuto_button.Text = rm.GetString("AutoOff");
               this.synchNext_button.Enabled = false;
               autoSynch = true;
               setLinkLabeTrue(false);
               bool[] flag = { false, true };
               // A reset to -1 makes the first clock seen count as new, even if it is the one from
               // the last run.
               lastSerialNumber = -1;
               // The polling runs on the worker thread, as after each clock, so the window answers
               // while it waits for a clock.
               synchThread = new Thread(new ParameterizedThreadStart(startSynch));
               synchThread.Start(flag);
           }
       }

       private void synchNo_button_Click(object sender, EventArgs e)
       {
           // Declining hides the confirmation state and makes Next, Auto and the links usable
           // again.
           setComponentsFalse();
           setNextautoButtonLinkLabel(true);
       }

       private void synchYes_button_Click(object sender, EventArgs e)
       {
           if (Setup.getInstance().printing)
           {
               MessageBox.Show(rm.GetString("EVVOLIAPrint"), rm.GetString("EVVOLIAPrintTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
               setComponentsFalse();
               setNextautoButtonLinkLabel(true);
               return;
           }
           // Confirming starts SynchProgress on a new thread in single mode.
           startSynchThread(true);
       }

       /// <summary>
       /// o must be a bool[2]: [0] single mode, [1] port search allowed.
       /// </summary>
       private void startSynch(Object o)
       {
           try
           {
               // A wrong argument type throws and ends in the general catch below.
               bool[] flags = (bool[])o;
               bool single = flags[0];
               bool search_com = flags[1];
               
               setStartSynch();
               int serialNumber = 0;
               // Set on every start; the loop ends when repeat is cleared or, in auto mode, when
               // autoSynch is switched off.
               repeat = true;
               // Auto mode also ends once switched off, since a poll restarted after a clock sets
               // repeat again.
               while (repeat && (single || autoSynch))
               {
                   Member tmpMember = new Member();
                   versionCommand = this.getVersionCommand();
                   // Element 2 of the version reply is the clock's serial number, and 0 is handled
                   // as no clock answering.
                   serialNumber = Convert.ToInt32(versionCommand[2]);
                   if (serialNumber == 0)
                   {
                       // The port is searched only when allowed and no port has been found yet. A
                       // failed search shows the no-clock state and leaves the method, in auto
                       // mode as well.
                       if (search_com && !Setup.getInstance().FoundComport)
                       {
                           if (SearchComport())
                           {
                               versionCommand = this.getVersionCommand();
                               serialNumber = Convert.ToInt32(versionCommand[2]);
                           }
                           else
                           {
                       setStartSynchNoClock();
                       setNextautoButtonLinkLabel(true);

                       return;
                           }
                       }
                   }

                   if (serialNumber > 0)
                   {
                       // In auto mode a clock whose serial equals lastSerialNumber is skipped
                       // until a different one answers. For example, with 1234 last handled, 1234
                       // still attached is ignored and 5678 is processed. Single mode always
                       // processes.
                       if (single || (lastSerialNumber != serialNumber))
                       {
                           lastSerialNumber = serialNumber;
                           setSynchClockFound();
                           // The clock is joined to its member by member_ID, so an unregistered
                           // serial, or a clock without a member, returns no row.
                           OleDbDataReader d = OLEDatabase.getInstance().queryDB("Select m.ID, m.Name, c.ID, c.FirmwareRB FROM Clock AS c INNER JOIN Member AS m ON c.member_ID = m.ID Where c.SerialNumber = " + serialNumber + ";");
                           if (d.Read())
                           {
                               string firmware="";
                               if (!d.IsDBNull(0))
                               {
                                   tmpMember.id = d.GetInt32(0);
                                   // The member and clock ids are kept in form fields beyond this
                                   // method.
                                   synch_member_ID = d.GetInt32(0);
                               }
                               if (!d.IsDBNull(1))
                               {
                                   tmpMember.name = d.GetString(1);
                               }
                               if (!d.IsDBNull(2))
                               {
                                   synch_ClockID = d.GetInt32(2);
                               }
                               if (!d.IsDBNull(3))
                               {
                                   firmware = d.GetString(3);
                               }

                               setSynchSerialOwner(serialNumber.ToString(), tmpMember.name);

                               // In single mode the loop stops here and the run continues in the
                               // Yes or No handler.
                               if (single)
                               {
                                   synchNo_button.Visible = true;
                                   synchYes_button.Visible = true;
                                   synchYes_button.Enabled = true;
                                   synchNo_button.Enabled = true;
                                   repeat = false;
                                   synchYes_button.Focus();
                               }
                               // If the stored firmware, read as empty when null, differs from
                               // element 4, then firmware, BIOS and country are updated from
                               // elements 4, 5 and 3. Element 6 of the shared versionCommand is
                               // set to "1" to mark the change.
                               if (!firmware.Equals(versionCommand[4]))
                               {
                                   OLEDatabase.getInstance().executeStatement("UPDATE Clock SET FirmwareRB = '" + escapeSql(versionCommand[4]) + "', BIOSRB = '" + escapeSql(versionCommand[5]) + "', CountryRB = '" + escapeSql(versionCommand[3]) + "' WHERE SerialNumber = " + Convert.ToInt32(versionCommand[2]) + ";");
                                   versionCommand[6] = "1";
                               }
                               
                               // In auto mode polling stops and the SynchProgress thread takes
                               // over with single set to false.
                               if (!single)
                               {
                                   repeat = false;
                                   startSynchThread(false);
                               }
                           }
                           else 
                           {
                               // An unknown clock in auto mode only changes the image; repeat
                               // stays set and its serial is already in lastSerialNumber, so
                               // polling continues without reporting it again.
                               if (!single)
                               {
                                   setSynchImage(this.synchConnection_pictureBox, global::Evvolia.Properties.Resources.in_arbeit011);
                               }
                               else
                               {
                               MessageBox.Show(rm.GetString("ClockUnknownToDatabase"), rm.GetString("UnknownClock"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                               this.synchConnection_pictureBox.Image = global::Evvolia.Properties.Resources.no;
                               setNextautoButtonLinkLabel(true);
                               repeat = false;
                               }
                           }
                           d.Close();
                           // Skips the no-clock handling below once a clock has been handled.
                           continue;
                       }
                   }
                   // Reached when the serial is 0, or in auto mode when it is unchanged. Single
                   // mode reports no clock and ends, while auto mode polls again at once.
                   if (single)
                   { 
                      this.synchConnection_pictureBox.Image = global::Evvolia.Properties.Resources.no;
                      synchConnection_label.Text = rm.GetString("NoClockFound");
                      MessageBox.Show(rm.GetString("NoBaseStationFound1") + "\n" + rm.GetString("NoBaseStationFound2"), rm.GetString("NoBaseStationFound"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                      setNextautoButtonLinkLabel(true);
                      repeat = false;
                   }
               }
           }
           catch (ThreadAbortException)
           {
               // Switching the automatic synchronisation off ends its worker here.
           }
           catch
           {
               // A failed version reply or database read ends the synchronisation as a missing
               // clock does, with the buttons and links usable again.
               setStartSynchNoClock();
               setNextautoButtonLinkLabel(true);
           }
       }

        private void startSynchThread(bool single)
        {
            // Reassigning synchThread means that switching Auto off afterwards aborts this
            // SynchProgress thread, not the polling thread.
            synchThread = new Thread(new ParameterizedThreadStart(SynchProgress));
            synchThread.Start(single);

        }


        /// <summary>
        /// Überprüft ob Firmware bzw. Sprache der Clock korrekt ist
        /// </summary>
        public bool checkLanguageFirmware(string[] versionCommand)
        {
            // Required firmware language and minimum version come from the rules linked to the
            // club. An unreadable language stays empty; an unreadable version stays "0", no minimum.
            OleDbDataReader l = OLEDatabase.getInstance().queryDB("SELECT r.FWLanguage, r.FWVersion FROM Clubdata c inner join ClubRules r on c.Regeln = r.ID;");
            String FWLanguage = "";
            String FWVersion = "0";
            if (l.Read())
            {
                try
                {
                    FWLanguage = l.GetString(0);
                }
                catch { }
                
                try{FWVersion = l.GetString(1);}catch{}
            }
            l.Close();
            // True only when element 3 equals the rule's language exactly and element 4 as an
            // integer is at least the minimum. For example, with minimum "120", "121" passes and
            // "119" fails. A non-numeric version makes Convert.ToInt32 throw to the caller.
            if (versionCommand[3].Equals(FWLanguage) && (Convert.ToInt32(versionCommand[4]) >= Convert.ToInt32(FWVersion)))
            {
                return true;
            }
           return false;
        }

        public int getPigeonCount()
        {
            // The clock's information reply is cached in informationData and shared with
            // existsRace, so only the first of these calls queries the clock.
            if (informationData == null)
            {
                informationData = new StringBuilder(250);
                int status = uniInformationCommand(informationData, 250);
                // A failed fetch is not kept, so the next call asks the clock again.
                if (status != 0)
                { informationData = null; return 0; }

            }
            // Characters 1 to 4 are read as hexadecimal; for example, a reply beginning "x0012"
            // gives 18 pigeons.
            return int.Parse(informationData.ToString().Substring(1, 4), System.Globalization.NumberStyles.HexNumber);
        }

        public bool existsRace()
        {
            if (informationData == null)
            {
                informationData = new StringBuilder(250);
                int status = uniInformationCommand(informationData, 250);
                // A failed fetch is reported as a race being present, and is not kept.
                if (status != 0)
                { informationData = null; return true; }

            }
            // The reply needs more than 89 characters so that characters 5 to 88 exist; a shorter
            // reply counts as a race being present.
            if (informationData.Length > 89)
            {
                String tmp = informationData.ToString().Substring(5, 84);
                // No race is reported only when the first 80 of those 84 characters are all '0'.
                return !tmp.StartsWith("00000000000000000000000000000000000000000000000000000000000000000000000000000000");
            }
            else
                return true;
        }

        public bool loadRaceData()
        {
            try
            {
                // Race data is downloaded into races.txt; a non-zero status or any exception gives
                // false.
                int status = uniDownloadRaceData("races.txt");
                if (status != 0)
                {
                    return false;
                }
                else
                {
                    return true;

                }
            }
            catch
            {
                return false;
            }

        }


        /// <summary>
        /// Holt sich aus der Datenbank alle zu übertragenen Bibliotheksdatensätze und überträgt sie zum Clock.
        /// </summary>
        private int UploadLibPointData()
        {
            // Shows the upload as in progress and gets the records to send from SynchroniseClock.
            // When there are records, it calls CallBack, sets the progress maximum to their count
            // and uploads them. With none, progress is shown full at 1 of 1. It returns the upload
            // status, or 0 when nothing was sent.
            int status=0;
            setSynchImage(synchClockUpload_pictureBox, global::Evvolia.Properties.Resources.in_arbeit011);
            List<string> list = SynchroniseClock.getInstance().generateUploadLiberationPointSets();
            if (list.Count > 0)
            {
                CallBack();
                // maxValue is a form field kept in step with the progress bar maximum.
                maxValue = list.Count;

                setSynch_progressBarMax(list.Count);

                setSynch_progressBarValue(0);

                status = SynchroniseClock.getInstance().UploadLiberationPointSets(list);
            }
            else
            {
                maxValue = 1;
                setSynch_progressBarMax(1);
                setSynch_progressBarValue(1);
            }
            return status;
        
        }

        /// <summary>
        /// Returns four strings: SyncClock, SyncDB and SynchCount of the clock with the serial in
        /// element 2, and SyncMember of the given member. A missing row or null column leaves the
        /// defaults: empty strings and "Fehler" for the count. GetString requires these columns to
        /// be text.
        /// </summary>
        public String[] getSynchValue(String[] versionCommand, Member member)
        {
            String[] values = new String[4];
            values[0] = "";
            values[1] = "";
            values[2] = "Fehler";
            values[3] = "";
            OleDbDataReader l = OLEDatabase.getInstance().queryDB("SELECT Clock.SyncClock, Clock.SyncDB, Clock.SynchCount FROM Clock Where Clock.SerialNumber = " + Convert.ToInt32(versionCommand[2]) + ";");
            
            if (l.Read())
            {
                if(!l.IsDBNull(0))
                    values[0] = l.GetString(0);
                if(!l.IsDBNull(1))
                    values[1] = l.GetString(1);
                if (!l.IsDBNull(2))
                    values[2] = l.GetString(2);

            }
            l.Close();

            // The member is found by member.id alone, so a Member whose id was never set queries
            // whatever row matches that default.
            OleDbDataReader r = OLEDatabase.getInstance().queryDB("SELECT SyncMember FROM Member Where ID = " + member.id + ";");
            
            if (r.Read())
            {
                if (!r.IsDBNull(0))
                    values[3] = r.GetString(0);
            }
            r.Close();
            return values;
            
        }
    }
}

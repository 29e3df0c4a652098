/*
 * A first-start dialog that collects a club's name, address, rule set, optional race-coding
 * abbreviation and logo, and writes them to the Clubdata, RaceCoding and Setup tables through the
 * OLEDatabase singleton. The constructor fills the rules combo box from ClubRules. Picking a rule
 * reloads the abbreviation combo box from a join on RaceCoding and shows those controls only for
 * rules code 0. The OK handler turns the selections into SQL values, updates or inserts the club
 * row, and stores the federation code and abbreviation in Setup. The logo buttons write the image
 * into Setup.Clublogo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Resources;

namespace Evvolia
{
    /// <summary>
    /// Klasse zeigt ein Fenster zur ersten Abfrage
    /// </summary>
    public class FirstStart : Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button clubOK_button;
        private System.Windows.Forms.GroupBox clubAddressgroupBox;
        private System.Windows.Forms.Label ClubName_label;
        private System.Windows.Forms.TextBox locality_textBox;
        private System.Windows.Forms.TextBox clubName_textBox;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label clubStreet_label;
        private System.Windows.Forms.TextBox postcode_textBox;
        private System.Windows.Forms.TextBox clubStreet_textBox;
        private System.Windows.Forms.Label clubPostcode_label;
        private System.Windows.Forms.GroupBox clubDetails_groupBox;
        private System.Windows.Forms.Label clubAbbre_label;
        private System.Windows.Forms.ComboBox clubAbbre_comboBox;
        private System.Windows.Forms.TextBox clubAbbre_textBox;
        private System.Windows.Forms.ComboBox clubRules_comboBox;
        private System.Windows.Forms.Label clubRules_label;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.PictureBox SetupLogoPictureBoxpictureBox;
        private System.Windows.Forms.Button SetupLoadclubLogo_button;
        private System.Windows.Forms.Button SetupEraseclubLogo_button;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label firstStartAnweisung_label;

        /// <summary>
        /// Every caption and message text in this form is fetched by key from this resource set,
        /// which is looked up in the assembly that holds the Evvolia type.
        /// </summary>
        private ResourceManager rm = new ResourceManager("Evvolia.MeineRessourcen", typeof(Evvolia).Assembly);

        /// <summary>
        /// Konstruktor
        /// </summary>
        public FirstStart()
        {
            // Must run first, because the next lines and initClubTap use controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.Text = rm.GetString("PleaseClubNameRules");
            firstStartAnweisung_label.Text = rm.GetString("EnterClubnameRules");
            // The database query and the hint message box both run inside the constructor, so they
            // happen before the form is shown.
            initClubTap();
           
        }       

        /// <summary>
        /// Methode überprüft, ob im übergebenen Textfeld nur zulässige Zeichen geschrieben sind.
        /// Falls nicht wird die Eingabe blockiert
        /// </summary>
        /// <param name="e">Das Event, welches die Eingabe auslöste</param>
        public static void Zeichen_0x20_0x7F(KeyPressEventArgs e)
        {
            // The allowed set is ASCII from space to '}' without the apostrophe, backslash and
            // tilde. Umlauts and other non-ASCII characters are therefore rejected. Char 8
            // (backspace) is appended so that deleting still works.
            String gText = " !\"#$%&()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[]^_`abcdefghijklmnopqrstuvwxyz{|}" + (char)8;
            // Setting Handled to true stops the TextBox from taking the key. Only typed keys are
            // filtered; the designer also sets ShortcutsEnabled false on these boxes.
            if (gText.IndexOf(e.KeyChar.ToString()) < 0)
            {
                e.Handled = true;
            } 
        } //END Zeichen_0x20_0x7F

        /// <summary>
        /// Fills the rules combo box with one Rules object per ClubRules row. No item is selected,
        /// so the abbreviation combo box stays empty until the user picks a rule.
        /// </summary>
        private void initClubTap()
        {
            //Clock combobox ausblenden
            setClockVisibleFalse();

            //Clubrules combox befüllen
            clubRules_comboBox.Items.Clear();
            // Columns are read by position (0 id, 1 name, 2 abbreviation, 3 digit), so this
            // depends on the column order of SELECT *. A NULL column leaves that Rules field at
            // its default.
            IDataReader reader = OLEDatabase.getInstance().queryDB("SELECT * FROM ClubRules");
            while (reader.Read())
            {
                Rules rules = new Rules();

                //ID
                if (!reader.IsDBNull(0))
                {
                    rules.id = reader.GetInt32(0);                    
                }

                //name
                if (!reader.IsDBNull(1))
                {
                    rules.name = reader.GetString(1);                    
                }

                //abkuerzung
                if (!reader.IsDBNull(2))
                {
                    rules.abkuerzung = reader.GetString(2);                   
                }

                //digit
                if (!reader.IsDBNull(3))
                {
                    rules.digit = reader.GetInt32(3);                    
                }

                clubRules_comboBox.Items.Add(rules);

            }
            reader.Close();

            //Hinweis zur Eingabe anzeigen
            MessageBox.Show(rm.GetString("EnterClubnameRules"), rm.GetString("NoRulesClubname"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

           
        }


        /// <summary>
        /// Turns the chosen rule and race coding into SQL literals, each either an int or the
        /// string "null". It then writes the club row, stores the federation code in Setup, and
        /// closes the dialog only when a code other than -1 was found and a name was entered.
        /// </summary>
        private void clubOK_button_Click(object sender, EventArgs e)
        {

            //id des ausgewählte Regelwerks
            Rules rules = clubRules_comboBox.SelectedItem as Rules;
            // With nothing selected, rules is null and reading rules.id throws. The catch then
            // stores "null", which is later concatenated as the SQL NULL literal.
            object regelnAdd = new object();
            try
            {
                regelnAdd = rules.id;
            }
            catch { regelnAdd = "null"; }
            bool abkOK = false;

            //id der ausgewählte Abkürzung
            RaceCoding raceCoding = clubAbbre_comboBox.SelectedItem as RaceCoding;
            // Same pattern for the race coding. While the abbreviation controls are hidden and the
            // combo box is empty, SelectedItem is null and the value becomes "null".
            object raceCodingAdd = new object();
            try
            {
                raceCodingAdd = raceCoding.digit;
                //digit neu raussuchen, wenn Länderkonstante
                try
                {
                    // Digit 0 marks the editable default entry. The typed abbreviation is looked
                    // up in RaceCoding, and if a combo item has the found Digit, that item is
                    // selected instead. Example: the user types "ABC", a row with Abkuerzung 'ABC'
                    // has Digit 5, and an item with digit 5 exists, so raceCodingAdd becomes 5.
                    // Without a match it stays 0.
                    if (Convert.ToInt32(raceCodingAdd) == 0)
                    {
                        String abkuerzung = clubAbbre_textBox.Text;
                      
                        //suche nach Konstante
                        IDataReader readerX = OLEDatabase.getInstance().queryDB("SELECT ID, Abkuerzung, Club, Digit FROM RaceCoding WHERE Abkuerzung = '" + abkuerzung.Replace("'", "''") + "';");
                        if (readerX.Read())
                        {
                            int z = -1;
                                
                            // z stays -1 when the Digit column cannot be read as an int.
                            try{ z = readerX.GetInt32(3); } catch {}
                                    
                            //combobox raceCodings neu auswählen
                            for(int i = 0; i < clubAbbre_comboBox.Items.Count; i++)
                            {
                                RaceCoding raceCodeX = clubAbbre_comboBox.Items[i] as RaceCoding;
                                if (raceCodeX.digit == z)
                                {
                                    // Changing SelectedIndex raises
                                    // clubAbbre_comboBox_SelectedIndexChanged, which refills the
                                    // text box from the chosen item and disables it.
                                    clubAbbre_comboBox.SelectedIndex = i;
                                    raceCodingAdd = z;
                                    abkOK = true;
                                    break;
                                }
                            }
                        }
                        readerX.Close();
                    }
                }
                catch {}
            }
            catch { raceCodingAdd="null"; }

            
            //Karussell digit bereinigen
            try
            {
                // Convert.ToInt32("null") throws, and the catch keeps regelnAdd as "null". A rule
                // id above 6 drops the race code to NULL. For ids of 6 or less, an empty
                // abbreviation shows a message and returns before anything is written. Example: id
                // 3 with a blank box returns.
                int c = Convert.ToInt32(regelnAdd);
                if (c > 6) { raceCodingAdd = "null"; }
                else if (clubAbbre_textBox.Text.Trim().Length == 0) { MessageBox.Show(rm.GetString("EnterAbbre"), rm.GetString("NoAbbre"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return; }
                    
            }
            catch { regelnAdd = "null"; }

            //prüft, ob schon Club erfasst
            OleDbDataReader reader = OLEDatabase.getInstance().queryDB("SELECT * FROM Clubdata;");
            if (reader.HasRows)
            {

                // regelnAdd and raceCodingAdd go in unquoted, so an int becomes a number and
                // "null" becomes NULL. The text fields are quoted with their apostrophes doubled.
                OLEDatabase.getInstance().executeStatement("UPDATE Clubdata SET Regeln =" 
                                        + regelnAdd
                                        + ", Name = '" + clubName_textBox.Text.Replace("'", "''")
                                        + "', Strasse = '" + clubStreet_textBox.Text.Replace("'", "''")
                                        + "', PLZ = '" + postcode_textBox.Text.Replace("'", "''")
                                        + "', Ort = '" + locality_textBox.Text.Replace("'", "''")
                                        + "', RaceCode = "+raceCodingAdd
                                        + " WHERE ID = 1");
            }
            else
            {
                OLEDatabase.getInstance().executeStatement("insert into Clubdata ( Regeln, Name, Strasse, PLZ, Ort, RaceCode )"
                                        + " values ("+ regelnAdd
                                        + ",'" + clubName_textBox.Text.Replace("'", "''")
                                        + "', '" + clubStreet_textBox.Text.Replace("'", "''")
                                        + "','" + postcode_textBox.Text.Replace("'", "''")
                                        + "','" + locality_textBox.Text.Replace("'", "''")
                                        + "', "+raceCodingAdd+" )");
            }
            reader.Close();



            //Eingabe der Abkürzung überschreibt Beschreibung                      
            try
            {
                // When the code is still 0 (no existing abbreviation matched), the typed text
                // becomes the abbreviation of the digit-0 RaceCoding row, so it shows as the
                // default entry next time. For "null" the conversion throws and this step is
                // skipped.
                int r = Convert.ToInt32(raceCodingAdd);
                if (r == 0)
                {
                    OLEDatabase.getInstance().executeStatement("UPDATE RaceCoding SET Abkuerzung = '" + clubAbbre_textBox.Text.Replace("'", "''") + "' WHERE Digit = 0;");
                }
            }
            catch { }
            OLEDatabase.getInstance().closeConnection();

            String regelnAbbre = "";

            // True only when a real rule id was stored, not the string "null".
            if (regelnAdd.GetType().FullName.Equals("System.Int32"))
            {
                //Verbandsnum zum Regelwerkstring aus DB holen und im Setup merken
                IDataReader readerR = OLEDatabase.getInstance().queryDB("Select r.Abkuerzung From ClubRules r Where r.id = " + regelnAdd + ";");
                // If the abbreviation is NULL, GetString throws and regelnAbbre stays empty.
                if (readerR.Read())
                {
                    try
                    {
                        regelnAbbre = readerR.GetString(0);
                    }
                    catch { }
                }
                readerR.Close();
         
                // The trimmed abbreviation is mapped by CountryCode to the federation code kept in
                // Setup.
                Setup.getInstance().Verband = CountryCode.getInstance().getRulesCode(regelnAbbre.Trim());                
                Setup.getInstance().Abkuerzung = regelnAbbre;

            }
            else
            {                    
                Setup.getInstance().Verband = -1;
            }

            // The form has no ControlBox, so this DialogResult is the only exit shown here. The
            // club row has already been written even when the message appears.
            if (Setup.getInstance().Verband == -1 || clubName_textBox.Text.Equals(""))
            {
                MessageBox.Show(rm.GetString("PleaseClubNameRules"), rm.GetString("NoRulesClubname"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
           
        }

        /// <summary>
        /// The name, street, locality and postcode boxes all share the Zeichen_0x20_0x7F filter.
        /// </summary>
        private void clubName_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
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
        /// Only the digit-0 entry leaves the text box editable; every other entry shows its fixed
        /// abbreviation. Index 1 is the separator inserted by the rules handler. Choosing it jumps
        /// back to index 0, which raises this handler again before the last lines repeat the same
        /// settings.
        /// </summary>
        private void clubAbbre_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //entsprechend ausgewähltem raceCoding Textfeldinhalt setzen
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
            if (clubAbbre_comboBox.SelectedIndex == 1)//Trennstrich ausgewählt
            {
                clubAbbre_comboBox.SelectedIndex = 0;
                RaceCoding raceCodeX = clubAbbre_comboBox.SelectedItem as RaceCoding;
                clubAbbre_textBox.Enabled = true;
                clubAbbre_textBox.Text = raceCodeX.abkuerzung;
            }

        }


        /// <summary>
        /// Rebuilds the abbreviation list for the chosen rule. The digit-0 row goes first, the
        /// separator second, and the other codings follow in sorted order. It then shows the
        /// abbreviation controls only when the rule's code is 0.
        /// </summary>
        private void clubRules_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Rules rules = clubRules_comboBox.SelectedItem as Rules;

            //raceCoding auf Default initialisieren
            clubAbbre_comboBox.Items.Clear();

            //neue Kodierungen lesen
            OLEDatabase.getInstance().closeConnection();
            // Join path: ClubRules row by id, then its Digit, then the link rows in
            // LibPointForRaceCoding, then the RaceCoding rows with the linked digit.
            IDataReader reader = OLEDatabase.getInstance().queryDB("Select m.ID, m.Abkuerzung, m.Club, m.Digit From " +
                    "RaceCoding m, LibPointForRaceCoding l, ClubRules cr Where cr.ID = " + rules.id + " AND " +
                    "cr.Digit = l.ClubRules_Digit AND m.Digit = l.RaceCoding_Digit;");

            // Takes the values of the digit-0 row; if several rows have digit 0, the last one read
            // wins. If none does, it stays a fresh RaceCoding.
            RaceCoding rcDefault = new RaceCoding();
            while (reader.Read())
            {
                //ID
                int rceId = 0;
                if (!reader.IsDBNull(0))
                {
                    rceId = reader.GetInt32(0);
                }

                //Abkuerzung
                String rceAbg = "";
                if (!reader.IsDBNull(1))
                    rceAbg = reader.GetString(1);

                //Club
                String rceCb = "";
                if (!reader.IsDBNull(2))
                    rceCb = reader.GetString(2);

                //Digit
                int rceDgt = -1;
                if (!reader.IsDBNull(3))
                {
                    rceDgt = reader.GetInt32(3);
                }

                if (rceDgt == 0)
                {
                    rcDefault.id = rceId;
                    rcDefault.abkuerzung = rceAbg;
                    rcDefault.club = rceCb;
                    rcDefault.digit = rceDgt;
                }
                else
                {
                    RaceCoding rc = new RaceCoding();
                    rc.id = rceId;
                    rc.abkuerzung = rceAbg;
                    rc.club = rceCb;
                    rc.digit = rceDgt;
                    clubAbbre_comboBox.Items.Add(rc);
                }

            }
            reader.Close();

            // Sorting once orders the loaded items. Switching Sorted off again lets the two
            // inserts land at positions 0 and 1 instead of in sort order.
            clubAbbre_comboBox.Sorted = true;
            clubAbbre_comboBox.Sorted = false;
            RaceCoding rcSep = new RaceCoding();
            rcSep.club = "---------------------------------------";
            clubAbbre_comboBox.Items.Insert(0, rcDefault);
            clubAbbre_comboBox.Items.Insert(1, rcSep);                

            // After the two inserts the count is at least 2, so index 0 is selected, which raises
            // clubAbbre_comboBox_SelectedIndexChanged and loads the default abbreviation.
            if (clubAbbre_comboBox.Items.Count > 0)
            {
                clubAbbre_comboBox.SelectedIndex = 0;
            }
            
            int rulesCode = CountryCode.getInstance().getRulesCode(rules.abkuerzung);
            // Rules code 0 is the only case that shows the abbreviation controls.
            if (rulesCode == 0)//Clockabkürzung sichtbar
            {
                setClockVisibleTrue();
            }
            else
            {
                setClockVisibleFalse();
            }
        }

        /// <summary>
        /// The label, text box and combo box are always shown or hidden together.
        /// </summary>
        private void setClockVisibleTrue()
        {
            clubAbbre_label.Visible = true;
            clubAbbre_textBox.Visible = true;
            clubAbbre_comboBox.Visible = true;
        }

        private void setClockVisibleFalse()
        {
            clubAbbre_label.Visible = false;
            clubAbbre_textBox.Visible = false;
            clubAbbre_comboBox.Visible = false;
        }

        private void clubAbbre_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII letters and backspace are allowed. The designer sets
            // CharacterCasing.Upper on this box, so lowercase keys are stored as capitals.
            String gText = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz" + (char)8;
            if (gText.IndexOf(e.KeyChar.ToString()) < 0)
            {
                e.Handled = true;
            } 
        }


        /// <summary>
        /// Lädt ein Bild aus dem Filesystem und übergibt die Daten an die Datenbank
        /// Lädt die Bilddaten anschließend direkt in PictureBox und in die Formulardaten
        /// </summary>
        /// <param name="sender">Das auslösende Objekt</param>
        /// <param name="e">Das eingeworfene EventArgs-Objekt</param>
        private void SetupLoadclubLogo_button_Click(object sender, EventArgs e)
        {

            // Every failure, including a non-GIF name, ends in the catch and shows the load-failed
            // message.
            try
            {

                OpenFileDialog dlg = new OpenFileDialog();
                dlg.InitialDirectory = "";
                dlg.Filter = "club logo (*.gif)|*.gif";
                dlg.ShowDialog();
                // A cancelled dialog leaves FileName empty, so nothing happens.
                if (!dlg.FileName.Equals("") && (dlg.FileName != null))
                {
                    // The last three characters must be "gif" in any case, as on the Setup page.
                    if (!dlg.FileName.Substring(dlg.FileName.Length - 3).Equals("gif", StringComparison.OrdinalIgnoreCase))
                    {
                        throw new Exception();
                    }
                    Image bmp = Image.FromFile(dlg.FileName);
                    byte[] imgData = ImageToByteArray(bmp, ImageFormat.Gif);
                    // The limit applies to the image re-encoded as GIF, not to the size of the
                    // file on disk.
                    if (imgData.Length > 78050)
                    {
                        MessageBox.Show(rm.GetString("MaxPictureSize"), rm.GetString("PictureToLarge"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        bmp.Dispose();
                    }
                    else
                    {
                        // The old image is disposed before the database write, so the box stays
                        // empty if the write fails.
                        if (this.SetupLogoPictureBoxpictureBox.Image != null)
                        {
                            this.SetupLogoPictureBoxpictureBox.Image.Dispose();
                            this.SetupLogoPictureBoxpictureBox.Image = null;
                        }
                        String clStr = "UPDATE Setup SET Clublogo = @Clublogo WHERE ID = 1;";
                        long anz = OLEDatabase.getInstance().updateBLOB(clStr, "Clublogo", imgData);
                        // Any non-zero return from updateBLOB is treated as failure.
                        if (anz != 0)
                        {
                            bmp.Dispose();
                            throw new Exception();
                        }
                        // The PictureBox gets its own copy, so disposing it on a later load or
                        // erase leaves Setup.Clublogo's bitmap intact.
                        this.SetupLogoPictureBoxpictureBox.Image = new Bitmap(bmp);
                        Setup.getInstance().Clublogo = bmp;

                    }
                }
            }
            catch
            {
                MessageBox.Show(rm.GetString("PictureLoadFailed"), rm.GetString("PictureLoadFailedTitel"), MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }



        /// <summary>
        /// Löscht das Clublogo aus DB, dem Formular und der Setuppanelklasse 
        /// </summary>
        /// <param name="sender">Das auslösende Objekt</param>
        /// <param name="e">Das eingeworfene EventArgs-Objekt</param>
        private void SetupEraseclubLogo_button_Click(object sender, EventArgs e)
        {
            try
            {
                // The picture box is cleared before the write, even if the write fails afterwards.
                if (this.SetupLogoPictureBoxpictureBox.Image != null)
                {
                    this.SetupLogoPictureBoxpictureBox.Image.Dispose();
                    this.SetupLogoPictureBoxpictureBox.Image = null;
                }
                String clStr = "UPDATE Setup SET Clublogo = @Clublogo WHERE ID = 1;";
                // The erase writes a one-element array rather than an empty array or NULL.
                byte[] imgData = new byte[1];
                long anz = OLEDatabase.getInstance().updateBLOB(clStr, "Clublogo", imgData);
                if (anz != 0)
                {
                    throw new Exception();
                }
                Setup.getInstance().Clublogo = null;
            }
            catch { }
        }

        /// <summary>
        /// Wandelt ein Image in ein Byte Array um
        /// </summary>
        /// <param name="Bild">Die umzuwandelnde Grafik</param>
        /// <param name="format">Das Zielformat</param>
        /// <returns>Das umgewandelte Byte Array</returns>
        private byte[] ImageToByteArray(Image Bild, ImageFormat format)
        {
            MemoryStream msImage = new System.IO.MemoryStream();
            // The image is encoded into memory; ToArray returns every written byte no matter where
            // the stream position is.
            Bild.Save(msImage, format);
            msImage.Flush();
            return msImage.ToArray();
        }

        /// <summary>
        /// Wandelt Bilddaten aus einem Byte-Array in ein Image um
        /// ACHTUNG: Bild und Bilddaten müssen zwingend mit dieses Methode umgewandelt werden. Somnst dauert es ewig
        /// </summary>
        /// <param name="myByteArray">Das die Bilddaten enthaltende Byte-Array</param>
        /// <returns>Das wiederhergestellte Bild</returns>
        public Image ByteArrayToImage(byte[] myByteArray)
        {
            MemoryStream myStream = new MemoryStream(myByteArray, 0, myByteArray.Length);
            // The write copies the array onto itself, and resetting Position to 0 lets FromStream
            // read from the start. GDI+ needs the stream for as long as the image lives, so the
            // stream is not disposed here.
            myStream.Write(myByteArray, 0, myByteArray.Length);
            myStream.Position = 0;
            return Image.FromStream(myStream, true);
        }
        
        
              

        #region Windows Form Designer generated code

        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FirstStart));
            this.clubOK_button = new System.Windows.Forms.Button();
            this.clubAddressgroupBox = new System.Windows.Forms.GroupBox();
            this.ClubName_label = new System.Windows.Forms.Label();
            this.locality_textBox = new System.Windows.Forms.TextBox();
            this.clubName_textBox = new System.Windows.Forms.TextBox();
            this.label = new System.Windows.Forms.Label();
            this.clubStreet_label = new System.Windows.Forms.Label();
            this.postcode_textBox = new System.Windows.Forms.TextBox();
            this.clubStreet_textBox = new System.Windows.Forms.TextBox();
            this.clubPostcode_label = new System.Windows.Forms.Label();
            this.clubDetails_groupBox = new System.Windows.Forms.GroupBox();
            this.clubAbbre_label = new System.Windows.Forms.Label();
            this.clubAbbre_comboBox = new System.Windows.Forms.ComboBox();
            this.clubAbbre_textBox = new System.Windows.Forms.TextBox();
            this.clubRules_comboBox = new System.Windows.Forms.ComboBox();
            this.clubRules_label = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.SetupLogoPictureBoxpictureBox = new System.Windows.Forms.PictureBox();
            this.SetupLoadclubLogo_button = new System.Windows.Forms.Button();
            this.SetupEraseclubLogo_button = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.firstStartAnweisung_label = new System.Windows.Forms.Label();
            this.clubAddressgroupBox.SuspendLayout();
            this.clubDetails_groupBox.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetupLogoPictureBoxpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // clubOK_button
            // 
            resources.ApplyResources(this.clubOK_button, "clubOK_button");
            this.clubOK_button.Name = "clubOK_button";
            this.clubOK_button.UseVisualStyleBackColor = true;
            this.clubOK_button.Click += new System.EventHandler(this.clubOK_button_Click);
            // 
            // clubAddressgroupBox
            // 
            this.clubAddressgroupBox.Controls.Add(this.ClubName_label);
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
            // ClubName_label
            // 
            resources.ApplyResources(this.ClubName_label, "ClubName_label");
            this.ClubName_label.Name = "ClubName_label";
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
            // clubDetails_groupBox
            // 
            this.clubDetails_groupBox.Controls.Add(this.clubAbbre_label);
            this.clubDetails_groupBox.Controls.Add(this.clubAbbre_comboBox);
            this.clubDetails_groupBox.Controls.Add(this.clubAbbre_textBox);
            this.clubDetails_groupBox.Controls.Add(this.clubRules_comboBox);
            this.clubDetails_groupBox.Controls.Add(this.clubRules_label);
            resources.ApplyResources(this.clubDetails_groupBox, "clubDetails_groupBox");
            this.clubDetails_groupBox.Name = "clubDetails_groupBox";
            this.clubDetails_groupBox.TabStop = false;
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
            // clubAbbre_textBox
            // 
            this.clubAbbre_textBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.clubAbbre_textBox, "clubAbbre_textBox");
            this.clubAbbre_textBox.Name = "clubAbbre_textBox";
            this.clubAbbre_textBox.ShortcutsEnabled = false;
            this.clubAbbre_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.clubAbbre_textBox_KeyPress);
            // 
            // clubRules_comboBox
            // 
            this.clubRules_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clubRules_comboBox.FormattingEnabled = true;
            resources.ApplyResources(this.clubRules_comboBox, "clubRules_comboBox");
            this.clubRules_comboBox.Name = "clubRules_comboBox";
            this.clubRules_comboBox.SelectedIndexChanged += new System.EventHandler(this.clubRules_comboBox_SelectedIndexChanged);
            // 
            // clubRules_label
            // 
            resources.ApplyResources(this.clubRules_label, "clubRules_label");
            this.clubRules_label.Name = "clubRules_label";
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
            this.SetupLogoPictureBoxpictureBox.BackColor = System.Drawing.Color.White;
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
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Evvolia.Properties.Resources.logo;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // firstStartAnweisung_label
            // 
            resources.ApplyResources(this.firstStartAnweisung_label, "firstStartAnweisung_label");
            this.firstStartAnweisung_label.Name = "firstStartAnweisung_label";
            // 
            // FirstStart
            // 
            this.AcceptButton = this.clubOK_button;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ControlBox = false;
            this.Controls.Add(this.firstStartAnweisung_label);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.clubOK_button);
            this.Controls.Add(this.clubAddressgroupBox);
            this.Controls.Add(this.clubDetails_groupBox);
            this.Controls.Add(this.groupBox12);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirstStart";
            this.clubAddressgroupBox.ResumeLayout(false);
            this.clubAddressgroupBox.PerformLayout();
            this.clubDetails_groupBox.ResumeLayout(false);
            this.clubDetails_groupBox.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SetupLogoPictureBoxpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion Windows Form Designer generated code

        
    }
}

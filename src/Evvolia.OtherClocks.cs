/*
 * Runs the tab where clocking times are added or edited by hand for one member at one liberation
 * point. The user types trailing digits of a registration number, the combo box narrows to
 * matching pigeons, and a single match is selected and its time loaded into the arrival pickers.
 * Enter in the time picker or the OK button calls saveRacePigeon, which writes a Race row for
 * dummyClockAddEdit and lpAddEdit and then a RacePigeon row. The search is then reset and
 * fillTable reloads the list through getRacePigeon. Printing copies the clocked rows into a
 * separate ListView, and the remaining handlers drive the print progress bar, the navigation link
 * colours and disposal.
 */
namespace Evvolia
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.OleDb;
  using System.Drawing;
  using System.Globalization;
  using System.Text;
  using System.Windows.Forms;

  public partial class Evvolia : Form
    // *************************
    // *** Tabpage AddOrEdit ***
    // *************************
  {
    // *************************
    // ***  functions         ***
    // *************************
    #region AddOrEdit functions
    private void addEditPigeon_comboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The selection goes to -1 when setAnkunftsdaten resets it and when the combo is cleared, so
      // returning here keeps the cast below from giving null.
      if (addEditPigeon_comboBox.SelectedIndex < 0)
        return;
      RacePigeon rp = addEditPigeon_comboBox.SelectedItem as RacePigeon;
      // A pigeon with an empty clocking time leaves the pickers as they are, so a new entry starts
      // from the last time shown.
      if (rp.ClockingTime.Equals(""))
        return;

      DateTime dTime = new DateTime();
      // The text was written in getRacePigeon with the current culture's "G" format, and the same
      // culture is used to parse it back here.
      dTime = DateTime.Parse(rp.ClockingTime, DateTimeFormatInfo.CurrentInfo);
      // Both pickers get the full value: one shows only the date and the other only the time, and
      // saveRacePigeon joins the two halves again.
      ankunftDate_dateTimePicker.Value = dTime;
      ankunftTime_dateTimePicker.Value = dTime;
    }

    /// <summary>
    /// The row text is the pigeon's ToString and the second column is its clocking time. Tag keeps
    /// the RacePigeon so the double-click and print code can read it back.
    /// </summary>
    private ListViewItem generateAddEdiTimeRing_listViewEx(RacePigeon racePigeon)
    {
      ListViewItem item = new ListViewItem();
      item.Tag = racePigeon;
      item.Text = racePigeon.ToString();
      ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
      subItem.Text = racePigeon.ClockingTime;
      item.SubItems.Add(subItem);
      return item;
    }

    private void fillTable(Member member, LiberationPoints lpAddEdit)
    {
      // Clearing first means repeated calls replace the rows instead of adding to them.
      addEdiTimeRing_listViewEx.Items.Clear();

      // Clocked pigeons come first, followed by those with no entry for this liberation point, in
      // the order the two queries return them.
      List<RacePigeon> racePigeon = getRacePigeon(member, lpAddEdit);
      foreach(RacePigeon row in racePigeon)
      {
        addEdiTimeRing_listViewEx.Items.Add(generateAddEdiTimeRing_listViewEx(row));
      }
    }

    private void addEditSearch_textBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Only digits and backspace (char 8) pass. Any other key is marked handled, so the text box
      // drops it.
      String legalSearchKeys = "1234567890" + (char)8;
      if (legalSearchKeys.IndexOf(e.KeyChar.ToString()) < 0)
        e.Handled = true;
    }

    private void addEditSearch_textBox_TextChanged(object sender, EventArgs e)
    {
      // Until racePigeonList has been loaded, typing changes nothing.
      if (racePigeonList == null)
        return;
      addEditPigeon_comboBox.Items.Clear();

      foreach (RacePigeon rp in racePigeonList)
      {
        // This is a suffix match: typing "12" finds both "3412" and "12". Empty text matches every
        // pigeon, because EndsWith("") is true.
        if (rp.Regnumber.EndsWith(addEditSearch_textBox.Text))
        {
          addEditPigeon_comboBox.Items.Add(rp);
        }        
      }
      // One match is selected at once. This fires SelectedIndexChanged, which loads its time, and
      // focus moves to the time picker so Enter can save.
      if (addEditPigeon_comboBox.Items.Count == 1)
      {
        addEditPigeon_comboBox.SelectedIndex = 0;
        ankunftTime_dateTimePicker.Focus();
      }
    }

    private void ankunftTime_dateTimePicker_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter in the time picker does the same work as the OK button.
      if (e.KeyChar.Equals('\r')) // 13
      {
        if (AddEditMember_comboBox.SelectedIndex < 0)
        {
          MessageBox.Show(rm.GetString("SelectMemberEditClocks"), rm.GetString("SelectMemberEditClocksTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        // The order matters: save uses the current selection, setAnkunftsdaten then clears it, and
        // fillTable redraws the list with the new time.
        saveRacePigeon();
        setAnkunftsdaten();
        Member member = AddEditMember_comboBox.SelectedItem as Member;
        fillTable(member, lpAddEdit);
      }
    }

    /// <summary>
    /// Resets the search for the next pigeon and does nothing when no pigeon is selected. Emptying
    /// the text fires TextChanged, which refills the combo with every pigeon; if there is only one,
    /// it is selected there, so setting -1 at the end clears it again.
    /// </summary>
    public void setAnkunftsdaten()
    {
      if (addEditPigeon_comboBox.SelectedIndex < 0)
        return;
      addEditSearch_textBox.Text = "";
      addEditSearch_textBox.Focus();
      addEditPigeon_comboBox.SelectedIndex = -1;
    }

    /// <summary>
    /// Builds the list in two queries: pigeons with a RacePigeon row at this liberation point, then
    /// the member's pigeons that have none.
    /// </summary>
    private List<RacePigeon> getRacePigeon(Member member, LiberationPoints lp)
    {
      List<RacePigeon> racePigeonList = new List<RacePigeon>();
      // The inner joins keep only pigeons clocked at races of this liberation point and add the
      // Rules abbreviation. A pigeon with rows in several such races appears once per row.
      OleDbDataReader r = OLEDatabase.getInstance().queryDB("Select rp.ID, rp.ClockingTime, p.Geburtsjahr, p.RegistrationLetter, p.RegistrationNumber, p.sex, ru.Abkuerzung, p.ID " +
                                                            "FROM Rules ru, Race r, RacePigeon rp, Pidgeon p " +
                                                            "WHERE p.Member_ID = " + member.id + " AND rp.Pidgeon_ID = p.ID AND ru.ID = p.Regeln AND r.ID = rp.Race_ID AND r.LiberationPoints_ID = " + lp.id +";");
      RacePigeon row;
      while (r.Read())
      {
        row = new RacePigeon();
        if (!r.IsDBNull(0)) row.ID = r.GetInt32(0);
        // The clocking time is stored as text in the current culture's "G" format, the same format
        // saveRacePigeon writes and the combo handler parses.
        if (!r.IsDBNull(1)) row.ClockingTime = r.GetDateTime(1).ToString("G", DateTimeFormatInfo.CurrentInfo);
        // Birth year and registration number are held as strings; the search in
        // addEditSearch_textBox_TextChanged depends on Regnumber being text.
        if (!r.IsDBNull(2)) row.GebJahr = Convert.ToString(r.GetInt32(2));
        if (!r.IsDBNull(3)) row.Regletter = r.GetString(3);
        if (!r.IsDBNull(4)) row.Regnumber = Convert.ToString(r.GetInt32(4));
        if (!r.IsDBNull(5)) row.Sex = r.GetString(5);
        if (!r.IsDBNull(6)) row.Association = r.GetString(6);
        if (!r.IsDBNull(7)) row.Pidgeon_ID = r.GetInt32(7);

        racePigeonList.Add(row);
      }
      // The first reader is closed before the second query opens its own.
      r.Close();

      // This second query adds the member's pigeons that have no RacePigeon row for a race at this
      // liberation point; their ID and ClockingTime stay unset. Rows for other liberation points
      // do not count.
      OleDbDataReader r2 = OLEDatabase.getInstance().queryDB("Select rp.ID, rp.ClockingTime, p.Geburtsjahr, p.RegistrationLetter, p.RegistrationNumber, p.sex, ru.Abkuerzung, p.ID  " +
                                                             // p left join rp where rp is null
                                                             "From (Pidgeon p left JOIN (RacePigeon rp INNER JOIN Race r ON (r.ID = rp.Race_ID AND r.LiberationPoints_ID = " + lp.id + ")) ON rp.Pidgeon_ID = p.ID) " +
                                                             "INNER JOIN Rules ru ON (ru.ID = p.Regeln) " +
                                                             // alle tauben von diesem Flieger
                                                             "WHERE p.Member_ID = " + member.id + " " +
                                                             // die Tauben. die keinen Eintrag in RacePigeon zu diesem Auflassort haben
                                                             "AND rp.Pidgeon_ID Is Null;");
      // For these rows the RacePigeon columns are null, so ID and ClockingTime keep their defaults
      // and only the pigeon fields are set.
      while (r2.Read())
      {
        row = new RacePigeon();
        if (!r2.IsDBNull(0)) row.ID = r2.GetInt32(0);
        if (!r2.IsDBNull(1)) row.ClockingTime = r2.GetDateTime(1).ToString("G", DateTimeFormatInfo.CurrentInfo);
        if (!r2.IsDBNull(2)) row.GebJahr = Convert.ToString(r2.GetInt32(2));
        if (!r2.IsDBNull(3)) row.Regletter = r2.GetString(3);
        if (!r2.IsDBNull(4)) row.Regnumber = Convert.ToString(r2.GetInt32(4));
        if (!r2.IsDBNull(5)) row.Sex = r2.GetString(5);
        if (!r2.IsDBNull(6)) row.Association = r2.GetString(6);
        if (!r2.IsDBNull(7)) row.Pidgeon_ID = r2.GetInt32(7);

        racePigeonList.Add(row);
      }        r2.Close();
      return racePigeonList;
    }

    /// <summary>
    /// Same sequence as pressing Enter in the time picker: check, save, reset, redraw.
    /// </summary>
    private void addEditOK_button_Click(object sender, EventArgs e)
    {
      // A member must be selected; an empty list has none selected either.
      if (AddEditMember_comboBox.SelectedIndex < 0)
      {
        MessageBox.Show(rm.GetString("SelectMemberEditClocks"), 
                        rm.GetString("SelectMemberEditClocksTitle"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      saveRacePigeon();
      setAnkunftsdaten();
      Member member = AddEditMember_comboBox.SelectedItem as Member;
      fillTable(member, lpAddEdit);
    }

    // double click on addEdiTimeRing_listViewEx
    private void addEdiTimeRing_listViewEx_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Only a single selected row is loaded; with none or several, the double click is ignored.
      if (addEdiTimeRing_listViewEx.SelectedItems.Count == 1)
      {
        RacePigeon rp = addEdiTimeRing_listViewEx.SelectedItems[0].Tag as RacePigeon;
        // Clearing the search text first refills the combo through TextChanged, so the combo is
        // emptied again afterwards and holds only the chosen pigeon.
        addEditSearch_textBox.Text = "";
        addEditPigeon_comboBox.Items.Clear();
        addEditPigeon_comboBox.Items.Add(rp);
        // Selecting index 0 fires SelectedIndexChanged, which puts the pigeon's stored time into
        // the arrival pickers.
        addEditPigeon_comboBox.SelectedIndex = 0;
      }
    }

    public void saveRacePigeon()
    {
      // Each value takes the date from one picker and the time from its partner, to the second;
      // milliseconds are dropped.
      DateTime dateTimeSetMemberClock = new DateTime(memberSetDate_dateTimePicker.Value.Year, memberSetDate_dateTimePicker.Value.Month, memberSetDate_dateTimePicker.Value.Day, 
                                                     memberSetTime_dateTimePicker.Value.Hour, memberSetTime_dateTimePicker.Value.Minute, memberSetTime_dateTimePicker.Value.Second);
      DateTime dateTimeMasterClock = new DateTime(masterCheckDate_dateTimePicker.Value.Year, masterCheckDate_dateTimePicker.Value.Month, masterCheckDate_dateTimePicker.Value.Day, 
                                                  masterCheckTime_dateTimePicker.Value.Hour, masterCheckTime_dateTimePicker.Value.Minute, masterCheckTime_dateTimePicker.Value.Second);
      DateTime dateTimeMemberClock = new DateTime(memberCheckDate_dateTimePicker.Value.Year, memberCheckDate_dateTimePicker.Value.Month, memberCheckDate_dateTimePicker.Value.Day, 
                                                  memberCheckTime_dateTimePicker.Value.Hour, memberCheckTime_dateTimePicker.Value.Minute, memberCheckTime_dateTimePicker.Value.Second);

      DateTime dateTimeSetPigeonClock = new DateTime(ankunftDate_dateTimePicker.Value.Year, ankunftDate_dateTimePicker.Value.Month, ankunftDate_dateTimePicker.Value.Day, 
                                                     ankunftTime_dateTimePicker.Value.Hour, ankunftTime_dateTimePicker.Value.Minute, ankunftTime_dateTimePicker.Value.Second);
      RacePigeon rp = addEditPigeon_comboBox.SelectedItem as RacePigeon;
      // With no pigeon, clock or liberation point, nothing is written and the values built above
      // are discarded.
      if (rp == null || dummyClockAddEdit == null || lpAddEdit == null) return;

      // Values are quoted as literals in the current culture's "G" format, so the stored text
      // depends on the culture the program runs under.
      string syncTime = "'" + dateTimeSetMemberClock.ToString("G", DateTimeFormatInfo.CurrentInfo) + "'";
      string timeMaster = "'" + dateTimeMasterClock.ToString("G", DateTimeFormatInfo.CurrentInfo) + "'";
      string timeModul = "'" + dateTimeMemberClock.ToString("G", DateTimeFormatInfo.CurrentInfo) + "'";
      string racePigeonClockingTime = "'" + dateTimeSetPigeonClock.ToString("G", DateTimeFormatInfo.CurrentInfo) + "'";

      // Looks up the Race row for this clock and liberation point; it decides between update and
      // insert.
      OleDbDataReader r = OLEDatabase.getInstance().queryDB("Select ID " +
                                                            "FROM Race " +
                                                            "Where Clock_ID = " + dummyClockAddEdit.id + " " +
                                                            "AND LiberationPoints_ID = " + lpAddEdit.id + ";");
      // raceID stays 0 if neither lookup returns an ID.
      int raceID = 0;
      // Es gibt zu diesem Clock und diesem lp schon ein RaceEintrag
      if (r.Read())
      {
        // update bestehenden RaceEintrag
        OLEDatabase.getInstance().executeStatement("UPDATE Race " +
                                                   "SET SyncTime = " + syncTime + ", TimeMaster = " + timeMaster + ", TimeModul = " + timeModul + ", ParseStringRace = 'KEINES' " +
                                                   "WHERE Clock_ID = " + dummyClockAddEdit.id + " " +
                                                   "AND LiberationPoints_ID = " + lpAddEdit.id + ";");
        // The ID comes from the row read before the update, and the update does not change it.
        if (!r.IsDBNull(0)) raceID = r.GetInt32(0);
      }
      else
      {
        // neuen RaceEintrag generieren
        OLEDatabase.getInstance().executeStatement("INSERT INTO Race ( Clock_ID, LiberationPoints_ID, SyncTime, TimeMaster, TimeModul, ParseStringRace ) " +
                                                   "values (" + dummyClockAddEdit.id + ", " + lpAddEdit.id + "," + syncTime + "," + timeMaster + "," + timeModul + ", 'KEINES');");
        // After the insert, the new ID is found by running the same lookup again.
        OleDbDataReader r3 = OLEDatabase.getInstance().queryDB("Select ID " +
                                                               "FROM Race " +
                                                               "Where Clock_ID = " + dummyClockAddEdit.id + " " +
                                                               "AND LiberationPoints_ID = " + lpAddEdit.id + ";");
        if (r3.Read() && !r3.IsDBNull(0)) raceID = r3.GetInt32(0);
        r3.Close();
      }
      r.Close();

      // RacePigeon is keyed here by race and pigeon: an existing row is updated, otherwise one is
      // inserted.
      OleDbDataReader r1 = OLEDatabase.getInstance().queryDB("Select * " +
                                                             "FROM RacePigeon " +
                                                             "Where Race_ID = " + raceID + " " +
                                                             "AND Pidgeon_ID = " + rp.Pidgeon_ID + ";");
      if (r1.Read())
      {
        // Updating overwrites the clocking time and empties ParseStringRacePigeon.
        OLEDatabase.getInstance().executeStatement("UPDATE RacePigeon " +
                                                   "SET ClockingTime = " + racePigeonClockingTime + ", ParseStringRacePigeon = '' " +
                                                   "Where Race_ID = " + raceID + " " +
                                                   "AND Pidgeon_ID = " + rp.Pidgeon_ID + ";");
      }
      else
      {
        OLEDatabase.getInstance().executeStatement("INSERT INTO RacePigeon ( Race_ID, Pidgeon_ID, ClockingTime, ParseStringRacePigeon) " +
                                                   "values (" + raceID + ", " + rp.Pidgeon_ID + ", " + racePigeonClockingTime + " ,'');");
      }
      r1.Close();

      // Reloads racePigeonList so the search box sees the saved time.
      fillRacePigeonList();
    }

    private void addEditBevelPrint_button_Click(object sender, EventArgs e)
    {
      // This check catches an empty list. The found flag below catches a list where no pigeon has
      // a clocking time.
      if (addEdiTimeRing_listViewEx.Items.Count == 0)
      {
        MessageBox.Show(rm.GetString("NoPigeonPrint"), 
                        rm.GetString("NoPigeon"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      Printing print = new Printing();
      Club club = DBCommunication.getInstance().getClub();

      // A separate ListView copies the column titles and widths, so the printout holds only
      // clocked rows and the list on screen is left alone.
      ListView lv = new ListView();
      ColumnHeader col1 = new ColumnHeader();
      ColumnHeader col2 = new ColumnHeader();
      col1.Text = addEdiTimeRing_listViewEx.Columns[0].Text;
      col2.Text = addEdiTimeRing_listViewEx.Columns[1].Text;
      col1.Width = addEdiTimeRing_listViewEx.Columns[0].Width;
      col2.Width = addEdiTimeRing_listViewEx.Columns[1].Width;

      lv.AllowColumnReorder = true;
      lv.BackColor = Color.LightSteelBlue;
      lv.Columns.AddRange(new ColumnHeader[] { col1, col2 });
      lv.FullRowSelect = true;
      lv.GridLines = true;
      lv.HideSelection = false;
      lv.UseCompatibleStateImageBehavior = false;
      lv.View = View.Details;
      lv.Width = addEdiTimeRing_listViewEx.Width;
      lv.Font = new Font("Microsoft Sans Serif", 9.75F);
      
      bool found = false;
      int i = 0;
      for  (i = 0; i < addEdiTimeRing_listViewEx.Items.Count; i++)
      {
        RacePigeon item = addEdiTimeRing_listViewEx.Items[i].Tag as RacePigeon;
        // Only pigeons with a clocking time are printed.
        if (item.ClockingTime.Length > 0)
        {
          lv.Items.Add(generateAddEdiTimeRing_listViewEx(item));
          found = true;
        }
      }
      Member memberSelected = AddEditMember_comboBox.SelectedItem as Member;

      DateTime memberSetDateTime = new DateTime(memberSetDate_dateTimePicker.Value.Year,
                                                memberSetDate_dateTimePicker.Value.Month,
                                                memberSetDate_dateTimePicker.Value.Day,
                                                memberSetTime_dateTimePicker.Value.Hour,
                                                memberSetTime_dateTimePicker.Value.Minute,
                                                memberSetTime_dateTimePicker.Value.Second);
      DateTime masterClockDateTime = new DateTime(masterCheckDate_dateTimePicker.Value.Year,
                                                  masterCheckDate_dateTimePicker.Value.Month,
                                                  masterCheckDate_dateTimePicker.Value.Day,
                                                  masterCheckTime_dateTimePicker.Value.Hour,
                                                  masterCheckTime_dateTimePicker.Value.Minute,
                                                  masterCheckTime_dateTimePicker.Value.Second);
      DateTime memberClockDateTime = new DateTime(memberCheckDate_dateTimePicker.Value.Year,
                                                  memberCheckDate_dateTimePicker.Value.Month,
                                                  memberCheckDate_dateTimePicker.Value.Day,
                                                  memberCheckTime_dateTimePicker.Value.Hour,
                                                  memberCheckTime_dateTimePicker.Value.Minute,
                                                  memberCheckTime_dateTimePicker.Value.Second);
      // The labels are 16 or 17 characters long, so PadRight(15) leaves them unchanged. The name
      // is padded to 25 columns: a 12-character name gets 13 spaces, and names longer than 25
      // characters get none.
      string memberText =      "Flyer's Name :  ".PadRight(15) + memberSelected.name + "".PadRight(Math.Max(0, 20 - memberSelected.name.Length + 5)) + " Loft Number   :  ".PadRight(15) + memberSelected.loftnumber;
      string printedTimeText = "Printed on   :  ".PadRight(15) + DateTime.Now.ToString("G", DateTimeFormatInfo.CurrentInfo);
      // The set time is padded to 25 columns so "Strike Time" lines up under "Loft Number". For
      // example, a 19-character time gets 6 spaces.
      string setStrikeTimeText =    "Set Time     :  ".PadRight(15) + memberSetDateTime.ToString("G", DateTimeFormatInfo.CurrentInfo) + "".PadLeft(20 - memberSetDateTime.ToString("G", DateTimeFormatInfo.CurrentInfo).Length + 5) + " Strike Time   :  ".PadRight(15) + masterClockDateTime.ToString("G", DateTimeFormatInfo.CurrentInfo);
      // 41 spaces equal the 16-character "Set Time" label plus the 25-column value, so "Flyer's
      // Clock" sits under "Strike Time".
      string flyersClockText =      "".PadRight(41) + " Flyer's Clock :  ".PadRight(15) + memberClockDateTime.ToString("G", DateTimeFormatInfo.CurrentInfo);
      // The member and printed lines are separated by blank lines, and the strike and clock lines
      // follow each other directly.
      string allPrintText = memberText + "\n\n" + printedTimeText + "\n\n" + setStrikeTimeText + "\n" + flyersClockText;

      if (found)
          print.Print(lv, allPrintText, club, Setup.getInstance().Clublogo, 0);
      else
        MessageBox.Show(rm.GetString("NoPigeonPrint"), 
                        rm.GetString("NoPigeon"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    #endregion

    #region Printing ProgressBar Event Handler

    // *************************
    // ***  Printing ProgressBar Event Handler  ***
    // *************************
    public void stopPrinting_Event(Object objSender, EventArgs e)
    {
      // Raised when printing ends; it hides the progress bar.
      setPrinting_extProgressBar(false);
    }

    public void startPrinting_Event(Object objSender, EventArgs e)
    {
      // Raised when printing starts; it shows the progress bar.
      setPrinting_extProgressBar(true);
    }

    private void bar_timer_Tick(object sender, EventArgs e)
    {
      // When the bar reaches Maximum it is reset to Minimum, so the bar keeps cycling for as long
      // as the timer runs.
      if (printing_extProgressBar.Maximum == printing_extProgressBar.Value)
        printing_extProgressBar.Value = printing_extProgressBar.Minimum;
      printing_extProgressBar.PerformStep();
    }

    // Threadsafe zugriff auf Controllelemente durch InvokeRequired
    // mit Dellegaten in Form von setPrinting_extProgressBarCallback
    private void setPrinting_extProgressBar(bool value)
    {
      // The label is used to test the calling thread. From another thread, the call is passed
      // through Invoke to the UI thread and runs this method again there, where the else branch
      // sets Visible.
      if (synchClockUpload_label.InvokeRequired)
      {
        setPrinting_extProgressBarCallback d =
              new setPrinting_extProgressBarCallback(setPrinting_extProgressBar);
        this.Invoke(d, new object[] { value });
      }
      else
        printing_extProgressBar.Visible = value;
    }
    #endregion

    private void navLiberationPoints_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Resets the other navigation labels, then highlights this one. activeTabpage records the
      // choice so MouseLeave keeps the highlight.
      LinkedLabelsLeaved();
      navLiberationPoints_linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
      navLiberationPoints_linkLabel.BackColor = Color.FromArgb(101, 40, 122);
      this.activeTabpage = 11;
    }

    private void navLiberationPoints_linkLabel_MouseEnter(object sender, EventArgs e)
    {
      navLiberationPoints_linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
      navLiberationPoints_linkLabel.BackColor = Color.FromArgb(101, 40, 122);
    }

    private void navLiberationPoints_linkLabel_MouseLeave(object sender, EventArgs e)
    {
      // The highlight from MouseEnter is removed only if this label's page is not the active one.
      if (activeTabpage != 11)
      {
        navLiberationPoints_linkLabel.LinkColor = Color.FromArgb(101, 40, 122);
        navLiberationPoints_linkLabel.BackColor = Color.FromArgb(242, 242, 242);
      }
    }

    private void navClub_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // If saveSetup fails, navigation stops. If it succeeds, every link is enabled and then this
      // one is disabled.
      if (!saveSetup())
      {
        return; 
      }
      LinkLabelsEnabledTrue();
      navClub_linkLabel.Enabled = false;
    }

    private void navClub_linkLabel_MouseEnter(object sender, EventArgs e)
    {
      navClub_linkLabel.LinkColor = Color.FromArgb(255, 255, 255);
      navClub_linkLabel.BackColor = Color.FromArgb(101, 40, 122);
    }

    private void navClub_linkLabel_MouseLeave(object sender, EventArgs e)
    {
      // The highlight stays while activeTabpage is 3.
      if (activeTabpage != 3)
      {
        navClub_linkLabel.LinkColor = Color.FromArgb(101, 40, 122);
        navClub_linkLabel.BackColor = Color.FromArgb(242, 242, 242);
      }
    }

    private void setupTest_button_Click(object sender, EventArgs e)
    {
    }

    private void button2_Click(object sender, EventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
      // Releases the components container, if there is one, only on an explicit dispose;
      // base.Dispose always runs afterwards.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}

/*
 * Runs the pigeon tab of the main form: it checks and saves ring entries, limits what can be typed
 * into each ring field, and sets field lengths per association. It also deletes, sorts and prints
 * the pigeon list, and fills the distance list for a liberation point. The handlers share form
 * state: regionCode and pigeonRules come from the selected association, and state picks the save
 * mode (0 edits the selected pigeon, 1 adds one, 2 adds a range of ring numbers). Changing the
 * association sets regionCode and pigeonRules first, then PidgeonRules applies MaxLength values,
 * then generateExclamationmark compares the current text with them. After each database write,
 * BerechneHashCode runs for the member and generatePidgeonList rebuilds the list before a row is
 * selected again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Net.Mime;
using System.Resources;
using System.Windows.Forms;


namespace Evvolia
{
	/// <summary>
	/// Summary description for Evvolia.
	/// </summary>
	public partial class Evvolia : System.Windows.Forms.Form
	{
        /// <summary>
        /// Checks the entry first, then writes according to state. The checks depend on regionCode:
        /// first the required fields, then upper limits on the letter and number lengths, some of
        /// which depend on pigeonRules. Any failed check shows a message and returns before the
        /// database is touched. A regionCode outside 0 to 5 skips every check and goes straight to
        /// the birth year test.
        /// </summary>
        private void PidgeonEnter_button_Click(object sender, System.EventArgs e)
        {
            if (regionCode == 0)
            {
                if (PidgeonBirthYear_textBox.Text.Equals("") || PidgeonRegLetter_textBox.Text.Equals("") || PidgeonRegNum_textBox.Text.Equals(""))
                {
                    // Under SU rules the letter may stay empty; the birth year and number are
                    // still required below.
                    if(!pigeonRules.Equals("SU"))
                    {
                        MessageBox.Show(rm.GetString("NoEnteredAllInformation"), rm.GetString("NotAllInformation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                if (PidgeonBirthYear_textBox.Text.Equals("") || PidgeonRegNum_textBox.Text.Equals(""))
                {
                    MessageBox.Show(rm.GetString("NoEnteredAllInformation"), rm.GetString("NotAllInformation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // These limits match the MaxLength values PidgeonRules sets for the same rules.
                // MaxLength only limits typing, so they also catch text typed before the
                // association changed. Example: "ABC" entered under SU (4) fails after switching
                // to GB (2). Rules not named in this chain get no length check.
                if (pigeonRules.Equals("GB"))
                {
                    if (PidgeonRegLetter_textBox.Text.Length > 2 || PidgeonRegNum_textBox.Text.Length > 5)
                    {
                        MessageBox.Show(rm.GetString("UseCorrectFormat"), rm.GetString("FormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (pigeonRules.Equals("SU") || pigeonRules.Equals("UK"))
                {
                    if (PidgeonRegLetter_textBox.Text.Length > 4 || PidgeonRegNum_textBox.Text.Length > 5)
                    {
                        MessageBox.Show(rm.GetString("UseCorrectFormat"), rm.GetString("FormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (pigeonRules.Equals("IHU"))
                {
                    if (PidgeonRegLetter_textBox.Text.Length > 1 || PidgeonRegNum_textBox.Text.Length > 6)
                    {
                        MessageBox.Show(rm.GetString("UseCorrectFormat"), rm.GetString("FormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (pigeonRules.Equals("WHU"))
                {
                    if (PidgeonRegLetter_textBox.Text.Length > 1 || PidgeonRegNum_textBox.Text.Length > 5)
                    {
                        MessageBox.Show(rm.GetString("UseCorrectFormat"), rm.GetString("FormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (pigeonRules.Equals("NEHU"))
                {
                    if (PidgeonRegLetter_textBox.Text.Length > 4 || PidgeonRegNum_textBox.Text.Length > 5)
                    {
                        MessageBox.Show(rm.GetString("UseCorrectFormat"), rm.GetString("FormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (pigeonRules.Equals("NWHU"))
                {
                    if (PidgeonRegLetter_textBox.Text.Length > 1 || PidgeonRegNum_textBox.Text.Length > 4)
                    {
                        MessageBox.Show(rm.GetString("UseCorrectFormat"), rm.GetString("FormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

            }

            else if (regionCode == 1)
            {
                // Region 1 does not check the letter at all; PidgeonRules disables the letter box
                // for this region.
                if (PidgeonBirthYear_textBox.Text.Equals("") || PidgeonRegNum_textBox.Text.Equals(""))
                {
                    MessageBox.Show(rm.GetString("NoEnteredAllInformation"), rm.GetString("NotAllInformation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                


                // Only P is held to 7 digits here; every other rule in region 1 may have up to 9.
                if (pigeonRules.Equals("P"))
                {
                    if (PidgeonRegNum_textBox.Text.Length > 7)
                    {
                        MessageBox.Show(rm.GetString("UseCorrectFormat"), rm.GetString("FormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    if (PidgeonRegNum_textBox.Text.Length > 9)
                    {
                        MessageBox.Show(rm.GetString("UseCorrectFormat"), rm.GetString("FormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            else if (regionCode == 2)
            {
                // Region 2 needs the year and the number, and allows at most 8 digits whatever the
                // rule.
                if (PidgeonBirthYear_textBox.Text.Equals("") || PidgeonRegNum_textBox.Text.Equals(""))
                {
                    MessageBox.Show(rm.GetString("NoEnteredAllInformation"), rm.GetString("NotAllInformation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (PidgeonRegNum_textBox.Text.Length > 8)
                {
                    MessageBox.Show(rm.GetString("UseCorrectFormat"), rm.GetString("FormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            else if (regionCode == 3)
            {
                // Region 3 requires a letter part too, with at most 4 characters and 6 digits in
                // the number.
                if (PidgeonBirthYear_textBox.Text.Equals("") || PidgeonRegLetter_textBox.Text.Equals("") || PidgeonRegNum_textBox.Text.Equals(""))
                {
                    MessageBox.Show(rm.GetString("NoEnteredAllInformation"), rm.GetString("NotAllInformation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (PidgeonRegLetter_textBox.Text.Length > 4 || PidgeonRegNum_textBox.Text.Length > 6)
                {
                    MessageBox.Show(rm.GetString("UseCorrectFormat"), rm.GetString("FormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            else if (regionCode == 4)
            {
                // Region 4 requires a letter part, which its KeyPress handler limits to digits,
                // with at most 4 characters and 5 digits in the number.
                if (PidgeonBirthYear_textBox.Text.Equals("") || PidgeonRegLetter_textBox.Text.Equals("") || PidgeonRegNum_textBox.Text.Equals(""))
                {
                    MessageBox.Show(rm.GetString("NoEnteredAllInformation"), rm.GetString("NotAllInformation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (PidgeonRegLetter_textBox.Text.Length > 4 || PidgeonRegNum_textBox.Text.Length > 5)
                {
                    MessageBox.Show(rm.GetString("UseCorrectFormat"), rm.GetString("FormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            else if (regionCode == 5)
            {
                // Region 5 has no letter part; only the year and a number of up to 9 digits are
                // checked.
                if (PidgeonBirthYear_textBox.Text.Equals("") || PidgeonRegNum_textBox.Text.Equals(""))
                {
                    MessageBox.Show(rm.GetString("NoEnteredAllInformation"), rm.GetString("NotAllInformation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (PidgeonRegNum_textBox.Text.Length > 9)
                {
                    MessageBox.Show(rm.GetString("UseCorrectFormat"), rm.GetString("FormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Any birth year above 31 is refused. Because the KeyPress filter allows digits only,
            // accepted values run from 0 to 31. For example, "31" passes and "32" fails.
            int birthyear = Convert.ToInt32(PidgeonBirthYear_textBox.Text);
            if (birthyear > 31)
            {
                MessageBox.Show(rm.GetString("BirthyearBetween"), rm.GetString("IncorrectBirthyear"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The current row count is used both for the limit check below and, in state 2, as the
            // starting point for counting new rows against the limit.
            int count = Pidgeon_listView.Items.Count;

            // The limit applies only when adding. An edit (state 0) does not change the number of
            // rows, so it goes through even when the list is full.
            if (count >= Setup.getInstance().maxPigeon && state != 0)
            {
                MessageBox.Show(rm.GetString("Pigeon500"), rm.GetString("OnlyPigeon"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (state == 0)
            {
                // Any exception in the update, including an empty selection at SelectedItems[0],
                // shows the missing-information message. The form then stays enabled for editing.
                try
                {
                    // If no pigeon is selected, SelectedItems[0] throws. If no association is
                    // selected, re.id throws. Both cases land in the catch below.
                    Rules re = PidgeonAssociation_comboBox.SelectedItem as Rules;
                    Pidgeon p = Pidgeon_listView.SelectedItems[0].Tag as Pidgeon;
                    PigeonColor col = PidgeonColor_comboBox.SelectedItem as PigeonColor;

                    // colorID goes into the SQL without quotes. When no colour is selected, col is
                    // null and col.id throws, so the literal text null is written and the column
                    // receives SQL NULL, as in "Color_ID = null".
                    object colorID = new object();
                    try
                    {
                        colorID = col.id;
                    }
                    catch
                    {
                        colorID = "null";
                    }

                    
                    // Single quotes in the letter and comment are doubled so they stay inside
                    // their SQL string literals. Year and number are converted to int first, so
                    // "00123" is stored as 123. The electronic number is written back unchanged
                    // from the selected pigeon. Sex is stored as the combo box index, as text.
                    long exit = OLEDatabase.getInstance().executeStatement("UPDATE Pidgeon SET Regeln = " + re.id + ", Member_ID = " + pidgeon_member.id + ", Color_ID = " + colorID + ",Geburtsjahr = " + Convert.ToInt32(PidgeonBirthYear_textBox.Text) +
                        ", RegistrationLetter = '" + PidgeonRegLetter_textBox.Text.Replace("'", "''") +
                        "', RegistrationNumber = " + Convert.ToInt32(PidgeonRegNum_textBox.Text) + ", electronicNumber = '" + p.electronicNumber + "', sex = '" + Convert.ToString(pidgeonSex_comboBox.SelectedIndex) +
                        "', Notes = '" + PigeonComment_textBox.Text.Replace("'", "''") + "' WHERE ID = " + p.id);

                    // This return code from executeStatement is handled as "pigeon already
                    // exists"; the method returns and the form stays in edit mode.
                    if (exit == -2147467259)
                    {
                        MessageBox.Show(rm.GetString("PigeonExists"), rm.GetString("PigedonExistsTitel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    BerechneHashCode(pidgeon_member.id);
                    // The index is read before generatePidgeonList recreates the items, and the
                    // row at that same position in the new list is then selected.
                    int index = Pidgeon_listView.SelectedItems[0].Index;
                    generatePidgeonList();
                    Pidgeon_listView.Items[index].Selected = true;
                    Pidgeon_listView.Items[index].EnsureVisible();
                    // PidgeonSetEnabledFalse ends editing only after a successful save. The error
                    // paths above return before reaching it.
                    PidgeonSetEnabledFalse();
                }
                catch
                {
                    MessageBox.Show(rm.GetString("NoEnteredAllInformation"), rm.GetString("NotAllInformation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else if (state == 1)
            {
                try
                {
                    Rules re = PidgeonAssociation_comboBox.SelectedItem as Rules;
                    PigeonColor col = PidgeonColor_comboBox.SelectedItem as PigeonColor;
                    object colorID = new object();
                    try
                    {
                        colorID = col.id;
                    }
                    catch
                    {
                        colorID = "null";
                    }

                    // A new pigeon always starts with the electronic number '0000000000'. All
                    // other columns are built the same way as in the update above.
                    long exit = OLEDatabase.getInstance().executeStatement("INSERT INTO Pidgeon ( Regeln, Member_ID, Color_ID, Geburtsjahr, RegistrationLetter, RegistrationNumber, electronicNumber, sex, Notes ) values (" +
                                re.id + "," + pidgeon_member.id + "," + colorID + ","
                                + Convert.ToInt32(PidgeonBirthYear_textBox.Text) + ",'"
                                + PidgeonRegLetter_textBox.Text.Replace("'", "''") + "',"
                                + Convert.ToInt32(PidgeonRegNum_textBox.Text) + ",'0000000000','"
                                + Convert.ToString(pidgeonSex_comboBox.SelectedIndex) + "','"
                                + PigeonComment_textBox.Text.Replace("'", "''") +  "');");

                    // When the insert fails with this code, a Pidgeon is filled with only the
                    // association, year, letter and number. The member holding that ring is then
                    // looked up so the message can name them.
                    if (exit == -2147467259)
                    {
                        Pidgeon pigeon = new Pidgeon();
                        pigeon.Regeln = re.id;
                        pigeon.Geburtsjahr = Convert.ToInt32(PidgeonBirthYear_textBox.Text);
                        pigeon.RegistrationLetter = PidgeonRegLetter_textBox.Text;
                        pigeon.RegistrationNumber = Convert.ToInt32(PidgeonRegNum_textBox.Text);
                        Member m = DBCommunication.getInstance().getPigeonMember(pigeon);

                        MessageBox.Show(rm.GetString("PigeonExists") + " " + m.name, rm.GetString("PigedonExistsTitel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // SELECT @@IDENTITY returns the ID of the row just inserted; null or DBNull
                    // becomes 0.
                    object obj = OLEDatabase.getInstance().queryValue("SELECT @@IDENTITY");
                    int id = (obj == null || obj == DBNull.Value) ? 0 : Convert.ToInt32(obj);

                    BerechneHashCode(pidgeon_member.id);
                    // The fallback is the position a row appended at the end would take. For
                    // example, with 12 rows before the insert, index 12 is the new 13th row.
                    int index = Pidgeon_listView.Items.Count;
                    generatePidgeonList();

                    if (id > 0)
                    {
                        // When an ID is known, the row whose Tag carries it is selected instead,
                        // wherever the rebuilt list placed it.
                        for (int i = 0; i < Pidgeon_listView.Items.Count; i++)
                        {
                            if (((Pidgeon)Pidgeon_listView.Items[i].Tag).id == id)
                            {
                                index = i;
                                break;
                            }
                        }
                    }

                    Pidgeon_listView.Items[index].Selected = true;
                    Pidgeon_listView.Items[index].EnsureVisible();
                    PidgeonSetEnabledFalse();
                }
                catch
                {
                    MessageBox.Show(rm.GetString("NoEnteredAllInformation"), rm.GetString("NotAllInformation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (state == 2)
            {
                try
                {
                    // The range runs from the ring number box to the up-to number box, both ends
                    // included.
                    int start = Convert.ToInt32(PidgeonRegNum_textBox.Text);
                    int end = Convert.ToInt32(PigeonUpregNumber_textBox.Text);
                    int number_exist = 0;
                    int number_add = 0;
                    // Example: 1001 to 1020 gives 20 rings. If the end is below the start, the
                    // count is 0 or negative: the loop never runs, and the summary reports nothing
                    // added.
                    int number_add_max = end - start + 1;

                    // More than 10 rings asks for confirmation, more than maxPigeon is refused,
                    // and 10 or fewer go ahead without asking.
                    if (number_add_max > 10 && number_add_max <= Setup.getInstance().maxPigeon)
                    {
                        DialogResult dialogResult = MessageBox.Show(rm.GetString("ReallyWantAdd") + " " + number_add_max + " " + rm.GetString("BirdsToDB"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Cancel)
                        { return; }
                    }
                    else if (number_add_max > Setup.getInstance().maxPigeon)
                    {
                        MessageBox.Show(rm.GetString("TooManyPigeon1") + " " + Setup.getInstance().maxPigeon + " " +  rm.GetString("TooManyPigeon2"), rm.GetString("OnlyPigeon"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                     
                    //Es werden mehr Tauben angelegt als das maximal von der aktuellen Clubversion unterstuetzte Mass -> Es wird angegeben, dass und wieviele nicht angelegt werden koennen
                    int not_added = count + number_add_max - Setup.getInstance().maxPigeon;
                    // Example: with maxPigeon 500, 495 rows listed and a range of 10, not_added is
                    // 5. Zero or negative results are reported as 0.
                    int report_not_added = 0;
                    if(not_added>0){ report_not_added = not_added; }
                    // not_added_yet starts at the current row count and rises with each successful
                    // insert. Rings that already exist do not count toward the limit.
                    int not_added_yet = count;
                    
                    
                    while(start <= end)
                    {
                        // The association and colour are read again on each pass, but they cannot
                        // change while the loop runs, so every ring gets the same values.
                        Rules re = PidgeonAssociation_comboBox.SelectedItem as Rules;
                        PigeonColor col = PidgeonColor_comboBox.SelectedItem as PigeonColor;
                        object colorID = new object();
                        try
                        {
                            colorID = col.id;
                        }
                        catch
                        {
                            colorID = "null";
                        }

                        // Only the registration number changes from one ring to the next. Year,
                        // letter, sex, colour and comment are the same for every row.
                        long exit = OLEDatabase.getInstance().executeStatement("INSERT INTO Pidgeon ( Regeln, Member_ID, Color_ID, Geburtsjahr, RegistrationLetter, RegistrationNumber, electronicNumber, sex, Notes ) values (" +
                            re.id + "," + pidgeon_member.id + "," + colorID + ","
                            + Convert.ToInt32(PidgeonBirthYear_textBox.Text) + ",'"
                            + PidgeonRegLetter_textBox.Text.Replace("'", "''") + "',"
                            + start + ",'0000000000','"
                            + Convert.ToString(pidgeonSex_comboBox.SelectedIndex) + "', '"
                            + PigeonComment_textBox.Text.Replace("'", "''") + "');");
                        // A ring that already exists is counted and skipped, and the loop goes on
                        // to the next number.
                        if (exit == -2147467259)
                        {
                            number_exist++;
                        }
                        else
                        {
                            number_add++;
                            not_added_yet++;
                            // Stopping here leaves the remaining numbers in the range unwritten
                            // once the list reaches maxPigeon.
                            if (not_added_yet>=Setup.getInstance().maxPigeon){ break;  }
                        }
                        start += 1;
                    }

                    BerechneHashCode(pidgeon_member.id);
                    // The old row count becomes the index of the first new row. The check below
                    // covers the case where nothing was added and the list did not grow.
                    int index = Pidgeon_listView.Items.Count;
                    generatePidgeonList();
                    if (index < Pidgeon_listView.Items.Count)
                    {
                        Pidgeon_listView.Items[index].Selected = true;
                        Pidgeon_listView.Items[index].EnsureVisible();
                    }
                    PidgeonSetEnabledFalse();
                    // The summary shows added rings out of the requested count, rings skipped as
                    // already present, and report_not_added. That last figure is the estimate made
                    // before the loop, not a count taken during it.
                    MessageBox.Show(number_add + " " + rm.GetString("PigeonsOf") + " " + number_add_max + " " + rm.GetString("Added")+"\n"+
                        number_exist + " " + rm.GetString("NotAddedRingInDB")+"\n"+
                        report_not_added + " " + rm.GetString("LimitClock"), rm.GetString("PigeonsAdded"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    MessageBox.Show(rm.GetString("NoEnteredAllInformation"), rm.GetString("NotAllInformation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Digits and backspace ("\b") pass. Any other key is marked Handled, so the TextBox
        /// ignores it. Pasted text does not raise KeyPress and is not filtered here.
        /// </summary>
        private void PidgeonRegNum_textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string allowable = "1234567890\b";
            if (allowable.IndexOf(e.KeyChar.ToString()) < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The birth year box uses the same digits-and-backspace filter, which is why the
        /// Convert.ToInt32 on the year normally succeeds.
        /// </summary>
        private void PidgeonBirthYear_textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string allowable = "1234567890\b";
            if (allowable.IndexOf(e.KeyChar.ToString()) < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The letter filter depends on the region: region 4 takes digits only, region 3 takes
        /// ASCII letters and space, and every other region takes ASCII letters only. Backspace
        /// passes in each case.
        /// </summary>
        private void PidgeonRegLetter_textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (regionCode == 4)
            {
                string allowable = "1234567890\b";
                if (allowable.IndexOf(e.KeyChar.ToString()) < 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (regionCode == 3)
            {
                string allowable = " ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz\b";
                if (allowable.IndexOf(e.KeyChar.ToString()) < 0)
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                string allowable = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz\b";
                if (allowable.IndexOf(e.KeyChar.ToString()) < 0)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// regionCode and pigeonRules must be set before PidgeonRules, because it reads both. The
        /// warning icons are then recomputed against the new MaxLength values. In add mode (state
        /// 1), the method returns before PidgeonFillLabelsEdit.
        /// </summary>
        private void PidgeonAssociation_comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        { 

            Rules re = PidgeonAssociation_comboBox.SelectedItem as Rules;
            regionCode = CountryCode.getInstance().getRulesCode(re.abkuerzung);
            pigeonRules = re.abkuerzung;
            PidgeonRules();
            generateExclamationmark();
            if (state == 1)
                return;
            PidgeonFillLabelsEdit();
        }

        /// <summary>
        /// Enables or disables the letter box and sets MaxLength for the letter, number and up-to
        /// number boxes for the current region and rule. Nothing changes unless labelEnable is
        /// true. Region 0 rules not listed keep their previous limits.
        /// </summary>
        private void PidgeonRules()
        {
            if (regionCode == 0 && labelEnable)
            {
                PidgeonRegLetter_textBox.Enabled = true;

                if (pigeonRules.Equals("GB"))
                {
                    this.PidgeonRegLetter_textBox.MaxLength = 2;
                    this.PidgeonRegNum_textBox.MaxLength = 5;
                    this.PigeonUpregNumber_textBox.MaxLength = 5;
                }
                else if (pigeonRules.Equals("SU") || pigeonRules.Equals("UK"))
                {
                    this.PidgeonRegLetter_textBox.MaxLength = 4;
                    this.PidgeonRegNum_textBox.MaxLength = 5;
                    this.PigeonUpregNumber_textBox.MaxLength = 5;
                }
                else if (pigeonRules.Equals("IHU"))
                {
                    this.PidgeonRegLetter_textBox.MaxLength = 1;
                    this.PidgeonRegNum_textBox.MaxLength = 6;
                    this.PigeonUpregNumber_textBox.MaxLength = 6;
                }
                else if (pigeonRules.Equals("WHU"))
                {
                    this.PidgeonRegLetter_textBox.MaxLength = 1;
                    this.PidgeonRegNum_textBox.MaxLength = 5;
                    this.PigeonUpregNumber_textBox.MaxLength = 5;
                }
                else if (pigeonRules.Equals("NEHU"))
                {
                    this.PidgeonRegLetter_textBox.MaxLength = 4;
                    this.PidgeonRegNum_textBox.MaxLength = 5;
                    this.PigeonUpregNumber_textBox.MaxLength = 5;
                }
                else if (pigeonRules.Equals("NWHU"))
                {
                    this.PidgeonRegLetter_textBox.MaxLength = 1;
                    this.PidgeonRegNum_textBox.MaxLength = 4;
                    this.PigeonUpregNumber_textBox.MaxLength = 4;
                }
            }
            else if (regionCode == 1 && labelEnable)
            {
                // These seven rules get 7-digit numbers; every other region 1 rule gets 9. The
                // letter box is disabled in both branches.
                if (pigeonRules.Equals("B") || pigeonRules.Equals("BELG") || pigeonRules.Equals("F") || pigeonRules.Equals("P") || pigeonRules.Equals("H") || pigeonRules.Equals("L") || pigeonRules.Equals("N"))
                {
                    this.PidgeonRegLetter_textBox.Enabled = false;
                    this.PidgeonRegNum_textBox.MaxLength = 7;
                    this.PidgeonRegLetter_textBox.MaxLength = 4;
                    this.PigeonUpregNumber_textBox.MaxLength = 7;
                }
                else
                {
                    this.PidgeonRegLetter_textBox.Enabled = false;
                    this.PidgeonRegNum_textBox.MaxLength = 9;
                    this.PidgeonRegLetter_textBox.MaxLength = 4;
                    this.PigeonUpregNumber_textBox.MaxLength = 9;
                }
            }
            else if (regionCode == 2 && labelEnable)
            {
                // NL gets 7 digits and every other region 2 rule gets 8; the letter box is
                // disabled in both cases.
                if (pigeonRules.Equals("NL"))
                {
                    this.PidgeonRegLetter_textBox.Enabled = false;
                    this.PidgeonRegNum_textBox.MaxLength = 7;
                    this.PidgeonRegLetter_textBox.MaxLength = 4;
                    this.PigeonUpregNumber_textBox.MaxLength = 7;
                }
                else
                {
                    this.PidgeonRegLetter_textBox.Enabled = false;
                    this.PidgeonRegNum_textBox.MaxLength = 8;
                    this.PidgeonRegLetter_textBox.MaxLength = 4;
                    this.PigeonUpregNumber_textBox.MaxLength = 8;
                }
            }
            else if (regionCode == 3 && labelEnable)
            {
                this.PidgeonRegLetter_textBox.Enabled = true;
                this.PidgeonRegNum_textBox.MaxLength = 6;
                this.PidgeonRegLetter_textBox.MaxLength = 4;
                this.PigeonUpregNumber_textBox.MaxLength = 6;
            }
            else if (regionCode == 4 && labelEnable)
            {
                this.PidgeonRegLetter_textBox.Enabled = true;
                this.PidgeonRegNum_textBox.MaxLength = 5;
                this.PidgeonRegLetter_textBox.MaxLength = 2;
                this.PigeonUpregNumber_textBox.MaxLength = 5;
            }
            else if (regionCode == 5 && labelEnable)
            {
                this.PidgeonRegLetter_textBox.Enabled = false;

                this.PidgeonRegNum_textBox.MaxLength = 9;
                // With MaxLength 0, generateExclamationmark shows the letter warning for any
                // non-empty letter text, because 0 is less than every positive length.
                this.PidgeonRegLetter_textBox.MaxLength = 0;
                this.PigeonUpregNumber_textBox.MaxLength = 9;
            }
        }

        /// <summary>
        /// Prepares range entry: state 2 routes the Enter button to the range insert. The ring
        /// fields are cleared, sex index 1 is preset, and the up-to number field is shown.
        /// </summary>
        private void PidgeonSeqRings_button_Click(object sender, System.EventArgs e)
        {
            state = 2;
            PidgeonBirthYear_textBox.Text = "";
            PidgeonRegLetter_textBox.Text = "";
            PidgeonRegNum_textBox.Text = "";
            pidgeonSex_comboBox.SelectedIndex = 1;
            // Setting SelectedIndex to 0 on an empty combo box throws, so the association and
            // the colour are only preset when they exist.
            if (PidgeonAssociation_comboBox.Items.Count > 0) { PidgeonAssociation_comboBox.SelectedIndex = 0; }
            if(PidgeonColor_comboBox.Items.Count>0)
            {
                PidgeonColor_comboBox.SelectedIndex = 0;
            }
            PidgeonSetEnabledTrue();
            // Clearing the selection detaches the form from any pigeon that was being shown.
            Pidgeon_listView.SelectedItems.Clear();
            PigeonUpregNumber_textBox.Visible = true;
            PigeonUpregNumber_label.Visible = true;
         
        }

        /// <summary>
        /// The up-to number uses the same digit filter, so the Convert.ToInt32 on the range end
        /// normally succeeds.
        /// </summary>
        private void PigeonUpregNumber_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string allowable = "1234567890\b";
            if (allowable.IndexOf(e.KeyChar.ToString()) < 0)
            {
                e.Handled = true;
            }
        }


        private void Pidgeon_listView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Determine whether the column is the same as the last column clicked.
            if (e.Column == lvwColumnSorterPidgeon.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorterPidgeon.Order == SortOrder.Ascending)
                {
                    lvwColumnSorterPidgeon.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorterPidgeon.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorterPidgeon.SortColumn = e.Column;
                lvwColumnSorterPidgeon.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.Pidgeon_listView.Sort();
        }


        private void PidgeonRegLetter_textBox_TextChanged(object sender, EventArgs e)
        {
            generateExclamationmark();
        }

        private void PidgeonRegNum_textBox_TextChanged(object sender, EventArgs e)
        {
            generateExclamationmark();
        }

        /// <summary>
        /// Shows a warning icon when a box holds more text than its MaxLength allows. This happens
        /// when the limit shrinks after typing, or when text is set from code. Example: MaxLength 2
        /// with text "ABC" shows the icon; "AB" hides it.
        /// </summary>
        private void generateExclamationmark()
        {
            if (PidgeonRegLetter_textBox.MaxLength < PidgeonRegLetter_textBox.Text.Length)
            {
                pigeonRegLetter_pictureBox.Visible = true;
            }
            else
            {
                pigeonRegLetter_pictureBox.Visible = false;
            }
            if (PidgeonRegNum_textBox.MaxLength < PidgeonRegNum_textBox.Text.Length)
            {
                pigeonRegNumber_pictureBox.Visible = true;
            }
            else
            {
                pigeonRegNumber_pictureBox.Visible = false;
            }
        }

        /// <summary>
        /// Printing an empty list shows a message and stops; otherwise the title is built from the
        /// member's data.
        /// </summary>
        private void PigeonBevelPrinter_button_Click(object sender, EventArgs e)
        {
            if (Pidgeon_listView.Items.Count == 0)
            {
                MessageBox.Show(rm.GetString("NoPigeonPrint"), rm.GetString("NoPigeon"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Printing print = new Printing();

            Club c = DBCommunication.getInstance().getClub();

            string title = "";
            // The loft letter appears in the title only when non-empty: "(letter number)" becomes
            // just "(number)" when there is no letter.
            if (pidgeon_member.loftletter.Length > 0)
            {
                title = rm.GetString("RingListOf") + " " + pidgeon_member.name + " (" + pidgeon_member.loftletter + " " + pidgeon_member.loftnumber + ")";
            }
            else
            {
                title = rm.GetString("RingListOf") + " " + pidgeon_member.name + " (" + pidgeon_member.loftnumber + ")";
            }

            print.Print(Pidgeon_listView, title, c, Setup.getInstance().Clublogo, 0);
        }

        /// <summary>
        /// Editing needs exactly one selected pigeon. state 0 makes the next Enter click update
        /// that pigeon instead of adding one.
        /// </summary>
        private void editPigeonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Pidgeon_listView.SelectedItems.Count == 1)
            {
                PidgeonFillLabels();
                PidgeonSetEnabledTrue();
                state = 0;
            }
            else if (Pidgeon_listView.SelectedItems.Count > 1)
            {
                MessageBox.Show(rm.GetString("ChoosePigeon"), rm.GetString("Only1Pigeon"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(rm.GetString("ChooseAPigeon"), rm.GetString("NoPigeonSelected"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }

        /// <summary>
        /// After confirmation, each selected pigeon is deleted by its ID. The fields are then
        /// reset, the list is rebuilt, and BerechneHashCode runs. This runs the hash after the
        /// rebuild, the reverse of the order used after saving.
        /// </summary>
        private void deletePigeonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Pidgeon_listView.SelectedItems.Count > 0)
            {
                DialogResult result = MessageBox.Show(rm.GetString("DeletePigeon"),
                                rm.GetString("Warning"),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);

                if (result == DialogResult.OK)
                {
                    // Only database rows are deleted inside this loop. The list itself is not
                    // touched until generatePidgeonList, so SelectedItems stays stable while it is
                    // walked.
                    for (int i = 0; i < Pidgeon_listView.SelectedItems.Count; i++)
                    {
                        Pidgeon p = Pidgeon_listView.SelectedItems[i].Tag as Pidgeon;
                        OLEDatabase.getInstance().executeStatement("DELETE FROM Pidgeon WHERE id = " + p.id);
                    }

                    PidgeonBirthYear_textBox.Text = "";
                    PidgeonRegLetter_textBox.Text = "";
                    PidgeonRegNum_textBox.Text = "";
                    pidgeonSex_comboBox.SelectedIndex = 1;
                    if (PidgeonAssociation_comboBox.Items.Count > 0) { PidgeonAssociation_comboBox.SelectedIndex = 0; }
                    generatePidgeonList();
                    BerechneHashCode(pidgeon_member.id);
                }
            }

            else
            {
                MessageBox.Show(rm.GetString("ChooseAPigeon"), rm.GetString("NoPigeonSelected"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        

        private void PigeonComment_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.Zeichen_0x20_0x7F(e);
        }

        /// <summary>
        /// The title uses the site details when present and the abbreviation otherwise. The list is
        /// then filled for this liberation code with the first row selected (position 0), before
        /// TextListBox runs.
        /// </summary>
        private void initDistance(LiberationPoints lp)
        {
            if (lp.LiberationSiteDetails.Equals(""))
            {
                this.distanceTitel_label.Text = rm.GetString("MemberDistanceFor") + " " + lp.Abbreviation;
            }
            else
            {
                this.distanceTitel_label.Text = rm.GetString("MemberDistanceFor") + " " + lp.LiberationSiteDetails;
            }

            this.generatedDistanceList(lp.LiberationCode, 0);
            this.TextListBox();
        }

        private void generatedDistanceList(String lip_Code, int position)
        {
            distance_listViewEx.Items.Clear();


            // The left outer join lists every member. Miles and yards are filled only where a row
            // exists for this liberation code, so members without a stored distance come back with
            // null miles and yards. Quotes in the code are doubled; a null code ends up as empty
            // text between the quotes.
            OleDbDataReader dr = OLEDatabase.getInstance().queryDB("SELECT m.ID, m.Name, m.LoftNumber, m.LoftLetter, l.Miles, l.Yards FROM Member m left outer JOIN LiberationPoints_has_Member l ON (l.Member_ID = m.ID AND l.LiberationPoints_Code = '" + 
            (lip_Code == null ? lip_Code : lip_Code.Replace("'", "''")) + "' );");

            List<ListViewItem> list = new List<ListViewItem>();

            while (dr.Read())
            {
                Distance d = new Distance();
                // Each column is checked for DBNull, so missing values leave the Distance fields
                // at their defaults instead of throwing.
                if (!dr.IsDBNull(0)){ d.memberID = dr.GetInt32(0); }
                if (!dr.IsDBNull(1)){ d.membername = dr.GetString(1); }
                if (!dr.IsDBNull(2)){ d.loftnumber = dr.GetString(2); }
                if (!dr.IsDBNull(3)){ d.loftletter = dr.GetString(3); }
                if (!dr.IsDBNull(4)){ d.miles = dr.GetInt32(4); }
                if (!dr.IsDBNull(5)){ d.yards = dr.GetInt32(5); }

                d.LiberationPointsCode = lip_Code;
                list.Add(generateListViewItem_Distance(d));
            }

            // The reader is closed before the items are added. All rows are then added in one
            // AddRange call rather than one at a time.
            dr.Close();
            distance_listViewEx.Items.AddRange(list.ToArray());
            

             // A negative position leaves nothing selected; initDistance passes 0 to select the
             // first row.
             if (distance_listViewEx.Items.Count > 0 && position >= 0)
             { distance_listViewEx.Items[position].Selected = true; }
        }
	}
}

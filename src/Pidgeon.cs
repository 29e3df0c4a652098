/*
 * Holds one pigeon's record as plain get/set properties and turns it into a display identifier in
 * ToString. The string fields start as empty strings and SerialChange starts at -1, so a new
 * object formats without null checks. Kennung reads Abkuerzung for three decisions: how to write
 * the year, how far to zero-pad RegistrationNumber, and where the year sits in the result.
 */
using System;

namespace Evvolia
{
    public class Pidgeon
    {
        private int _id;

        public Pidgeon()
        {
          
        }

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _Regeln;

        public int Regeln
        {
            get { return _Regeln; }
            set { _Regeln = value; }
        }

        private int _Clock_ID;

        public int Clock_ID
        {
            get { return _Clock_ID; }
            set { _Clock_ID = value; }
        }

        private int _Color_ID;

        public int Color_ID
        {
            get { return _Color_ID; }
            set { _Color_ID = value; }
        }

        private int _Geburtsjahr;

        public int Geburtsjahr
        {
            get { return _Geburtsjahr; }
            set { _Geburtsjahr = value; }
        }

        /// <summary>
        /// Starts empty rather than null, as do the other string fields. The last branch of Kennung
        /// puts it between the year and the number.
        /// </summary>
        private string _RegistrationLetter = "";

        public string RegistrationLetter
        {
            get { return _RegistrationLetter; }
            set { _RegistrationLetter = value; }
        }

        private int _RegistrationNumber;

        public int RegistrationNumber
        {
            get { return _RegistrationNumber; }
            set { _RegistrationNumber = value; }
        }

        private string _electronicNumber = "";

        public string electronicNumber
        {
            get { return _electronicNumber; }
            set { _electronicNumber = value; }
        }

        private string _Sex = "";

        public string Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }

        private string _Abkuerzung = "";

        public string Abkuerzung
        {
            get { return _Abkuerzung; }
            set { _Abkuerzung = value; }
        }

        private string _Color_Name = "";

        public string Color_Name
        {
            get { return _Color_Name; }
            set { _Color_Name = value; }
        }

        private int _Member_ID;

        public int Member_ID
        {
            get { return _Member_ID; }
            set { _Member_ID = value; }
        }

        private string _Comment = "";

        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

        private string _Color_Sign = "";

        public string Color_Sign
        {
            get { return _Color_Sign; }
            set { _Color_Sign = value; }
        }

        private int _Country;

        public int Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        /// <summary>
        /// Defaults to -1, while the other int fields start at 0.
        /// </summary>
        private int _SerialChange = -1;

        public int SerialChange
        {
            get
            {
                return _SerialChange;
            }
            set
            {
                _SerialChange = value;
            }
        }

        /// <summary>
        /// Returns the identifier built by Kennung, so controls that show objects through ToString
        /// display this text.
        /// </summary>
        public override string ToString()
        {
            return Kennung;
        }

        /// <summary>
        /// Builds the identifier in three steps, each decided by exact, case-sensitive matches or
        /// prefixes on Abkuerzung. A code that no branch matches keeps an unpadded number and the
        /// default layout.
        /// </summary>
        private string Kennung
        {
            get
            {
                String strJahr = "";
                // For these codes the year is taken as stored and padded only to two digits: 5
                // gives "05", 98 stays "98" and 2005 stays "2005".
                if (Abkuerzung.Equals("GB") || Abkuerzung.Equals("SU") || Abkuerzung.Equals("UK"))
                {
                    strJahr = Convert.ToString(Geburtsjahr);
                    if (strJahr.Length == 1)
                    {
                        strJahr = "0" + strJahr;
                    }
                }
                else
                {
                    // For other codes a value up to 31 is read as a year after 2000, so 9 gives
                    // "2009". Larger values print unchanged, so 98 stays "98".
                    if (Geburtsjahr <= 31)
                    {
                        strJahr = Convert.ToString(Geburtsjahr + 2000);
                    }
                    else
                    {
                        strJahr = Convert.ToString(Geburtsjahr);
                    }
                }

                string strNummer = Convert.ToString(RegistrationNumber);

                // Left-pads the number with zeros to a width set by the code. A number that is
                // already as long or longer is left as it is, so 1234567 under GB stays seven
                // digits.
                if (Abkuerzung.Equals("GB") || Abkuerzung.Equals("WHU"))
                {
                    while (strNummer.Length < 5)
                    {
                        strNummer = "0" + strNummer;
                    }
                }
                else if (Abkuerzung.Equals("IHU") || Abkuerzung.Equals("SA") || Abkuerzung.StartsWith("IF") || Abkuerzung.StartsWith("US") || Abkuerzung.StartsWith("TW") || Abkuerzung.StartsWith("AU") || Abkuerzung.StartsWith("CU"))
                {
                    while (strNummer.Length < 6)
                    {
                        strNummer = "0" + strNummer;
                    }
                }
                else if (Abkuerzung.Equals("NWHU"))
                {
                    while (strNummer.Length < 4)
                    {
                        strNummer = "0" + strNummer;
                    }
                }
                else if (Abkuerzung.StartsWith("PL") || Abkuerzung.StartsWith("Pl") || Abkuerzung.StartsWith("RP"))
                {
                    // Every code starting with PL, Pl or RP gets eight digits, which is enough for
                    // the three- or four-digit split made below.
                    while (strNummer.Length < 8)
                    {
                        strNummer = "0" + strNummer;
                    }
                }
                else if (Abkuerzung.Equals("B") || Abkuerzung.Equals("BELG") || Abkuerzung.Equals("F") || Abkuerzung.Equals("P") || Abkuerzung.Equals("H") || Abkuerzung.Equals("L") || Abkuerzung.Equals("N") || Abkuerzung.Equals("NL"))
                {
                    while (strNummer.Length < 7)
                    {
                        strNummer = "0" + strNummer;
                    }
                }
                else if (Abkuerzung.Equals("A") || Abkuerzung.Equals("D") || Abkuerzung.Equals("E") || Abkuerzung.Equals("I") || Abkuerzung.Equals("S") || Abkuerzung.Equals("T") || Abkuerzung.Equals("CH") || Abkuerzung.Equals("DK") || Abkuerzung.StartsWith("PL") || Abkuerzung.StartsWith("Pl") || Abkuerzung.StartsWith("RP"))
                {
                    // Nine digits leave four digits after the fifth for the split below.
                    while (strNummer.Length < 9)
                    {
                        strNummer = "0" + strNummer;
                    }
                }

                string strKennung = "";

                // These codes put the year inside the number, after its fifth digit. D, number
                // 1234 and year 15 give "000001234" and then "D 00001 2015 234".
                if (Abkuerzung.Equals("A") || Abkuerzung.Equals("D") || Abkuerzung.Equals("E") || Abkuerzung.Equals("I") || Abkuerzung.Equals("S") || Abkuerzung.Equals("T") || Abkuerzung.Equals("CH") || Abkuerzung.Equals("DK"))
                {
                    strKennung = Abkuerzung + " " + strNummer.Substring(0, 5) + " " + strJahr + " " + strNummer.Substring(5);
                }
                else if (Abkuerzung.StartsWith("Pl") || Abkuerzung.StartsWith("RP"))
                {
                    // Pl and RP split after three digits and PL after four. Pl is tested first,
                    // and because StartsWith compares case, a code starting "PL" does not match
                    // it. PL, number 12345 and year 20 give "PL 0001 2020 2345".
                    strKennung = Abkuerzung + " " + strNummer.Substring(0, 3) + " " + strJahr + " " + strNummer.Substring(3);
                }
                else if (Abkuerzung.StartsWith("PL"))
                {
                    strKennung = Abkuerzung + " " + strNummer.Substring(0, 4) + " " + strJahr + " " + strNummer.Substring(4);
                }
                else
                {
                    // Other codes show year, letter and number in turn. GB, year 7, letter A and
                    // number 123 give "GB 07 A 00123"; an empty letter leaves two spaces in a row.
                    strKennung = Abkuerzung + " " + strJahr + " " + RegistrationLetter + " " + strNummer;
                }

                return strKennung;
            }
        }

    }
}

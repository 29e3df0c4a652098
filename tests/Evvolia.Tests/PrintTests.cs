using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Evvolia.Tests
{
    /// <summary>
    /// Prints on the default printer, the PDF queue of CUPS (README): cups-pdf writes each job to
    /// the job owner's ~/PDF.
    /// </summary>
    public class PrintTests : ClockFolder
    {
        [Fact]
        public void BaseStationReportComesOutOfThePrinter()
        {
            string home = File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5];
            string pdfDir = Path.Combine(home, "PDF");
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            // Longer than one chunk of the driver (249 characters), so the thread joins chunks.
            string[] report = Enumerable.Range(1, 12).Select(i => "RING GB21-0123" + i.ToString("00") + " ARRIVAL 12:" + i.ToString("00") + ":30").ToArray();
            Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("EVVOLIA_CLOCK_DIR"), "print"));
            State("print/report1.txt", report);

            PrinterThread.getInstance().PrintThreadStart();
            string pdf = null;
            for (int i = 0; pdf == null && i < 240; i++)
            {
                Thread.Sleep(250);
                if (Directory.Exists(pdfDir))
                    pdf = new DirectoryInfo(pdfDir).GetFiles("*.pdf").Where(f => f.LastWriteTimeUtc >= start)
                        .Select(f => f.FullName).FirstOrDefault(f => Text(f).Contains(report[11]));
            }
            PrinterThread.getInstance().PrintThreadEnd();
            // The thread notices the end within its 500 ms sleep.
            Thread.Sleep(500);

            Assert.NotNull(pdf);
            Assert.Contains(report[0], Text(pdf));
            File.Delete(pdf);
        }

        [Fact]
        public void PollingStoppedAndStartedAgainRunsOnOneThread()
        {
            PrinterThread printer = PrinterThread.getInstance();
            printer.PrintThreadStart();
            Thread first = (Thread)typeof(PrinterThread).GetField("printThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(printer);
            // Both within the first thread's 500 ms sleep after its empty poll.
            printer.PrintThreadEnd();
            printer.PrintThreadStart();

            Assert.True(first.Join(2000));
            printer.PrintThreadEnd();
        }

        /// <summary>The PDF's text, with its layout or (-bbox) each word's place in points.</summary>
        internal static string Text(string pdf, string options = "-layout")
        {
            ProcessStartInfo psi = new ProcessStartInfo("pdftotext", options + " \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false };
            using (Process p = Process.Start(psi))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return Regex.Replace(text, @"[ \t]+", " ");
            }
        }
    }

    /// <summary>
    /// Prints lists as the program does, from the window whose fixture answers the print dialog.
    /// </summary>
    public class ListPrintTests : MainWindowFolder
    {
        private Club club
        {
            get { return DBCommunication.getInstance().getClub(); }
        }

        private static ListView list(int width, params int[] columns)
        {
            ListView list = new ListView { View = View.Details, Width = width };
            foreach (int column in columns)
            {
                list.Columns.Add("Column " + list.Columns.Count, column);
            }
            list.Items.Add(new ListViewItem(columns.Select((c, i) => "GB 21 A 0090" + i).ToArray()));
            return list;
        }

        /// <summary>
        /// Prints with the dialog answered OK and returns the text (pdftotext with the options given)
        /// of the PDF that holds expected; the PDF is deleted.
        /// </summary>
        private string print(Action print, string expected, string options = "-layout")
        {
            string pdfDir = Path.Combine(File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5], "PDF");
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            Answer = delegate (Form form) { form.AcceptButton.PerformClick(); };
            print();
            for (int i = 0; i < 240; i++)
            {
                Thread.Sleep(250);
                FileInfo pdf = (Directory.Exists(pdfDir) ? new DirectoryInfo(pdfDir).GetFiles("*.pdf") : new FileInfo[0])
                    .FirstOrDefault(f => f.LastWriteTimeUtc >= start && PrintTests.Text(f.FullName).Contains(expected));
                if (pdf != null)
                {
                    string text = PrintTests.Text(pdf.FullName, options);
                    pdf.Delete();
                    return text;
                }
            }
            return "";
        }

        [Fact]
        public void ColumnsThatSpillOverPrintEveryRowOnLaterPages()
        {
            for (int i = 10; i < 55; i++)
            {
                OLEDatabase.getInstance().executeStatement("INSERT INTO Member (Name, LoftLetter, LoftNumber) values ('Member " + i + "', 'GB', '" + i + "00');");
            }
            Click("navMembers_linkLabel_LinkClicked");
            // Widened on screen, the name column leaves the page no room for the others.
            Control<ListView>("member_ListView").Columns[0].Width = 500;

            // The lofts of the last rows are on the last page.
            string printed = print(delegate { Click("MemberBevelPrinter_button_Click"); }, "GB 5400");
            for (int i = 10; i < 55; i++)
            {
                Assert.Contains("Member " + i, printed);
                Assert.Contains("GB " + i + "00", printed);
            }
        }

        [Fact]
        public void ListWiderThanThePageIsPrintedInsideTheMargins()
        {
            // The list is wider than the page, its two columns are not.
            string printed = print(delegate { new Printing().Print(list(800, 200, 200), "Wide list", club, null, 0); }, "GB 21 A 00900", "-bbox");
            // The left margin is an inch, 72 points.
            Assert.InRange(double.Parse(Regex.Match(printed, "xMin=\"([0-9.]+)\"[^>]*>GB<").Groups[1].Value, CultureInfo.InvariantCulture), 72, 523);
        }

        [Fact]
        public void ColumnWiderThanThePageEndsThePrintout()
        {
            Printing printing = new Printing();
            // With the dialog cancelled, Print only takes the list's measures.
            Answer = delegate (Form form) { form.CancelButton.PerformClick(); };
            printing.Print(list(614, 200, 700), "Wide column", club, null, 0);

            // The pages as the printer asks for them, on a page-sized bitmap.
            PrintPageEventArgs page;
            int pages = 0;
            using (Bitmap bitmap = new Bitmap(827, 1169))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                do
                {
                    page = new PrintPageEventArgs(g, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), new PageSettings());
                    typeof(Printing).GetMethod("pd_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(printing, new object[] { null, page });
                } while (page.HasMorePages && ++pages < 10);
            }
            Assert.False(page.HasMorePages);
        }
    }
}

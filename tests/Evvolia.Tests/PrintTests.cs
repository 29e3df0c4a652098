using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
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

        private static string Text(string pdf)
        {
            ProcessStartInfo psi = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false };
            using (Process p = Process.Start(psi))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return Regex.Replace(text, @"[ \t]+", " ");
            }
        }
    }
}

/*
 * Runs a background thread that polls the native evvoliaDrv library for print data and prints each
 * finished report. Chunks are appended to daten until one ends with a form feed, and that text
 * then goes to PrintDevice. The job state is kept in three places together: Setup's printing flag,
 * the driver's flag set through uniSetPrintActive, and the StartPrinting/StopPrinting events of
 * PrintEvent. PrintThreadStart begins the polling and PrintThreadEnd stops the loop by clearing
 * abfrage.
 */
using System;
using System.Text;
using Evvolia;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace Evvolia
{
    class PrinterThread
    {
        private static object o = new object();
        private static PrinterThread instance = null;

        private string daten = "";
        private Thread printThread;
        private bool abfrage = true;
        private PrintDialog pd;
        private PrintDocument pdoc;

        private PrinterThread()
        {
            // The dialog is only used to read the selected printer's name, through the document
            // linked to it here.
            this.pd = new PrintDialog();
            this.pdoc = new PrintDocument();
            this.pd.Document = this.pdoc;
        }

        public static PrinterThread getInstance()
        {
            lock (o)
            {
                if (instance == null)
                {
                    instance = new PrinterThread();
                }
                return instance;
            }
        }

        public void PrintThreadStart()
        {
            // Clearing the flag first makes the new thread's first non-empty poll count as the
            // start of a job.
            Setup.getInstance().printing = false;
            abfrage = true;
            // Each call starts a new thread and replaces the reference. A thread left over from an
            // earlier start sees it is no longer printThread and leaves its loop.
            this.printThread = new Thread(new ThreadStart(Printing));
            this.printThread.Start();
        }

        /// <summary>
        /// The loop checks abfrage only between polls and can sleep up to 500 ms. Join waits at
        /// most 50 ms, so the thread may still be running on return; if a new start replaces it
        /// meanwhile, it ends at its next check all the same.
        /// </summary>
        public void PrintThreadEnd()
        {
            abfrage = false;
            Thread.Sleep(100);
            if (this.printThread != null)
                this.printThread.Join(50);
        }

        [DllImport("evvoliaDrv.dll")]
        public static extern bool uniPrintActive();

        [DllImport("evvoliaDrv.dll")]
        public static extern void uniSetPrintActive(bool value);

        [DllImport("evvoliaDrv.dll")]
        public static extern int uniVersionCommand(StringBuilder lpReturnedString, uint nSize);

        [DllImport("evvoliaDrv.dll")]
        public static extern int uniGetPrintData(bool existsPrinter, StringBuilder lpReturnedString, uint nSize);

        private void Printing()
        {
            string d = "";

            try
            {
                while (abfrage && this.printThread == Thread.CurrentThread)
                {
                    bool existsPrinter = true;
                    // existsPrinter is false when no printer name is set, and it is passed to the
                    // driver with each poll.
                    if (pd.Document.PrinterSettings.PrinterName.Equals(""))
                        existsPrinter = false;
                    StringBuilder sb = new StringBuilder(250);
                    // Each poll hands the driver a fresh 250-character buffer.
                    uniGetPrintData(existsPrinter, sb, 250);
                    d = sb.ToString();

                    // An empty poll ends an open job: the buffers are cleared, the driver and
                    // Setup are marked inactive and StopPrinting is raised. This happens only once
                    // per job, because printing is false afterwards.
                    if (d == null || d.Equals(""))
                    {
                        if (Setup.getInstance().printing)
                        {
                            d = "";
                            daten = "";

                            uniSetPrintActive(false);

                            Setup.getInstance().printing = false;
                            PrintEvent.getInstance().DoStopPrinting();
                        }
                        Thread.Sleep(500);
                    }
                    else
                    {
                        // The first data of a job raises StartPrinting while printing is still
                        // false, and only then sets the flags.
                        if (!Setup.getInstance().printing)
                        {
                            PrintEvent.getInstance().DoStartPrinting();
                            Setup.getInstance().printing = true;
                            uniSetPrintActive(true);
                        }
                        daten = daten + d;
                        // A chunk ending in a form feed completes a report, which is printed at
                        // once, and the next poll follows without a pause. printing stays true, so
                        // the job stays open until an empty poll.
                        if (d.EndsWith("\f"))
                        {
                            d = "";
                            uniSetPrintActive(false);
                            print(daten);
                            daten = "";
                        }
                        else
                            Thread.Sleep(250);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // If the thread is aborted, the job is closed the same way as after an empty poll.
                Setup.getInstance().printing = false;
                uniSetPrintActive(false);
                PrintEvent.getInstance().DoStopPrinting();
            }
        }

        private bool print(string printData)
        {
            // Trailing form feeds are removed so they are not drawn. This call runs on the polling
            // thread, so a report that fails to print must not end it (nor the program): polling
            // goes on and the next empty poll ends the job.
            printData = printData.TrimEnd('\f');
            PrintDevice pc = new PrintDevice();
            try
            {
                pc.Print(printData, 1);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}

/*
 * Runs a background thread that asks the native driver to auto-detect a device on the serial
 * ports, trying the given protocol first and then switching between 0 and 1. The driver reports
 * progress through a callback, which updates the progress bar and label on the UI thread through
 * Invoke. A successful scan stores the port and protocol in fields. The dialog then closes,
 * showing an error if no port was found. Callers read the result afterwards through getComport.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;
using System.Resources;

namespace Evvolia {
    public partial class SearchComport : Form {
        /// <summary>
        /// Stays -1 unless a detection call returns 0; closeDialog uses -1 to decide whether to
        /// show the not-found message.
        /// </summary>
        private int comport = -1;
        private int protocol = -1;
        /// <summary>
        /// Kept in a field so the delegate handed to native code is not collected while the driver
        /// can still call it.
        /// </summary>
        private intFunctionPtr lpfnCallBack;

        /// <summary>
        /// Counts driver callbacks within one protocol attempt and is used as the progress bar
        /// value.
        /// </summary>
        private int progressCount;
        Thread comportThread;

        private string protocolName = "";
        System.Resources.ResourceManager rm = new System.Resources.ResourceManager("Evvolia.MeineRessourcen", typeof(SearchComport).Assembly);

        public delegate int intFunctionPtr(int i1, int i2);
        [DllImport("evvoliaDrv.dll")]
        public unsafe static extern int uniAutoDetectDevice(int* comport);
        [DllImport("evvoliaDrv.dll")]
        public static extern int uniSetCallBack(intFunctionPtr lpfnCallBack);
        [DllImport("evvoliaDrv.dll")]
        public static extern int uniCancel();
        [DllImport("evvoliaDrv.dll")]
        public unsafe static extern int uniSetProtocol(int nProtocol);

        public SearchComport(int aktuelleProtocol) {
            InitializeComponent();
            // The handle exists before the search thread starts, so its calls back reach this
            // thread through Invoke even when the search ends before the dialog shows.
            CreateHandle();
            comportThread = new Thread(new ParameterizedThreadStart(ThreadProcSafe));
            comportThread.Start(aktuelleProtocol);
            
            
        }

        private void cancel_button_Click(object sender, EventArgs e) {
            uniCancel();
            comportThread.Abort();
            this.Close();
        }


        private unsafe void ThreadProcSafe(object o) {
            try {
                // The bar's maximum is the number of port names, so with 4 ports the bar fills
                // after 4 callbacks.
                setComport_progressBarMax(System.IO.Ports.SerialPort.GetPortNames().Length);
                CallBack();
                
                int orgProtocol = (int)o;


                int currentProtocol = orgProtocol;

                // At most two attempts: with orgProtocol 1 it tries 1, then 0. For any other
                // value, both passes use that value and protocolName keeps its previous text.
                for(int i=1; i<=2; i++)
                {
                    if(currentProtocol == 1)
                    {
                        protocolName = "UnivES netWork";
                    }
                    else if(currentProtocol == 0)
                    {
                        protocolName = "Evvolia default";
                    }

                    uniSetProtocol(currentProtocol);
                    int tmpComport;
                    // Blocks until the driver finishes scanning; a return of 0 means tmpComport
                    // holds the found port.
                    int ret = uniAutoDetectDevice(&tmpComport);

                    if(ret == 0)
                    {
                        comport = tmpComport;
                        protocol = currentProtocol;
                        break;
                    }

                    // The next attempt counts callbacks from 1 again.
                    progressCount = 0;

                    if(orgProtocol == 1)
                    {
                        currentProtocol = 0;
                    }
                    else if(orgProtocol == 0)
                    {
                        currentProtocol = 1;
                    }
                }

                // Reached after a success or after both attempts fail.
                closeDialog();
            }
            catch(ThreadAbortException) {
 
            }

        }

        void setComport_progressBarMax(int value) {
            if (this.comport_progressBar.InvokeRequired) {
                setComport_progressBarMaxCallback d = new setComport_progressBarMaxCallback(setComport_progressBarMax);
                this.Invoke(d, new object[] { value });
            }
            else {
                this.comport_progressBar.Maximum = value;
                this.comport_progressBar.Value = 0;
            }
        }

        private delegate void CloseDialogCallback();
        private void closeDialog() {
            if (this.InvokeRequired) {
                CloseDialogCallback d = new CloseDialogCallback(closeDialog);
                this.Invoke(d, new object[] { });
            }
            else {
                if (comport == -1)
                    MessageBox.Show(rm.GetString("NoBaseStationFound1") + "\n" + rm.GetString("NoBaseStationFound2"), rm.GetString("NoBaseStationFound"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Runs on the UI thread while the search thread waits in Invoke; the abort ends
                // it, and its catch swallows the ThreadAbortException. Closing, not hiding, ends
                // the dialog so that the window it disabled is enabled again.
                comportThread.Abort();
                this.Close();
            }
        }

        private void CallBack() {
            lpfnCallBack = null;
            lpfnCallBack = new intFunctionPtr(this.SetCallBackMethode);
            uniSetCallBack(lpfnCallBack);
        }

        private delegate void SetValueCallback(int value, int valuePort);
        /// <summary>
        /// Called by the driver on the search thread. The counter argument is shown as the COM
        /// number being tried, and statusInfo is not read.
        /// </summary>
        public int SetCallBackMethode(int statusInfo, int counter) {
            progressCount++;
            // Skips updates once the count passes Maximum, because setting a ProgressBar value
            // above its maximum throws.
            if (comport_progressBar.Maximum >= progressCount) {
                setValue(progressCount, counter);
            }
            return 0;
        }

        private void setValue(int value, int valuePort) {
            if (this.comport_progressBar.InvokeRequired) {
                SetValueCallback d = new SetValueCallback(setValue);
                this.Invoke(d, new object[] { value, valuePort });
            }
            else {
                this.comport_progressBar.Value = value;
                this.search_label.Text = rm.GetString("SearchingClock1") + "\n" + rm.GetString("SearchingClock2") + " COM" + valuePort + "\n" + rm.GetString("SearchingClock3") + " " + protocolName + "...";
            }
        }

        private delegate void setComport_progressBarMaxCallback(int value);
        /// <summary>
        /// Returns the port and the protocol in that order, both -1 when no device was found.
        /// </summary>
        public int[] getComport() {
            return new int[] { comport, protocol};
        }

        /// <summary>
        /// Runs for every close, including those started by cancel_button_Click and closeDialog, so
        /// the driver is cancelled and the thread is aborted on each of them.
        /// </summary>
        private void SearchComport_FormClosing(object sender, FormClosingEventArgs e) {
            uniCancel();
            comportThread.Abort();
            this.Hide();
        }
    }
}

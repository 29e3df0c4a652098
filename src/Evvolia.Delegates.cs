/*
 * Nested delegate types of the Evvolia form. Most take one value (bool, int, string or
 * ProgressBarStyle) or none and return nothing; three of them return a result.
 */
using System.Windows.Forms;

namespace Evvolia
{
    public partial class Evvolia : System.Windows.Forms.Form
    {
        public delegate int intFunctionPtr(int i1, int i2);

        private delegate void setLinkLabeTrueCallback(bool value);

        private delegate void setPrinting_extProgressBarCallback(bool value);

        private delegate void setStartSynchCallback();

        private delegate void setStartSynchNoClockCallback();

        private delegate void setSynchClockFoundCallback();

        private delegate void setSynchSerialOwnerCallback(string serial, string name);

        private delegate void setSynch_progressBarMaxCallback(int value);

        private delegate void setSynch_progressBarStyleCallback(ProgressBarStyle value);

        private delegate void setSynch_progressBarValueCallback(int value);

        private delegate void setValueSynchNext_buttonCallback();

        private delegate void setValueSynchYes_buttonCallback(bool value);

        private delegate void setVisibleEnabledCallback();

        private delegate void setsynchClockUpload_labelCallback(string value);

        private delegate bool SearchComportCallback();

        /// <summary>
        /// Its parameters follow MessageBox.Show with owner, text, caption, buttons and icon, and
        /// it returns the DialogResult of the button that was chosen.
        /// </summary>
        private delegate DialogResult showMessageCallback(Control owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}

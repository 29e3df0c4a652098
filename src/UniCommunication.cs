/*
 * Wraps a native driver library through P/Invoke and keeps one shared instance that queries the
 * connected device and lets the user choose a serial port. getVersionCommand cancels any pending
 * driver operation, asks for a version reply, cuts fields out of fixed character positions and
 * marks the port as found in the shared Setup when the parsed number is positive. SearchComport
 * asks the user to confirm, runs a port-search dialog, stores the chosen port and protocol in
 * Setup, opens that port and saves the setup through DBCommunication.
 */
namespace Evvolia
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text; //StringBuilder
	using System.Data;
	using System.Windows.Forms;
	using System.Resources;
	using System.Reflection;
	using System.Timers;

	internal class UniCommunication
	{
		/// <summary>
		/// Dialog texts are looked up in this resource set, found through the assembly that holds
		/// DBCommunication.
		/// </summary>
		private ResourceManager rm = new ResourceManager("Evvolia.MeineRessourcen", typeof(DBCommunication).Assembly);
	
		/// <summary>
		/// Signature of the managed callback handed to the native driver through uniSetCallBack.
		/// </summary>
		public delegate int intFunctionPtr(int i1, int i2);

		[DllImport("evvoliaDrv.dll")]
		public static extern int uniOpenComms(int PortNumber);

		[DllImport("evvoliaDrv.dll")]
		public static extern int uniCloseComms();

		[DllImport("evvoliaDrv.dll")]
		public static extern int uniVersionCommand(StringBuilder lpReturnedString, uint nSize);

		[DllImport("evvoliaDrv.dll")]
		public static extern int uniResetAssignmentFlag();
			
		[DllImport("evvoliaDrv.dll")]
		public static extern int uniUploadAdministrationData(string fileName);

		[DllImport("evvoliaDrv.dll")]
		public static extern int uniDownloadAdministrationData(string fileName);

		[DllImport("evvoliaDrv.dll")]
		public static extern int uniDownloadRaceData(string fileName);

		[DllImport("evvoliaDrv.dll")]
		public static extern int uniUploadLiberationPointSets(string fileName);

		[DllImport("evvoliaDrv.dll")]
		//	C++-Schnittstelle an C#-Callback
		public static extern int uniSetCallBack(intFunctionPtr lpfnCallBack);

		[DllImport("evvoliaDrv.dll")]
		public static extern int uniDllVersion(StringBuilder lpDllVersion);

		[DllImport("evvoliaDrv.dll")]
		public static extern int uniCancel();

		[DllImport("evvoliaDrv.dll")]
		public static extern int uniInformationCommand(StringBuilder lpReturnedString, uint nSize);

		[DllImport("evvoliaDrv.dll")]
		public static extern int uniSetProtocol(int nProtocol);

		//	setup, setup, setup
		private static object o = new object();
		private static UniCommunication instance = null;

		private UniCommunication() { }

		public static UniCommunication getInstance()
		{ //	Singleton Pattern
			// The lock keeps two threads calling at once from each creating an instance.
			lock (o)
			{
				if (instance == null)
				{
					instance = new UniCommunication();
					return instance;
				}
				else
					return instance;
			}
		} //	getInstance()

		public string uniDllVersion()
		{
			StringBuilder sbVersion = new StringBuilder();
			int ret = uniDllVersion(sbVersion);

			// A nonzero driver code is raised as an Exception whose message is that code.
			if (ret != 0)
				throw new Exception(Convert.ToString(ret));

			return sbVersion.ToString();
		}

		public string[] getVersionCommand()
		{
			// The capacity of 250 matches the nSize passed below.
			StringBuilder sbReturnString = new StringBuilder(250);
			uniCancel();
			int ret;

			ret = uniVersionCommand(sbReturnString, 250);

			int i = 0;
			// Slot 2 starts as "0" so the Convert.ToInt32 check further down still works when the
			// command fails.
			string[] szReturns = new string[8] {"","","0","","","","",""};
			string s;

			if (ret == 0)
			{
				// The reply is read by position: chars 11, 12 and 21 are single fields, 1–4 and
				// 5–8 are four-character fields, and 13–20 hold eight hex digits converted to
				// decimal, so "000000FF" becomes "255".
				szReturns[0] = sbReturnString.ToString().Substring(11, 1);
				szReturns[1] = sbReturnString.ToString().Substring(12, 1);
				s = sbReturnString.ToString().Substring(13, 8);
				i = Int32.Parse(s, System.Globalization.NumberStyles.HexNumber);
				szReturns[2] = Convert.ToString(i);
				szReturns[3] = sbReturnString.ToString().Substring(21, 1);
				szReturns[4] = sbReturnString.ToString().Substring(1, 4);
				szReturns[5] = sbReturnString.ToString().Substring(5, 4);
				// A shorter reply makes Substring throw, and a space is stored instead.
				try
				{
					szReturns[7] = sbReturnString.ToString().Substring(32, 1);
				}
				catch
				{
					szReturns[7] = " ";
				}
			}
			// Only a positive value sets FoundComport, and nothing here sets it back to false.
			if (Convert.ToInt32(szReturns[2]) > 0)
				Setup.getInstance().FoundComport = true;
			return szReturns;
		}

		public bool SearchComport()
		{
			DialogResult result = MessageBox.Show(
				rm.GetString("SearchNewClock1") +
				"\n" +
				rm.GetString("SearchNewClock2"),
				rm.GetString("Warning"),
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Warning,
				MessageBoxDefaultButton.Button1);
			if (result == DialogResult.OK)
			{
				SearchComport scForm = new SearchComport(Setup.getInstance().Protocol);
				scForm.ShowDialog();
				int[] port = scForm.getComport();
				// A -1 in the first slot ends the search without changing Setup.
				if (port[0] == -1)
				{
					scForm.Dispose();
					return false;
				}
				// The second slot holds the protocol; port 3, for example, is stored as "COM3".
				Setup.getInstance().Comport = "COM" + port[0];
				Setup.getInstance().Protocol = port[1];
				uniOpenComms(port[0]);
				// Setup is saved only after both values have been updated and the port opened.
				DBCommunication.getInstance().saveSetup();
				scForm.Dispose();
				return true;
			}
			else
				return false;
		}
	} //	class UniCommunication
} //	namespace Evvolia

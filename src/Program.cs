/*
 * Starts the Windows Forms application and keeps the main form in a static field other classes can
 * reach.
 */
using System;
using System.Windows.Forms;

namespace Protest {
	static class Program {
		public static formMain MainForm;

		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			MainForm = new formMain();
			Application.Run(MainForm);
		}

	}
}

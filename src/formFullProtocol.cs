using System;
using System.IO;
using System.Windows.Forms;

namespace Protest {
	public partial class formFullProtocol: Form {
		private class_Settings settings;

		/// <summary>
		/// Submits\<id>\ under the program folder, where Test_Problem writes protocol.txt and the
		/// NNN.out files.
		/// </summary>
		private string directory;
		private bool keep;

		/// <summary>
		/// id is the 8-digit submission number. When keep is false the submission's folder is
		/// removed on closing, as Delete_Submission(id, false) does.
		/// </summary>
		public formFullProtocol(string id, bool _keep, class_Settings _settings) {
			InitializeComponent();

			settings	= _settings;
			keep		= _keep;
			directory	= Path.Combine(Application.StartupPath, "Submits", id);

			settings.Rename(this);

			Text = settings.translateString("Protocol") + " " + id;
			loadProtocol();
		}
		/// <summary>
		/// The first line holds the score in percent, then the peak memory and time (in the order
		/// class_Test.Test hands them back to Test_Problem). Each following line is one test:
		/// verdict, memory (MB) and time (ms), separated by spaces.
		/// </summary>
		private void loadProtocol() {
			string path = Path.Combine(directory, "protocol.txt");
			if(!File.Exists(path)) {
				labelSummary.Text = settings.translateString("Protocol not found");
				return;
			}

			string[] lines	= File.ReadAllLines(path);
			string[] head	= lines.Length > 0 ? lines[0].Split(' ') : new string[0];
			if(head.Length >= 3) {
				labelSummary.Text = settings.translateString("Score") + ": " + head[0] + "%   "
					+ settings.translateString("Time") + ": " + head[2] + " " + settings.translateString("ms") + "   "
					+ settings.translateString("Memory") + ": " + head[1] + " " + settings.translateString("MB");
			}

			for(int i = 1; i < lines.Length; i++) {
				string[] parts = lines[i].Split(' ');
				if(parts.Length < 3) {
					continue;
				}
				// The verdict is everything before the last two fields, so an empty verdict still
				// leaves memory and time in place.
				string verdict = string.Join(" ", parts, 0, parts.Length - 2);
				dataTests.Rows.Add(i, settings.translateString(verdict), parts[parts.Length - 1], parts[parts.Length - 2]);
			}
		}

		#region Events

		private void dataTests_SelectionChanged(object sender, EventArgs e) {
			if(dataTests.SelectedRows.Count == 0) {
				textBoxOutput.Text = "";
				return;
			}

			// Outputs are named like Get_Test: the test number padded to three digits.
			int test	= Convert.ToInt32(dataTests.SelectedRows[0].Cells[0].Value);
			string path	= Path.Combine(directory, test.ToString("000") + ".out");

			textBoxOutput.Text = File.Exists(path) ? File.ReadAllText(path).Replace("\r\n", "\n").Replace("\n", "\r\n") : "";
		}
		private void formFullProtocol_FormClosed(object sender, FormClosedEventArgs e) {
			if(keep) {
				return;
			}
			try {
				Directory.Delete(directory, true);
			} catch {
			}
		}

		#endregion
	}
}

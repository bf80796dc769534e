using System;
using System.IO;
using System.Windows.Forms;

namespace Protest {
	public partial class formSettings: Form {
		private class_Settings settings;
		private formMain main;

		/// <summary>
		/// Lists "english" and every Languages\<language>.txt, with the current language selected.
		/// </summary>
		public formSettings(class_Settings _settings, formMain _main) {
			InitializeComponent();

			settings	= _settings;
			main		= _main;

			comboBoxLanguage.Items.Add("english");
			if(Directory.Exists(class_Settings.LanguagesFolder)) {
				foreach(string file in Directory.GetFiles(class_Settings.LanguagesFolder, "*.txt")) {
					string language = Path.GetFileNameWithoutExtension(file);
					if(!comboBoxLanguage.Items.Contains(language)) {
						comboBoxLanguage.Items.Add(language);
					}
				}
			}
			// A language without a file shows the English texts, so english is selected then.
			comboBoxLanguage.SelectedIndex = Math.Max(0, comboBoxLanguage.Items.IndexOf(Settings.Default.Language));

			settings.Rename(this);
		}

		#region Events

		private void buttonOk_Click(object sender, EventArgs e) {
			Settings.Default.Language = comboBoxLanguage.SelectedItem.ToString();
			settings.Load();
			main.Reload();
			Close();
		}
		private void buttonCancel_Click(object sender, EventArgs e) {
			Close();
		}

		#endregion
	}
}

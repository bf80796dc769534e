using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Protest {
	public partial class formUsers: Form {
		private class_Database mydb;
		private class_Settings settings;

		public formUsers(class_Settings _settings) {
			InitializeComponent();

			settings = _settings;

			mydb = new class_Database(Path.Combine(Application.StartupPath, "protest.sqlite"));

			updateUsers();

			settings.Rename(this);
		}
		/// <summary>
		/// One row per user; the hidden first column keeps the id that edits and deletes use.
		/// </summary>
		private void updateUsers() {
			dataUsers.Rows.Clear();
			DataRow[] data = mydb.drExecute("SELECT * FROM [users];");

			foreach(DataRow row in data) {
				dataUsers.Rows.Add(row["id"].ToString().Trim(), row["name"].ToString().Trim(), row["folder"].ToString().Trim());
			}
		}

		#region Events

		private void toolStripButtonAdd_Click(object sender, EventArgs e) {
			dataUsers.EndEdit();
			mydb.iExecuteNonQuery("INSERT INTO [users] ([name], [folder]) VALUES (?, ?);", 1, settings.translateString("User"), "");

			updateUsers();

			// The new user has the largest id, so it is the last row; its name is put into edit
			// mode straight away.
			if(dataUsers.Rows.Count > 0) {
				dataUsers.CurrentCell = dataUsers.Rows[dataUsers.Rows.Count - 1].Cells[1];
				dataUsers.BeginEdit(true);
			}
		}
		private void toolStripButtonDelete_Click(object sender, EventArgs e) {
			dataUsers.EndEdit();
			if(dataUsers.CurrentRow == null) {
				return;
			}

			formMessage temp = new formMessage("YesNo", settings);
			if(temp.ShowDialog("Protest", "Are you sure?") != DialogResult.Yes) {
				return;
			}

			mydb.iExecuteNonQuery("DELETE FROM [users] WHERE [id] = ?;", 1, Convert.ToInt32(dataUsers.CurrentRow.Cells[0].Value));

			updateUsers();
		}
		/// <summary>
		/// Writes the edited row back. The folder is trimmed because class_ContestSet compares it
		/// with the participants' folder names as they are.
		/// </summary>
		private void dataUsers_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
			DataGridViewRow row	= dataUsers.Rows[e.RowIndex];
			string name			= Convert.ToString(row.Cells[1].Value).Trim();
			string folder		= Convert.ToString(row.Cells[2].Value).Trim();

			row.Cells[1].Value	= name;
			row.Cells[2].Value	= folder;

			mydb.iExecuteNonQuery("UPDATE [users] SET [name] = ?, [folder] = ? WHERE [id] = ?;", 1, name, folder, Convert.ToInt32(row.Cells[0].Value));
		}
		private void formUsers_FormClosing(object sender, FormClosingEventArgs e) {
			// A cell still being edited is committed, which writes it through CellEndEdit.
			dataUsers.EndEdit();
		}

		#endregion
	}
}

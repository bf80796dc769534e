/*
 * Edits the compilers kept in a SQLite file: each compiler row holds a caption, path and
 * parameters, and its extensions are rows linked by compiler_id. Picking a list entry loads its
 * fields and extension tags into the form. Add and Update both write through addCompiler, and
 * Update first removes the old rows with deleteCompiler. The name, path and parameters flags gate
 * both writes. Tags are text boxes in panelTags, ending with a placeholder whose Tag is -1, and a
 * timer scrolls long paths across the path button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Protest {
	public partial class formCompilers: Form {
		/// <summary>
		/// RED marks an empty required field; ORANGE marks a filled extension tag.
		/// </summary>
		private Color RED;
		private Color WHITE;
		private Color ORANGE;

		private class_Database mydb;
		/// <summary>
		/// Each flag becomes true once its input is non-empty or chosen; Add and Update return
		/// early unless all three hold.
		/// </summary>
		private bool name;
		private bool path;
		private bool parameters;

		/// <summary>
		/// Holds the chosen executable, or the translated "Select path" prompt until one is chosen;
		/// the timer copies it onto the button.
		/// </summary>
		private string compiler_path;

		/// <summary>
		/// index is the start of the scrolling window into the path, and text_length (25) is how
		/// many characters the button shows at once.
		/// </summary>
		private int index;
		private int text_length;

		private class_Settings settings;

		public formCompilers(class_Settings _settings) {
			InitializeComponent();

			settings = _settings;

			RED = Color.FromArgb(255, 100, 100);
			WHITE = Color.FromArgb(255, 255, 255);
			ORANGE = Color.FromArgb(255, 128, 0);

			mydb = new class_Database(Path.Combine(Application.StartupPath, "protest.sqlite"));

			// Runs after the colours are assigned, because it paints the required fields with RED.
			reset();

			index = 0;
			text_length = 25;

			updateCompilers();

			settings.Rename(this);
		}
		/// <summary>
		/// Doubles single quotes so a value can sit inside a SQL string literal, e.g. it's becomes
		/// it''s; null is returned unchanged.
		/// </summary>
		private static string sqlEscape(string value) {
			return value == null ? value : value.Replace("'", "''");
		}
		/// <summary>
		/// An index of -1 builds the placeholder with the default background; any other value
		/// builds an orange, saved-style tag. TagDoubleClick and TagTextChanged read the index back
		/// from Tag.
		/// </summary>
		public TextBox Get_New_Tag(string text, int index) {
			TextBox tb		= new TextBox();
			tb.BorderStyle	= BorderStyle.FixedSingle;
			tb.Font			= new Font("Microsoft Sans Serif", 9.25f);
			tb.TextAlign	= HorizontalAlignment.Center;
			tb.MaxLength	= 10;
			tb.MinimumSize	= new Size(30, 18);

			tb.Tag			= index;
			if(index != -1) {
				tb.BackColor = ORANGE;
			}

			tb.Text			= text;
			// Text is set before TextChanged is hooked, so building a placeholder does not fire
			// TagTextChanged and spawn another one.
			tb.TextChanged	+= TagTextChanged;
			tb.DoubleClick	+= TagDoubleClick;
			tb.Leave		+= Tag_Leave;

			Size textSize	= TextRenderer.MeasureText(tb.Text, tb.Font);
			// The width is the measured text plus 2 pixels, but at least 30: text measuring 20 px
			// gets 30, and 50 px gets 52.
			tb.Width		= Math.Max(30, textSize.Width + 2);

			return tb;
		}
		/// <summary>
		/// Returns false when the extension is linked to a compiler whose caption differs from the
		/// name being edited and from the selected compiler, which is the one being renamed. An
		/// extension can therefore belong to only one compiler.
		/// </summary>
		public bool checkTag(object sender) {
			string query = "SELECT * FROM [compilers_extentions] WHERE [extention] = '" + sqlEscape((sender as TextBox).Text) + "';";
			// Only saved extensions are found here; duplicates among unsaved tags are caught by
			// the loop in Tag_Leave.
			DataRow[] data = mydb.drExecute(query);

			foreach(DataRow row in data) {
				query		= "SELECT * FROM [compilers] WHERE [id] = " + row["compiler_id"].ToString().Trim() + ";";
				DataRow[] d	= mydb.drExecute(query);
				string owner	= d[0]["caption"].ToString().Trim();
				if(owner != textBoxName.Text && !owner.Equals(listBoxCompilers.SelectedItem)) {
					return false;
				}
			}
			return true;
		}

		public void Tag_Leave(object sender, System.EventArgs e) {
			bool keep = true;
			// The loop stops at the first other tag with the same text.
			for(int i = 0; i < panelTags.Controls.Count && keep != false; i++) {
				if(panelTags.Controls[i] != (sender as TextBox) && panelTags.Controls[i].Text == (sender as TextBox).Text) {
					keep	= false;
				}
			}
			if(checkTag(sender) == false) {
				keep = false;
			}

			// A tag is dropped when it is empty, duplicated in the panel, or owned by another
			// compiler.
			if((sender as TextBox).Text == "" || !keep) {
				panelTags.Controls.Remove(sender as TextBox);
			}
		}
		public void TagDoubleClick(object sender, System.EventArgs e) {
			// The placeholder ignores double-clicks, so there is still a box to type a new
			// extension into.
			if((int) (sender as TextBox).Tag != -1) {
				panelTags.Controls.Remove(sender as TextBox);
			}
		}
		public void TagTextChanged(object sender, System.EventArgs e) {
			// The first edit of the placeholder turns it into a regular tag (Tag 0) and appends a
			// fresh placeholder, so the panel gains one box per typed extension.
			if((int) (sender as TextBox).Tag == -1) {
				(sender as TextBox).Tag = 0;

				panelTags.Controls.Add(Get_New_Tag(settings.translateString("Add"), -1));
			}

			if((sender as TextBox).Text == "") {
				(sender as TextBox).BackColor = Color.White;
			} else {
				(sender as TextBox).BackColor = ORANGE;
			}

			Size textSize			= TextRenderer.MeasureText((sender as TextBox).Text, (sender as TextBox).Font);
			(sender as TextBox).Width	= Math.Max(30, textSize.Width + 2);
		}
		/// <summary>
		/// Returns the form to an empty new-compiler state: all flags false, required fields red,
		/// the prompt on the path button, and only a placeholder tag.
		/// </summary>
		private void reset() {
			name					= false;
			path					= false;
			parameters				= false;

			textBoxName.BackColor	= RED;
			textBoxParameters.BackColor	= RED;

			textBoxName.Text		= "";

			textBoxParameters.Text	= "";
			buttonPath.Text			= settings.translateString("Select path");

			compiler_path		= settings.translateString("Select path");

			panelTags.Controls.Clear();
			panelTags.Controls.Add(Get_New_Tag(settings.translateString("Add"), -1));
		}
		private void updateCompilers() {
			// Clearing the items also drops the current selection.
			listBoxCompilers.Items.Clear();
			string query	= "SELECT * FROM [compilers];";
			DataRow[] data	= mydb.drExecute(query);

			foreach(DataRow row in data) {
				listBoxCompilers.Items.Add(row["caption"].ToString().Trim());
			}
		}

		#region Events

		private void listBoxCompilers_SelectedIndexChanged(object sender, EventArgs e) {
			if(listBoxCompilers.SelectedIndex == -1) {
				return;
			}

			string caption;
			string query;
			DataRow[] data;

			caption			= listBoxCompilers.Items[listBoxCompilers.SelectedIndex].ToString();
			query			= "SELECT * FROM [compilers] WHERE [caption] = '" + sqlEscape(caption) + "';";
			data			= mydb.drExecute(query);

			// When the text differs, these assignments fire the TextChanged handlers, which set
			// the name and parameters flags; path is set directly because a stored path exists.
			textBoxName.Text		= caption;
			compiler_path		= data[0]["path"].ToString().Trim();
			textBoxParameters.Text	= data[0]["parameters"].ToString().Trim();

			index	= 0;
			path	= true;

			query	= "SELECT * FROM [compilers_extentions] WHERE [compiler_id] = " + data[0]["id"].ToString().Trim() + ";";
			data	= mydb.drExecute(query);

			panelTags.Controls.Clear();
			foreach(DataRow row in data) {
				panelTags.Controls.Add(Get_New_Tag(row["extention"].ToString().Trim(), 0));
			}
			panelTags.Controls.Add(Get_New_Tag(settings.translateString("Add"), -1));
		}
		private void addCompiler(string name, string path, string parameters) {
			// The new id is read back by caption, which relies on Add and Update refusing
			// duplicate captions.
			string query	= "INSERT INTO [compilers] ([caption], [path], [parameters]) VALUES ('" + sqlEscape(name) + "', '" + sqlEscape(path) + "', '" + sqlEscape(parameters) + "');";
			mydb.iExecuteNonQuery(query, 1);

			query			= "SELECT [id] FROM [compilers] WHERE [caption] = '" + sqlEscape(name) + "';";
			DataRow[] data	= mydb.drExecute(query);
			int id			= Convert.ToInt32(data[0]["id"].ToString().Trim());

			// The last control is skipped as the placeholder.
			for(int i = 0; i < (panelTags.Controls.Count - 1); i++) {
				TextBox tag = (TextBox) panelTags.Controls[i];

				query	= "INSERT INTO [compilers_extentions] ([compiler_id], [extention]) VALUES (" + id.ToString() + ", '" + sqlEscape(tag.Text) + "');";
				mydb.iExecuteNonQuery(query, 1);
			}
		}
		private void deleteCompiler(string name) {
			string query	= "SELECT [id] FROM [compilers] WHERE [caption] = '" + sqlEscape(name) + "';";
			DataRow[] data	= mydb.drExecute(query);
			int id;

			// An unknown caption yields no rows, so data[0] throws and the method returns without
			// deleting anything.
			try {
				id = Convert.ToInt32(data[0]["id"].ToString().Trim());
			} catch {
				return;
			}

			query	= "DELETE FROM [compilers] WHERE [id] = " + id.ToString() + ";";
			mydb.iExecuteNonQuery(query, 1);

			query	= "DELETE FROM [compilers_extentions] WHERE [compiler_id] = " + id.ToString() + ";";
			mydb.iExecuteNonQuery(query, 1);
		}
		private void toolStripButtonAdd_Click(object sender, EventArgs e) {
			if(!name || !path || !parameters) {
				return;
			}

			string query		= "SELECT * FROM [compilers] WHERE [caption] = '" + sqlEscape(textBoxName.Text) + "';";
			DataRow[] data		= mydb.drExecute(query);

			// Any row with the same caption aborts the add; the loop body runs at most once.
			foreach(DataRow row in data) {
				return;
			}

			addCompiler(textBoxName.Text, compiler_path, textBoxParameters.Text);

			updateCompilers();
		}
		private void toolStripButtonDelete_Click(object sender, EventArgs e) {
			if(listBoxCompilers.SelectedIndex == -1) {
				return;
			}

			formMessage temp = new formMessage("YesNo", settings);
			if(temp.ShowDialog("Protest", "Are you sure?") == DialogResult.No) {
				return;
			}

			deleteCompiler(listBoxCompilers.Items[listBoxCompilers.SelectedIndex].ToString());
			updateCompilers();
			reset();
		}
		private void toolStripButtonEdit_Click(object sender, EventArgs e) {
			if(listBoxCompilers.SelectedIndex == -1) {
				return;
			}
			if(!name || !path || !parameters) {
				return;
			}

			// The free-caption check runs only on a rename, so keeping the name skips it.
			if(listBoxCompilers.Items[listBoxCompilers.SelectedIndex].ToString() != textBoxName.Text) {
				string query		= "SELECT * FROM [compilers] WHERE [caption] = '" + sqlEscape(textBoxName.Text) + "';";
				DataRow[] data = mydb.drExecute(query);

				foreach(DataRow row in data) {
					return;
				}
			}

			// Update works as delete then add, so the compiler gets a new id and its extensions
			// are re-inserted from the panel.
			deleteCompiler(listBoxCompilers.Items[listBoxCompilers.SelectedIndex].ToString());
			addCompiler(textBoxName.Text, compiler_path, textBoxParameters.Text);

			updateCompilers();
		}
		private void textBoxName_TextChanged(object sender, EventArgs e) {
			name					= (textBoxName.Text.Length != 0);
			textBoxName.BackColor	= (name ? Color.White : RED);

			// Re-checks each tag except the last against the new name and removes any owned by
			// another compiler; --i undoes the index shift caused by the removal.
			for(int i = 0; i < (panelTags.Controls.Count - 1); i++) {
				if(checkTag(panelTags.Controls[i]) == false) {
					panelTags.Controls.Remove(panelTags.Controls[i]);
					--i;
				}
			}
		}
		private void textBoxParameters_TextChanged(object sender, EventArgs e) {
			parameters					= (textBoxParameters.Text.Length != 0);
			textBoxParameters.BackColor	= (parameters ? Color.White : RED);
		}
		private void buttonPath_Click(object sender, EventArgs e) {
			// Cancelling the dialog leaves FileName unset or unchanged, so only a file chosen with
			// OK that exists updates the path.
			if(openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(openFileDialog.FileName)) {
				compiler_path	= openFileDialog.FileName;

				index	= 0;
				path	= true;
			}
		}

		/// <summary>
		/// Shows a 25-character window of path + "   " + path, moving one character per 200 ms
		/// tick. For a 30-character path, index runs 0 to 32 and then wraps, so the loop is
		/// seamless. Shorter paths, and the prompt, are shown whole.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e) {
			if(path && compiler_path.Length > text_length) {
				string temp			= compiler_path + "   " + compiler_path;
				buttonPath.Text	= temp.Substring(index, text_length);
				++index;

				if(index == compiler_path.Length + 3) {
					index			= 0;
				}
			} else {
				buttonPath.Text = compiler_path;
			}
		}

		#endregion
		private void formCompilers_Load(object sender, System.EventArgs e) {
		}
	}
}

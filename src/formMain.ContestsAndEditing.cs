/*
 * Event handlers of the main form for three areas: the problem and contest lists, the contest
 * results grid with its Excel export, and the code editor menus that act on CodeStudio's active
 * Scintilla document. Delete handlers count the checked boxes in column 0, confirm with a
 * formMessage dialog, then call ProblemSet or ContestSet and reload the grid or remove rows.
 * Contest captions are written to the contests table as each cell is edited. Cells of the results
 * grid hold a submission id in Tag, which is padded to eight digits to find the protocol or the
 * submitted file. Save and bookmark commands do nothing for a document whose Tag is non-empty.
 */
namespace Protest
{
	using System;
	using System.Drawing;
	using System.Drawing.Text;
	using System.Windows.Forms;
	using System.Data;
	using System.Diagnostics;
	using System.Collections.Generic;
	using ScintillaNET;
	using WeifenLuo.WinFormsUI.Docking;

	public partial class formMain : Form
	{
		private void toolDelete_Click(object sender, EventArgs e)
		{
			// Each checkbox value is read as the text "True" or "False", turned into 1 or 0 and
			// summed, so three checked rows give 3. A sum of 0 means nothing is checked, and the
			// method returns without showing the confirmation dialog.
			int count = 0;
			for (int i = 0; i < dataProblems.Rows.Count; i++) {
				count += Convert.ToInt32(Convert.ToBoolean(dataProblems.Rows[i].Cells[0].Value.ToString()));
			}
			if (count == 0)
				return;
			formMessage frm = new formMessage("YesNo", settings);
			if (frm.ShowDialog("Protest", "Are you sure?") == DialogResult.No)
				return;
			// Rows are not removed here; the problem id in column 1 of each checked row is
			// deleted, and the grid is rebuilt afterwards by the reload.
			for (int i = 0; i < dataProblems.Rows.Count; i++) {
				if (Convert.ToBoolean(dataProblems.Rows[i].Cells[0].Value.ToString()))
					ProblemSet.Delete_Problem(Convert.ToInt32(dataProblems.Rows[i].Cells[1].Value.ToString()), true);
			}
			// The reload keeps the current filter: the comboShow choice, the search text and the
			// checkRegister state.
			ProblemSet.Load_Problems_To_List(comboShow.SelectedIndex, textSearch.Text, checkRegister.Checked, -1);
		}

		private void toolDeleteSubmissions_Click(object sender, EventArgs e)
		{
			formMessage frm = new formMessage("YesNo", settings);
			if (frm.ShowDialog("Protest", "Are you sure?") == DialogResult.Yes) {
				// Only the first selected row's "id" cell is used, so a row must be selected when
				// this runs.
				ProblemSet.Delete_Submissions(Convert.ToInt32(dataProblems.SelectedRows[0].Cells["id"].Value.ToString()), false);
				frm = new formMessage("Ok", settings);
				frm.ShowDialog("Protest", "Submissions were deleted");
			}
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
		}
		
		private void toolEdtisTests_Click(object sender, EventArgs e)
		{
			formTestEditor frm = new formTestEditor(problem_edit.Get_Problem_id(), settings);
			frm.ShowDialog();
		}

		private void toolImport_Click(object sender, EventArgs e)
		{
			formImport frm = new formImport(settings);
			frm.ShowDialog();
			// The list is reloaded only after the modal import dialog closes, so imported problems
			// appear at once.
			Refresh_dataProblems();
		}

		/// <summary>
		/// Makes the same reload call as the delete handler, with the filter controls as they stand
		/// now.
		/// </summary>
		public void Refresh_dataProblems()
		{
			ProblemSet.Load_Problems_To_List(comboShow.SelectedIndex, textSearch.Text, checkRegister.Checked, -1);
		}

		private void toolAddContest_Click(object sender, EventArgs e)
		{
			// A contest row with an empty caption is inserted first; its id is then taken as the
			// largest id in the table and passed to ContestSet with an empty caption.
			string sql = "INSERT INTO [contests] ([caption]) VALUES ('');";
			mydb.iExecuteNonQuery(sql, 1);
			sql = "SELECT MAX([id]) FROM [contests];";
			DataRow[] rows = mydb.drExecute(sql);
			ContestSet.Add_Contest(rows[0][0].ToString().Trim(), "");
		}

		private void dataContests_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// A click on a column 0 checkbox flips its value; the header row (index -1) is
			// ignored.
			int x = e.ColumnIndex, y = e.RowIndex;
			if (x == 0 && y != -1) {
				bool content = Convert.ToBoolean(dataContests.Rows[y].Cells[x].Value);
				dataContests.Rows[y].Cells[x].Value = !content;
			}
		}

		private void dataContests_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// The header row and the checkbox column are skipped, so ticking a box never writes a
			// caption. EditedFormattedValue gives the text as typed, and single quotes are doubled
			// before joining the SQL, so O'Neil becomes 'O''Neil'.
			if (e.RowIndex == -1 || e.ColumnIndex == 0) return;
			string id = dataContests.Rows[e.RowIndex].Cells["Contest_id"].EditedFormattedValue.ToString();
			string caption = dataContests.Rows[e.RowIndex].Cells["Contest_caption"].EditedFormattedValue.ToString();
			string sql = "UPDATE [contests] SET [caption] = '" + caption.Replace("'", "''") + "' WHERE [id] = " + id.Replace("'", "''") + ";";
			mydb.iExecuteNonQuery(sql, 1);
		}

		private void toolDeleteContests_Click(object sender, EventArgs e)
		{
			int count = 0;
			for (int i = 0; i < dataContests.Rows.Count; i++) {
				count += Convert.ToInt32(Convert.ToBoolean(dataContests.Rows[i].Cells[0].Value.ToString()));
			}
			if (count == 0) return;
			formMessage frm = new formMessage("YesNo", settings);
			if (frm.ShowDialog("Protest", "Are you sure?") == DialogResult.No) return;
			// After a checked row is removed, the rows below move up one index, so i is stepped
			// back to check the row that now sits at i. With rows 2 and 3 checked, row 3 becomes
			// row 2 and is reached on the next pass.
			for (int i = 0; i < dataContests.Rows.Count; i++) {
				if (Convert.ToBoolean(dataContests.Rows[i].Cells[0].Value.ToString())) {
					ContestSet.Delete_Contest(Convert.ToInt32(dataContests.Rows[i].Cells["Contest_id"].EditedFormattedValue));
					dataContests.Rows.Remove(dataContests.Rows[i]);
					i--;
				}
			}
		}

		private void toolSelectFolder_Click(object sender, EventArgs e)
		{
			// A contest row must be selected; the chosen folder path goes to
			// ContestSet.Load_Contests_From_Folder.
			if (dataContests.SelectedRows.Count == 0) return;
			// A cancelled dialog or an empty path means no folder was chosen, and nothing is loaded.
			if (folderContest.ShowDialog() == DialogResult.OK && folderContest.SelectedPath != "")
				ContestSet.Load_Contests_From_Folder(folderContest.SelectedPath);
		}

		private void dataContests_SelectionChanged(object sender, EventArgs e)
		{
			// The results columns are cleared first, so with no contest selected the results grid
			// stays empty.
			dataSolutions.Columns.Clear();
			if (dataContests.SelectedRows.Count == 0) return;
			ContestSet.Load_Contest(Convert.ToInt32(dataContests.SelectedRows[0].Cells["Contest_id"].Value));
		}

		private void toolTest_Click(object sender, EventArgs e)
		{
			if (dataContests.SelectedRows.Count == 0) return;
			ContestSet.Test();
		}

		/// <summary>
		/// The caption becomes an Excel file name, so this returns true at the first character that
		/// Windows does not allow in file names. An empty caption returns false; the caller checks
		/// for it separately.
		/// </summary>
		private bool Bad_Caption(string caption)
		{
			for (int i = 0; i < caption.Length; i++) {
				switch (caption[i]) {
					case '<':
					case '>':
					case '\\':
					case '/':
					case '|':
					case '"':
					case '?':
					case ':':
					case '*':
						return true;
				}
			}
			return false;
		}

		private void toolExport_Click(object sender, EventArgs e)
		{
			// Exporting needs a selected contest and at least one results row.
			if (dataContests.SelectedRows.Count == 0 || dataSolutions.Rows.Count == 0) return;
			// A cancelled dialog or an empty path means no folder was chosen, and nothing is
			// exported.
			if (folderExport.ShowDialog() != DialogResult.OK || folderExport.SelectedPath == "");
			else {
				string path = "";
				string caption;
				try {
					caption = dataContests.SelectedRows[0].Cells["Contest_caption"].Value.ToString();
					// An empty caption or one with a forbidden character is thrown into the same
					// catch as a missing cell value, so each case shows one message and returns
					// before Excel is started.
					if (caption == "" || Bad_Caption(caption))
						throw new NullReferenceException(settings.translateString("Incorrect contest title"));
					path = System.IO.Path.Combine(folderExport.SelectedPath, caption + ".xlsx");
				}
				catch(Exception) {
					new formMessage("Ok", settings).ShowDialog("Protest", "Incorrect contest title");
					return;
				}

				// Excel is started through COM interop, and the new workbook's first sheet is the
				// one that gets filled.
				Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
				Microsoft.Office.Interop.Excel.Workbook workBook = app.Workbooks.Add(Type.Missing);
				dynamic workSheet = workBook.Sheets[1];
				app.Cells.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;
				// Row 1 is merged over ranges that grow from column 1 up to the last grid column.
				// With five columns the last merge covers A1:E1, so the title spans the table;
				// with one column nothing is merged.
				for (int i = 1; i < dataSolutions.Columns.Count; i++) {
					workSheet.Range[workSheet.Cells[1, 1], workSheet.Cells[1, i + 1]].Merge();
				}
				app.Cells[1, 1] = dataContests.SelectedRows[0].Cells["Contest_caption"].EditedFormattedValue.ToString();
				for (int i = 0; i < dataSolutions.Columns.Count; i++) {
					// On the Cells collection the first index picks the column and the second the
					// row, so the headers fill row 2 and grid row i goes to sheet row i + 3.
					app.Cells[i + 1][2] = dataSolutions.Columns[i].HeaderText;
				}
				for (int i = 0; i < dataSolutions.Rows.Count; i++) {
					for (int j = 0; j < dataSolutions.Columns.Count; j++) {
						app.Cells[j + 1][i + 3] = dataSolutions.Rows[i].Cells[j].Value.ToString();
					}
				}
				// Any error while formatting or saving shows the full exception text and ends the
				// export.
				try {
					workSheet.Columns.ColumnWidth = 20;
					workSheet.Rows.Font.Name = "Trebuchet MS";

					dynamic temp = workSheet.Rows[1];
					temp.Font.Size = 14;
					temp.Font.Bold = true;

					temp = workSheet.Rows[2];
					temp.Font.Size = 12;
					temp.Font.Bold = true;

					// The title cell at the last column of row 1 gets a continuous border.
					dynamic cel = workSheet.Cells[1, dataSolutions.Columns.Count];
					cel.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;

					for (int i = 0; i < dataSolutions.Columns.Count; i++) {
						cel = workSheet.Cells[2, i + 1];
						cel.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
					}

					for (int i = 0; i < dataSolutions.Rows.Count; i++) {
						for (int j = 0; j < dataSolutions.Columns.Count; j++) {
							cel = workSheet.Cells[i + 3, j + 1];
							cel.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
							// Each sheet cell gets the background colour of its grid cell, turned
							// into the OLE colour value that Excel uses.
							cel.Interior.Color = System.Drawing.ColorTranslator.ToOle(dataSolutions.Rows[i].Cells[j].Style.BackColor);
						}
					}
					// The workbook is saved as the caption plus ".xlsx" in the chosen folder.
					workBook.SaveAs(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
						Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing,
						Type.Missing, Type.Missing);
				}
				catch (Exception error) {
					new formMessage("Ok", settings).ShowDialog("Protest", error.ToString());
					return;
				}
				// After the workbook is closed and Excel is quit, the COM references are cleared
				// and a collection is forced, so the runtime wrappers can be released and the
				// Excel process can exit.
				workBook.Close(Type.Missing, Type.Missing, Type.Missing);
				app.Quit();
				workBook = null;
				workSheet = null;
				app = null;
				GC.Collect();
			}
		}

		private void dataSolutions_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// The test command is enabled only on data cells between the first and the last
			// column; with six columns, columns 1 to 4 qualify. The protocol and solution commands
			// also need a non-empty Tag, which marks a cell that holds a submission.
			bool content = e.RowIndex != -1 && e.ColumnIndex > 0 && e.ColumnIndex < dataSolutions.Columns.Count - 1;
			testSolutionToolStripMenuItem.Enabled = content;
			if (content)
				content = dataSolutions.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString() != "";
			showProtocolToolStripMenuItem.Enabled = content;
			showSolutionToolStripMenuItem.Enabled = content;
		}

		private void testSolutionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// FileName is cleared first, so a cancelled dialog leaves no existing file and nothing
			// is tested. The selected cell's column and row tell ContestSet which solution to
			// test.
			openFileDialog1.FileName = "";
			openFileDialog1.ShowDialog();
			if (System.IO.File.Exists(openFileDialog1.FileName)) {
				string filename = openFileDialog1.FileName;
				ContestSet.Test_Problem(dataSolutions.SelectedCells[0].ColumnIndex, dataSolutions.SelectedCells[0].RowIndex, filename);
			}
		}

		private void showProtocolToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The id is left-padded with zeros to eight characters, so "42" becomes "00000042".
			string id = dataSolutions.SelectedCells[0].Tag.ToString();
			while (id.Length < 8)
				id = "0" + id;
			formFullProtocol frm = new formFullProtocol(id, true, settings);
			frm.ShowDialog();
		}

		private void showSolutionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string id = dataSolutions.SelectedCells[0].Tag.ToString();
			while (id.Length < 8)
				id = "0" + id;
			// Submitted files are kept under Submits\<padded id>\ below the startup folder.
			string path = Application.StartupPath + "\\Submits\\" + id + "\\";
			string sql = "SELECT * FROM [submissions] WHERE [id] = " + id + ";";
			DataRow[] rows = mydb.drExecute(sql);
			string extention = rows[0]["extention"].ToString().Trim();
			// A source file is opened by its padded id plus the stored extension; for ".exe" the
			// submission folder is opened instead.
			if (extention != ".exe") {
				openWithDesktop(path + id + extention);
				return;
			}
			openWithDesktop(path);
		}

		// Hands a file or folder to the desktop's program for it: the shell on Windows, and
		// xdg-open with a '/' path under Mono, whose Process.Start of a file fails.
		private static void openWithDesktop(string path)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				Process.Start("xdg-open", "\"" + path.Replace('\\', '/') + "\"");
			else
				Process.Start(path);
		}

		private void loadFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Switching tabs reloads the users grid and redraws the three charts at the panel
			// width minus 10.
			Statistics.loadUsers(dataUsers);
			Statistics.drawDiagrams(splitContainer7.Panel2.Width - 10, dataUsers, Chart1, Chart2, Chart3);
		}

		private void usersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			formUsers frm = new formUsers(settings);
			frm.ShowDialog();
		}

		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CodeStudio.NewDocument();
		}

		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CodeStudio.OpenFile();
		}

		private void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument != null) {
				CodeStudio.ActiveDocument.Close();
			}
		}

		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			// Documents with a non-empty Tag are never saved; for the rest,
			// CodeStudio.updateLanguage runs after the save.
			if (CodeStudio.ActiveDocument.Tag.ToString() != "") return;
			if (CodeStudio.ActiveDocument != null) {
				CodeStudio.ActiveDocument.Save();
				CodeStudio.updateLanguage();
			}
		}

		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			if (CodeStudio.ActiveDocument.Tag.ToString() != "") return;
			if (CodeStudio.ActiveDocument != null) {
				CodeStudio.ActiveDocument.SaveAs();
				CodeStudio.updateLanguage();
			}
		}

		private void saveAllStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each document in the dock panel whose Tag is empty is made active before Save is
			// called on it.
			foreach (DocumentForm document in dockPanel1.Contents) {
				if (document.Tag.ToString() != "") continue;
				document.Activate();
				document.Save();
			}
		}

		private void printToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument != null) {
				CodeStudio.ActiveDocument.Scintilla.Printing.Print();
			}
		}

		private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument != null) {
				CodeStudio.ActiveDocument.Scintilla.Printing.PrintPreview();
			}
		}

		private void undoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument != null) {
				CodeStudio.ActiveDocument.Scintilla.UndoRedo.Undo();
			}
		}

		private void redoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument != null) {
				CodeStudio.ActiveDocument.Scintilla.UndoRedo.Redo();
			}
		}

		private void cutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument != null) {
				CodeStudio.ActiveDocument.Scintilla.Clipboard.Cut();
			}
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument != null) {
				CodeStudio.ActiveDocument.Scintilla.Clipboard.Copy();
			}
		}

		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument != null) {
				CodeStudio.ActiveDocument.Scintilla.Clipboard.Paste();
			}
		}

		private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument != null) {
				CodeStudio.ActiveDocument.Scintilla.Selection.SelectAll();
			}
		}

		private void findToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			CodeStudio.ActiveDocument.Scintilla.FindReplace.ShowFind();
		}

		private void replaceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			CodeStudio.ActiveDocument.Scintilla.FindReplace.ShowReplace();
		}

		private void goToToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			CodeStudio.ActiveDocument.Scintilla.GoTo.ShowGoToDialog();
		}

		private void toggleBookmarkToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			if (CodeStudio.ActiveDocument.Tag.ToString() != "") return;
			// A marker mask of 0 means the line has no marker at all, and then marker 0 is added;
			// otherwise marker 0 is removed.
			Line currentLine = CodeStudio.ActiveDocument.Scintilla.Lines.Current;
			if (CodeStudio.ActiveDocument.Scintilla.Markers.GetMarkerMask(currentLine) == 0) {
				currentLine.AddMarker(0);
			}
			else {
				currentLine.DeleteMarker(0);
			}
		}

		private void previosBookmarkToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			if (CodeStudio.ActiveDocument.Tag.ToString() != "") return;
			// The argument is a marker mask: 1 sets only bit 0, the marker that the toggle command
			// places. A null result means there is no earlier bookmark, so the caret stays where
			// it is.
			Line previousLine = CodeStudio.ActiveDocument.Scintilla.Lines.Current.FindPreviousMarker(1);
			if (previousLine != null) {
				previousLine.Goto();
			}
		}

		private void nextBookmarkToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			if (CodeStudio.ActiveDocument.Tag.ToString() != "") return;
			// Mask 1 again picks marker 0; with no later bookmark the caret does not move.
			Line nextLine = CodeStudio.ActiveDocument.Scintilla.Lines.Current.FindNextMarker(1);
			if (nextLine != null) {
				nextLine.Goto();
			}
		}

		private void clearBookmarsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			if (CodeStudio.ActiveDocument.Tag.ToString() != "") return;
			// Marker 0, the bookmark marker, is removed from every line of the active document.
			CodeStudio.ActiveDocument.Scintilla.Markers.DeleteAll(0);
		}

		private void makeUpperCaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			CodeStudio.ActiveDocument.Scintilla.Commands.Execute(BindableCommand.UpperCase);
		}

		private void makeLowerCaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			CodeStudio.ActiveDocument.Scintilla.Commands.Execute(BindableCommand.LowerCase);
		}

		private void commentStreamToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			CodeStudio.ActiveDocument.Scintilla.Commands.Execute(BindableCommand.StreamComment);
		}

		private void commentLineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			CodeStudio.ActiveDocument.Scintilla.Commands.Execute(BindableCommand.LineComment);
		}

		private void uncommentLineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (CodeStudio.ActiveDocument == null) return;
			CodeStudio.ActiveDocument.Scintilla.Commands.Execute(BindableCommand.LineUncomment);
		}

		private void wordWrapToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The new checked state is stored in CodeStudio.WordWrap and applied to each open
			// document in the dock panel.
			wordWrapToolStripMenuItem.Checked = !wordWrapToolStripMenuItem.Checked;
			CodeStudio.WordWrap = wordWrapToolStripMenuItem.Checked;
			foreach (DocumentForm document in dockPanel1.Contents) {
				if (wordWrapToolStripMenuItem.Checked) {
					document.Scintilla.LineWrapping.Mode = LineWrappingMode.Word;
				}
				else {
					document.Scintilla.LineWrapping.Mode = LineWrappingMode.None;
				}
			}
		}
	}
}

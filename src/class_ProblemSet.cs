/*
 * Connects the problem-browsing controls of the main form to a problem database, queried with SQL
 * strings through class_Database. Load_Problems_To_List filters problems by caption text, solved
 * state and the topic chips in panelTags, fills dataProblems and rebuilds the tag combo.
 * Show_Problem fills the detail boxes for one row and calls loadSubmissions, which lists that
 * problem's submissions. Test_Problem runs a solution through class_Test in a run folder, then
 * records a submission row and stores its outputs, protocol and source under Submits in a folder
 * named by the zero-padded eight-digit id. The delete methods remove those folders together with
 * the matching rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Protest {
	class class_ProblemSet {

		const int MAXN = 1000;

		class_Test Test_Mod;

		RichTextBox			richStatement;
		TextBox				textBoxName;
        TextBox             textBoxCaption;
		TextBox				textBoxInputFile;
		TextBox				textBoxOutputFile;
		TextBox				textBoxTimeLimit;
		TextBox				textBoxMemoryLimit;
		TextBox				textBoxMaxScore;
		TextBox				textBoxSolutionName;
		/// <summary>
		/// Double-clicking a chip in panelTags2 removes it only while this is true, and
		/// Show_Problem sets it to false.
		/// </summary>
		bool				reg;
		ComboBox			comboAddTag;
		FlowLayoutPanel		panelTags;
        FlowLayoutPanel     panelTags2;
		DataGridView		dataSubmissions;
		DataGridView		dataProblems;

		Color WHITE;
		Color ORANGE;

		class_Database		mydb;

        class_Settings      settings;

		/// <summary>
		/// Builds a read-only chip for panelTags. Tag holds index, which Load_Problems_To_List
		/// casts to int and uses as a topic id. Index -1 keeps the chip white and stops
		/// TagDoubleClick from removing it.
		/// </summary>
		public TextBox Get_New_Tag(string text, int index) {
			TextBox textBox = new TextBox();
			textBox.BorderStyle = BorderStyle.FixedSingle;
			textBox.Font = new Font("Microsoft Sans Serif", 9.25f);
			textBox.TextAlign = HorizontalAlignment.Center;
			textBox.MaxLength = 10;
			textBox.MinimumSize = new Size(30, 18);
			textBox.Tag = index;
			if (index != -1) {
				textBox.BackColor = ORANGE;
			}
			textBox.Text = text;
			textBox.ReadOnly = true;

            textBox.DoubleClick += TagDoubleClick;
			
			// The width is the measured text width plus 2 pixels, with a floor of 30, so text
			// measuring 50 px gives 52 and text measuring 10 px gives 30.
			Size size = TextRenderer.MeasureText(textBox.Text, textBox.Font);
			textBox.Width = Math.Max(30, size.Width + 2);

			return textBox;
		}
		
		/// <summary>
		/// Tag must be a boxed int here, or the cast throws.
		/// </summary>
		public void TagDoubleClick(object sender, EventArgs e) {
			if((int)((sender as TextBox).Tag) != -1) {
				panelTags.Controls.Remove(sender as TextBox);
			}
		}

        /// <summary>
        /// Same chip as Get_New_Tag but for panelTags2, where Show_Problem passes the tag's
        /// position within the problem as index.
        /// </summary>
        public TextBox Get_New_Tag_2(string text, int index) {
            TextBox textBox = new TextBox();
            textBox.BorderStyle = BorderStyle.FixedSingle;
            textBox.Font = new Font("Microsoft Sans Serif", 9.25f);
            textBox.TextAlign = HorizontalAlignment.Center;
            textBox.MaxLength = 10;
            textBox.MinimumSize = new Size(30, 18);
            textBox.Tag = index;
            if (index != -1) {
                textBox.BackColor = ORANGE;
            }
            textBox.Text = text;
            textBox.ReadOnly = true;

            textBox.DoubleClick += TagDoubleClick_2;

            Size size = TextRenderer.MeasureText(textBox.Text, textBox.Font);
            textBox.Width = Math.Max(30, size.Width + 2);

            return textBox;
        }
		
        public void TagDoubleClick_2(object sender, EventArgs e) {
            // Removal here also requires reg to be true.
            if ((int)((sender as TextBox).Tag) != -1 && reg == true) {
                panelTags2.Controls.Remove(sender as TextBox);
            }
        }

		/// <summary>
		/// Stores the form's controls, creates the class_Test that Test_Problem uses, and attaches
		/// the sort handlers for dataSubmissions.
		/// </summary>
		public class_ProblemSet(
			class_Database _mydb,
			DataGridView dataProblems,
			RichTextBox richStatement,
			TextBox textBoxName,
			TextBox textBoxCaption,
			TextBox textBoxInputFile,
			TextBox textBoxOutputFile,
			TextBox textBoxTimeLimit,
			TextBox textBoxMemoryLimit,
			TextBox textBoxMaxScore,
			TextBox textBoxSolutionName,

			ComboBox comboAddTag,
			FlowLayoutPanel panelTags,
            FlowLayoutPanel panelTags2,
			DataGridView dataSubmissions,
            class_Settings _settings
			) {
			
			mydb = _mydb;

			this.dataProblems = dataProblems;
			this.richStatement = richStatement;
			this.textBoxName = textBoxName;
            this.textBoxCaption = textBoxCaption;
			this.textBoxInputFile = textBoxInputFile;
			this.textBoxOutputFile = textBoxOutputFile;
			this.textBoxTimeLimit = textBoxTimeLimit;
			this.textBoxMemoryLimit = textBoxMemoryLimit;
			this.textBoxMaxScore = textBoxMaxScore;
			this.textBoxSolutionName = textBoxSolutionName;
			this.dataSubmissions = dataSubmissions;
			this.comboAddTag = comboAddTag;
			this.panelTags = panelTags;
            this.panelTags2 = panelTags2;
            settings = _settings;

            Test_Mod = new class_Test(mydb, settings);
			
			WHITE = Color.FromArgb(255, 255, 255);
			ORANGE = Color.FromArgb(255, 128, 0);

			// After each sort, every row's Tag becomes its new index. SortCompare falls back on
			// these tags, so rows with equal keys keep the order of the previous sort.
			dataSubmissions.Sorted += new EventHandler(
				delegate(Object o, EventArgs e) {
					foreach (DataGridViewRow x in dataSubmissions.Rows) {
						x.Tag = x.Index;
					}
				});

			dataSubmissions.SortCompare += new DataGridViewSortCompareEventHandler(
				delegate(Object o, DataGridViewSortCompareEventArgs e) {
					// Date cells are parsed with Convert.ToDateTime under the current culture.
					// Protocol cells hold text and are compared as strings. Other columns are
					// compared as integers.
					if(dataSubmissions.Columns[e.Column.Index].Name == "Date") {
						DateTime date1 = Convert.ToDateTime(e.CellValue1.ToString());
						DateTime date2 = Convert.ToDateTime(e.CellValue2.ToString());
						e.SortResult = DateTime.Compare(date1, date2);
					} else if(dataSubmissions.Columns[e.Column.Index].Name == "Protocol") {
						e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
					} else {
						// The Id column holds zero-padded text such as 00000042, which
						// Convert.ToInt32 still reads as 42.
						int x = Convert.ToInt32(e.CellValue1), y = Convert.ToInt32(e.CellValue2);
						e.SortResult = x == y ? 0 : x < y ? -1 : 1;
					}
					if(e.SortResult == 0) {
						e.SortResult = System.Collections.Comparer.Default.Compare(dataSubmissions.Rows[e.RowIndex1].Tag, dataSubmissions.Rows[e.RowIndex2].Tag);
					}
					
					// Without Handled the grid ignores SortResult and uses its own comparison.
					e.Handled = true;
				});
		}

		/// <summary>
		/// Empties every detail box and the problem's chips in panelTags2. The filter chips in
		/// panelTags are left in place.
		/// </summary>
		public void clear() {
			textBoxName.Clear();
			textBoxCaption.Clear();
			textBoxInputFile.Clear();
			textBoxOutputFile.Clear();
			textBoxMemoryLimit.Clear();
			textBoxTimeLimit.Clear();
			textBoxMaxScore.Clear();
			richStatement.Clear();
			textBoxSolutionName.Clear();
			textBoxSolutionName.Tag = "";
			panelTags2.Controls.Clear();
		}
		
		/// <summary>
		/// Each channel is cast to byte before use. The callers here pass values between 0 and 255.
		/// </summary>
		private Color getColor(int R, int G, int B) {
			return Color.FromArgb((byte)(R), (byte)(G), (byte)(B));
		}

        /// <summary>
        /// Refills dataProblems with problems whose caption matches find. show_parameter 0 shows
        /// all, 1 shows solved below 100 and 2 shows solved equal to 100. Returns true when the row
        /// whose id equals id was added and selected.
        /// </summary>
        public Boolean Load_Problems_To_List(int show_parameter, string find, bool register, int id) {
            // An empty search becomes the bare wildcard %, and any other text becomes %text% for
            // LIKE. Single quotes are then doubled so they stay inside the SQL literal.
            if (find == "") {
                find = "%";
            }
            else {
                find = "%" + find + "%";
            }
            string find_sql = find.Replace("'", "''");

            // The topic ids stored in the chips' Tags form an SQL list such as (3, 7). With no
            // chips the list stays () and the tag condition is left out.
            string tags = "(";
            for (int i = 0; i < panelTags.Controls.Count; i++) {
                tags += panelTags.Controls[i].Tag;
                if (i != panelTags.Controls.Count - 1) {
                    tags += ", ";
                }
            }
            tags += ")";

            string select_problems = "SELECT [id], [caption], [difficulty] FROM [problems] WHERE ";

            switch (show_parameter) {
                case 0:
                    if (tags == "()") {
                        select_problems += "[caption] LIKE '" + find_sql + "';";
                    }
                    else {
                        select_problems += "[caption] LIKE '" + find_sql + "' AND [id] IN (SELECT [problem_id] FROM [tags] WHERE [topic_id] IN " + tags + ");";
                    }
                    break;
                case 1:
                    if (tags == "()") {
                        select_problems += "[solved] != 100 AND [caption] LIKE '" + find_sql + "';";
                    }
                    else {
                        select_problems += "[solved] != 100 AND [caption] LIKE '" + find_sql + "' AND [id] IN (SELECT [problem_id] FROM [tags] WHERE [topic_id] IN " + tags + ");";
                    }
                    break;
                case 2:
                    if (tags == "()") {
                        select_problems += "[solved] = 100 AND [caption] LIKE '" + find_sql + "';";
                    }
                    else {
                        select_problems += "[solved] = 100 AND [caption] LIKE '" + find_sql + "' AND [id] IN (SELECT [problem_id] FROM [tags] WHERE [topic_id] IN " + tags + ");";
                    }
                    break;
            }

            DataRow[] rows = mydb.drExecute(select_problems);

            int index_need_row = -1;
            dataProblems.Rows.Clear();
            try {
                foreach (DataRow row in rows) {
                    bool reg_find = true;
                    // With register set, each caption is checked again for the search text using a
                    // Z-function over pattern#caption, and the row is kept only if some Z value
                    // equals the pattern length. For pattern ab and caption cab, s is ab#cab and
                    // z[4] is 2, so the row is kept. Characters are compared exactly, so Ab does
                    // not match cab.
                    if (register && find != "%") {
                        reg_find = false;
                        // Substring strips the % signs added above, and # separates the pattern
                        // from the caption.
                        string s = find.Substring(1, find.Length - 2) + "#" + row["caption"].ToString();
                        int[] z = new int[s.Length];
                        for (int i = 0; i < z.Length; i++) {
                            z[i] = 0;
                        }
                        z[0] = 0;

                        // [l, r] is the rightmost window already known to match a prefix of s. It
                        // lets z[i] start from a value computed earlier instead of from 0.
                        for (int i = 1, l = 0, r = 0; i < z.Length; i++) {
                            if (i <= r) {
                                z[i] = Math.Min(z[i - l], r - i + 1);
                            }
                            while (i + z[i] < z.Length && s[z[i]] == s[z[i] + i]) {
                                z[i]++;
                            }
                            if (i + z[i] - 1 > r) {
                                r = i + z[i] - 1;
                                l = i;
                            }
                            if (z[i] == find.Length - 2) {
                                reg_find = true;
                            }
                        }
                    }
                    if (reg_find) {
                        DataGridViewCheckBoxCell checkCell = new DataGridViewCheckBoxCell();
                        DataGridViewTextBoxCell idCell = new DataGridViewTextBoxCell();
                        DataGridViewTextBoxCell captionCell = new DataGridViewTextBoxCell();
                        DataGridViewTextBoxCell difficultyCell = new DataGridViewTextBoxCell();

                        DataGridViewRow row1 = new DataGridViewRow();

                        checkCell.Value = false;
                        idCell.Value = Convert.ToInt32(row["id"].ToString().Trim());
                        captionCell.Value = row["caption"].ToString().Trim();
                        difficultyCell.Value = row["difficulty"].ToString().Trim();

                        Color temp_color = new Color();
                        // The colour is chosen before translation because the switch compares the
                        // stored English difficulty names.
                        switch (difficultyCell.Value.ToString()) {
                            case "Easy":
                                temp_color = getColor(200, 255, 200); break;
                            case "Medium":
                                temp_color = getColor(255, 255, 200); break;
                            case "Hard":
                                temp_color = getColor(255, 200, 200); break;
                            default:
                                temp_color = Color.White; break;
                        }
                        difficultyCell.Value = settings.translateString(difficultyCell.Value.ToString());
                        row1.DefaultCellStyle.BackColor = temp_color;
                        if (Convert.ToInt32(row["id"].ToString().Trim()) == id) {
                            // The current row count is the index this row will get once it is
                            // added.
                            index_need_row = dataProblems.Rows.Count;
                        }

                        row1.Cells.AddRange(checkCell, idCell, captionCell, difficultyCell);
                        dataProblems.Rows.Add(row1);
                    }
                }
            }
            catch (Exception x) {
                // An exception shows its text in a dialog and stops adding rows. The method then
                // goes on to the tag cleanup.
                new formMessage("Ok", settings).ShowDialog("Protest", x.ToString());
            }

            if (index_need_row != -1) {
                dataProblems.Rows[index_need_row].Selected = true;
            }

            // Topics that no tag row references any more are deleted, so the combo built next
            // lists only topics that are in use.
            string clear_tags = "DELETE FROM [topics] WHERE [id] NOT IN (SELECT [topic_id] FROM [tags]);";
            mydb.iExecuteNonQuery(clear_tags, 1);

            //ADD ALL TAGS TO COMBOADDTAG
            comboAddTag.BeginUpdate();
            comboAddTag.Items.Clear();

            string str = "SELECT [caption] FROM [topics];";
            rows = mydb.drExecute(str);

            try {
                foreach (DataRow row in rows) {
                    comboAddTag.Items.Add(row["caption"].ToString().Trim());
                }
            }
            catch {
            }
            comboAddTag.EndUpdate();
            comboAddTag.Text = "";

            //DELETE NOT USED TAGS
            for (int i = 0; i < panelTags.Controls.Count; i++) {
                // A chip whose topic no longer has problems is removed. i is then stepped back
                // because the removal shifts the next chip into position i.
                int id_topic = (int)panelTags.Controls[i].Tag;
                string select = "SELECT [problem_id] FROM [tags] WHERE [topic_id] = " + id_topic + ";";
                rows = mydb.drExecute(select);
                int count_rows = 0;
                foreach (DataRow row in rows) {
                    count_rows++;
                }
                if (count_rows == 0) {
                    panelTags.Controls.Remove(panelTags.Controls[i]);
                    i--;
                }
            }

            return index_need_row != -1;
		}

		/// <summary>
		/// Index -1 clears the details. Otherwise the row's Id loads a class_Problem whose fields
		/// fill the text boxes.
		/// </summary>
		public void Show_Problem(int index) {
			if(index == -1) {
				
				clear();
				return;
			}
			reg = false;

			int id = Convert.ToInt32(dataProblems.Rows[index].Cells["Id"].Value.ToString());
            class_Problem newProblem = new class_Problem(mydb, id);

			textBoxName.Text = newProblem.Get_Name();
            textBoxCaption.Text = newProblem.Get_Caption();
			textBoxInputFile.Text = newProblem.Get_Input_File();
			textBoxOutputFile.Text = newProblem.Get_Output_File();
			textBoxMemoryLimit.Text = newProblem.Get_Memory_Limit().ToString();
			textBoxTimeLimit.Text = newProblem.Get_Time_Limit().ToString();
			textBoxMaxScore.Text = newProblem.Get_Max_Score().ToString();

			string directory = Path.Combine(Application.StartupPath, "ProblemSet", newProblem.Get_Name());
			
			// The statement is read from ProblemSet\<name>\statement.rtf under the startup folder.
			string filename = Path.Combine(directory, "statement.rtf");

			try {
				// A missing or unreadable statement file leaves the box empty.
				richStatement.LoadFile(filename);
			} catch { richStatement.Clear(); }

			panelTags2.Controls.Clear();
			for (int i = 0; i < newProblem.Get_N(); i++) {
				string caption = newProblem.Get_Tag(i);
				// Empty captions are skipped, but each chip keeps its original position i as its
				// Tag.
				if (caption != "") {
					panelTags2.Controls.Add(Get_New_Tag_2(caption, i));
				}
			}
			// loadSubmissions reads the selected row of dataProblems, not index.
			loadSubmissions();
		}

		/// <summary>
		/// Finds a topic id by exact caption and expects at least one matching row in the result.
		/// </summary>
		public int Get_Topic_Id(string topic)
		{
			string select = "SELECT [id] FROM [topics] WHERE [caption] = '" + topic.ToString().Replace("'", "''") + "';";
			DataRow[] rows = mydb.drExecute(select);
			return Convert.ToInt32(rows[0]["id"].ToString().Trim());
		}

		/// <summary>
		/// Left-pads i with zeros to three digits, so 7 gives 007 and 42 gives 042. Numbers of
		/// three or more digits stay unchanged, as 1234 does.
		/// </summary>
		public string Get_Test(int i)
		{
			string str = i.ToString();
			int length_i = str.Length;
			for (int j = 1; j <= 3 - length_i; j++) {
				str = "0" + str;
			}
			return str;
		}

		/// <summary>
		/// Does nothing when no problem is selected. Otherwise it lists the selected problem's
		/// submissions that have contest_id 0.
		/// </summary>
		public void loadSubmissions() {

			if(dataProblems.SelectedRows.Count == 0) {
				return;
			}
			dataSubmissions.Rows.Clear();

			int id = Convert.ToInt32(dataProblems.SelectedRows[0].Cells["Id"].Value.ToString());

			//Загружаем все отсылки по этой задаче
			string str = "SELECT * FROM [submissions] WHERE [problem_id] = " + id.ToString() + " AND [contest_id] = 0;";
			DataRow[] rows = mydb.drExecute(str);

			foreach (DataRow row in rows) {
				string submit_id = row["id"].ToString().Trim();
				//Чтобы отсылки отображались в формате 01234567
				while (submit_id.Length < 8) {
					submit_id = "0" + submit_id;
				}
				
				// The problem's maximum score is read again for every submission row.
				str = "SELECT [max_score] FROM [problems] WHERE [id] = " + id.ToString() + ";";
				DataRow[] max_scores = mydb.drExecute(str);
				int max_score = Convert.ToInt32(max_scores[0]["max_score"].ToString().Trim());

				//Заполняем новую строку
				DataGridViewTextBoxCell idCell = new DataGridViewTextBoxCell();
				DataGridViewTextBoxCell scoreCell = new DataGridViewTextBoxCell();
				DataGridViewTextBoxCell solutionCell = new DataGridViewTextBoxCell();
				DataGridViewTextBoxCell dateCell = new DataGridViewTextBoxCell();

				DataGridViewRow row1 = new DataGridViewRow();

				idCell.Value = submit_id;
				// The stored score is a percentage and is scaled back to points with integer
				// division. For example, 73 with a maximum of 50 gives 3650 / 100 = 36.
				scoreCell.Value = (Convert.ToInt32(row["score"].ToString().Trim()) * max_score / 100).ToString();

				string directory = System.Windows.Forms.Application.StartupPath + "\\Submits\\" + submit_id + "\\";
				// The solution is shown as available when the folder Submits\<padded id> exists.
				solutionCell.Value = Directory.Exists(directory) ? settings.translateString("Available") : settings.translateString("Not available");

				dateCell.Value = row["date"].ToString().Trim();

                int score = Convert.ToInt32(row["score"].ToString().Trim());
                
                
                // The background runs from (255,200,200) at score 0, through (255,255,200) at 50,
                // to (200,255,200) at 100. For score 75, score becomes 25 and R = 255 - 55 * 25 /
                // 50 = 228, with G 255 and B 200.
                int start_green = 255;
                int st_g = 200;
                int start_R = 0;
                int start_G = 0;
                int start_B = st_g;
                if (score > 50) {
                    score -= 50;
                    start_R = start_green - (start_green - st_g) * score / 50;
                    start_G = start_green;
                }
                else {
                    start_R = start_green;
                    start_G = (st_g) + (start_green - st_g) * score / 50;
                }
                row1.DefaultCellStyle.BackColor = getColor(start_R, start_G, start_B);

				row1.Cells.AddRange(idCell, scoreCell, solutionCell, dateCell);
				
				// Inserting at position 0 shows the rows in reverse of the query order.
				dataSubmissions.Rows.Insert(0, row1);
			}
		}

		/// <summary>
		/// Deletes the folder Submits\&lt;eight-digit id&gt; and ignores any failure. The database
		/// row is removed only when full is true.
		/// </summary>
		public void Delete_Submission(int id, bool full) {
			string submit_id = id.ToString();
			while (submit_id.Length < 8) {
				submit_id = "0" + submit_id;
			}
			try {
				Directory.Delete(Application.StartupPath + "\\Submits\\" + submit_id, true);
			} catch {
			}
			//Полное удаление, если не сохраняем протоколы
			if(full) {
				string delete = "DELETE FROM [submissions] WHERE [id] = " + id.ToString() + ";";
				mydb.iExecuteNonQuery(delete, 1);
			}
		}

		/// <summary>
		/// Applies Delete_Submission to every submission of the problem, whatever its contest_id.
		/// </summary>
		public void Delete_Submissions(int problem_id, bool full) {
			string select = "SELECT * FROM [submissions] WHERE [problem_id] = " + problem_id.ToString() + ";";
			DataRow[] rows = mydb.drExecute(select);
			foreach (DataRow row in rows) {
				Delete_Submission(Convert.ToInt32(row["id"].ToString().Trim()), full);
			}
		}

		/// <summary>
		/// The name is read first because the problem's folder is named after it, and rows[0]
		/// expects the problem row to exist. The problem row is deleted next, then its submissions,
		/// then its tag links.
		/// </summary>
		public void Delete_Problem(int problem_id, bool full) {
			string select = "SELECT [name] FROM [problems] WHERE [id] = " + problem_id.ToString() + ";";
			DataRow[] rows = mydb.drExecute(select);
			string name = rows[0]["name"].ToString().Trim();
			try {
                Directory.Delete(Path.Combine(Application.StartupPath, "ProblemSet", name), true);
			} catch {
			}
			select = "DELETE FROM [problems] WHERE [id] = " + problem_id.ToString() + ";";
			mydb.iExecuteNonQuery(select, 1);
			Delete_Submissions(problem_id, full);
			select = "DELETE FROM [tags] WHERE [problem_id] = " + problem_id.ToString() + ";";
			mydb.iExecuteNonQuery(select, 1);
		}

		/// <summary>
		/// Writes each string as one line to a file that File.CreateText creates or truncates.
		/// </summary>
		public void AppendToFile(string filePath, string[] content) {

			StreamWriter file = File.CreateText(filePath);
			
			for(int i = 0; i < content.Length; i++) {
				file.WriteLine(content[i]);
			}

			file.Close();
		}
		
		/// <summary>
		/// Judges the file at solution_path against problem id. It then stores a submission row,
		/// raises the problem's solved value when this result beats it, and saves outputs, protocol
		/// and source under Submits. submission receives the new id without padding.
		/// </summary>
		public void Test_Problem(int id, string solution_path, bool first_incorrect, bool save_submit, bool protocol, int contest_id, int user_id, ref string submission, ProgressBar progressBar) {
			DateTime date = DateTime.Now;
			if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\run\\")) {
				System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\run\\");
			}

			class_Problem problem = new class_Problem(mydb, id);

            // solutionDir holds the folder up to and including the last separator, and
            // solutionName holds the file name. For example, "C:\src\a.cpp" gives "C:\src\",
            // base "a" and extension ".cpp".
            string solutionDir = solution_path.Substring(0, solution_path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            string solutionName = solution_path.Substring(solution_path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);

			// A file with no extension is rejected with a message before any testing starts.
			if (solutionName.LastIndexOf(".") == -1) {
				formMessage error = new formMessage("Ok", settings);
				error.ShowDialog("Protest", "No suitable compiler");
				return;
			}

            // The extension keeps its dot, so a.cpp gives .cpp and the base name a.
            string extension = solutionName.Substring(solutionName.LastIndexOf("."));
            solutionName = solutionName.Substring(0, solutionName.LastIndexOf("."));

			class_Solution solution = new class_Solution(id, solutionDir, solutionName, extension);
			
			bool continue_Test = true;
			int result = 0;
			double maxMemory = 0;
			double maxTime = 0;
            
			// class_Test fills result, maxMemory and maxTime by reference. A false continue_Test
			// means testing stopped, so the run folder is removed and nothing is recorded.
			class_Test_Res[] test_results = Test_Mod.Test(ref solution, ref continue_Test, ref result, ref maxMemory, ref maxTime, first_incorrect, progressBar);
			// Testing leaves the process in the run folder, which is deleted below.
			System.IO.Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);
			if (!continue_Test) {
				try {
					System.IO.Directory.Delete(System.Windows.Forms.Application.StartupPath + "\\run\\", true);
				} catch { }
				return;
			}
			
            //запись submit'a в БД и файлы/папки
			result = result * 100 / problem.Get_Max_Score();

			string insert = @"INSERT INTO [submissions] ([problem_id], [score], [extention], [date], [contest_id], [user_id]) 
                VALUES (" + id.ToString() + ", " + result.ToString() + ", '" + extension.Replace("'", "''") + "', '" + date.ToUniversalTime() + "', " + contest_id.ToString() + ", " + user_id.ToString() + ");";
			mydb.iExecuteNonQuery(insert, 1);

            //UPDATE SOLVED FIELD
            insert = "SELECT [solved] FROM [problems] WHERE [id] = " + id.ToString() + ";";
            DataRow[] rows = mydb.drExecute(insert);
            int solved = Convert.ToInt32(rows[0]["solved"].ToString().Trim());
            // solved keeps the best percentage reached, which the filters in Load_Problems_To_List
            // compare with 100.
            if (result > solved) {
                insert = "UPDATE [problems] SET [solved] = " + result.ToString() + " WHERE [id] = '" + id.ToString() + "';";
                mydb.iExecuteNonQuery(insert, 1);
            }


			// The new submission's id is taken as the largest id in the table.
			insert = "SELECT MAX([id]) FROM [submissions];";
            rows = mydb.drExecute(insert);
			int idSubmit = Convert.ToInt32(rows[0][0].ToString().Trim());
			
			string fileSubmit = idSubmit.ToString();

			submission = fileSubmit;

			while (fileSubmit.Length < 8) {
				fileSubmit = "0" + fileSubmit;
			}
			string directory  = System.Windows.Forms.Application.StartupPath + "\\Submits\\" + fileSubmit + "\\";
			System.IO.Directory.CreateDirectory(directory);

			string[] content = new string[test_results.Length + 1];
			// The first line holds result, maxMemory and maxTime. Each following line holds the
			// verdict, memory and time for test i+1.
			content[0] = (result.ToString() + " " + maxMemory.ToString() + " " + maxTime.ToString());

			for (int i = 0; i < test_results.Length; i++) {
				// Each test's output, named run\001.out and so on, is copied into the submission
				// folder.
				System.IO.File.Copy(System.Windows.Forms.Application.StartupPath + "\\run\\" + Get_Test(i + 1) + ".out", directory + Get_Test(i + 1) + ".out", true);
			
                content[i + 1] = (test_results[i].verdict_string + " " + test_results[i].memory.ToString() + " " + test_results[i].time.ToString());
			}

			AppendToFile(directory + "protocol.txt", content);

			// The source is copied as <eight-digit id><extension>, for example 00000042.cpp.
			System.IO.File.Copy(solution.dir + solution.name + solution.extention, directory + fileSubmit + solution.extention, true);

			// The full protocol dialog opens only when protocol is true.
			if (protocol) {
				formFullProtocol full_protocol = new formFullProtocol(fileSubmit, save_submit, settings);
				full_protocol.ShowDialog();
			}

			try {
				System.IO.Directory.Delete(System.Windows.Forms.Application.StartupPath + "\\run\\", true); 
			} catch { }
		}
	}
}

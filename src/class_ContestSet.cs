/*
 * Keeps a results table of participants against problems in a DataGridView. The table is filled
 * either from a folder of participant subfolders holding solution files, or from a contest's
 * stored submissions in the SQLite database. Column 0 holds participant names, with the subfolder
 * name in its Tag, and the last column holds Total. Each column in between is named after a
 * problem, and its cells' Tags hold a file name or a submission id. Test and Test_Problem hand
 * those files to the problem set for judging and write the points back, and Set_Score colours each
 * cell by its share of the maximum. A second grid lists contests, which can be loaded from, or
 * deleted in, the database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace Protest
{
    class class_ContestSet
    {
        /// <summary>
        /// Contest list grid, filled by Add_Contest with a tick box, id and caption cell per row.
        /// </summary>
        private DataGridView dataContests;
        /// <summary>
        /// Results grid; its first column is Participants and its last is Total, and code
        /// throughout treats columns 1 to Columns.Count - 2 as problem columns.
        /// </summary>
        private DataGridView dataSolutions;
        private class_Database mydb;
        private class_ProblemSet ProblemSet;
        /// <summary>
        /// Root folder of participant subfolders; Load_Contest sets it to an empty string, and Test
        /// then does nothing while the grid has rows.
        /// </summary>
        private string path;
        /// <summary>
        /// Contest whose submissions Load_Contest shows; Test deletes that contest's submissions
        /// and Test_Problem passes it to the problem set.
        /// </summary>
        private int contest_id;
        /// <summary>
        /// Sum of max_score over the problem columns, used as the maximum when colouring Total
        /// cells in Test_Problem.
        /// </summary>
        private int sum_max_score;
        private class_Settings settings;

        public class_ContestSet(DataGridView dataContests, 
            DataGridView dataSolutions, 
            class_ProblemSet ProblemSet,
            class_Settings _settings)
        {
            settings = _settings;
            this.dataContests = dataContests;
            this.dataSolutions = dataSolutions;
            this.ProblemSet = ProblemSet;
            // The database file is expected in the application's startup folder.
            this.mydb = new class_Database(Path.Combine(Application.StartupPath, "protest.sqlite"));
            // After every sort each row's Tag is set to its new position, so the next sort can
            // fall back on it to break ties and keep equal rows in their previous order.
            dataSolutions.Sorted += delegate(
                Object o, EventArgs e)
            {
                foreach (DataGridViewRow r in dataSolutions.Rows)
                {
                    r.Tag = r.Index;
                }
            };
            // Column 0 sorts by text; every other column sorts by the integer in the cell, and any
            // value that does not parse, such as an empty cell, "???" or a translated status text,
            // counts as 0.
            dataSolutions.SortCompare += delegate(
                Object o, DataGridViewSortCompareEventArgs e)
            {
                if (e.Column.Index != 0)
                {
                    int val1 = 1;
                    try
                    {
                        val1 = Convert.ToInt32(e.CellValue1.ToString());
                    }
                    catch
                    {
                        val1 = 0;
                    }

                    int val2 = 1;
                    try
                    {
                        val2 = Convert.ToInt32(e.CellValue2.ToString());
                    }
                    catch
                    {
                        val2 = 0;
                    }

                    e.SortResult = Comparer.Default.Compare(val1, val2);
                }
                else
                {
                    string val1 = e.CellValue1.ToString();
                    string val2 = e.CellValue2.ToString();
                    e.SortResult = Comparer.Default.Compare(val1, val2);
                }

                // If the cells are equal, keep the row order stored in the row tags
                // by the previous sort.
                if (e.SortResult == 0)
                {
                    // Until the first sort finishes, row Tags are unset (null); Comparer.Default
                    // orders null before any value and treats two nulls as equal.
                    e.SortResult = Comparer.Default.Compare(dataSolutions.Rows[e.RowIndex1].Tag, 
                            dataSolutions.Rows[e.RowIndex2].Tag);
                }

                // Handled makes the grid use SortResult instead of its own comparison.
                e.Handled = true;
            };
        }

        /// <summary>
        /// Cells follow the contest list's column order: tick box (unticked), id, caption.
        /// </summary>
        public void Add_Contest(string id, string caption)
        {
            DataGridViewCheckBoxCell checked_cell = new DataGridViewCheckBoxCell();
            checked_cell.Value = false;

            DataGridViewTextBoxCell id_cell = new DataGridViewTextBoxCell();
            id_cell.Value = id;

            DataGridViewTextBoxCell name_cell = new DataGridViewTextBoxCell();
            name_cell.Value = caption;

            DataGridViewRow cur_row = new DataGridViewRow();
            cur_row.Cells.AddRange(checked_cell, id_cell, name_cell);

            dataContests.Rows.Add(cur_row);
        }
        /// <summary>
        /// Appends one row per contest record, with trimmed id and caption; rows already in the
        /// list stay.
        /// </summary>
        public void Load_Contests_To_List()
        {
            string query = "SELECT * FROM [contests];";
            System.Data.DataRow[] data = mydb.drExecute(query);

            foreach (System.Data.DataRow dr in data)
            {
                Add_Contest(dr["id"].ToString().Trim(), dr["caption"].ToString().Trim());
            }
        }
        /// <summary>
        /// Removes the contest record first, then each of its submissions through the problem set.
        /// </summary>
        public void Delete_Contest(int id)
        {
            string query = "DELETE FROM [contests] WHERE [id] = " + id.ToString() + ";";
            mydb.iExecuteNonQuery(query, 1);

            query = "SELECT [id] FROM [submissions] WHERE [contest_id] = " + id.ToString() + ";";
            System.Data.DataRow[] data = mydb.drExecute(query);            
            foreach (System.Data.DataRow dr in data)
            {
                ProblemSet.Delete_Submission(Convert.ToInt32(dr["id"].ToString().Trim()), true);
            }
        }
        /// <summary>
        /// Builds the grid in two passes. The first adds a column for each problem that some
        /// accepted file names, so that every column exists before any row is created. The second
        /// adds a row per registered participant folder and marks each solution cell with its file
        /// name.
        /// </summary>
        public void Load_Contests_From_Folder(string path)
        {
            // The previous table's columns are dropped; Participants becomes column 0.
            dataSolutions.Columns.Clear();
            dataSolutions.Columns.Add(Get_Column("Participants", settings.translateString("Participants")));

            this.path = path;            
            DirectoryInfo di = new DirectoryInfo(path);
            DirectoryInfo[] folders = di.GetDirectories();

            // Only subfolders whose name matches some user's folder field take part; the same
            // check repeats in the second pass.
            foreach (DirectoryInfo folder in folders)
            {
                string query = "SELECT * FROM [users] WHERE [folder] = '" + folder.Name.Replace("'", "''") + "';";
                System.Data.DataRow[] data = mydb.drExecute(query);
                if (data.Length == 0)
                {
                    continue;
                }

                FileInfo[] files = folder.GetFiles();
                foreach (FileInfo file in files)
                {
                    // The problem name is the file name without its last extension: "sum.cpp"
                    // gives "sum", "a.b.pas" gives "a.b", and a name with no dot is used whole.
                    int dot = file.Name.LastIndexOf('.');
                    string problem_name = dot < 0 ? file.Name : file.Name.Substring(0, dot);
                    query = "SELECT * FROM [problems] WHERE [name] = '" + problem_name.Replace("'", "''") + "';";
                    data = mydb.drExecute(query);
                    if (data.Length == 0)
                    {
                        continue;
                    }

                    // A file counts only if its extension is listed for a compiler or is .exe in
                    // any letter case.
                    query = "SELECT * FROM [compilers_extentions] WHERE [extention] = '" + file.Extension.Replace("'", "''") + "';";
                    data = mydb.drExecute(query);

                    if (data.Length == 0 && !file.Extension.Equals(".exe", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    // Columns are looked up by name, so a problem solved by several participants
                    // gets one column.
                    if (dataSolutions.Columns[problem_name] == null)
                    {
                        dataSolutions.Columns.Add(Get_Column(problem_name, problem_name));
                    }
                }
            }

            // Total must be added last, because refreshSumMaxScore and Add_Row treat the final
            // column as Total.
            dataSolutions.Columns.Add(Get_Column("Total", settings.translateString("Total")));
            
            refreshSumMaxScore();

            foreach (DirectoryInfo folder in folders)
            {
                string user_name = folder.Name;
                string query = "SELECT * FROM [users] WHERE [folder] = '" + folder.Name.Replace("'", "''") + "';";
                System.Data.DataRow[] data = mydb.drExecute(query);
                if (data.Length == 0)
                {
                    continue;
                }
                // The row shows the user's name, while the folder name goes in the first cell's
                // Tag for building paths and finding the user id again.
                string user_caption = data[0]["name"].ToString().Trim();

                dataSolutions.Rows.Add(Add_Row(user_caption));
                int last_row = dataSolutions.Rows.Count - 1;

                dataSolutions.Rows[last_row].Cells[0].Tag = user_name;

                FileInfo[] files = folder.GetFiles();
                foreach (FileInfo file in files)
                {
                    int dot = file.Name.LastIndexOf('.');
                    string problem_name = dot < 0 ? file.Name : file.Name.Substring(0, dot);

                    query = "SELECT * FROM [problems] WHERE [name] = '" + problem_name.Replace("'", "''") + "';";
                    data = mydb.drExecute(query);
                    if (data.Length == 0)
                    {
                        continue;
                    }

                    query = "SELECT * FROM [compilers_extentions] WHERE [extention] = '" + file.Extension.Replace("'", "''") + "';";
                    data = mydb.drExecute(query);

                    if (data.Length == 0 && !file.Extension.Equals(".exe", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    // Add_Row starts every Tag as an empty string, so a filled Tag means an
                    // earlier file for the same problem. A later file replaces it only when it is
                    // an .exe, so with sum.cpp and sum.exe the .exe wins in either listing order.
                    // With sum.cpp and sum.pas, the first one listed stays.
                    if (dataSolutions.Rows[last_row].Cells[problem_name].Tag.ToString() != ""  && !file.Extension.Equals(".exe", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    dataSolutions.Rows[last_row].Cells[problem_name].Tag = file.Name;
                    // The placeholder marks an untested solution; sorting and Test_Problem read it
                    // as 0.
                    dataSolutions.Rows[last_row].Cells[problem_name].Value = "???";
                }
            }

            // With no participant rows the header columns are removed too, leaving an empty grid.
            if (dataSolutions.Rows.Count == 0)
            {
                dataSolutions.Columns.Clear();
            }
        }

        /// <summary>
        /// Builds a row matching the current columns, so it must be called after all columns exist.
        /// The row holds a Participants cell, empty problem cells, and a Total cell starting at "0"
        /// in the colour Set_Score gives a zero score. Every Tag starts as an empty string, which
        /// the loaders and Test read as no solution.
        /// </summary>
        private DataGridViewRow Add_Row(string name)
        {
            DataGridViewTextBoxCell cell_name = new DataGridViewTextBoxCell();
            cell_name.Value = name;
            cell_name.Tag = "";
            cell_name.Style.BackColor = Color.White;

            DataGridViewRow res = new DataGridViewRow();
            res.Cells.AddRange(cell_name);
            
            for (int i = 1; i < dataSolutions.Columns.Count; i++)
            {
                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                cell.Value = i == dataSolutions.Columns.Count - 1 ? "0" : "";
                cell.Tag = "";
                if (i != dataSolutions.Columns.Count - 1)
                {
                    cell.Style.BackColor = Color.White;
                }
                else
                {
                    cell.Style.BackColor = getColor(255, 200, 200);
                }

                res.Cells.AddRange(cell);
            }
            return res;
        }
        /// <summary>
        /// Name is the key used by Columns[...] lookups and by the max_score and id queries, while
        /// HeaderText is only the shown caption. Problem columns are therefore named exactly after
        /// the problem's name field.
        /// </summary>
        private DataGridViewTextBoxColumn Get_Column(string name, string caption)
        {
            DataGridViewTextBoxColumn res = new DataGridViewTextBoxColumn();
            res.Name = name;
            res.HeaderText = caption;
            res.ReadOnly = true;

            DataGridViewCellStyle st = new DataGridViewCellStyle();
            st.Alignment = DataGridViewContentAlignment.MiddleCenter;
            res.DefaultCellStyle = st;

            return res;
        }

        /// <summary>
        /// Rebuilds the table from a contest's stored submissions. First it adds one column per
        /// distinct problem, summing their maxima. Then it adds one row per user, each cell holding
        /// points and, in its Tag, the submission id that Test_Problem deletes when retesting.
        /// </summary>
        public void Load_Contest(int contest_id)
        {
            // An empty path marks the table as database-loaded, which stops Test from running on
            // it.
            this.path = "";
            this.contest_id = contest_id;

            dataSolutions.Columns.Add(Get_Column("Participants", settings.translateString("Participants")));

            string query = "SELECT * FROM [submissions] WHERE [contest_id] = " + contest_id.ToString() + ";";
            System.Data.DataRow[] data = mydb.drExecute(query);
            // This local shadows the field and is the maximum used for the Total colours below;
            // refreshSumMaxScore fills the field separately.
            int sum_max_score = 0;
            foreach (System.Data.DataRow row in data)
            {
                int problem_id = Convert.ToInt32(row["problem_id"].ToString().Trim());
                
                query = "SELECT [name], [max_score] FROM [problems] WHERE [id] = " + problem_id.ToString() + ";";
                System.Data.DataRow[] p_data = mydb.drExecute(query);

                if (p_data.Length == 0)
                {
                    continue;
                }

                string name = p_data[0]["name"].ToString().Trim();
                
                // Each problem's maximum is added once, when its column is first created.
                if (dataSolutions.Columns[name] == null)
                {
                    sum_max_score += Convert.ToInt32(p_data[0]["max_score"].ToString().Trim());
                    dataSolutions.Columns.Add(Get_Column(name, name));
                }
            }
            dataSolutions.Columns.Add(Get_Column("Total", settings.translateString("Total")));
            refreshSumMaxScore();

            foreach (System.Data.DataRow row in data)
            {
                int problem_id = Convert.ToInt32(row["problem_id"].ToString().Trim());

                query = "SELECT [name], [max_score] FROM [problems] WHERE [id] = " + problem_id.ToString() + ";";
                System.Data.DataRow[] p_data = mydb.drExecute(query);
                if (p_data.Length == 0)
                {
                    continue;
                }
                string problem_name = p_data[0]["name"].ToString().Trim();
                int max_score = Convert.ToInt32(p_data[0]["max_score"].ToString().Trim());

                if (dataSolutions.Columns[problem_name] == null)
                {
                    continue;
                }

                query = "SELECT * FROM [users] WHERE [id] = " + row["user_id"].ToString().Trim().Replace("'", "''") + ";";
                System.Data.DataRow[] u_data = mydb.drExecute(query);
                if (u_data.Length == 0)
                {
                    continue;
                }
                string user_name = u_data[0]["name"].ToString().Trim();
                string user_folder = u_data[0]["folder"].ToString().Trim();
                int current_row = -1;

                // Rows are matched by the displayed user name, not by id or folder, and the search
                // stops at the first match.
                for (int i = 0; i < dataSolutions.Rows.Count && current_row == -1; i++)
                {
                    if (dataSolutions.Rows[i].Cells[0].Value.ToString() == user_name)
                    {
                        current_row = i;
                    }
                }
                if (current_row == -1)
                {
                    current_row = dataSolutions.Rows.Count;
                    dataSolutions.Rows.Add(Add_Row(user_name));
                    // The new row is last, so its first cell gets the folder for later path
                    // building and user lookup.
                    dataSolutions.Rows[dataSolutions.Rows.Count - 1].Cells[0].Tag = user_folder;
                }
                int score = Convert.ToInt32(row["score"].ToString().Trim());
                // The stored score is a percentage; cells hold the points it gives of the problem's
                // maximum, truncated: 70 of 10 gives 7, 66 of 3 gives 1.
                Set_Score(current_row, dataSolutions.Rows[current_row].Cells[problem_name].ColumnIndex, score * max_score / 100, max_score);
                // A later submission for the same user and problem overwrites the cell's points
                // and Tag, since the Total is only computed afterwards.
                dataSolutions.Rows[current_row].Cells[problem_name].Tag = row["id"].ToString().Trim();
            }

            // Total sums the point cells between the Participants and Total columns, skipping
            // empty cells, which have no submission.
            for (int i = 0; i < dataSolutions.Rows.Count; i++)
            {
                int curScore = 0;
                for (int j = 1; j < dataSolutions.Columns.Count - 1; j++)
                {
                    string el = dataSolutions.Rows[i].Cells[j].Value.ToString();
                    if (el == "")
                    {
                        continue;
                    }
                    curScore += Convert.ToInt32(el);
                }

                // For example, cells "7", "" and "5" with a sum of maxima of 25 give a Total of
                // 12, coloured as 48 percent.
                Set_Score(i, dataSolutions.Columns.Count - 1, curScore, sum_max_score);
            }

            if (dataSolutions.Rows.Count == 0)
            {
                dataSolutions.Columns.Clear();
            }
        }

        /// <summary>
        /// Sums max_score over every column between Participants and Total, looking each up by
        /// column name. It expects the Total column to be already added and every such name to
        /// exist in the problems table.
        /// </summary>
        private void refreshSumMaxScore()
        {
            sum_max_score = 0;
            for (int i = 1; i < dataSolutions.Columns.Count - 1; i++)
            {
                string name = dataSolutions.Columns[i].Name;
                string query = "SELECT [max_score] FROM [problems] WHERE [name] = '" + name.Replace("'", "''") + "';";
                System.Data.DataRow[] p_data = mydb.drExecute(query);
                sum_max_score += Convert.ToInt32(p_data[0]["max_score"].ToString().Trim());
            }
        }

        /// <summary>
        /// Retests the whole folder-loaded table. The contest's stored submissions are deleted
        /// first, then each cell with a file in its Tag is judged, column by column and top to
        /// bottom within a column.
        /// </summary>
        public void Test()
        {
            // A database-loaded table (empty path with rows) is left untouched; on an empty grid
            // the deletion still runs and the loops do nothing.
            if (path == "" && dataSolutions.Rows.Count != 0)
            {
                return;
            }

            string query = "";
            System.Data.DataRow[] data = null;
            query = "SELECT [id] FROM [submissions] WHERE [contest_id] = " + contest_id.ToString() + ";";
            data = mydb.drExecute(query);
            foreach (System.Data.DataRow row in data)
            {
                ProblemSet.Delete_Submission(Convert.ToInt32(row["id"].ToString().Trim()), true);
            }

            for (int j = 1; j < dataSolutions.Columns.Count - 1; j++)
            {
                for (int i = 0; i < dataSolutions.Rows.Count; i++)
                {
                    if (dataSolutions.Rows[i].Cells[j].Tag.ToString() == "")
                    {
                        continue;
                    }

                    // The path is the root folder, then the participant folder from the first
                    // cell's Tag, then the cell's file name.
                    string solution_path = Path.Combine(path,
                        dataSolutions.Rows[i].Cells[0].Tag.ToString(),
                        dataSolutions.Rows[i].Cells[j].Tag.ToString());

                    Test_Problem(j, i, solution_path);
                }
            }
        }

        /// <summary>
        /// Judges one solution and updates the cell and the row's Total in place. Any earlier
        /// submission in the cell's Tag is deleted, and the cell shows a translated Testing
        /// message. The problem and user ids are found by column name and folder, and the problem
        /// set returns the new submission id through the ref argument.
        /// </summary>
        public void Test_Problem(int col, int row, string solution_path)
        {
            string old_text = dataSolutions.Rows[row].Cells[col].Value.ToString();
            string submission = dataSolutions.Rows[row].Cells[col].Tag.ToString();

            int old_submission = -1;
            try
            {
                // A Tag holding a file name from the folder loader does not parse, so no
                // submission is deleted.
                old_submission = Convert.ToInt32(submission);
            }
            catch
            {
                /* no submission */
            }
            if (old_submission != -1)
            {
                ProblemSet.Delete_Submission(old_submission, true);
            }

            string query = "";

            int old_score = 0;
            try
            {
                // The old points come off the Total before the new ones are added; "???" or an
                // error text counts as 0.
                old_score = Convert.ToInt32(old_text);
            }
            catch
            {
                old_score = 0;
            }
           
            dataSolutions.Rows[row].Cells[col].Value = settings.translateString("Testing");
            // Refresh repaints now, so the Testing text shows while the judging call below runs.
            dataSolutions.Refresh();

            query = "SELECT [id] FROM [problems] WHERE [name] = '" + dataSolutions.Columns[col].Name.Replace("'", "''") + "';";
            System.Data.DataRow[] data = mydb.drExecute(query);
            // Each lookup here takes the first matching record and expects at least one.
            int problem_id = Convert.ToInt32(data[0]["id"].ToString().Trim());

            query = "SELECT [id] FROM [users] WHERE [folder] = '" + dataSolutions.Rows[row].Cells[0].Tag.ToString().Replace("'", "''") + "';";
            data = mydb.drExecute(query);
            int user_id = Convert.ToInt32(data[0]["id"].ToString().Trim());
            
            submission = "";

            // After the call, an empty submission is read as failure; otherwise it holds the new
            // submission's id, which becomes the cell's Tag.
            ProblemSet.Test_Problem(problem_id, solution_path, 
                false, 
                true, 
                false, 
                contest_id,
                user_id,
                ref submission,
                null);

            // On error the cell's Tag is left unchanged, and the old score, whose submission is
            // deleted above, leaves the Total.
            if (submission == "")
            {
                Set_Score(row, dataSolutions.Columns.Count - 1,
                    Convert.ToInt32(dataSolutions.Rows[row].Cells[dataSolutions.Columns.Count - 1].Value.ToString()) - old_score, sum_max_score);
                dataSolutions.Rows[row].Cells[col].Value = settings.translateString("Error");
                return;
            }

            dataSolutions.Rows[row].Cells[col].Tag = submission;

            query = "SELECT * FROM [submissions] WHERE [id] = " + submission.Replace("'", "''") + ";";
            data = mydb.drExecute(query);
            int score = Convert.ToInt32(data[0]["score"].ToString().Trim());

            query = "SELECT [max_score] FROM [problems] WHERE [id] = " + problem_id.ToString() + ";";
            data = mydb.drExecute(query);
            int max_score = Convert.ToInt32(data[0]["max_score"].ToString().Trim());
           
            // Example: a score of 80 on a problem worth 10 gives 8 points; with a Total of 15 and
            // old points 5, the Total becomes 15 + 8 - 5 = 18.
            Set_Score(row, col, score * max_score / 100, max_score);
            Set_Score(row, dataSolutions.Columns.Count - 1,
                Convert.ToInt32(dataSolutions.Rows[row].Cells[dataSolutions.Columns.Count - 1].Value.ToString())
                + score * max_score / 100 - old_score, sum_max_score);
            dataSolutions.Refresh();
        }

        /// <summary>
        /// Builds an opaque colour from three components, each cast to byte.
        /// </summary>
        private Color getColor(int R, int G, int B)
        {
            return Color.FromArgb((byte)R, (byte)G, (byte)B);
        }
        /// <summary>
        /// Writes the points as text, then colours the cell by the integer percentage of the
        /// maximum. 0% gives (255,200,200), 50% gives (255,255,200) and 100% gives (200,255,200):
        /// green rises over the first half and red falls over the second. For 7 of 10, 70% gives R
        /// = 255 - 55*20/50 = 233 and G = 255.
        /// </summary>
        private void Set_Score(int row, int col, int score, int max_score)
        {
            dataSolutions.Rows[row].Cells[col].Value = score.ToString();
            // max_score must be non-zero here; zero throws DivideByZeroException.
            score = (score * 100) / max_score;

            int first = 255;
            int second = 200;

            int R = 0;
            int G = 0;
            int B = second;
            
            if (score > 50)
            {
                score = score - 50;
                R = first - (first - second) * score / 50;
                G = first;
            }
            else
            {
                R = first;
                G = second + (first - second) * score / 50;
            }

            dataSolutions.Rows[row].Cells[col].Style.BackColor = getColor(R, G, B);
        }
    }
}

/*
 * Builds per-user statistics for a Windows Forms view from one SQLite database. loadUsers fills a
 * grid with a translated Administrator row (id 0) followed by the users from the database, and
 * keeps each id in the cell's Tag. drawDiagrams reads that Tag from the selected row and queries
 * the user's submissions. It then fills three charts: solved against unsolved problems, solved
 * problems by difficulty, and successful and unsuccessful submissions per date. Every visible
 * label goes through settings.translateString.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

namespace Protest{
    class class_Statistics{
        /// <summary>
        /// A single database object, created in the constructor from protest.sqlite in the startup
        /// folder, serves every query in this class.
        /// </summary>
        private class_Database mydb;
        private class_Settings settings;

        public class_Statistics(class_Settings _settings){
            settings = _settings;
            mydb = new class_Database(Path.Combine(Application.StartupPath, "protest.sqlite"));
        }
        
        /// <summary>
        /// Builds a one-cell row that shows the name and keeps the user id in the cell's Tag, where
        /// drawDiagrams reads it back.
        /// </summary>
        public DataGridViewRow getUser(string name, int id){
            DataGridViewTextBoxCell Cell = new DataGridViewTextBoxCell();
            DataGridViewRow ret = new DataGridViewRow();
            Cell.Value = name;
            Cell.Tag = id;
            ret.Cells.AddRange(new DataGridViewCell[]{Cell});
            return ret;
        }
        public void loadUsers(DataGridView dataUsers){
            dataUsers.Rows.Clear();
            string query = "SELECT * FROM [users];";
            // The Administrator row goes first with id 0, ahead of the rows from the users table.
            dataUsers.Rows.Add(getUser(settings.translateString("Administrator"), 0));
            DataRow[] users = mydb.drExecute(query);
            foreach (DataRow user in users){
                dataUsers.Rows.Add(getUser(user["name"].ToString().Trim(), Convert.ToInt32(user["id"].ToString().Trim())));
            }
        }
        /// <summary>
        /// The (byte) casts keep only the low eight bits, so 256 would become 0; the callers here
        /// pass values from 0 to 255.
        /// </summary>
        Color getColor(int R, int G, int B){
            return Color.FromArgb((byte)R, (byte)G, (byte)B);
        }
        public void drawDiagrams(int W, DataGridView dataUsers, Chart Chart1, Chart Chart2, Chart Chart3){
            // With no row selected, the method returns at once and the charts keep what they
            // already showed.
            if (dataUsers.SelectedRows.Count == 0) return;
            int user_id = Convert.ToInt32(dataUsers.SelectedRows[0].Cells[0].Tag);
            double Easy = 0, Medium = 0, Hard = 0;
            int SolvedCount = 0;
            string Query = "";
            Query = "SELECT [score], [problem_id], [date] FROM [submissions] WHERE [user_id] = " + user_id.ToString() + ";";
            DataRow[] Submissions = mydb.drExecute(Query), Problem_raw;
            List<int> Solved = new List<int>();
            foreach (DataRow submission in Submissions){
                int problem_id = Convert.ToInt32(submission["problem_id"].ToString().Trim());
                // Only a score whose text is exactly "100" counts as solved; every other value
                // counts as unsuccessful, here and in the date chart below.
                if (submission["score"].ToString().Trim() == "100"){
                    bool flag = false;
                    // A linear scan of Solved makes sure each problem is counted, and its
                    // difficulty queried, once however many full-score submissions it has.
                    for (int i = 0; i < Solved.Count && flag == false; i++){
                        if (Solved[i] == problem_id) flag = true;
                    }
                    if (flag == false){
                        Solved.Add(problem_id);
                        Query = "SELECT [difficulty] FROM [problems] WHERE [id] = " + problem_id.ToString() + ";";
                        Problem_raw = mydb.drExecute(Query);
                        // If the problem row is missing, indexing [0] throws and the catch
                        // swallows it. The problem stays in Solved without a difficulty and so
                        // ends up under "Others".
                        try{
                            string diff = Problem_raw[0]["difficulty"].ToString().Trim();
                            if (diff == "Easy") Easy++;
                            if (diff == "Medium") Medium++;
                            if (diff == "Hard") Hard++;
                        }
                        catch{
                        }
                    }
                }
            }
            Query = "SELECT [id] FROM [problems];";
            Problem_raw = mydb.drExecute(Query);
            // Counts every problem in the table; the unsolved slice is this total minus solved, so
            // 10 problems with 3 solved give slices of 3 and 7.
            int ProblemCount = Problem_raw.Length;
            SolvedCount = Solved.Count;

            Chart1.Titles.Clear();
            Chart1.Titles.Add(settings.translateString("Problems"));
            Chart1.Titles[0].Font = new Font ("Microsoft Sans Serif", 12, FontStyle.Bold);
            Chart1.Series.Clear();
            Chart1.Series.Add("Default");
            Chart1.Series["Default"].Font = new Font ("Microsoft Sans Serif", 10, FontStyle.Bold);
            double[] Yvalues1 = {SolvedCount, ProblemCount - SolvedCount};
            string[] Xvalues1 = {settings.translateString("Solved"), settings.translateString("Unsolved")};
            Chart1.Series["Default"].Points.DataBindXY(Xvalues1, Yvalues1);
            // Points[0] and Points[1] follow the order of Xvalues1, so these colours go to Solved
            // and Unsolved.
            Chart1.Series["Default"].Points[0].Color = getColor(200, 255, 200);
            Chart1.Series["Default"].Points[1].Color = getColor(255, 255, 200);
            Chart1.Series["Default"].ChartType = SeriesChartType.Pie;
            Chart1.Series["Default"].IsValueShownAsLabel = true;
            // The chart must already have an area named "ChartArea1" and at least one legend, or
            // these lookups fail.
            Chart1.ChartAreas["ChartArea1"].Area3DStyle.Enable3D = true;
            Chart1.Legends[0].Enabled = true;
            // Chart1 and Chart2 each take half of W.
            Chart1.Width = W/2;

            Chart2.Titles.Clear();
            Chart2.Titles.Add(settings.translateString("Solved problems"));
            Chart2.Titles[0].Font = new Font ("Microsoft Sans Serif", 12, FontStyle.Bold);
            Chart2.Series.Clear();
            Chart2.Series.Add("Default");
            Chart2.Series["Default"].Font = new Font ("Microsoft Sans Serif", 10, FontStyle.Bold);
            // "Others" holds solved problems whose difficulty matches none of the three names: 5
            // solved with 2 Easy, 1 Medium and 1 Hard leave 1.
            double[] Yvalues2 = {Easy, Medium, Hard, SolvedCount - Easy - Medium - Hard};
            string[] Xvalues2 = {settings.translateString("Easy"), settings.translateString("Medium"), settings.translateString("Hard"), settings.translateString("Others")};
            Chart2.Series["Default"].Points.DataBindXY(Xvalues2, Yvalues2);
            Chart2.Series["Default"].Points[0].Color = getColor(200, 255, 200);
            Chart2.Series["Default"].Points[1].Color = getColor(255, 255, 200);
            Chart2.Series["Default"].Points[2].Color = getColor(255, 200, 200);
            Chart2.Series["Default"].Points[3].Color = Color.LightGray;
            Chart2.Series["Default"].ChartType = SeriesChartType.Pie;
            Chart2.Series["Default"].IsValueShownAsLabel = true;
            Chart2.ChartAreas["ChartArea1"].Area3DStyle.Enable3D = true;
            Chart2.Legends[0].Enabled = true;
            Chart2.Width = W/2;

            Chart3.Titles.Clear();
            Chart3.Titles.Add(settings.translateString("Submissions"));
            Chart3.Titles[0].Font = new Font ("Microsoft Sans Serif", 12, FontStyle.Bold);

            List<double> Successful = new List<double>();
            List<double> Unsuccessful = new List<double>();
            List<string> Dates = new List<string>();
            
            for (int i = 0; i < Submissions.Length; i++){
                // Keeps the text before the first space of the date, which drops any time part so
                // submissions from one day share a key.
                string submission_date = Submissions[i]["date"].ToString().Trim().Split(' ')[0];
                // A new point starts only when the date differs from the previous row. The query
                // has no ORDER BY, so only adjacent equal dates merge, in whatever order the rows
                // arrive.
                if (Dates.Count == 0 || Dates[Dates.Count - 1] != submission_date){
                    Dates.Add(submission_date);
                    Successful.Add(0);
                    Unsuccessful.Add(0);
                }
                // Increments the last bucket, which belongs to the current row's date.
                if (Submissions[i]["score"].ToString().Trim() == "100") Successful[Successful.Count - 1]++;
                else Unsuccessful[Unsuccessful.Count -1]++;
            }
            
            Chart3.Series.Clear();
            Chart3.Series.Add(settings.translateString("Successful"));
            Chart3.Series.Add(settings.translateString("Unsuccessful"));
            // Series[0] is the successful series and Series[1] the unsuccessful one, by the order
            // they were added; both bind to the same Dates list, so their points line up.
            Chart3.Series[0].Points.DataBindXY(Dates, Successful);
            Chart3.Series[0].ChartType = SeriesChartType.Line;
            Chart3.Series[0].Color = Color.Blue;
            Chart3.Series[0].LabelForeColor = Color.Blue;
            Chart3.Series[0].BorderWidth = 1;
            Chart3.Series[1].Points.DataBindXY(Dates, Unsuccessful);
            Chart3.Series[1].ChartType = SeriesChartType.Line;
            Chart3.Series[1].Color = Color.Red;
            Chart3.Series[1].LabelForeColor = Color.Red;
            Chart3.Series[1].BorderWidth = 2;
            Chart3.Legends[0].Enabled = true;
        }
    }
}

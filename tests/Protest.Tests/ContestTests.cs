/*
 * Runs contests end to end on the main form. Participant folders with C++ sources are written to a
 * temp folder, users and a contest are added through the database and the Contests grid, and Test
 * scores each matched solution. The tests then check the scores, totals and colours in the
 * solutions grid, reload them by selecting the contest again, re-test one cell, open stored
 * sources through a script named xdg-open placed first on PATH, export the results to .xlsx and
 * read the per-user charts. Most tests start from TestedContest, whose single problem, sum, has
 * two tests.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DocumentFormat.OpenXml.Packaging;
using Cell = DocumentFormat.OpenXml.Spreadsheet.Cell;
using Worksheet = DocumentFormat.OpenXml.Spreadsheet.Worksheet;
using Xunit;

namespace Protest.Tests
{
    [Collection("Program")]
    public class ContestTests
    {
        /// <summary>
        /// Deletes the contest folder, then writes three participant sources: alice with a correct
        /// a+b, bob with a-b, and stranger, who matches no user.
        /// </summary>
        static string ContestFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "protest-tests", "contest");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Ui.Source(Path.Combine("contest", "alice", "sum.cpp"), Ui.SumCpp);
            Ui.Source(Path.Combine("contest", "bob", "sum.cpp"), Ui.SumCpp.Replace("a+b", "a-b"));
            // stranger has no user row, so the contest must skip this folder.
            Ui.Source(Path.Combine("contest", "stranger", "sum.cpp"), Ui.SumCpp);
            return dir;
        }

        // A tested contest: users alice and bob, one problem, alice right and bob wrong.
        static formMain TestedContest()
        {
            formMain main = Ui.Start();
            Ui.AddGpp();
            // sum has the tests 1 2 → 3 and 5 5 → 10. Alice's a+b passes both for 100, and Bob's
            // a-b prints -1 and 0 and fails both for 0.
            Ui.AddProblems(main, true, Ui.ProblemFolder("sum", "1 2", "3", "5 5", "10"));
            RunContest(main, ContestFolder());
            return main;
        }

        // Users Alice and Bob, and contest Round 1 over that folder, tested.
        static void RunContest(formMain main, string dir)
        {
            class_Database db = new class_Database(Ui.Db);
            // The users' folder names match the participant folder names, which ties each solution
            // to a user.
            db.iExecuteNonQuery("INSERT INTO [users] ([name], [folder]) VALUES ('Alice', 'alice'), ('Bob', 'bob');", 1);
            Ui.Call(main, "toolAddContest_Click");
            DataGridView contests = Ui.Get<DataGridView>(main, "dataContests");
            // The only contest is row 0; it is named and selected so that the folder and test
            // buttons have a contest to act on.
            contests.Rows[0].Cells["Contest_caption"].Value = "Round 1";
            contests.Rows[0].Selected = true;
            // The path is set both on the dialog and as the queued answer, so the handler gets dir
            // whichever of the two it reads.
            Ui.Get<FolderBrowserDialog>(main, "folderContest").SelectedPath = dir;
            Ui.PickFile(dir);
            Ui.Call(main, "toolSelectFolder_Click");
            Ui.Call(main, "toolTest_Click");
        }

        // The cells of a participant's row.
        static string[] Row(DataGridView grid, string name)
        {
            // Single also checks that exactly one row has this name; every cell value is turned
            // into text, so an empty cell would throw here.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == name);
            return row.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray();
        }

        // Contests are added, renamed in the caption cell and deleted when ticked.
        [Fact]
        public void AddRenameAndDeleteContests()
        {
            using (formMain main = Ui.Start())
            {
                Ui.Call(main, "toolAddContest_Click");
                Ui.Call(main, "toolAddContest_Click");
                DataGridView contests = Ui.Get<DataGridView>(main, "dataContests");
                // Contests 1 and 2 exist; renaming row 1 with an apostrophe checks that the
                // caption reaches the database intact.
                contests.Rows[1].Cells["Contest_caption"].Value = "O'Neil cup";
                Assert.Equal("O'Neil cup", Ui.Query("SELECT [caption] FROM [contests] WHERE [id] = 2;").Single()["caption"]);
                // Ticking the first cell of row 0 marks contest 1 for deletion. After the Yes
                // answer only id 2 is left, read back from the query as a long.
                contests.Rows[0].Cells[0].Value = true;
                Ui.Answer("Yes");
                Ui.Call(main, "toolDeleteContests_Click");
                Assert.Equal(2L, Ui.Query("SELECT [id] FROM [contests];").Single()["id"]);
                Assert.Equal(1, contests.Rows.Count);
            }
        }

        // The participants' folders are matched to users, each solution is tested, and
        // the scores, totals and colours are shown and stored for the contest.
        [Fact]
        public void RunContestOverParticipantFolders()
        {
            using (formMain main = TestedContest())
            {
                DataGridView grid = Ui.Get<DataGridView>(main, "dataSolutions");
                // There are two rows, not three, because stranger's folder has no user.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(new[] { "Alice", "100", "100" }, Row(grid, "Alice"));
                Assert.Equal(new[] { "Bob", "0", "0" }, Row(grid, "Bob"));
                int alice = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "Alice").Index;
                // Alice's index is looked up because row order is not fixed, and 1 - alice is the
                // other of the two rows. Full marks are light green and zero is light red.
                Assert.Equal(Color.FromArgb(200, 255, 200), grid.Rows[alice].Cells[1].Style.BackColor);
                Assert.Equal(Color.FromArgb(255, 200, 200), grid.Rows[1 - alice].Cells[1].Style.BackColor);
                // Submissions are stored only for the two matched participants.
                Assert.Equal(2, Ui.Query("SELECT * FROM [submissions] WHERE [contest_id] = 1;").Length);
                DataGridView contests = Ui.Get<DataGridView>(main, "dataContests");
                // With no contest selected the grid has no columns; selecting the contest again
                // rebuilds the rows from the stored submissions with the same values.
                contests.ClearSelection();
                Assert.Empty(grid.Columns);
                contests.Rows[0].Selected = true;
                Assert.Equal(new[] { "Alice", "100", "100" }, Row(grid, "Alice"));
                Assert.Equal(new[] { "Bob", "0", "0" }, Row(grid, "Bob"));
            }
        }

        // A cell shows the points of a problem whose max score isn't 100, coloured
        // against that max, and the Total is the sum of the cells, after the run and reloaded.
        [Fact]
        public void ContestCellsShowPointsOfEachMaxScore()
        {
            using (formMain main = Ui.Start())
            {
                Ui.AddGpp();
                // half uses the same tests as sum but has a max score of 50.
                Ui.AddProblems(main, true, Ui.ProblemFolder("sum", "1 2", "3", "5 5", "10"), Ui.ProblemFolder("half", "1 2", "3", "5 5", "10"));
                new class_Database(Ui.Db).iExecuteNonQuery("UPDATE [problems] SET [max_score] = 50 WHERE [name] = 'half';", 1);
                string dir = ContestFolder();
                // Alice also solves half. Bob's sum gives 3 on 1 2 but 0 on 5 5, so he passes one
                // test of two and gets 50 of 100, and he has no half file.
                Ui.Source(Path.Combine("contest", "alice", "half.cpp"), Ui.SumCpp);
                Ui.Source(Path.Combine("contest", "bob", "sum.cpp"), Ui.SumCpp.Replace("a+b", "(a<3?a+b:0)"));
                RunContest(main, dir);
                DataGridView contests = Ui.Get<DataGridView>(main, "dataContests");
                DataGridView grid = Ui.Get<DataGridView>(main, "dataSolutions");
                // Pass 0 checks the grid as the run filled it, and pass 1 checks it after the
                // reselection at the end of pass 0 reloads it. Alice's total is 100 + 50 = 150,
                // and Bob's is 50.
                for (int pass = 0; pass < 2; pass++)
                {
                    int half = grid.Columns["half"].Index;
                    Assert.Equal("50", Row(grid, "Alice")[half]);
                    Assert.Equal("150", Row(grid, "Alice").Last());
                    Assert.Equal("50", Row(grid, "Bob")[grid.Columns["sum"].Index]);
                    Assert.Equal("50", Row(grid, "Bob").Last());
                    DataGridViewRow alice = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "Alice");
                    // 50 of 50 is coloured green like 100 of 100, and Alice's Total in the last
                    // column is green too.
                    Assert.Equal(Color.FromArgb(200, 255, 200), alice.Cells[half].Style.BackColor);
                    Assert.Equal(Color.FromArgb(200, 255, 200), alice.Cells[grid.Columns.Count - 1].Style.BackColor);
                    contests.ClearSelection();
                    contests.Rows[0].Selected = true;
                }
            }
        }

        // A cell's context menu tests another file for it and shows its protocol.
        [Fact]
        public void RetestOneContestCellAndShowItsProtocol()
        {
            using (formMain main = TestedContest())
            {
                DataGridView grid = Ui.Get<DataGridView>(main, "dataSolutions");
                int bob = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "Bob").Index;
                // Bob's sum cell is made current and clicked, which enables Show protocol for a
                // cell that holds a result.
                grid.CurrentCell = grid.Rows[bob].Cells[1];
                Ui.Call(main, "dataSolutions_CellMouseClick", null, Ui.Cell(1, bob));
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "showProtocolToolStripMenuItem").Enabled);
                // The file dialog returns fixed.cpp, a correct a+b, so Bob's cell becomes 100.
                Ui.PickFile(Ui.Source("fixed.cpp", Ui.SumCpp));
                Ui.Call(main, "testSolutionToolStripMenuItem_Click");
                Assert.Equal(new[] { "Bob", "100", "100" }, Row(grid, "Bob"));
                // A re-test that fails takes the old score out of the Total; a later one puts
                // the new score in once.
                Ui.PickFile(Ui.Source("noextension", Ui.SumCpp));
                Ui.Answer("Ok");
                Ui.Call(main, "testSolutionToolStripMenuItem_Click");
                Assert.Equal(new[] { "Bob", "Error", "0" }, Row(grid, "Bob"));
                // Testing fixed.cpp again gives a Total of 100, not 200, so the new score is
                // counted only once.
                Ui.PickFile(Ui.Source("fixed.cpp", Ui.SumCpp));
                Ui.Call(main, "testSolutionToolStripMenuItem_Click");
                Assert.Equal(new[] { "Bob", "100", "100" }, Row(grid, "Bob"));
                string verdicts = null;
                // The handler reads the verdict column of every test row, then closes the dialog
                // so the modal call returns; both tests are OK.
                Ui.OnDialog<formFullProtocol>(f =>
                {
                    verdicts = string.Join(" ", Ui.Get<DataGridView>(f, "dataTests").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                    f.Close();
                });
                Ui.Call(main, "showProtocolToolStripMenuItem_Click");
                Assert.Equal("OK OK", verdicts);
            }
        }

        // The Submit cell and Show solution hand the stored source to xdg-open.
        [Fact]
        public void OpenStoredSourcesWithXdgOpen()
        {
            // Ui.Source creates an empty log in a bin folder. A shell script named xdg-open in
            // that folder appends each argument it gets to the log, and bin goes first on PATH so
            // this script is found before any other xdg-open.
            string log = Ui.Source(Path.Combine("bin", "opened.txt"), "");
            string bin = Path.GetDirectoryName(log), path = Environment.GetEnvironmentVariable("PATH");
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + log + "\n");
            // chmod +x makes the script executable, and WaitForExit holds the test until that is
            // done.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            using (formMain main = TestedContest())
            {
                // TestSolution tests another sum.cpp and returns its submission id, which names
                // the folder under Submits.
                string id = Ui.TestSolution(main, Ui.Source("sum.cpp", Ui.SumCpp));
                // Double-clicking the Submit cell of the first submission opens its source.
                // xdg-open runs as a separate process, so the test waits for the log line.
                Ui.Call(main, "dataSubmissions_CellMouseDoubleClick", null, Ui.Cell(Ui.Get<DataGridView>(main, "dataSubmissions").Columns["Submit"].Index, 0));
                Assert.True(Ui.Wait(() => File.ReadAllLines(log).Length == 1));
                DataGridView grid = Ui.Get<DataGridView>(main, "dataSolutions");
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Ui.Call(main, "showSolutionToolStripMenuItem_Click");
                Assert.True(Ui.Wait(() => File.ReadAllLines(log).Length == 2));
                // The cell's Tag holds the submission number, padded with zeros to 8 digits for
                // the folder and file name; for example, 42 becomes 00000042.
                string cell = grid.CurrentCell.Tag.ToString().PadLeft(8, '0');
                Assert.Equal(new[] { Path.Combine(Ui.Root, "Submits", id, id + ".cpp"), Path.Combine(Ui.Root, "Submits", cell, cell + ".cpp") }, File.ReadAllLines(log));
            }
            // PATH is restored after the form has been disposed.
            Environment.SetEnvironmentVariable("PATH", path);
        }

        // The export writes <caption>.xlsx with the title, the headers and the grid; a
        // caption that can't be a file name is refused.
        [Fact]
        public void ExportContestResults()
        {
            using (formMain main = TestedContest())
            {
                string folder = Path.Combine(Path.GetTempPath(), "protest-tests", "export");
                Directory.CreateDirectory(folder);
                // An old Round 1.xlsx is deleted so the file read below comes from this export;
                // File.Delete does nothing when the file does not exist.
                File.Delete(Path.Combine(folder, "Round 1.xlsx"));
                Ui.Get<FolderBrowserDialog>(main, "folderExport").SelectedPath = folder;
                Ui.PickFile(folder);
                Ui.Call(main, "toolExport_Click");
                using (SpreadsheetDocument book = SpreadsheetDocument.Open(Path.Combine(folder, "Round 1.xlsx"), false))
                {
                    Worksheet sheet = book.WorkbookPart.WorksheetParts.First().Worksheet;
                    // Empty cells are dropped. The first four cells are the title and the headers,
                    // and the rest are the two rows, sorted because row order is not fixed.
                    string[] cells = sheet.Descendants<Cell>().Select(c => c.InnerText).Where(t => t != "").ToArray();
                    Assert.Equal(new[] { "Round 1", "Participants", "sum", "Total" }, cells.Take(4));
                    Assert.Equal(new[] { "0", "0", "100", "100", "Alice", "Bob" }, cells.Skip(4).OrderBy(c => c));
                }
                // A caption with a slash would name a file in a subfolder a. Export refuses it
                // with the message Incorrect contest title and writes nothing.
                Ui.Get<DataGridView>(main, "dataContests").Rows[0].Cells["Contest_caption"].Value = "a/b";
                string message = null;
                Ui.PickFile(folder);
                Ui.Answer("Ok", text => message = text);
                Ui.Call(main, "toolExport_Click");
                Assert.Equal("Incorrect contest title", message);
                Assert.False(File.Exists(Path.Combine(folder, "a", "b.xlsx")));
            }
        }

        // A user's charts count solved and unsolved problems, solved ones by difficulty,
        // and submissions per day.
        [Fact]
        public void StatisticsPerUser()
        {
            using (formMain main = TestedContest())
            {
                class_Database db = new class_Database(Ui.Db);
                // Every problem becomes Medium and an unsolved problem, other, is added, so Alice
                // has one solved problem and one unsolved.
                db.iExecuteNonQuery("UPDATE [problems] SET [difficulty] = 'Medium';", 1);
                db.iExecuteNonQuery("INSERT INTO [problems] ([name], [caption]) VALUES ('other', 'other');", 1);
                // Tab 2 holds the users grid: Administrator first, then Alice and Bob.
                Ui.Get<TabControl>(main, "tabControl").SelectedIndex = 2;
                DataGridView users = Ui.Get<DataGridView>(main, "dataUsers");
                Assert.Equal(new[] { "Administrator", "Alice", "Bob" }, users.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                users.ClearSelection();
                // Selecting Alice fills the charts. Chart1 shows 1 solved and 1 unsolved, Chart2
                // puts her solved problem in the second slot, where Medium falls here, and Chart3
                // has one point with 1 in its first series and 0 in its second.
                users.Rows[1].Selected = true;
                Func<string, double[]> values = chart => Ui.Get<Chart>(main, chart).Series[0].Points.Select(p => Ui.Get<double>(p, "Y")).ToArray();
                Assert.Equal(new double[] { 1, 1 }, values("Chart1"));
                Assert.Equal(new double[] { 0, 1, 0, 0 }, values("Chart2"));
                Chart chart3 = Ui.Get<Chart>(main, "Chart3");
                Assert.Equal(new double[] { 1 }, chart3.Series[0].Points.Select(p => Ui.Get<double>(p, "Y")));
                Assert.Equal(new double[] { 0 }, chart3.Series[1].Points.Select(p => Ui.Get<double>(p, "Y")));
            }
        }
    }
}

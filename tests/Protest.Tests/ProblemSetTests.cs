/*
 * Exercises the problem-set features end to end through the program's Windows Forms. Each test
 * builds the main window or a dialog, drives controls and event handlers in the order a user
 * would, then checks the SQLite tables and the files under the ProblemSet and Submits folders.
 * Most tests first add a problem from a folder of numbered input and answer files, and the judging
 * tests also add a compiler before they submit a C++ solution. Where a dialog is involved, its
 * steps are passed in a lambda before the handler that opens it is invoked.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Protest.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel with each other, which these tests rely
    /// on because they share the database file and data folders on disk.
    /// </summary>
    [Collection("Program")]
    public class ProblemSetTests
    {
        // The main window opens with its four tabs, and a fresh file gets its tables.
        [Fact]
        public void StartCreatesTablesAndOpensFourTabs()
        {
            Ui.Reset();
            // File.Delete does not throw when the file is absent, so this is safe on a first run.
            // With no file left over, the table check below can only pass on tables that startup
            // itself created.
            File.Delete(Ui.Db);
            using (formMain main = new formMain())
            {
                // Show raises the form's Load event, so whatever the window does on load has
                // happened before the tab count is read and before the schema is queried.
                main.Show();
                Assert.Equal(4, Ui.Get<TabControl>(main, "tabControl").TabPages.Count);
            }
            // sqlite_master lists every schema object, and the type filter keeps indexes and views
            // out of the list. The names checked below must match the schema exactly, including
            // the spelling compilers_extentions.
            string[] tables = Ui.Query("SELECT [name] FROM sqlite_master WHERE [type] = 'table';").Select(r => r["name"].ToString()).ToArray();
            // Contains rather than an exact match, so extra tables in the schema do not fail the
            // test.
            foreach (string table in new[] { "problems", "topics", "tags", "submissions", "users", "contests", "compilers", "compilers_extentions" })
                Assert.Contains(table, tables);
        }

        // A ticked folder is queued under its folder's name and added with its tests.
        [Fact]
        public void AddProblemsFromFolders()
        {
            using (formMain main = Ui.Start())
            {
                // The folder holds two input and answer pairs, "1 2" with "3" and "5 5" with "10",
                // which is why the stored test count is 2.
                Ui.AddProblems(main, true, Ui.ProblemFolder("sum", "1 2", "3", "5 5", "10"));
                DataRow problem = Ui.Query("SELECT * FROM [problems];").Single();
                Assert.Equal("sum", problem["name"]);
                Assert.Equal(2L, problem["test_count"]);
                Assert.Equal(".cpp", problem["checker_extention"]);
                // Copied tests are named by three-digit number, with the answer beside its input
                // under an ".a" suffix, so 002.a is the answer to the second test.
                Assert.True(File.Exists(Path.Combine(Ui.Root, "ProblemSet", "sum", "tests", "002.a")));
                Assert.True(File.Exists(Path.Combine(Ui.Root, "ProblemSet", "sum", "checker.cpp")));
                Assert.Equal(1, Ui.Get<DataGridView>(main, "dataProblems").Rows.Count);
                // A test file that goes missing after the folder was ticked ends the copy, and
                // the stored count is that of the tests copied. Patterns naming one file each
                // give one test.
                string gap = Ui.ProblemFolder("gap", "1 2", "3", "5 5", "10", "2 2", "4");
                // This folder starts with no numbered tests; its only input and answer are written
                // next under plain names that the second set of patterns will match.
                string single = Ui.ProblemFolder("single");
                File.WriteAllText(Path.Combine(single, "tests", "input.txt"), "1 2");
                File.WriteAllText(Path.Combine(single, "tests", "output.txt"), "3");
                Ui.OnDialog<formAddProblem>(f =>
                {
                    // The standard checker is chosen before any folder is ticked.
                    f.checkBoxStandart.Checked = true;
                    foreach (string dir in new[] { gap, single })
                    {
                        // The node key is the full path and its text is the folder name, the same
                        // shape the form's own tree uses.
                        TreeNode node = f.treeView1.Nodes.Add(dir, Path.GetFileName(dir), 0);
                        node.Tag = -1;
                        node.Checked = true;
                    }
                    // The answer file is removed after the folder is queued but before the add, so
                    // the copy meets the gap at test 2 and stops there, leaving one test out of
                    // three.
                    File.Delete(Path.Combine(gap, "tests", "002.a"));
                    DataGridView list = Ui.Get<DataGridView>(f, "problemsList");
                    // The last queued row belongs to "single", so the patterns typed next apply to
                    // that folder only.
                    list.Rows.Cast<DataGridViewRow>().Last().Selected = true;
                    f.textBoxTestPattern2.Text = "input.txt";
                    f.textBoxAnsPattern2.Text = "output.txt";
                    // The dialog is closed after the click so that the handler which opened it can
                    // return.
                    f.buttonAddProblems.PerformClick();
                    f.Close();
                });
                Ui.Call(main, "toolAdd_Click");
                // Both counts are 1: "gap" stops after 001, and each pattern names exactly one
                // file. Because the two values are equal, the unordered result order does not
                // matter.
                Assert.Equal(new object[] { 1L, 1L }, Ui.Query("SELECT [test_count] FROM [problems] WHERE [name] IN ('gap', 'single');").Select(r => r["test_count"]));
                // The file matched by the input pattern is stored under the numbered name 001.
                Assert.Equal("1 2", File.ReadAllText(Path.Combine(Ui.Root, "ProblemSet", "single", "tests", "001")));
            }
        }

        // With the last queued row selected, one press adds every ticked problem.
        [Fact]
        public void AddProblemsWithLastRowSelected()
        {
            using (formMain main = Ui.Start())
            {
                // Starts at -1 so the assertion fails if the dialog steps never ran.
                int left = -1;
                Ui.OnDialog<formAddProblem>(f =>
                {
                    f.checkBoxStandart.Checked = true;
                    foreach (string name in new[] { "first", "second" })
                    {
                        TreeNode node = f.treeView1.Nodes.Add(Ui.ProblemFolder(name, "1 2", "3"), name, 0);
                        node.Tag = -1;
                        node.Checked = true;
                    }
                    DataGridView list = Ui.Get<DataGridView>(f, "problemsList");
                    // Rows[1] is the last of the two queued rows.
                    list.Rows[1].Selected = true;
                    f.buttonAddProblems.PerformClick();
                    // Read after the click: 0 means the add took every queued row off the list,
                    // not only the selected one.
                    left = list.Rows.Count;
                    f.Close();
                });
                Ui.Call(main, "toolAdd_Click");
                Assert.Equal(0, left);
                Assert.Equal(new object[] { "first", "second" }, Ui.Query("SELECT [name] FROM [problems] ORDER BY [name];").Select(r => r["name"]));
            }
        }

        // A loaded solution is compiled, run on each test and judged by the standard
        // checker; the submission, its protocol and the solved percent are stored. A cancelled
        // load keeps the solution box as it was.
        [Fact]
        public void TestSolutionStoresSubmissionAndProtocol()
        {
            using (formMain main = Ui.Start())
            {
                // The compiler is added before any solution is judged.
                Ui.AddGpp();
                Ui.AddProblems(main, true, Ui.ProblemFolder("sum", "1 2", "3", "5 5", "10"));
                string solution = Ui.Source("sum.cpp", Ui.SumCpp);
                TextBox name = Ui.Get<TextBox>(main, "textBoxSolutionName");
                Ui.PickFile(solution);
                Ui.Call(main, "buttonLoadSolution_Click");
                Assert.Equal("sum.cpp", name.Text);
                DataGridView list = Ui.Get<DataGridView>(main, "dataProblems");
                list.ClearSelection();
                // Selecting the problem row empties the solution box; the cancelled load that
                // follows is expected to leave it at that empty text.
                list.Rows[0].Selected = true;
                Ui.PickFile(null);
                Ui.Call(main, "buttonLoadSolution_Click");
                Assert.Equal("", name.Text);
                Ui.PickFile(solution);
                Ui.Call(main, "buttonLoadSolution_Click");
                string protocol = null;
                // Submission ids are eight zero-padded digits, so the first one is 00000001. The
                // protocol is read while its window is open, after judging has already written it.
                Ui.OnDialog<formFullProtocol>(f => { protocol = File.ReadAllText(Path.Combine(Ui.Root, "Submits", "00000001", "protocol.txt")); f.Close(); });
                Ui.Call(main, "buttonTestSolution_Click");
                // The first protocol line starts with the score: both tests pass, so it is 100.
                Assert.StartsWith("100 ", protocol);
                Assert.Equal(100L, Ui.Query("SELECT [score] FROM [submissions];").Single()["score"]);
                // solved holds the best result as a percent, so 100 after a full pass.
                Assert.Equal(100L, Ui.Query("SELECT [solved] FROM [problems];").Single()["solved"]);
                Assert.Equal(1, Ui.Get<DataGridView>(main, "dataSubmissions").Rows.Count);
            }
        }

        // A wrong answer is judged WA by the checker, a source that does not
        // compile is CE on every test, even beside an .exe of its name left in the run folder,
        // and the score counts the passed tests only.
        [Fact]
        public void WrongAndUncompilableSolutionsScoreZero()
        {
            using (formMain main = Ui.Start())
            {
                Ui.AddGpp();
                Ui.AddProblems(main, true, Ui.ProblemFolder("sum", "1 2", "3", "5 5", "10"));
                // With a*b, test 1 gives 1*2 = 2 against 3 and test 2 gives 5*5 = 25 against 10,
                // so both per-test lines, which follow the score line, read WA.
                string id = Ui.TestSolution(main, Ui.Source("wrong.cpp", Ui.SumCpp.Replace("a+b", "a*b")));
                string[] protocol = File.ReadAllLines(Path.Combine(Ui.Root, "Submits", id, "protocol.txt"));
                Assert.StartsWith("WA ", protocol[1]);
                Assert.StartsWith("WA ", protocol[2]);
                Directory.CreateDirectory(Path.Combine(Ui.Root, "run"));
                // A runnable file named after the source is placed in the run folder, so the CE
                // result below shows that a leftover binary is not run in place of a failed
                // compile.
                File.Copy("/bin/true", Path.Combine(Ui.Root, "run", "broken.exe"));
                id = Ui.TestSolution(main, Ui.Source("broken.cpp", "int main( {"));
                protocol = File.ReadAllLines(Path.Combine(Ui.Root, "Submits", id, "protocol.txt"));
                // The first field of the first line is the score, 0 here.
                Assert.Equal("0", protocol[0].Split(' ')[0]);
                Assert.StartsWith("CE ", protocol[2]);
                // No submission in this test passed any test, so solved stays 0.
                Assert.Equal(0L, Ui.Query("SELECT [solved] FROM [problems];").Single()["solved"]);
            }
        }

        // The list follows the show filter, the search text and its case, the tag chips,
        // and sorts Id as a number and Difficulty by rank.
        [Fact]
        public void FindProblemsByFilterSearchTagsAndSort()
        {
            using (formMain main = Ui.Start())
            {
                // On a fresh file the rows get ids 1 to 10. difficulty[i % 3] gives 1 Easy, 2
                // Medium, 3 Hard, and so on up to 10 Easy, and only problem 2 is solved at 100.
                class_Database db = new class_Database(Ui.Db);
                string[] difficulty = { "Hard", "Easy", "Medium" };
                for (int i = 1; i <= 10; i++)
                    db.iExecuteNonQuery("INSERT INTO [problems] ([name], [caption], [solved], [difficulty]) VALUES (?, ?, ?, ?);", 1, "p" + i, "Problem " + i, i == 2 ? 100 : 0, difficulty[i % 3]);
                db.iExecuteNonQuery("INSERT INTO [topics] ([caption]) VALUES ('dp');", 1);
                // Problems 3 and 10 carry the topic dp.
                db.iExecuteNonQuery("INSERT INTO [tags] ([problem_id], [topic_id]) VALUES (3, 1), (10, 1);", 1);
                DataGridView list = Ui.Get<DataGridView>(main, "dataProblems");
                ComboBox show = Ui.Get<ComboBox>(main, "comboShow");
                // Index 2 lists only solved problems, giving just id 2; index 1 lists the unsolved
                // nine; index 0 lists all.
                show.SelectedIndex = 2;
                Assert.Equal(new[] { 2 }, list.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["Id"].Value));
                show.SelectedIndex = 1;
                Assert.Equal(9, list.Rows.Count);
                show.SelectedIndex = 0;
                // "problem 1" matches "Problem 1" and "Problem 10" while case is ignored, so 2
                // rows.
                Ui.Get<TextBox>(main, "textSearch").Text = "problem 1";
                Assert.Equal(2, list.Rows.Count);
                // With case checked, nothing matches, because every caption starts with a capital
                // P.
                Ui.Get<CheckBox>(main, "checkRegister").Checked = true;
                Assert.Equal(0, list.Rows.Count);
                Ui.Get<CheckBox>(main, "checkRegister").Checked = false;
                Ui.Get<TextBox>(main, "textSearch").Text = "";
                Ui.Get<ComboBox>(main, "comboAddTag").Text = "dp";
                Ui.Call(main, "buttonAddTag_Click");
                // Sorted here because the tag filter leaves the grid order unspecified.
                Assert.Equal(new[] { 3, 10 }, list.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["Id"].Value).OrderBy(x => x));
                FlowLayoutPanel chips = Ui.Get<FlowLayoutPanel>(main, "flowLayoutTag");
                // Removing the chip control drops its tag from the filter, bringing all ten rows
                // back.
                chips.Controls.Remove(chips.Controls[0]);
                Assert.Equal(10, list.Rows.Count);
                list.Sort(list.Columns["Id"], System.ComponentModel.ListSortDirection.Descending);
                // A numeric sort puts 10 first in descending order; a text sort would put 9 first.
                Assert.Equal(10, list.Rows[0].Cells["Id"].Value);
                list.Sort(list.Columns["Difficulty"], System.ComponentModel.ListSortDirection.Ascending);
                // Distinct keeps first-seen order, so this proves the rank order Easy, Medium,
                // Hard rather than the alphabetical Easy, Hard, Medium.
                Assert.Equal(new[] { "Easy", "Medium", "Hard" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Difficulty"].Value.ToString()).Distinct());
            }
        }

        // Selecting a problem shows its fields, statement and submissions, which
        // sort by any column; the Protocol cell of a submission opens its protocol with each
        // test's output.
        [Fact]
        public void ViewProblemAndOpenStoredProtocol()
        {
            using (formMain main = Ui.Start())
            {
                Ui.AddGpp();
                Ui.AddProblems(main, true, Ui.ProblemFolder("sum", "1 2", "3", "5 5", "10"));
                Ui.TestSolution(main, Ui.Source("sum.cpp", Ui.SumCpp));
                DataGridView list = Ui.Get<DataGridView>(main, "dataProblems");
                list.ClearSelection();
                list.Rows[0].Selected = true;
                Assert.Equal("sum", Ui.Get<TextBox>(main, "textBoxName").Text);
                // The input file name and statement come from the problem folder set up above.
                Assert.Equal("input.txt", Ui.Get<TextBox>(main, "textBoxInputFile").Text);
                Assert.Contains("Add two numbers.", Ui.Get<RichTextBox>(main, "richStatement").Text);
                DataGridView submissions = Ui.Get<DataGridView>(main, "dataSubmissions");
                Assert.Equal("00000001", submissions.Rows[0].Cells["Submit"].Value);
                Assert.Equal("Available", submissions.Rows[0].Cells["Protocol"].Value);
                // A second submission gives the sort below two rows to reorder.
                Ui.TestSolution(main, Ui.Source("sum.cpp", Ui.SumCpp));
                foreach (DataGridViewColumn column in submissions.Columns)
                    submissions.Sort(column, System.ComponentModel.ListSortDirection.Ascending);
                int tests = 0;
                string output = null;
                Ui.OnDialog<formFullProtocol>(f =>
                {
                    DataGridView grid = Ui.Get<DataGridView>(f, "dataTests");
                    tests = grid.Rows.Count;
                    grid.Rows[1].Selected = true;
                    output = Ui.Get<TextBox>(f, "textBoxOutput").Text.Trim();
                    f.Close();
                });
                // Either row may come first after the sorts; both hold the same solution, so the
                // protocol shows 2 tests and the second test's output is 5+5 = 10.
                Ui.Call(main, "dataSubmissions_CellMouseDoubleClick", null, Ui.Cell(submissions.Columns["Protocol"].Index, 0));
                Assert.Equal(2, tests);
                Assert.Equal("10", output);
            }
        }

        // Edit, then Save stores the fields and the difficulty in English, keeps the
        // checker, and refuses an empty max score or the name "."; Cancel puts the stored values
        // back, and an empty statement when its file is missing.
        [Fact]
        public void EditProblemSaveAndCancel()
        {
            // The window runs in Russian, so the difficulty list shows Russian text while the
            // stored value must stay English.
            using (formMain main = Ui.Start("russian"))
            {
                Ui.AddProblems(main, true, Ui.ProblemFolder("sum", "1 2", "3"));
                Ui.Call(main, "toolEdit_Click");
                TextBox caption = Ui.Get<TextBox>(main, "textBoxCaption");
                Assert.False(caption.ReadOnly);
                caption.Text = "Sum of two";
                ToolStripComboBox difficulty = Ui.Get<ToolStripComboBox>(main, "toolComboBoxDifficulty");
                // Index 3 shows "Сложная" and is saved as "Hard".
                difficulty.SelectedIndex = 3;
                Assert.Equal("Сложная", difficulty.Text);
                TextBox maxScore = Ui.Get<TextBox>(main, "textBoxMaxScore"), name = Ui.Get<TextBox>(main, "textBoxName");
                maxScore.Text = "";
                Ui.Call(main, "buttonSave_Click");
                // A refused save keeps the form in edit mode, which the caption's ReadOnly flag
                // shows.
                Assert.False(caption.ReadOnly);
                maxScore.Text = "100";
                name.Text = ".";
                Ui.Call(main, "buttonSave_Click");
                Assert.False(caption.ReadOnly);
                name.Text = "sum";
                Ui.Call(main, "buttonSave_Click");
                DataRow problem = Ui.Query("SELECT * FROM [problems];").Single();
                Assert.Equal("Sum of two", problem["caption"]);
                Assert.Equal("Hard", problem["difficulty"]);
                // Saving leaves the checker file from the add in place.
                Assert.True(File.Exists(Path.Combine(Ui.Root, "ProblemSet", "sum", "checker.cpp")));
                Assert.True(caption.ReadOnly);
                Ui.Call(main, "toolEdit_Click");
                caption.Text = "Changed";
                Ui.Call(main, "buttonCancel_Click");
                Assert.Equal("Sum of two", caption.Text);
                // Cancel restores the form only; the database still holds the last saved caption.
                Assert.Equal("Sum of two", Ui.Query("SELECT [caption] FROM [problems];").Single()["caption"]);
                File.Delete(Path.Combine(Ui.Root, "ProblemSet", "sum", "statement.rtf"));
                Ui.Call(main, "toolEdit_Click");
                RichTextBox statement = Ui.Get<RichTextBox>(main, "richStatement");
                statement.Text = "Draft";
                Ui.Call(main, "buttonCancel_Click");
                // With statement.rtf gone, Cancel puts back an empty statement rather than keeping
                // the draft.
                Assert.Equal("", statement.Text);
            }
        }

        // The test editor adds a test, loads an input from a file, keeps the edits when the
        // load is cancelled, saves the edited input and answer, deletes a ticked test renumbering
        // the rest, and stores the count.
        [Fact]
        public void EditProblemTests()
        {
            using (formMain main = Ui.Start())
            {
                // The problem starts with test 001 "1 2"/"3" and test 002 "5 5"/"10".
                Ui.AddProblems(main, true, Ui.ProblemFolder("sum", "1 2", "3", "5 5", "10"));
                Ui.Call(main, "toolEdit_Click");
                Ui.OnDialog<formTestEditor>(f =>
                {
                    ListView list = Ui.Get<ListView>(f, "listViewTest");
                    // The new test becomes Items[2], the third entry.
                    Ui.Call(f, "toolAdd_Click");
                    list.Items[2].Selected = true;
                    Ui.PickFile(Ui.Source("input.txt", "1 1"));
                    Ui.Call(f, "loadFileToolStripMenuItem_Click");
                    Assert.Equal("1 1", Ui.Get<RichTextBox>(f, "richInput").Text.Trim());
                    Ui.Get<RichTextBox>(f, "richInput").Text = "7 8";
                    Ui.PickFile(null);
                    // The load is cancelled, so the typed "7 8" has to survive it.
                    Ui.Call(f, "loadFileToolStripMenuItem_Click");
                    Ui.Get<RichTextBox>(f, "richCorrect").Text = "15";
                    // Deselecting the edited test comes before the delete, so its input and answer
                    // are kept through the renumbering.
                    list.Items[2].Selected = false;
                    list.Items[0].Checked = true;
                    Ui.Answer("Yes");
                    // Deleting ticked test 1 moves "5 5" to 001 and the new test to 002, and
                    // leaves no 003.
                    Ui.Call(f, "toolDelete_Click");
                    f.Close();
                });
                Ui.Call(main, "toolEdtisTests_Click");
                // The main edit is cancelled, yet the test files the editor wrote stay as written.
                Ui.Call(main, "buttonCancel_Click");
                string tests = Path.Combine(Ui.Root, "ProblemSet", "sum", "tests");
                Assert.Equal("5 5", File.ReadAllText(Path.Combine(tests, "001")).Trim());
                Assert.Equal("7 8", File.ReadAllText(Path.Combine(tests, "002")).Trim());
                Assert.Equal("15", File.ReadAllText(Path.Combine(tests, "002.a")).Trim());
                Assert.False(File.Exists(Path.Combine(tests, "003")));
                Assert.Equal(2L, Ui.Query("SELECT [test_count] FROM [problems];").Single()["test_count"]);
            }
        }

        // Deleting a test above the selected one, then selecting another, keeps every
        // remaining test's own input and answer.
        [Fact]
        public void DeleteTestAboveSelectedKeepsTheOthers()
        {
            using (formMain main = Ui.Start())
            {
                // Four tests with inputs "one" to "four" and answers "1a" to "4a".
                Ui.AddProblems(main, true, Ui.ProblemFolder("four", "one", "1a", "two", "2a", "three", "3a", "four", "4a"));
                Ui.Call(main, "toolEdit_Click");
                Ui.OnDialog<formTestEditor>(f =>
                {
                    ListView list = Ui.Get<ListView>(f, "listViewTest");
                    // The selected test is below the ticked one, so the delete shifts the
                    // selection's index from 2 to 1.
                    list.Items[2].Selected = true;
                    list.Items[0].Checked = true;
                    Ui.Answer("Yes");
                    Ui.Call(f, "toolDelete_Click");
                    // Selecting another test after the delete must not write the shifted test's
                    // content over a neighbour.
                    list.Items[0].Selected = true;
                    f.Close();
                });
                Ui.Call(main, "toolEdtisTests_Click");
                Ui.Call(main, "buttonCancel_Click");
                string tests = Path.Combine(Ui.Root, "ProblemSet", "four", "tests");
                string[] names = { "two", "three", "four" };
                for (int i = 0; i < 3; i++)
                {
                    // "00" + n builds the names 001 to 003, which works only while there are fewer
                    // than ten tests.
                    Assert.Equal(names[i], File.ReadAllText(Path.Combine(tests, "00" + (i + 1))).Trim());
                    Assert.Equal((i + 2) + "a", File.ReadAllText(Path.Combine(tests, "00" + (i + 1) + ".a")).Trim());
                }
            }
        }

        // Only the ticked problems are deleted, with their folders, after Yes.
        [Fact]
        public void DeleteTickedProblems()
        {
            using (formMain main = Ui.Start())
            {
                Ui.AddProblems(main, true, Ui.ProblemFolder("one", "1", "1"), Ui.ProblemFolder("two", "2", "2"));
                DataGridView list = Ui.Get<DataGridView>(main, "dataProblems");
                DataGridViewRow one = list.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Caption"].Value == "one");
                // Column 0 is the tick box that marks a problem for deletion.
                one.Cells[0].Value = true;
                Ui.Answer("No");
                Ui.Call(main, "toolDelete_Click");
                // Answering No leaves both problems.
                Assert.Equal(2, Ui.Query("SELECT * FROM [problems];").Length);
                Ui.Answer("Yes");
                Ui.Call(main, "toolDelete_Click");
                Assert.Equal("two", Ui.Query("SELECT [name] FROM [problems];").Single()["name"]);
                Assert.False(Directory.Exists(Path.Combine(Ui.Root, "ProblemSet", "one")));
                // The grid drops the deleted row without any reselection.
                Assert.Equal(1, list.Rows.Count);
            }
        }

        // A problem's submissions lose their stored files and show as not available.
        [Fact]
        public void DeleteProblemSubmissions()
        {
            using (formMain main = Ui.Start())
            {
                Ui.AddGpp();
                Ui.AddProblems(main, true, Ui.ProblemFolder("sum", "1 2", "3"));
                string id = Ui.TestSolution(main, Ui.Source("sum.cpp", Ui.SumCpp));
                Ui.Answer("Yes");
                // The Yes answer is set before the call; the closing message is then answered with
                // Ok.
                Ui.OnDialog<formMessage>(f => Ui.Answer("Ok"));
                Ui.Call(main, "toolDeleteSubmissions_Click");
                Assert.False(Directory.Exists(Path.Combine(Ui.Root, "Submits", id)));
                // The selection handler is run again so the submissions grid rereads its rows: the
                // submission stays, but its files are gone.
                Ui.Call(main, "dataProblems_SelectionChanged");
                Assert.Equal("Not available", Ui.Get<DataGridView>(main, "dataSubmissions").Rows[0].Cells["Protocol"].Value);
            }
        }

        // The tree of formAddProblem names each folder node by the folder's own name, keyed by
        // its path, when the drives are listed and when a node is expanded.
        [Fact]
        public void AddProblemTreeNamesFoldersByName()
        {
            Ui.Reset();
            // The folder must exist before the tree reads /tmp, or there would be no node to find.
            Directory.CreateDirectory("/tmp/protest-tests/tree");
            using (formAddProblem form = new formAddProblem(new class_Settings()))
            {
                // Built but never shown: the drive nodes are read in by the constructor, keyed by
                // path.
                TreeNode root = form.treeView1.Nodes.Cast<TreeNode>().First(n => n.Name == "/");
                TreeNode tmp = root.Nodes.Cast<TreeNode>().Single(n => n.Name == "/tmp");
                Assert.Equal("tmp", tmp.Text);
                root.Expand();
                tmp.Expand();
                // The grandchild is looked up only after tmp is expanded, so this checks the
                // naming on the expand path as well as on the first listing.
                TreeNode tests = tmp.Nodes.Cast<TreeNode>().Single(n => n.Name == "/tmp/protest-tests");
                Assert.Equal("protest-tests", tests.Text);
                Assert.Equal("tree", tests.Nodes.Cast<TreeNode>().Single(n => n.Name == "/tmp/protest-tests/tree").Text);
            }
        }
    }
}

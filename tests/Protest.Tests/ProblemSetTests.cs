using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Protest.Tests
{
    [Collection("Program")]
    public class ProblemSetTests
    {
        // Job 1: the main window opens with its four tabs, and a fresh file gets its tables.
        [Fact]
        public void StartCreatesTablesAndOpensFourTabs()
        {
            Ui.Reset();
            File.Delete(Ui.Db);
            using (formMain main = new formMain())
            {
                main.Show();
                Assert.Equal(4, Ui.Get<TabControl>(main, "tabControl").TabPages.Count);
            }
            string[] tables = Ui.Query("SELECT [name] FROM sqlite_master WHERE [type] = 'table';").Select(r => r["name"].ToString()).ToArray();
            foreach (string table in new[] { "problems", "topics", "tags", "submissions", "users", "contests", "compilers", "compilers_extentions" })
                Assert.Contains(table, tables);
        }

        // Job 2: a ticked folder is queued under its folder's name and added with its tests.
        [Fact]
        public void AddProblemsFromFolders()
        {
            using (formMain main = Ui.Start())
            {
                Ui.AddProblems(main, true, Ui.ProblemFolder("sum", "1 2", "3", "5 5", "10"));
                DataRow problem = Ui.Query("SELECT * FROM [problems];").Single();
                Assert.Equal("sum", problem["name"]);
                Assert.Equal(2L, problem["test_count"]);
                Assert.Equal(".cpp", problem["checker_extention"]);
                Assert.True(File.Exists(Path.Combine(Ui.Root, "ProblemSet", "sum", "tests", "002.a")));
                Assert.True(File.Exists(Path.Combine(Ui.Root, "ProblemSet", "sum", "checker.cpp")));
                Assert.Equal(1, Ui.Get<DataGridView>(main, "dataProblems").Rows.Count);
            }
        }

        // Job 8: a loaded solution is compiled, run on each test and judged by the standard
        // checker; the submission, its protocol and the solved percent are stored.
        [Fact]
        public void TestSolutionStoresSubmissionAndProtocol()
        {
            using (formMain main = Ui.Start())
            {
                Ui.AddGpp();
                Ui.AddProblems(main, true, Ui.ProblemFolder("sum", "1 2", "3", "5 5", "10"));
                string solution = Ui.Source("sum.cpp", Ui.SumCpp);
                TextBox name = Ui.Get<TextBox>(main, "textBoxSolutionName");
                name.Text = "sum.cpp";
                name.Tag = solution;
                string protocol = null;
                Ui.OnDialog<formFullProtocol>(f => { protocol = File.ReadAllText(Path.Combine(Ui.Root, "Submits", "00000001", "protocol.txt")); f.Close(); });
                Ui.Call(main, "buttonTestSolution_Click");
                Assert.StartsWith("100 ", protocol);
                Assert.Equal(100L, Ui.Query("SELECT [score] FROM [submissions];").Single()["score"]);
                Assert.Equal(100L, Ui.Query("SELECT [solved] FROM [problems];").Single()["solved"]);
                Assert.Equal(1, Ui.Get<DataGridView>(main, "dataSubmissions").Rows.Count);
            }
        }
    }
}

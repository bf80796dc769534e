using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Protest.Tests
{
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFolder>
    {
    }

    /// <summary>
    /// The program works in its own folder, Application.StartupPath. Under `dotnet test` that is
    /// the test host's folder, so the files shipped next to the exe are copied there for the run,
    /// and what the run leaves there is removed after it.
    /// </summary>
    public class ProgramFolder : IDisposable
    {
        static readonly string[] Shipped = { "standart_checkers", "Languages" };

        public ProgramFolder()
        {
            if (Ui.Root == AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'))
                return;
            foreach (string folder in Shipped)
            {
                string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                Directory.CreateDirectory(Path.Combine(Ui.Root, folder));
                foreach (string file in Directory.GetFiles(from))
                    File.Copy(file, Path.Combine(Ui.Root, folder, Path.GetFileName(file)), true);
            }
        }

        public void Dispose()
        {
            if (Ui.Root == AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'))
                return;
            foreach (string folder in new[] { "ProblemSet", "Submits", "CodeStudio", "run", "standart_checkers", "Languages" })
                if (Directory.Exists(Path.Combine(Ui.Root, folder)))
                    Directory.Delete(Path.Combine(Ui.Root, folder), true);
            File.Delete(Ui.Db);
        }
    }

    /// <summary>
    /// Drives the program's forms the way a user would: handlers are called by name, and a modal
    /// dialog that a handler opens is answered by an action queued before the call.
    /// </summary>
    static class Ui
    {
        public static string Root { get { return Application.StartupPath; } }

        public static string Db { get { return Path.Combine(Root, "protest.sqlite"); } }

        // A fresh archive: no database, problems or submissions, English texts.
        public static void Reset(string language = "english")
        {
            // formMain writes to this key; Mono's registry starts empty.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
                ".mono/registry/CurrentUser/software/microsoft/windows/windows error reporting"));
            File.Delete(Db);
            foreach (string folder in new[] { "ProblemSet", "Submits", "CodeStudio", "run" })
            {
                if (Directory.Exists(Path.Combine(Root, folder)))
                    Directory.Delete(Path.Combine(Root, folder), true);
                Directory.CreateDirectory(Path.Combine(Root, folder));
            }
            Settings.Default.Language = language;
            new class_Database(Db).Load_Base();
        }

        // Starts the main window as Program.Main does, on a fresh archive.
        public static formMain Start(string language = "english")
        {
            Reset(language);
            formMain main = new formMain();
            Program.MainForm = main;
            main.Show();
            Application.DoEvents();
            return main;
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static object Call(object form, string method, params object[] args)
        {
            MethodInfo info = form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (args.Length == 0 && info.GetParameters().Length == 2)
                args = new object[] { null, EventArgs.Empty };
            try
            {
                return info.Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        // Runs act on the next shown form of type T (a modal dialog), from inside its message loop.
        public static void OnDialog<T>(Action<T> act, string typeName = null) where T : Form
        {
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible && (typeName == null || form.GetType().Name == typeName))
                    {
                        timer.Dispose();
                        act((T)form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        // Answers the next formMessage with the button of that (English) name, keeping its text.
        public static void Answer(string button, Action<string> text = null)
        {
            OnDialog<formMessage>(f =>
            {
                if (text != null)
                    text(f.Controls["labelMessage"].Text);
                ((Button)f.Controls[button]).PerformClick();
            });
        }

        // g++ for .cpp, as a user sets it in Tools → Compilers.
        public static void AddGpp()
        {
            class_Database db = new class_Database(Db);
            db.iExecuteNonQuery("INSERT INTO [compilers] ([caption], [path], [parameters]) VALUES (?, ?, ?);", 1, "g++", "/usr/bin/g++", "$file -o $name");
            db.iExecuteNonQuery("INSERT INTO [compilers_extentions] ([compiler_id], [extention]) VALUES (1, '.cpp');", 1);
        }

        // Adds problem folders through Add problem: each ticked in the tree, then Add problems.
        public static void AddProblems(formMain main, bool standart, params string[] folders)
        {
            OnDialog<formAddProblem>(f =>
            {
                f.checkBoxStandart.Checked = standart;
                foreach (string dir in folders)
                {
                    TreeNode node = f.treeView1.Nodes.Add(dir, Path.GetFileName(dir), 0);
                    node.Tag = -1;
                    node.Checked = true;
                }
                f.buttonAddProblems.PerformClick();
                f.Close();
            });
            Call(main, "toolAdd_Click");
        }

        public static string Source(string name, string code)
        {
            string path = Path.Combine(Path.GetTempPath(), "protest-tests", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, code);
            return path;
        }

        public const string SumCpp = "#include <fstream>\nint main(){std::ifstream in(\"input.txt\");std::ofstream out(\"output.txt\");long long a,b;in>>a>>b;out<<a+b<<std::endl;}\n";

        // Tests a solution file on the selected problem as buttonTestSolution does, answering the
        // protocol window; gives the submission's 8-digit id.
        public static string TestSolution(formMain main, string solution, bool save = true)
        {
            TextBox name = Get<TextBox>(main, "textBoxSolutionName");
            name.Text = Path.GetFileName(solution);
            name.Tag = solution;
            Get<CheckBox>(main, "checkSaveSubmit").Checked = save;
            string id = null;
            OnDialog<formFullProtocol>(f => { id = f.Text.Substring(f.Text.Length - 8); f.Close(); });
            Call(main, "buttonTestSolution_Click");
            return id;
        }

        public static DataGridViewCellMouseEventArgs Cell(int column, int row)
        {
            return new DataGridViewCellMouseEventArgs(column, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
        }

        // Answers the next file dialog (Mono's own form) with that file, or cancels it when null;
        // a folder dialog keeps the SelectedPath it was given, and OK takes it.
        public static void PickFile(string path)
        {
            OnDialog<Form>(f =>
            {
                foreach (Control control in f.Controls)
                    if (control is ComboBox && ((ComboBox)control).DropDownStyle != ComboBoxStyle.DropDownList && !(control.GetType().Name == "DirComboBox"))
                        control.Text = path ?? "";
                foreach (Control control in f.Controls)
                    if (control is Button && (path == null ? control.Text == "Cancel" : control.Text == "Open" || control.Text == "Save" || control.Text == "OK"))
                        ((Button)control).PerformClick();
            }, "DialogForm");
        }

        // Pumps the message loop until the condition holds, for at most ten seconds.
        public static bool Wait(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        public static DataRow[] Query(string sql, params object[] values)
        {
            return new class_Database(Db).drExecute(sql, values);
        }

        // A problem folder as formAddProblem takes it: statement, tests\NNN and tests\NNN.a.
        public static string ProblemFolder(string name, params string[] tests)
        {
            string dir = Path.Combine(Path.GetTempPath(), "protest-tests", name);
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(Path.Combine(dir, "tests"));
            File.WriteAllText(Path.Combine(dir, "statement.rtf"), @"{\rtf1 Add two numbers.}");
            for (int i = 0; i < tests.Length; i += 2)
            {
                File.WriteAllText(Path.Combine(dir, "tests", (i / 2 + 1).ToString("000")), tests[i]);
                File.WriteAllText(Path.Combine(dir, "tests", (i / 2 + 1).ToString("000") + ".a"), tests[i + 1]);
            }
            return dir;
        }
    }
}

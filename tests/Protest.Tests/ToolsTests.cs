/*
 * These xUnit tests drive the program's Tools dialogs and settings through the Ui helper. Most
 * tests start a main window on a fresh archive and queue an action with Ui.OnDialog before calling
 * the handler that opens a modal dialog. They then check the database through Ui.Query and private
 * controls through reflection. OtherInstallation builds a second archive for the import tests to
 * read from. Every test rewrites the same database file and program folder under
 * Application.StartupPath.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Protest.Tests
{
    /// <summary>
    /// Joins the collection whose fixture copies the shipped folders into the startup folder and
    /// removes the run's leftovers; xUnit runs tests of one collection one after another, which
    /// these tests need because they share one database.
    /// </summary>
    [Collection("Program")]
    public class ToolsTests
    {
        // Another installation's folder with problems sum and max, max tagged math.
        static string OtherInstallation()
        {
            // The copy lives under the temp path, outside Ui.Root, so the next Ui.Start, whose
            // Reset wipes Root's ProblemSet, leaves it alone.
            string other = Path.Combine(Path.GetTempPath(), "protest-tests", "other");
            using (formMain main = Ui.Start())
            {
                // The true argument ticks the standard checker option; each folder gets one test,
                // input "1 2", with answers 3 for sum and 2 for max.
                Ui.AddProblems(main, true, Ui.ProblemFolder("sum", "1 2", "3"), Ui.ProblemFolder("max", "1 2", "2"));
                // The tags row pairs max's id with topic id 1, taken to be the math topic inserted
                // just before on the reset database.
                new class_Database(Ui.Db).iExecuteNonQuery("INSERT INTO [topics] ([caption]) VALUES ('math'); INSERT INTO [tags] SELECT [id], 1 FROM [problems] WHERE [name] = 'max';", 1);
            }
            // A copy left by an earlier test is removed so the two archives never mix.
            if (Directory.Exists(other))
                Directory.Delete(other, true);
            Directory.CreateDirectory(other);
            // The database is copied only after the using block has closed the window, so the file
            // already holds both problems and the tag.
            File.Copy(Ui.Db, Path.Combine(other, "protest.sqlite"));
            // Moved rather than copied, so the problem files exist only in the other installation;
            // the next Ui.Start recreates an empty ProblemSet under Root.
            Directory.Move(Path.Combine(Ui.Root, "ProblemSet"), Path.Combine(other, "ProblemSet"));
            return other;
        }

        // The problems of another installation's folder are listed and the ticked ones
        // imported with their files and tags; one whose folder is missing is left out.
        [Fact]
        public void ImportProblemsFromAnotherInstallation()
        {
            string other = OtherInstallation();
            // sum keeps its row in the copied database but loses its files, which is the case the
            // import must skip.
            Directory.Delete(Path.Combine(other, "ProblemSet", "sum"), true);
            using (formMain main = Ui.Start())
            {
                Ui.OnDialog<formImport>(f =>
                {
                    // The private folder field is set by reflection in place of a folder dialog,
                    // and it must be set before Refresh reads it.
                    f.GetType().GetField("folder", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, other);
                    Ui.Call(f, "toolRefresh_Click");
                    DataGridView list = Ui.Get<DataGridView>(f, "dataProblems");
                    // Both rows appear even though sum's folder is gone, because the list is read
                    // from the other database.
                    Assert.Equal(2, list.Rows.Count);
                    foreach (DataGridViewRow row in list.Rows)
                        row.Cells[0].Value = true;
                    Ui.Call(f, "toolAdd_Click");
                    // After Add, only sum is left in the list: max was imported and dropped from
                    // it, while sum stayed because its files are missing.
                    Assert.Equal("sum", list.Rows.Cast<DataGridViewRow>().Single().Cells["Caption"].Value);
                    Assert.True(f.Enabled);
                    f.Close();
                });
                // The handler shows formImport modally, so the asserts below run only after the
                // queued action has closed it.
                Ui.Call(main, "toolImport_Click");
                Assert.Equal("max", Ui.Query("SELECT [name] FROM [problems];").Single()["name"]);
                Assert.Equal("math", Ui.Query("SELECT [caption] FROM [topics] WHERE [id] IN (SELECT [topic_id] FROM [tags]);").Single()["caption"]);
                // 001.a is the answer file of max's first test, so its presence shows the files
                // were copied along with the row.
                Assert.True(File.Exists(Path.Combine(Ui.Root, "ProblemSet", "max", "tests", "001.a")));
                // The main window's grid already shows the imported problem without a manual
                // refresh.
                Assert.Equal(1, Ui.Get<DataGridView>(main, "dataProblems").Rows.Count);
            }
        }

        // The search box shows with the designer's width, and typing in it filters the
        // found problems, by case too with Use register on.
        [Fact]
        public void SearchProblemsToImport()
        {
            string other = OtherInstallation();
            using (formMain main = Ui.Start())
            {
                // The results are carried out of the dialog action and asserted once the dialog is
                // closed.
                int width = 0;
                string[] found = null, byCase = null;
                Ui.OnDialog<formImport>(f =>
                {
                    f.GetType().GetField("folder", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, other);
                    Ui.Call(f, "toolRefresh_Click");
                    DataGridView list = Ui.Get<DataGridView>(f, "dataProblems");
                    ToolStripTextBox search = Ui.Get<ToolStripTextBox>(f, "toolSearchStr");
                    width = search.Width;
                    // Without case matching, "A" matches max but not sum.
                    search.Text = "A";
                    found = list.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Caption"].Value).ToArray();
                    // Turning on Use register makes the match case sensitive, so the uppercase "A"
                    // no longer matches "max" and the list empties.
                    Ui.Get<ToolStripButton>(f, "toolRegister").PerformClick();
                    byCase = list.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Caption"].Value).ToArray();
                    f.Close();
                });
                Ui.Call(main, "toolImport_Click");
                Assert.Equal(100, width);
                Assert.Equal(new[] { "max" }, found);
                Assert.Empty(byCase);
            }
        }

        // A compiler is added with its path, parameters and extensions, another is renamed
        // keeping its extension and path when the path dialog is cancelled, and one is deleted.
        [Fact]
        public void ManageCompilers()
        {
            using (formMain main = Ui.Start())
            {
                // cc is seeded with the gcc path and the .c extension and is taken to have id 1,
                // which the extension row refers to.
                new class_Database(Ui.Db).iExecuteNonQuery("INSERT INTO [compilers] ([caption], [path], [parameters]) VALUES ('cc', '/usr/bin/gcc', '$file -o $name'); INSERT INTO [compilers_extentions] VALUES (1, '.c');", 1);
                Ui.OnDialog<formCompilers>(f =>
                {
                    Ui.Get<TextBox>(f, "textBoxName").Text = "g++";
                    Ui.Get<TextBox>(f, "textBoxParameters").Text = "$file -o $name";
                    // Queues the answer for the file dialog that buttonPath_Click opens next.
                    Ui.PickFile("/usr/bin/g++");
                    Ui.Call(f, "buttonPath_Click");
                    FlowLayoutPanel tags = Ui.Get<FlowLayoutPanel>(f, "panelTags");
                    // The first control in the tag panel is the extension entry of the new
                    // compiler.
                    tags.Controls[0].Text = ".cpp";
                    Ui.Call(f, "toolStripButtonAdd_Click");
                    ListBox list = Ui.Get<ListBox>(f, "listBoxCompilers");
                    Assert.Equal(new object[] { "cc", "g++" }, list.Items.Cast<object>());
                    list.SelectedIndex = 0;
                    Ui.Get<TextBox>(f, "textBoxName").Text = "gcc";
                    // Cancelling the path dialog must leave the path field unchanged, so the
                    // renamed compiler keeps /usr/bin/gcc.
                    Ui.PickFile(null);
                    Ui.Call(f, "buttonPath_Click");
                    Ui.Call(f, "toolStripButtonEdit_Click");
                    f.Close();
                });
                Ui.Call(main, "toolCompilers_Click");
                DataRow gcc = Ui.Query("SELECT * FROM [compilers] WHERE [caption] = 'gcc';").Single();
                Assert.Equal("/usr/bin/gcc", gcc["path"]);
                // The rename keeps the existing .c extension row attached to the same compiler id.
                Assert.Equal(".c", Ui.Query("SELECT [extention] FROM [compilers_extentions] WHERE [compiler_id] = ?;", gcc["id"]).Single()["extention"]);
                DataRow compiler = Ui.Query("SELECT * FROM [compilers] WHERE [caption] = 'g++';").Single();
                Assert.Equal("/usr/bin/g++", compiler["path"]);
                Assert.Equal("$file -o $name", compiler["parameters"]);
                Assert.Equal(".cpp", Ui.Query("SELECT [extention] FROM [compilers_extentions] WHERE [compiler_id] = ?;", compiler["id"]).Single()["extention"]);
                Ui.OnDialog<formCompilers>(f =>
                {
                    // The assertion at the end requires index 0 in the reopened list to be g++,
                    // because only gcc remains afterwards.
                    Ui.Get<ListBox>(f, "listBoxCompilers").SelectedIndex = 0;
                    // Queues Yes for the confirmation message that Delete shows.
                    Ui.Answer("Yes");
                    Ui.Call(f, "toolStripButtonDelete_Click");
                    f.Close();
                });
                Ui.Call(main, "toolCompilers_Click");
                Assert.Equal("gcc", Ui.Query("SELECT [caption] FROM [compilers];").Single()["caption"]);
            }
        }

        // In Russian every button of the compilers' tool strip is on the strip and
        // inside the form.
        [Fact]
        public void CompilerButtonsFitInRussian()
        {
            using (formMain main = Ui.Start("russian"))
            {
                string[] shown = null;
                Ui.OnDialog<formCompilers>(f =>
                {
                    ToolStrip strip = Ui.Get<ToolStrip>(f, "toolStripTools");
                    // An item counts as shown only if it was not moved to the overflow menu and
                    // its right edge, shifted by the strip's Left into form coordinates, stays
                    // within the client width; for example, Left 0 with Right 250 in a 240-wide
                    // form is left out.
                    shown = strip.Items.Cast<ToolStripItem>().Where(i => i.Placement == ToolStripItemPlacement.Main && strip.Left + i.Bounds.Right <= f.ClientSize.Width).Select(i => i.Name).ToArray();
                    f.Close();
                });
                Ui.Call(main, "toolCompilers_Click");
                Assert.Equal(new[] { "toolStripButtonAdd", "toolStripButtonEdit", "toolStripButtonDelete" }, shown);
            }
        }

        // A user is added, renamed with a folder, shown on the Statistics tab, and deleted.
        [Fact]
        public void ManageUsers()
        {
            using (formMain main = Ui.Start())
            {
                Ui.OnDialog<formUsers>(f =>
                {
                    DataGridView users = Ui.Get<DataGridView>(f, "dataUsers");
                    Ui.Call(f, "toolStripButtonAdd_Click");
                    // Ends the edit that Add started, so the values set next are not overwritten
                    // by an open editor.
                    users.EndEdit();
                    users.Rows[0].Cells[1].Value = "O'Hara";
                    users.Rows[0].Cells[2].Value = "ohara";
                    // Raises the end-of-edit event the grid would fire after the folder cell
                    // (column 2, row 0), which is what writes the user to the database.
                    Ui.Call(f, "dataUsers_CellEndEdit", null, new DataGridViewCellEventArgs(2, 0));
                    f.Close();
                });
                Ui.Call(main, "usersToolStripMenuItem_Click");
                DataRow user = Ui.Query("SELECT * FROM [users];").Single();
                Assert.Equal("O'Hara", user["name"]);
                Assert.Equal("ohara", user["folder"]);
                Ui.Get<TabControl>(main, "tabControl").SelectedIndex = 2;
                Assert.Equal("O'Hara", Ui.Get<DataGridView>(main, "dataUsers").Rows[1].Cells[0].Value);
                Ui.OnDialog<formUsers>(f =>
                {
                    Ui.Get<DataGridView>(f, "dataUsers").CurrentCell = Ui.Get<DataGridView>(f, "dataUsers").Rows[0].Cells[1];
                    Ui.Answer("Yes");
                    Ui.Call(f, "toolStripButtonDelete_Click");
                    f.Close();
                });
                Ui.Call(main, "usersToolStripMenuItem_Click");
                Assert.Empty(Ui.Query("SELECT * FROM [users];"));
            }
        }

        // Switching the language renames the open main window and the dialogs opened
        // after; switching back restores the English texts.
        [Fact]
        public void SwitchInterfaceLanguage()
        {
            using (formMain main = Ui.Start("russian"))
            {
                TabControl tabs = Ui.Get<TabControl>(main, "tabControl");
                string russian = tabs.TabPages[0].Text;
                Assert.NotEqual("Problem set", russian);
                Ui.OnDialog<formSettings>(f =>
                {
                    ComboBox languages = Ui.Get<ComboBox>(f, "comboBoxLanguage");
                    Assert.Contains("russian", languages.Items.Cast<object>());
                    languages.SelectedItem = "english";
                    // The action does not call Close, so buttonOk_Click must close the dialog
                    // itself or the call at 208 would not return.
                    Ui.Call(f, "buttonOk_Click");
                });
                Ui.Call(main, "settingsToolStripMenuItem_Click");
                Assert.Equal("english", Settings.Default.Language);
                // The already open main window is relabelled without a restart.
                Assert.Equal("Problem set", tabs.TabPages[0].Text);
                Assert.Equal("Tools", Ui.Get<ToolStripMenuItem>(main, "toolsToolStripMenuItem").Text);
                Assert.Equal("All problems", Ui.Get<ComboBox>(main, "comboShow").Items[0]);
                Ui.OnDialog<formSettings>(f =>
                {
                    Ui.Get<ComboBox>(f, "comboBoxLanguage").SelectedItem = "russian";
                    Ui.Call(f, "buttonOk_Click");
                });
                Ui.Call(main, "settingsToolStripMenuItem_Click");
                Assert.Equal(russian, tabs.TabPages[0].Text);
                string title = null;
                Ui.OnDialog<formCompilers>(f => { title = f.Text; f.Close(); });
                Ui.Call(main, "toolCompilers_Click");
                Assert.NotEqual("Compilers", title);
            }
        }

        // A first start that only reads the settings saves them as they were, so
        // the next start keeps the language and the code studio's toolbar and line numbers.
        [Fact]
        public void SettingsKeptAcrossStarts()
        {
            Ui.Reset();
            // A fresh home: no saved settings.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "protest-tests", "home-" + Guid.NewGuid()));
            // The first pass starts from defaults, and the second pass reads what the first one
            // saved, so both must see the same values.
            for (int start = 0; start < 2; start++)
            {
                // A new process has new settings objects, read from the saved file.
                foreach (Type type in new[] { typeof(Settings), typeof(SettingsCodeStudio) })
                    type.GetField("defaultInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Activator.CreateInstance(type, true));
                // The window is built directly instead of through Ui.Start, so Reset does not run
                // again between the two passes.
                using (formMain main = new formMain())
                {
                    main.Show();
                    Assert.Equal("russian", Settings.Default.Language);
                    Assert.True(SettingsCodeStudio.Default.ToolBar);
                    Assert.True(SettingsCodeStudio.Default.LineNumbers);
                    main.Close();
                }
            }
        }

        // About shows the program's name in a message.
        [Fact]
        public void About()
        {
            using (formMain main = Ui.Start())
            {
                string text = null;
                // Captures the message label's text before clicking Ok.
                Ui.Answer("Ok", t => text = t);
                Ui.Call(main, "aboutToolStripMenuItem_Click");
                // StartsWith is used because the message may continue past the name and version.
                Assert.StartsWith("Protest 1.0", text);
            }
        }
    }
}

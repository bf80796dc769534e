/*
 * Drives the main form's Code Studio through its menu handlers, called by name with Ui.Call, and
 * checks the documents, the files on disk, the editor state and the stored settings that result.
 * Ui.PickFile and Ui.Answer are called before each handler that asks for a file name or a button,
 * so the path or answer is in place before that handler runs. The build test writes a C++ program
 * and a shell-wrapped compiler, then polls with Ui.Wait because a run finishes on a worker thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScintillaNET;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Protest.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one at a time, which matters because
    /// SettingsCodeStudio.Default and the temp folders are shared between tests.
    /// </summary>
    [Collection("Program")]
    public class CodeStudioTests
    {
        /// <summary>
        /// Returns an empty studio folder: anything left by an earlier run is deleted recursively
        /// first, so the file checks only see what this test wrote.
        /// </summary>
        static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "protest-tests", "studio");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// The document that is active in Code Studio. It follows New and Open, while a reference
        /// kept in a variable keeps pointing at its own document.
        /// </summary>
        static DocumentForm Active(formMain main)
        {
            return Ui.Get<class_CodeStudio>(main, "CodeStudio").ActiveDocument;
        }

        // New, Save (asking for a name), Save As, Open of a file already open, Save All
        // and Close work on real files; the language follows the saved name.
        [Fact]
        public void CodeStudioFiles()
        {
            string dir = Folder();
            using (formMain main = Ui.Start())
            {
                Ui.Call(main, "newToolStripMenuItem_Click");
                DocumentForm document = Active(main);
                // A fresh document has no path, so the Save below must ask for a name through the
                // file dialog.
                Assert.Equal("New File 1", document.Text);
                document.Scintilla.Text = "// a";
                // The name a.cpp is queued for the Save dialog, and afterwards the tab takes the
                // file name.
                Ui.PickFile(Path.Combine(dir, "a.cpp"));
                Ui.Call(main, "saveToolStripMenuItem_Click");
                Assert.Equal("// a", File.ReadAllText(Path.Combine(dir, "a.cpp")));
                Assert.Equal("a.cpp", document.Text);
                // A .cpp name selects the "cs" language configuration.
                Assert.Equal("cs", document.Scintilla.ConfigurationManager.Language);
                Ui.PickFile(Path.Combine(dir, "b.py"));
                // Save As renames the same document to b.py, so a.cpp is not among the open
                // documents afterwards.
                Ui.Call(main, "saveAsToolStripMenuItem_Click");
                Assert.Equal("python", document.Scintilla.ConfigurationManager.Language);
                Ui.PickFile(Path.Combine(dir, "b.py"));
                // Opening b.py, which is already open, must not add a second tab; the list below
                // shows it once.
                Ui.Call(main, "openToolStripMenuItem_Click");
                File.WriteAllText(Path.Combine(dir, "c.txt"), "text");
                Ui.PickFile(Path.Combine(dir, "c.txt"));
                Ui.Call(main, "openToolStripMenuItem_Click");
                DockPanel panel = Ui.Get<DockPanel>(main, "dockPanel1");
                // The first entry is b.py from the first New, and the second is c.txt from the
                // last Open.
                Assert.Equal(new[] { "b.py", "c.txt" }, panel.Documents.Cast<DocumentForm>().Select(d => d.Text));
                // Active is now c.txt, while document still points at b.py, so each file gets
                // different text before Save All.
                Active(main).Scintilla.Text = "changed";
                document.Scintilla.Text = "# b";
                Ui.Call(main, "saveAllStripMenuItem_Click");
                Assert.Equal("changed", File.ReadAllText(Path.Combine(dir, "c.txt")));
                Assert.Equal("# b", File.ReadAllText(Path.Combine(dir, "b.py")));
                Active(main).Scintilla.Text = "unsaved";
                // Cancel at the unsaved-changes prompt keeps the document open, so both documents
                // remain.
                Ui.Answer("Cancel");
                Ui.Call(main, "closeToolStripMenuItem_Click");
                Assert.Equal(2, panel.Documents.Count());
                // No closes c.txt without writing "unsaved", which the last check confirms by
                // reading the file back.
                Ui.Answer("No");
                Ui.Call(main, "closeToolStripMenuItem_Click");
                Assert.Equal(new[] { "b.py" }, panel.Documents.Cast<DocumentForm>().Select(d => d.Text));
                Assert.Equal("changed", File.ReadAllText(Path.Combine(dir, "c.txt")));
            }
        }

        // Exit with a changed document asks while the main form is shown; No closes all.
        [Fact]
        public void CodeStudioExitWithChanges()
        {
            using (formMain main = Ui.Start())
            {
                Ui.Call(main, "newToolStripMenuItem_Click");
                Active(main).Scintilla.Text = "changed";
                bool mainShown = false;
                // The callback runs when the prompt appears and records whether the main form is
                // still visible at that moment. Answering No must then dispose main and leave no
                // visible form.
                Ui.Answer("No", text => mainShown = main.Visible);
                Ui.Call(main, "exitToolStripMenuItem_Click");
                Assert.True(mainShown);
                Assert.True(main.IsDisposed);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Visible);
            }
        }

        // The Edit menu works on the active document's text.
        [Fact]
        public void CodeStudioEditing()
        {
            using (formMain main = Ui.Start())
            {
                Ui.Call(main, "newToolStripMenuItem_Click");
                // Switches the document to C++, and the comment commands below are expected to use
                // the // prefix.
                Ui.Call(main, "cppToolStripMenuItem_Click");
                Scintilla editor = Active(main).Scintilla;
                editor.Text = "int a;\nint b;\nint c;";
                Ui.Call(main, "selectAllToolStripMenuItem_Click");
                Ui.Call(main, "makeUpperCaseToolStripMenuItem_Click");
                Assert.Equal("INT A;\nINT B;\nINT C;", editor.Text);
                // Undo brings back the text from before the upper-case change, and redo applies it
                // again.
                Ui.Call(main, "undoToolStripMenuItem_Click");
                Assert.Equal("int a;\nint b;\nint c;", editor.Text);
                Ui.Call(main, "redoToolStripMenuItem_Click");
                Assert.Equal("INT A;\nINT B;\nINT C;", editor.Text);
                Ui.Call(main, "selectAllToolStripMenuItem_Click");
                Ui.Call(main, "makeLowerCaseToolStripMenuItem_Click");
                Ui.Call(main, "selectAllToolStripMenuItem_Click");
                // Commenting the whole selection puts // at the start of each of the three lines,
                // with no space.
                Ui.Call(main, "commentLineToolStripMenuItem_Click");
                Assert.Equal("//int a;\n//int b;\n//int c;", editor.Text);
                Ui.Call(main, "uncommentLineToolStripMenuItem_Click");
                Assert.Equal("int a;\nint b;\nint c;", editor.Text);
                editor.Lines.Current.Goto();
                // The bookmark goes on the caret's current line.
                Ui.Call(main, "toggleBookmarkToolStripMenuItem_Click");
                new GoToLine(editor, 3).Run(() => Ui.Call(main, "goToToolStripMenuItem_Click"));
                Ui.Call(main, "previosBookmarkToolStripMenuItem_Click");
                Assert.Equal(1, editor.Markers.GetMarkerMask(editor.Lines.Current));
                Ui.Call(main, "clearBookmarsToolStripMenuItem_Click");
                Assert.Equal(0, editor.Markers.GetMarkerMask(editor.Lines.Current));
                Ui.Call(main, "selectAllToolStripMenuItem_Click");
                Ui.Call(main, "cutToolStripMenuItem_Click");
                Assert.Equal("", editor.Text);
                Ui.Call(main, "pasteToolStripMenuItem_Click");
                // The comparison removes \r, since text coming back from the clipboard may use
                // \r\n line endings.
                Assert.Equal("int a;\nint b;\nint c;", editor.Text.Replace("\r\n", "\n"));
            }
        }

        // Answers the Go to dialog with a line number.
        class GoToLine
        {
            Scintilla editor;
            int line;

            public GoToLine(Scintilla editor, int line)
            {
                this.editor = editor;
                this.line = line;
            }

            /// <summary>
            /// The handler is registered before open() runs, because the Go to dialog is modal and
            /// the call does not return until it closes. Single also fails the test if the dialog
            /// has more than one NumericUpDown.
            /// </summary>
            public void Run(Action open)
            {
                Ui.OnDialog<Form>(f =>
                {
                    f.Controls.OfType<NumericUpDown>().Single().Value = line;
                    ((Button)f.AcceptButton).PerformClick();
                }, "Form");
                open();
            }
        }

        // Toolbar, word wrap, end of line, zoom, line numbers (kept in the settings) and
        // the language menu apply to the open documents.
        [Fact]
        public void CodeStudioView()
        {
            using (formMain main = Ui.Start())
            {
                Ui.Call(main, "newToolStripMenuItem_Click");
                Scintilla editor = Active(main).Scintilla;
                ToolStripMenuItem toolBar = Ui.Get<ToolStripMenuItem>(main, "toolBarToolStripMenuItem");
                // Checked is set directly instead of calling a Click handler, so the assertions
                // rely on the item's change of checked state updating the toolbar and the stored
                // ToolBar setting.
                toolBar.Checked = !toolBar.Checked;
                Assert.Equal(toolBar.Checked, Ui.Get<ToolStrip>(main, "toolStrip").Visible);
                Assert.Equal(toolBar.Checked, SettingsCodeStudio.Default.ToolBar);
                Ui.Call(main, "wordWrapToolStripMenuItem_Click");
                Assert.Equal(LineWrappingMode.Word, editor.LineWrapping.Mode);
                Ui.Call(main, "endOfLineToolStripMenuItem_Click");
                Assert.True(editor.EndOfLine.IsVisible);
                // Two steps in and one step out leave a zoom of 1, and reset returns it to 0.
                Ui.Call(main, "zoomInToolStripMenuItem_Click");
                Ui.Call(main, "zoomInToolStripMenuItem_Click");
                Ui.Call(main, "zoomOutToolStripMenuItem_Click");
                Assert.Equal(1, editor.Zoom);
                Ui.Call(main, "resetZoomToolStripMenuItem_Click");
                Assert.Equal(0, editor.Zoom);
                ToolStripMenuItem lineNumbers = Ui.Get<ToolStripMenuItem>(main, "lineNumbersToolStripMenuItem");
                // Unticking line numbers sets the number margin to width 0 and is saved in the
                // settings; ticking gives width 35 back.
                lineNumbers.Checked = false;
                Assert.Equal(0, editor.Margins.Margin0.Width);
                Assert.False(SettingsCodeStudio.Default.LineNumbers);
                lineNumbers.Checked = true;
                Assert.Equal(35, editor.Margins.Margin0.Width);
                Ui.Call(main, "pythonToolStripMenuItem_Click");
                Assert.Equal("python", editor.ConfigurationManager.Language);
                // The C# language item also sets CPP smart indenting.
                Ui.Call(main, "csToolStripMenuItem_Click");
                Assert.Equal(SmartIndent.CPP, editor.Indentation.SmartIndentType);
            }
        }

        // A new document follows the View menu's line numbers and word wrap.
        [Fact]
        public void CodeStudioNewDocumentFollowsView()
        {
            using (formMain main = Ui.Start())
            {
                ToolStripMenuItem lineNumbers = Ui.Get<ToolStripMenuItem>(main, "lineNumbersToolStripMenuItem");
                // Line numbers off and word wrap on are set before New, so the new document has to
                // take them from the View menu.
                lineNumbers.Checked = false;
                Ui.Call(main, "wordWrapToolStripMenuItem_Click");
                Ui.Call(main, "newToolStripMenuItem_Click");
                Assert.Equal(0, Active(main).Scintilla.Margins.Margin0.Width);
                Assert.Equal(LineWrappingMode.Word, Active(main).Scintilla.LineWrapping.Mode);
                // Line numbers are switched back on because the choice is kept in
                // SettingsCodeStudio.Default and would otherwise carry into later tests.
                lineNumbers.Checked = true;
            }
        }

        /// <summary>
        /// True once studio holds a process other than the one from the earlier run and that
        /// process has an id. Process.Id throws InvalidOperationException when no process has been
        /// started for the object, and that case counts as not started.
        /// </summary>
        static bool Started(System.Diagnostics.Process process, System.Diagnostics.Process first)
        {
            try { return process != first && process.Id > 0; }
            catch (InvalidOperationException) { return false; }
        }

        // Compile and Run put the program's output in STDOUT and its exit code in INFO,
        // also when the program or the compiler writes a lot to its other stream, Abort stops a
        // running program, and the panels come back from the Windows menu.
        [Fact]
        public void CodeStudioBuildAndRun()
        {
            string dir = Folder();
            using (formMain main = Ui.Start())
            {
                Ui.AddGpp();
                class_CodeStudio studio = Ui.Get<class_CodeStudio>(main, "CodeStudio");
                // The program reads two numbers, writes 100000 lines of "warning" (800000 bytes)
                // to stderr before its product on stdout, and exits with 3. The test therefore
                // passes only if that much stderr does not stop the program from finishing.
                File.WriteAllText(Path.Combine(dir, "echo.cpp"), "#include <iostream>\nint main(){int a,b;std::cin>>a>>b;for(int i=0;i<100000;i++)std::cerr<<\"warning\\n\";std::cout<<a*b<<std::endl;return 3;}\n");
                studio.OpenFile(Path.Combine(dir, "echo.cpp"));
                // The Input panel is fed to the program, and 6 times 7 gives the 42 checked below.
                studio.Input.Scintilla.Text = "6 7";
                Ui.Call(main, "runToolStripMenuItem_Click");
                // Run returns before the program ends, so the test polls Info until the exit
                // message appears.
                Assert.True(Ui.Wait(() => studio.Info.Scintilla.Text.Contains("exited")));
                Assert.Equal("42", studio.Output.Scintilla.Text.Trim());
                Assert.Contains("The program has exited with code 3", studio.Info.Scintilla.Text);
                studio.OpenFile(Path.Combine(dir, "echo.cpp"));
                // The active document gets a new title and an endless loop, so the program started
                // by Run ends only when Abort stops it.
                Active(main).Text = "loop.cpp";
                Active(main).Scintilla.Text = "int main(){for(;;);}";
                // The Process object left from the first run; Started waits until studio holds a
                // different one.
                System.Diagnostics.Process first = Ui.Get<System.Diagnostics.Process>(studio, "process");
                Ui.Call(main, "runToolStripMenuItem_Click");
                // Abort is enabled as soon as Run is clicked, before the worker thread has started
                // the program.
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "abortProcessToolStripMenuItem").Enabled);
                // The program starts on a worker thread; Abort acts once that process is running.
                Assert.True(Ui.Wait(() => Started(Ui.Get<System.Diagnostics.Process>(studio, "process"), first)));
                Ui.Get<ToolStripMenuItem>(main, "abortProcessToolStripMenuItem").PerformClick();
                Assert.True(Ui.Wait(() => studio.Info.Scintilla.Text.Contains("Process is interrupted")));
                Active(main).Text = "broken.cpp";
                // The unclosed parenthesis makes g++ report an error, which Compile writes into
                // Info.
                Active(main).Scintilla.Text = "int main( {";
                Ui.Call(main, "compileToolStripMenuItem_Click");
                Assert.Contains("error", studio.Info.Scintilla.Text);
                // A compiler that writes 300 KB to its output before g++ runs; timeout ends it
                // after 10 s.
                File.WriteAllText(Path.Combine(dir, "noisy.sh"), "i=0; while [ $i -lt 30000 ]; do echo warning $i; i=$((i+1)); done\nexec g++ \"$@\"\n");
                // The new compiler runs /usr/bin/timeout with "10 /bin/sh noisy.sh $file -o
                // $name". The script prints 30000 lines and then execs g++ with the same
                // arguments, and .cc is added as an extension.
                new class_Database(Ui.Db).iExecuteNonQuery("INSERT INTO [compilers] ([caption], [path], [parameters]) VALUES ('noisy', '/usr/bin/timeout', ?); INSERT INTO [compilers_extentions] VALUES (2, '.cc');", 1, "10 /bin/sh " + Path.Combine(dir, "noisy.sh") + " $file -o $name");
                File.WriteAllText(Path.Combine(dir, "noisy.cc"), "int main(){}");
                studio.OpenFile(Path.Combine(dir, "noisy.cc"));
                Ui.Call(main, "compileToolStripMenuItem_Click");
                Assert.Contains("Compilation is completed", studio.Info.Scintilla.Text);
                // Closing the Output panel detaches it from the dock panel, so its grandparent is
                // null, and the STDOUT item docks it again.
                studio.Output.Close();
                Assert.Null(studio.Output.Parent.Parent);
                Ui.Call(main, "stdoutToolStripMenuItem_Click");
                Assert.NotNull(studio.Output.Parent.Parent);
            }
        }
    }
}

/*
 * Hosts the code editor's document tabs and the edit, compile and run cycle. Source tabs and three
 * fixed panels for program input, output and status messages are ScintillaNET editors shown in a
 * DockPanel. To compile, the active code is saved into the CodeStudio folder under the startup
 * directory, and its extension selects a compiler path and argument template from the database.
 * Run starts the built program on a worker thread with the input panel's text as standard input,
 * and the output and exit code come back to the panels through BeginInvoke. The shared process
 * field stops a second run or compile while a program is still running.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ScintillaNET;
using WeifenLuo.WinFormsUI.Docking;

namespace Protest
{
    class class_CodeStudio
    {
        const string NEW_DOCUMENT_TEXT = "New File";
        /// <summary>
        /// Width in pixels given to margin 0 when LineNumbers is on; 0 hides it.
        /// </summary>
        public const int LINE_NUMBERS_MARGIN_WIDTH = 35;

        class_Database mydb;
        class_Settings settings;

        // Запущенный процесс
        Process process = null;

        // Кнопка остановки вычислений
        ToolStripButton bKill;

        // Меню остановки вычислений
        ToolStripMenuItem iKill;

        // Панель документов
        DockPanel dockPanel;

        // Окно открытия файла
        OpenFileDialog openFileDialog;

        // Поле входных данных
        public DocumentForm Input;

        // Поле выходных данных
        public DocumentForm Output;

        // Поле управляющей информации
        public DocumentForm Info;

        // Номер новой вкладки
        int NewDocumentCount;
        /// <summary>
        /// View flags read by SetCurrentSettings when a form is created here; changing them has no
        /// effect on forms that already exist.
        /// </summary>
        public bool LineNumbers, Eol, WordWrap;

        /// <summary>
        /// These delegates let the worker thread in RunProcess change controls through BeginInvoke,
        /// which queues the call onto the thread that owns the control.
        /// </summary>
        private delegate void AddText(DocumentForm Text, String text);
        AddText DelegateAddText = new AddText((DocumentForm Text, String text) => { Text.Scintilla.Text += text; });

        private delegate void SetText(DocumentForm Text, String text);
        SetText DelegateSetText = new SetText((DocumentForm Text, String text) => { Text.Scintilla.Text = text; });

        private delegate void SetOnlyRead(DocumentForm Text, bool enable);
        /// <summary>
        /// Despite its name it toggles Enabled, so a false value locks the whole panel rather than
        /// making it read-only.
        /// </summary>
        SetOnlyRead DelegateSetOnlyRead = new SetOnlyRead((DocumentForm Text, bool enable) => { Text.Enabled = enable; });

        private delegate void SetVisible(ToolStripButton Button, bool visible);
        SetVisible DelegateSetVisible = new SetVisible((ToolStripButton Button, bool visible) => { Button.Visible = visible; });

        private delegate void SetEnable(ToolStripMenuItem Item, bool enable);
        SetEnable DelegateSetEnable = new SetEnable((ToolStripMenuItem Item, bool enable) => { Item.Enabled = enable; });

        /// <summary>
        /// Wires both kill controls to KillProcess and builds the three fixed panels in the order
        /// STDIN, STDOUT, INFO.
        /// </summary>
        public class_CodeStudio(class_Database _mydb, class_Settings _settings, ToolStripButton _bKill, ToolStripMenuItem _iKill, DockPanel _dockPanel)
        {
            // База данных
            mydb = _mydb;

            // Настройки программы
            settings = _settings;

            // Кнопка остановки вычислений
            bKill = _bKill;

            // Меню остановки вычислений
            iKill = _iKill;
            iKill.Click += new EventHandler(KillProcess);
            bKill.Click += new EventHandler(KillProcess);

            // Панель документов
            dockPanel = _dockPanel;

            // Set before the fixed panels are built, so SetCurrentSettings gives them the
            // line-number margin; Eol and WordWrap stay false.
            LineNumbers = true;

            // Инициализация полей стандартного ввода и управляющей информации
            NewStdForm("STDIN", ref Input);
            NewStdForm("STDOUT", ref Output);
            NewStdForm("INFO", ref Info);

            // Создание окна для открытия файла
            openFileDialog = new OpenFileDialog();
        }

        public DocumentForm ActiveDocument
        {
            // Null when nothing is active or the active content is not a DocumentForm.
            get { return dockPanel.ActiveDocument as DocumentForm; }
        }

        /// <summary>
        /// Maps a path's lower-cased extension to a ConfigurationManager language name, for example
        /// "Main.CPP" gives ".cpp" and then "cs"; any other extension gives an empty string.
        /// </summary>
        public string getLanguage(string path)
        {
            string extention = Path.GetExtension(path).ToLower();
            if (extention == ".cs" || extention == ".cpp" || extention == ".c")
                return "cs";
            if (extention == ".py")
                return "python";
            return String.Empty;
        }

        // Открывает файл с заданным именем
        public DocumentForm OpenFile(string filePath)
        {
            // The empty type string marks an ordinary source tab, unlike the STDIN, STDOUT and
            // INFO panels.
            DocumentForm document = new DocumentForm(settings, "");
            SetCurrentSettings(document);
            document.Scintilla.Text = File.ReadAllText(filePath);
            // Clearing undo history and the Modified flag makes the freshly loaded text the
            // unchanged baseline, so undo cannot empty the tab.
            document.Scintilla.UndoRedo.EmptyUndoBuffer();
            document.Scintilla.Modified = false;
            document.Text = Path.GetFileName(filePath);
            document.FilePath = filePath;
            document.Show(dockPanel);

            // SetLanguage styles whichever document dockPanel reports as active rather than this
            // one, so it is called only after Show.
            SetLanguage(getLanguage(filePath));
            return document;
        }

        // Открывает файлы
        public void OpenFile()
        {
            // Вызов диалогового окна
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Перебираем все выбранные файлы
                foreach (string filePath in openFileDialog.FileNames)
                {
                    // Set when the chosen path, compared case-insensitively, already belongs to an
                    // open tab; that tab is selected instead of opening a second copy.
                    bool need = false;
                    foreach (IDockContent idock in dockPanel.Documents)
                    {
                        DocumentForm document = (DocumentForm)idock;
                        if (filePath.Equals(document.FilePath, System.StringComparison.OrdinalIgnoreCase))
                        {
                            document.Select();
                            need = true;
                            break;
                        }
                    }

                    if (need == false)
                        OpenFile(filePath);
                }
            }
        }
        
        /// <summary>
        /// Builds one fixed panel and returns it through the ref field; margins 1 and 2 are hidden
        /// after SetCurrentSettings so only the optional line-number margin remains.
        /// </summary>
        void NewStdForm(string type, ref DocumentForm _form)
        {
            DocumentForm scintilla = new DocumentForm(settings, type);
            SetCurrentSettings(scintilla);
            scintilla.Text = type;

            scintilla.Scintilla.Margins.Margin1.Width = 0;
            scintilla.Scintilla.Margins.Margin2.Width = 0;
            scintilla.Show(dockPanel);
            SetLanguage(String.Empty);

            // STDIN and STDOUT stay docked at the bottom, while INFO auto-hides there.
            if (type != "INFO")
                scintilla.DockState = DockState.DockBottom;
            else scintilla.DockState = DockState.DockBottomAutoHide;

            _form = scintilla;
        }

        public void NewDocument()
        {
            // The counter is never reset, so the third call titles its tab with the translated
            // prefix and " 3".
            NewDocumentCount++;

            DocumentForm scintilla = new DocumentForm(settings, "");
            SetCurrentSettings(scintilla);

            scintilla.Text = settings.translateString(NEW_DOCUMENT_TEXT) + " " + NewDocumentCount;
            scintilla.Show(dockPanel);
            SetLanguage(String.Empty);
        }

        /// <summary>
        /// Configures ActiveDocument, not a passed-in form; "ini" switches to the custom IniLexer
        /// and skips the ScintillaNET language setup.
        /// </summary>
        void SetLanguage(string language)
        {
            if ("ini".Equals(language, StringComparison.OrdinalIgnoreCase))
            {
                // Если выбрали ini, используем лексер ini
                ActiveDocument.IniLexer = true;
                IniLexer.Init(ActiveDocument.Scintilla);
                return;
            }

            ActiveDocument.IniLexer = false;

            // Определение языка
            ActiveDocument.Scintilla.ConfigurationManager.Language = language;

            // Only "cs" gets C-style smart indentation; "python" or an empty language get none.
            if ("cs".Equals(language, StringComparison.OrdinalIgnoreCase))
            {
                ActiveDocument.Scintilla.Indentation.SmartIndentType = SmartIndent.CPP;
                return;
            }

            ActiveDocument.Scintilla.Indentation.SmartIndentType = SmartIndent.None;
        }

        // Вызывается при изменении файла
        public void updateLanguage()
        {
            // Unsaved documents keep their current language, since they have no file path to take
            // an extension from.
            if (!ActiveDocument.IsSaved())
                return;

            SetLanguage(getLanguage(ActiveDocument.getFilePath()));
        }

        /// <summary>
        /// Copies the three view flags into a document's margin, wrapping and end-of-line settings.
        /// </summary>
        void SetCurrentSettings(DocumentForm doc)
        {
            if (LineNumbers)
                doc.Scintilla.Margins.Margin0.Width = LINE_NUMBERS_MARGIN_WIDTH;
            else doc.Scintilla.Margins.Margin0.Width = 0;

            if (WordWrap)
                doc.Scintilla.LineWrapping.Mode = LineWrappingMode.Word;
            else doc.Scintilla.LineWrapping.Mode = LineWrappingMode.None;

            doc.Scintilla.EndOfLine.IsVisible = Eol;
        }

        // Выключение процесса
        void KillProcess(object sender, EventArgs e)
        {
            try
            {
                // Any exception, including when no process was ever started, is swallowed so the
                // click does nothing.
                process.Kill();
                Info.BeginInvoke(DelegateAddText, Info, settings.translateString("Process is interrupted") + '\n');
                bKill.Visible = false;
                iKill.Enabled = false;
            }
            catch { }
        }

        // Выключение процесса
        public void Close()
        {
            // Called to stop a running program; failures, such as a process that has already
            // exited, are ignored.
            try { process.Kill(); }
            catch { }
        }

        // Экранирует кавычки в строке для SQL-запроса
        string EscapeSql(string value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal, for example
            // "O'Brien" becomes "O''Brien".
            return value == null ? null : value.Replace("'", "''");
        }

        // Возвращает расширение по имени компилятора
        public string GetFileExtention(string compiler)
        {
            // Looks up extensions through the compiler whose caption matches; only the first row
            // is used.
            string query = "SELECT [extention] FROM [compilers_extentions] WHERE [compiler_id] \r\n                IN (SELECT [id] FROM [compilers] WHERE [caption] = '" + EscapeSql(compiler) + "')";
            DataRow[] data = mydb.drExecute(query);
            // "." is returned when the caption has no extension rows.
            if (data.Length == 0)
                return ".";
            return data[0]["extention"].ToString().Trim();
        }


        public void SaveCodeAs(DocumentForm code, string filePath)
        {
            // File.Create replaces any existing file at the path.
            using (FileStream fs = File.Create(filePath))
            {
                using (BinaryWriter writer = new BinaryWriter(fs))
                {
                    // Writes the raw editor bytes without text encoding, leaving out the final
                    // byte of RawText.
                    writer.Write(code.Scintilla.RawText, 0, code.Scintilla.RawText.Length - 1);
                }
            }
        }


        /// <summary>
        /// Runs on the worker thread started by Run; args holds the executable path and the input
        /// text. Both input and output panels are disabled for the whole run.
        /// </summary>
        void RunProcess(object o)
        {
            Info.BeginInvoke(DelegateAddText, Info, settings.translateString("Running") + "...\n");
            Input.BeginInvoke(DelegateSetOnlyRead, Input, false);
            Output.BeginInvoke(DelegateSetOnlyRead, Output, false);

            String[] args = o as String[];

            ProcessStartInfo info = new ProcessStartInfo(args[0]);
            info.CreateNoWindow = true;
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;

            process = new Process();
            process.StartInfo = info;
            process.Start();

            // The whole input is written and the stream closed, so the program sees end of input
            // after the last character.
            process.StandardInput.Write(args[1]);
            process.StandardInput.Close();

            // Standard output is read to the end before waiting, so a program writing a lot cannot
            // block on a full pipe. Standard error is read in the background and dropped, so that
            // pipe cannot fill either.
            process.BeginErrorReadLine();
            string output = process.StandardOutput.ReadToEnd();
            // Only after WaitForExit is ExitCode valid for the status line below.
            process.WaitForExit();

            // Output replaces the panel's text, while Info only gets lines appended.
            Output.BeginInvoke(DelegateSetText, Output, output);
            Input.BeginInvoke(DelegateSetOnlyRead, Input, true);
            Output.BeginInvoke(DelegateSetOnlyRead, Output, true);
            Info.BeginInvoke(DelegateAddText, Info, settings.translateString("The program has exited with code") + " " + process.ExitCode + '\n');
            
            try
            {
                // The controls are changed on the UI thread, like the panels above.
                Info.BeginInvoke(DelegateSetVisible, bKill, false);
                Info.BeginInvoke(DelegateSetEnable, iKill, false);
            }
            catch { }
        }

        // На запуск
        public int Run(string file)
        {
            // Если уже выполняется другая программа, выдать ошибку
            if (process != null && process.HasExited == false)
                return 1;

            // Если нет файла, выдать другую ошибку
            if (File.Exists(file) == false)
                return 2;

            // Kill controls are shown here on the calling thread; RunProcess hides them again when
            // the program ends.
            bKill.Visible = true;
            iKill.Enabled = true;

            // Всё, запускаем в отдельном потоке
            ParameterizedThreadStart procT = new ParameterizedThreadStart(RunProcess);
            // The input text is read here on the calling thread, before the worker starts, because
            // the worker only touches controls through BeginInvoke.
            new Thread(procT).Start(new String[2] { file, Input.Scintilla.Text });
            return 0;
        }

        /// <summary>
        /// Deletes the files directly in the folder but not its subfolders; the folder itself must
        /// already exist.
        /// </summary>
        void ClearDirectory(String path)
        {
            DirectoryInfo di = new DirectoryInfo(path);
            FileInfo[] files = di.GetFiles();

            foreach (FileInfo fi in files)
                fi.Delete();
        }

        /// <summary>
        /// Wraps a path in double quotes so it stays one argument even with spaces, and swaps
        /// backslashes for the platform separator.
        /// </summary>
        string updString(string text) { return '\"' + text.Replace('\\', Path.DirectorySeparatorChar) + '\"'; }

        // Компиляция и сохранение
        public int CompileFile(DocumentForm code, string extention)
        {
            formMessage formm = new formMessage("Ok", settings);
            // The tab title must contain a dot, since its name part becomes the output file name.
            if (code.Text.LastIndexOf('.') == -1)
            {
                formm.ShowDialog("Protest", "No suitable compiler");
                return 3;
            }

            if (process != null && process.HasExited == false)
                return 3;

            string tempDir = Path.Combine(Application.StartupPath, "CodeStudio");
            // Clearing the folder removes any earlier executable, so the existence check below
            // reflects only this compile.
            ClearDirectory(tempDir);
            // For a tab titled "main.cpp" this is "main", and the code is saved as main plus the
            // given extension inside the CodeStudio folder.
            string nameFile = code.Text.Substring(0, code.Text.LastIndexOf('.'));
            SaveCodeAs(code, tempDir + "\\" + nameFile + extention);

            class_File file = new class_File(tempDir + "\\", nameFile, extention);

            string errors = "";
            int error = Compile(file, ref errors);

            // Success is judged by whether main.exe appeared, not by the compiler's exit code;
            // with error 0 and no executable, the compiler's error text goes to INFO.
            if (!File.Exists(tempDir + "\\" + nameFile + ".exe"))
            {
                switch (error)
                {
                    case 0: Info.Scintilla.Text = errors; break;
                    case 1: formm.ShowDialog("Protest", "File not found"); break;
                    case 2: formm.ShowDialog("Protest", "Compiler not found"); break;
                    case 3: formm.ShowDialog("Protest", "No suitable compiler"); break;
                }
                return error;
            }

            if (error == 0)
                Info.Scintilla.Text = settings.translateString("Compilation is completed") + '\n';
            return error;
        }


        // Получает путь к компилятору по расширению файла
        int Get_Compiler_Path(class_File file, ref string compiler_path)
        {
            try
            {
                string query = "SELECT [compiler_id] FROM [compilers_extentions] WHERE [extention] = '" + EscapeSql(file.extention) + "';";
                DataRow[] compiler = mydb.drExecute(query);
                int compiler_id = Convert.ToInt32(compiler[0]["compiler_id"].ToString().Trim());
                query = "SELECT [path] FROM [compilers] WHERE [id] = " + compiler_id + ";";
                compiler = mydb.drExecute(query);
                compiler_path = compiler[0]["path"].ToString().Trim();
                return (File.Exists(compiler_path)) ? 0 : 2;
            }
            catch { return 3; }
        }


        // Получает параметры для компилятора
        int Get_Compiler_Parameters(class_File file, ref string parameters)
        {
            parameters = "";
            try
            {
                // Получаем параметры
                string query = "SELECT [compiler_id] FROM [compilers_extentions] WHERE [extention] = '" + EscapeSql(file.extention) + "';";
                DataRow[] compiler = mydb.drExecute(query);
                int compiler_id = Convert.ToInt32(compiler[0]["compiler_id"].ToString().Trim());
                query = "SELECT [parameters] FROM [compilers] WHERE [id] = " + compiler_id + ";";
                compiler = mydb.drExecute(query);
                // The template is split on single spaces, so runs of spaces yield empty tokens
                // that add extra spaces when joined.
                string[] p = compiler[0]["parameters"].ToString().Trim().Split(new char[1] { ' ' });

                // Заменяем
                string updName = updString(file.dir + file.name + ".exe");
                string updFile = updString(file.dir + file.name + file.extention);

                foreach (string x in p)
                {
                    if (parameters.Length != 0) parameters += " ";
                    if (x == "$name" || x == "$file")
                        parameters += (x == "$name") ? updName : updFile;
                    else parameters += x;
                }

                return 0;
            }
            catch { return 3; }
        }


        // Компилирует код
        int Compile(class_File file, ref string errors)
        {
            errors = "";

            // 1. Проверяем наличие файла
            if (!File.Exists(file.dir + file.name + file.extention))
                return 1;

            // 2. Ищем путь к компилятору
            string compiler_path = "";
            int result = Get_Compiler_Path(file, ref compiler_path);
            if (result != 0) return result;

            // 3. Получаем параметры
            string parameters = "";
            result = Get_Compiler_Parameters(file, ref parameters);
            if (result != 0) return result;

            // Вызываем компиляцию
            ProcessStartInfo info = new ProcessStartInfo(compiler_path, parameters);
            info.CreateNoWindow = true;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;

            Process comp = new Process();
            comp.StartInfo = info;
            comp.Start();

            // Only standard error is returned as the error text; standard output is read in the
            // background and dropped, so its pipe cannot fill. A nonzero compiler exit code is not
            // checked.
            comp.BeginOutputReadLine();
            errors = comp.StandardError.ReadToEnd();
            comp.WaitForExit();
            comp.Dispose();
            return 0;
        }
    }
}

/*
 * Connects the controls of a problem-editing form to an editable class_Problem record, checks the
 * values entered, and writes them back to the database and to the problem's folder under
 * ProblemSet. Load_Problem loads two copies of the same problem: one that the handlers edit and
 * one kept as it was loaded. It then subscribes the control handlers and fills the controls; Close
 * unsubscribes them and locks the controls again. Each edit handler copies a control's value into
 * the editable copy and calls Show_Problem, which reruns Check_Problem_Show to colour failing
 * fields and record whether the problem is correct. Save_Problem copies the checker and statement,
 * updates the problems, topics and tags tables, and moves the folder when the name changed.
 * Load_Problem must run before any other member that touches the problem.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;

namespace Protest
{
    /// <summary>
    /// Holds references to controls created elsewhere and changes their text, colours, items,
    /// enabled and read-only state, and event subscriptions.
    /// </summary>
    class class_Problem_Edition
    {
        class_Database mydb;
        /// <summary>
        /// Validation colours: RED marks a failing field and WHITE a passing one. ORANGE marks a
        /// non-empty tag box, and BLUE marks the checker button after a file was picked.
        /// </summary>
        Color RED;
        Color WHITE;
        Color ORANGE;
        Color BLUE;
        TextBox textBoxName, textBoxCaption, textBoxInputFile, textBoxOutputFile, textBoxTimeLimit, textBoxMemoryLimit;
        ComboBox comboBoxCheckers;
        ToolStripComboBox toolComboBoxDifficulty;
        CheckBox checkBoxStandart;
        Button buttonSelectChecker;
        TextBox textBoxMaxScore;
        FlowLayoutPanel panelTags;
        RichTextBox richStatement;
        /// <summary>
        /// Id of the loaded problem, used as the key in the UPDATE and in the tags statements of
        /// Save_Problem.
        /// </summary>
        int problem_id;
        /// <summary>
        /// The handlers edit problem, while _problem stays as loaded. _problem supplies the old
        /// name and the old checker name and extension, which locate the existing folder and files
        /// and let the name match its own database row.
        /// </summary>
        class_Problem problem, _problem;
        /// <summary>
        /// Reentrancy guard. Show_Problem(true) sets control texts, which fire TextChanged handlers
        /// that call Show_Problem again; while this is true, those nested calls return at once.
        /// </summary>
        bool showing;
        class_Settings settings;

        /// <summary>
        /// Stores the controls and builds the colours only. It subscribes no handlers and loads no
        /// problem, so problem stays null until Load_Problem runs.
        /// </summary>
        public class_Problem_Edition(class_Database mydb, TextBox textBoxName, TextBox textBoxCaption, TextBox textBoxInputFile, TextBox textBoxOutputFile, TextBox textBoxTimeLimit, TextBox textBoxMemoryLimit, ComboBox comboBoxCheckers, CheckBox checkBoxStandart, Button buttonSelectChecker, TextBox textBoxMaxScore, RichTextBox richStatement, FlowLayoutPanel panelTags, ToolStripComboBox toolComboBoxDifficulty, class_Settings _settings)
        {
            settings = _settings;

            RED = Color.FromArgb(255, 100, 100);
            WHITE = Color.FromArgb(255, 255, 255);
            ORANGE = Color.FromArgb(255, 128, 0);
            BLUE = Color.FromArgb(200, 220, 255);

            this.mydb = mydb;
            this.textBoxName = textBoxName;
            this.textBoxCaption = textBoxCaption;
            this.textBoxInputFile = textBoxInputFile;
            this.textBoxOutputFile = textBoxOutputFile;
            this.textBoxTimeLimit = textBoxTimeLimit;
            this.textBoxMemoryLimit = textBoxMemoryLimit;
            this.comboBoxCheckers = comboBoxCheckers;
            this.toolComboBoxDifficulty = toolComboBoxDifficulty;
            this.checkBoxStandart = checkBoxStandart;
            this.buttonSelectChecker = buttonSelectChecker;
            this.textBoxMaxScore = textBoxMaxScore;
            this.richStatement = richStatement;
            this.panelTags = panelTags;
            this.showing = false;

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal: it's becomes
        /// it''s. A null value is returned unchanged.
        /// </summary>
        static string Escape_Sql(string value)
        {
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Builds one tag box. Its Tag holds the tag's index in problem, or -1 for the trailing
        /// "Add" placeholder, which keeps the default colour.
        /// </summary>
        public TextBox Get_New_Tag(string text, int index)
        {
            TextBox res_box = new TextBox();
            res_box.BorderStyle = BorderStyle.FixedSingle;
            res_box.Font = new Font("Microsoft Sans Serif", 9.25f);
            res_box.TextAlign = HorizontalAlignment.Center;
            res_box.MaxLength = 10;
            res_box.MinimumSize = new Size(30, 18);
            res_box.Tag = index;
            if (index != -1)
                res_box.BackColor = ORANGE;
            // The text is set before the handlers below are attached, so the initial text does not
            // reach TagTextChanged and adds no tag.
            res_box.Text = text;
            res_box.TextChanged += new EventHandler(TagTextChanged);
            res_box.DoubleClick += new EventHandler(TagDoubleClick);
            res_box.Leave += new EventHandler(Tag_Leave);
            Size TextSize = TextRenderer.MeasureText(res_box.Text, res_box.Font);
            // The width is the measured text plus 2 pixels and never under 30: text measuring 50
            // px gives 52, and text measuring 12 px gives 30.
            res_box.Width = Math.Max(30, TextSize.Width + 2);
            return res_box;
        }

        /// <summary>
        /// When focus leaves a box that is empty, or whose text equals that of any other box in the
        /// panel (the "Add" placeholder included), its tag is set to an empty string and the box is
        /// removed. Show_Problem, Load_Problem and Save_Problem all skip empty tags.
        /// </summary>
        public void Tag_Leave(object sender, EventArgs e)
        {
            bool unique = true;
            // The loop stops at the first other box with the same text.
            for (int i = 0; (i < panelTags.Controls.Count) && (unique != false); i++)
                if ((panelTags.Controls[i] != (sender as TextBox)) && (panelTags.Controls[i].Text == (sender as TextBox).Text))
                    unique = false;

            if ((((sender as TextBox).Text == "")) || (!unique))
            {
                problem.Set_Tag((int)(sender as TextBox).Tag, "");

                panelTags.Controls.Remove((sender as TextBox));
            }
        }

        /// <summary>
        /// Double-clicking a real tag removes it the same way as Tag_Leave. The placeholder, with
        /// index -1, ignores double-clicks.
        /// </summary>
        public void TagDoubleClick(object sender, EventArgs e)
        {
            if ((int)(sender as TextBox).Tag != -1)
            {
                problem.Set_Tag((int)(sender as TextBox).Tag, "");

                panelTags.Controls.Remove((sender as TextBox));
            }
        }

        /// <summary>
        /// The first edit of the placeholder turns it into a real tag: Add_Tag returns the tag's
        /// index, which is stored in Tag, and a new placeholder is appended after it. Later edits
        /// overwrite the tag through Set_Tag. Empty text turns the box white and any other text
        /// orange, and the width is recomputed as in Get_New_Tag.
        /// </summary>
        public void TagTextChanged(object sender, EventArgs e)
        {
            int p;
            if ((int)(sender as TextBox).Tag == -1)
            {
                p = problem.Add_Tag((sender as TextBox).Text);
                (sender as TextBox).Tag = p;
                panelTags.Controls.Add(Get_New_Tag(settings.translateString("Add"), -1));
            }
            else
            {
                    problem.Set_Tag((int)(sender as TextBox).Tag, (sender as TextBox).Text);
            }

            if ((sender as TextBox).Text == "")
                (sender as TextBox).BackColor = Color.White;
            else
                (sender as TextBox).BackColor = ORANGE;

            Size TextSize = TextRenderer.MeasureText((sender as TextBox).Text, (sender as TextBox).Font);
            (sender as TextBox).Width = Math.Max(30, TextSize.Width + 2);
        }

        void checkBoxStandart_CheckedChanged(object sender, EventArgs e)
        {
            // These lines invert the controls' current Enabled state; they do not derive it from
            // Checked.
            comboBoxCheckers.Enabled = !comboBoxCheckers.Enabled;
            buttonSelectChecker.Enabled = !buttonSelectChecker.Enabled;

            // The selected file name is captured before the reload, because
            // Update_Standart_Checkers clears the items.
            string sel_el = "";
            if (comboBoxCheckers.SelectedIndex != -1)
                sel_el = comboBoxCheckers.SelectedItem.ToString();

            this.Update_Standart_Checkers(comboBoxCheckers);

            // This reselects the same file name if it is still listed. Otherwise it picks the
            // first file, and on an empty list the index becomes -1.
            int id = -1;
            for (int i = 0; (i < comboBoxCheckers.Items.Count) && (id == -1); i++)
                if (comboBoxCheckers.Items[i].ToString() == sel_el)
                    id = i;
            if ((id == -1) && (comboBoxCheckers.Items.Count > 0))
                id = 0;

            // When this changes the selection, it fires comboBoxCheckers_SelectedIndexChanged,
            // which stores that file in problem before the standard flag below is set.
            comboBoxCheckers.SelectedIndex = id;


            problem.Set_Standart_Checker(checkBoxStandart.Checked);
            Show_Problem(false);
        }

        /// <summary>
        /// Splits the selected file name at its last dot: "wcmp.exe" gives the name "wcmp" and the
        /// extension ".exe". With no dot, LastIndexOf returns -1 and both Substring calls throw.
        /// The catches then use the whole text as the name and an empty extension.
        /// </summary>
        void comboBoxCheckers_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                problem.Set_Standart_Checker_Name(comboBoxCheckers.SelectedItem.ToString().Substring(0, comboBoxCheckers.SelectedItem.ToString().LastIndexOf('.')));
            }
            catch
            {
                problem.Set_Standart_Checker_Name(comboBoxCheckers.SelectedItem.ToString());
            }
            try
            {
                problem.Set_Standart_Checker_Extention(comboBoxCheckers.SelectedItem.ToString().Substring(comboBoxCheckers.SelectedItem.ToString().LastIndexOf('.')));
            }
            catch
            {
                problem.Set_Standart_Checker_Extention("");
            }
            Show_Problem(false);
        }

        /// <summary>
        /// Lets the user pick a custom checker, starting in the folder named after the problem's
        /// loaded name. On OK, the directory, the name without extension and the extension with its
        /// dot are stored separately, and the button shows the file name in blue. Show_Problem is
        /// not called here, so the checker colour is next recomputed on the following edit.
        /// </summary>
        void buttonSelectChecker_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = "";
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = true;
            dialog.AutoUpgradeEnabled = true;
            dialog.ValidateNames = true;
            dialog.Filter = "All |*.*";
            dialog.InitialDirectory = (Application.StartupPath + @"\ProblemSet\" + _problem.Get_Name());

            if ((dialog.ShowDialog() == DialogResult.OK) && (dialog.FileName.Length > 0))
            {
                problem.Set_Checker_Dir(Path.GetDirectoryName(dialog.FileName));
                problem.Set_Checker_Name(Path.GetFileNameWithoutExtension(dialog.FileName));
                problem.Set_Checker_Extention(Path.GetExtension(dialog.FileName));
                buttonSelectChecker.Text = Path.GetFileName(dialog.FileName);
                buttonSelectChecker.BackColor = BLUE;
            }
        }

        /// <summary>
        /// Each keystroke stores the name and reruns validation, which includes a database query
        /// for problems with that name.
        /// </summary>
        void textBoxName_TextChanged(object sender, EventArgs e)
        {
            problem.Set_Name((sender as TextBox).Text);
            Show_Problem(false);
        }

        /// <summary>
        /// The text is parsed as Int32, and anything that is not a positive number in range stores
        /// 0. "1000" gives 1000, "-5" gives 0, "abc" gives 0, and "3000000000" gives 0 after an
        /// OverflowException. The box keeps what was typed until Leave.
        /// </summary>
        void textBoxTimeLimit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32((sender as TextBox).Text) > 0)
                    problem.Set_Time_Limit(Convert.ToInt32((sender as TextBox).Text));
                else
                    problem.Set_Time_Limit(0);
            }
            catch
            {
                problem.Set_Time_Limit(0);
            }
            Show_Problem(false);
        }

        void textBoxCaption_TextChanged(object sender, EventArgs e)
        {
            problem.Set_Caption((sender as TextBox).Text);
            Show_Problem(false);
        }

        /// <summary>
        /// Input and output file names are stored as typed; Check_Problem_Show only requires them
        /// to be non-empty.
        /// </summary>
        void textBoxInputFile_TextChanged(object sender, EventArgs e)
        {
            problem.Set_Input_File((sender as TextBox).Text);
            Show_Problem(false);
        }

        void textBoxOutputFile_TextChanged(object sender, EventArgs e)
        {
            problem.Set_Output_File((sender as TextBox).Text);
            Show_Problem(false);
        }

        /// <summary>
        /// Same rule as the time limit, but parsed as Int64, so values above the Int32 range are
        /// kept.
        /// </summary>
        void textBoxMemoryLimit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt64((sender as TextBox).Text) > 0)
                    problem.Set_Memory_Limit(Convert.ToInt64((sender as TextBox).Text));
                else
                    problem.Set_Memory_Limit(0);
            }
            catch
            {
                problem.Set_Memory_Limit(0);
            }
            Show_Problem(false);
        }

        /// <summary>
        /// The maximum score follows the time-limit rule, parsed as Int32.
        /// </summary>
        void textBoxMaxScore_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32((sender as TextBox).Text) > 0)
                    problem.Set_Max_Score(Convert.ToInt32((sender as TextBox).Text));
                else
                    problem.Set_Max_Score(0);
            }
            catch
            {
                problem.Set_Max_Score(0);
            }
            Show_Problem(false);
        }

        /// <summary>
        /// Leave replaces the typed text with the stored value, so "abc" or "-5" shows as "0". That
        /// assignment fires TextChanged once more, and then Show_Problem(true) reloads every
        /// control from problem.
        /// </summary>
        void textBoxTimeLimit_Leave(object sender, EventArgs e)
        {
            (sender as TextBox).Text = problem.Get_Time_Limit().ToString();
            Show_Problem(true);
        }

        void textBoxMemoryLimit_Leave(object sender, EventArgs e)
        {
            (sender as TextBox).Text = problem.Get_Memory_Limit().ToString();
            Show_Problem(true);
        }

        void textBoxMaxScore_Leave(object sender, EventArgs e)
        {
            (sender as TextBox).Text = problem.Get_Max_Score().ToString();
            Show_Problem(true);
        }

        public int Get_Problem_id()
        {
            return problem_id;
        }

        /// <summary>
        /// With refresh false, this only revalidates. With true, it first reloads every field from
        /// problem; setting each text fires its handler, which writes the same value back, and the
        /// showing flag stops the handler's nested Show_Problem call.
        /// </summary>
        public void Show_Problem(bool refresh)
        {
            if (showing)
                return;
            showing = true;

            if (refresh)
            {
                textBoxName.Text = problem.Get_Name();
                textBoxCaption.Text = problem.Get_Caption();
                textBoxInputFile.Text = problem.Get_Input_File();
                textBoxOutputFile.Text = problem.Get_Output_File();


                textBoxTimeLimit.Text = problem.Get_Time_Limit().ToString();
                textBoxMemoryLimit.Text = problem.Get_Memory_Limit().ToString();

                // This reselects the standard checker by name plus extension. If that file is not
                // listed, the first file is chosen and, through
                // comboBoxCheckers_SelectedIndexChanged, becomes the problem's standard checker.
                Update_Standart_Checkers(comboBoxCheckers);

                int id = -1;
                for (int i = 0; (i < comboBoxCheckers.Items.Count) && (id == -1); i++)
                    if (comboBoxCheckers.Items[i].ToString() == (problem.Get_Standart_Checker_Name() + problem.Get_Standart_Checker_Extention()))
                        id = i;
                if ((id == -1) && (comboBoxCheckers.Items.Count > 0))
                    id = 0;

                comboBoxCheckers.SelectedIndex = id;
                // Setting Checked fires checkBoxStandart_CheckedChanged only when the value
                // differs. That handler toggles the enabled states and refills the list again.
                checkBoxStandart.Checked = problem.Get_Standart_Checker();
                textBoxMaxScore.Text = problem.Get_Max_Score().ToString();

                // The tag boxes are rebuilt from scratch: one per non-empty tag, keeping its
                // index, plus a trailing placeholder.
                panelTags.Controls.Clear();
                for (int i = 0; i < problem.Get_N(); i++)
                    if (problem.Get_Tag(i) != "")
                        panelTags.Controls.Add(Get_New_Tag(problem.Get_Tag(i), i));
                panelTags.Controls.Add(Get_New_Tag(settings.translateString("Add"), -1));
            }
            // The correctness flag is recomputed on every call, whether or not the fields were
            // refreshed.
            problem.Set_Correct(Check_Problem_Show());

            showing = false;
        }

        /// <summary>
        /// Returns the id of the first topic row whose caption equals topic, parsed after trimming.
        /// It expects at least one matching row, because indexing an empty result throws.
        /// </summary>
        public int Get_Topic_Id(string topic)
        {
            string sql = "SELECT [id] FROM [topics] WHERE [caption] = '" + Escape_Sql(topic.ToString()) + "';";
            DataRow[] dr = mydb.drExecute(sql);
            return Convert.ToInt32(dr[0]["id"].ToString().Trim());
        }

        /// <summary>
        /// Rejects names unfit for one folder under ProblemSet: "." and "..", or any name
        /// containing \ / : * ? " &lt; &gt; |. "sum" gives false, and "a/b" or "a:b" gives true.
        /// The empty string gives false here; Check_Problem_Show tests emptiness separately.
        /// </summary>
        public bool Bad_Folder(string folder)
        {
            // "." and ".." name the ProblemSet folder itself and the program's folder.
            if (folder == "." || folder == "..")
                return true;
            for (int i = 0; i < folder.Length; i++)
            {
                switch (folder[i])
                {
                    case '\\':
                    case '/':
                    case ':':
                    case '*':
                    case '?':
                    case '\"':
                    case '<':
                    case '>':
                    case '|':
                        return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Computes nine conditions, colours the matching controls, and returns true only when all
        /// nine hold. The file names and numbers are read from the text boxes rather than from
        /// problem, so they reflect what is typed. The statement check has no coloured control.
        /// Each call runs one database query and checks that two files exist.
        /// </summary>
        public bool Check_Problem_Show()
        {
            bool isName = true;
            // Name and caption
            if (problem.Get_Name() == "")
                isName = false;
            if (Bad_Folder(problem.Get_Name()))
                isName = false;

            // The name passes with no matching row, or with exactly one row when the name is
            // unchanged from the loaded one, since that row is this problem. Example: renaming
            // "sum" to "max" while another problem is called "max" gives cnt 1 with differing
            // names, so the name turns red.
            string sql = "SELECT [name] FROM [problems] WHERE [name]='" + Escape_Sql(problem.Get_Name()) + "';";
            DataRow[] dr = mydb.drExecute(sql);
            
            int cnt = 0;  
            // If drExecute yields null, the foreach throws and the empty catch leaves cnt at 0, so
            // the name is treated as unused.
            try
            {
                foreach (DataRow desRow in dr)
                    cnt += 1; 
            }
            catch
            { }

            isName &= (cnt == 0) || ((cnt == 1) && (_problem.Get_Name() == problem.Get_Name()));

            // The caption must be non-empty. The statement check that follows joins path,
            // statement name and extension as they are, adding no separator.
            bool isCaption = (problem.Get_Caption() != "");

            // Statement
            bool isStatement = File.Exists(problem.Get_Path() + problem.Get_Statement() + problem.Get_Statement_Extention());

            // InputFile, OutputFile
            bool isInputFile = true;
            if (textBoxInputFile.Text.Length == 0)
                isInputFile = false;
            bool isOutputFile = true;
            if (textBoxOutputFile.Text.Length == 0)
                isOutputFile = false;

            // Time limit demands
            bool isTimeLimit = true;
            // The numbers are parsed again with the handlers' rules, so a value the handlers
            // stored as 0 shows red here.
            try
            {
                isTimeLimit = Convert.ToInt32(textBoxTimeLimit.Text) > 0;
            }
            catch
            {
                isTimeLimit = false;
            }

            // Memory limit demands
            bool isMemoryLimit = true;
            try
            {
                isMemoryLimit = Convert.ToInt64(textBoxMemoryLimit.Text) > 0;
            }
            catch
            {
                isMemoryLimit = false;
            }

            // Max_score demands
            bool isMaxScore = true;
            try
            {
                isMaxScore = Convert.ToInt32(textBoxMaxScore.Text) > 0;
            }
            catch
            {
                isMaxScore = false;
            }

            // Checker demands
            bool isChecker = true;
            // A custom checker must exist at Checker_Dir\Name+Extension. A standard one must exist
            // in the standart_checkers folder under the program's startup folder.
            if (!problem.Get_Standart_Checker())
            {
                isChecker &= File.Exists(problem.Get_Checker_Dir() + @"\" + problem.Get_Checker_Name() + problem.Get_Checker_Extention());
            }
            else
            {
                isChecker &= File.Exists(Application.StartupPath + @"\standart_checkers\" + problem.Get_Standart_Checker_Name() + problem.Get_Standart_Checker_Extention());
            }

            if (!isName)
                textBoxName.BackColor = RED;
            else
                textBoxName.BackColor = WHITE;


            if (!isCaption)
                textBoxCaption.BackColor = RED;
            else
                textBoxCaption.BackColor = WHITE;

            if (!isInputFile)
                textBoxInputFile.BackColor = RED;
            else
                textBoxInputFile.BackColor = WHITE;

            if (!isOutputFile)
                textBoxOutputFile.BackColor = RED;
            else
                textBoxOutputFile.BackColor = WHITE;

            if (!isTimeLimit)
                textBoxTimeLimit.BackColor = RED;
            else
                textBoxTimeLimit.BackColor = WHITE;

            if (!isMemoryLimit)
                textBoxMemoryLimit.BackColor = RED;
            else
                textBoxMemoryLimit.BackColor = WHITE;

            if (!isMaxScore)
                textBoxMaxScore.BackColor = RED;
            else
                textBoxMaxScore.BackColor = WHITE;

            // Only the control for the active checker mode turns red, and the other is set white.
            // This also replaces the BLUE set after a file was picked.
            if (!isChecker)
            {
                if (problem.Get_Standart_Checker())
                {
                    comboBoxCheckers.BackColor = RED;
                    buttonSelectChecker.BackColor = WHITE;
                }
                else
                {
                    comboBoxCheckers.BackColor = WHITE;
                    buttonSelectChecker.BackColor = RED;
                }
            }
            else
            {
                comboBoxCheckers.BackColor = WHITE;
                buttonSelectChecker.BackColor = WHITE;
            }

            // The name check (isName) also counts toward the result, so an empty, clashing or badly
            // formed name makes the problem incorrect.
            if (isName && isCaption && isStatement && isChecker && isInputFile && isOutputFile && isMemoryLimit && isTimeLimit && isMaxScore)
                return isChecker;
            else
                return false;
        }

        /// <summary>
        /// Clears the given combo box and fills it with the names, extensions included, of the
        /// files directly in standart_checkers, in the order GetFiles returns them. Subfolders are
        /// not listed, and a missing folder makes GetFiles throw DirectoryNotFoundException.
        /// </summary>
        void Update_Standart_Checkers(Object sender)
        {
            (sender as ComboBox).Items.Clear();
            (sender as ComboBox).Refresh();

            DirectoryInfo di = new DirectoryInfo(Application.StartupPath + @"\standart_checkers\");
            FileInfo[] rgFiles = di.GetFiles();
            foreach (FileInfo fi in rgFiles)
            {
                (sender as ComboBox).Items.Add(fi.Name);
            }
        }

        /// <summary>
        /// Makes the controls editable and subscribes the handlers. Each call adds one more
        /// subscription per handler and Close removes one, so the two calls must be paired.
        /// </summary>
        public void Load_Problem(int problem_id)
        {
            textBoxName.ReadOnly = false;
            textBoxCaption.ReadOnly = false;
            textBoxInputFile.ReadOnly = false;
            textBoxOutputFile.ReadOnly = false;
            textBoxTimeLimit.ReadOnly = false;
            textBoxMemoryLimit.ReadOnly = false;
            textBoxMaxScore.ReadOnly = false;
            richStatement.ReadOnly = false;
            
            checkBoxStandart.CheckedChanged += new EventHandler(checkBoxStandart_CheckedChanged);
            buttonSelectChecker.Click += new EventHandler(buttonSelectChecker_Click);
            textBoxName.TextChanged += new EventHandler(textBoxName_TextChanged);
            textBoxCaption.TextChanged += new EventHandler(textBoxCaption_TextChanged);
            textBoxInputFile.TextChanged += new EventHandler(textBoxInputFile_TextChanged);
            textBoxOutputFile.TextChanged += new EventHandler(textBoxOutputFile_TextChanged);
            textBoxTimeLimit.TextChanged += new EventHandler(textBoxTimeLimit_TextChanged);
            textBoxTimeLimit.Leave += new EventHandler(textBoxTimeLimit_Leave);
            textBoxMemoryLimit.TextChanged += new EventHandler(textBoxMemoryLimit_TextChanged);
            textBoxMemoryLimit.Leave += new EventHandler(textBoxMemoryLimit_Leave);
            textBoxMaxScore.TextChanged += new EventHandler(textBoxMaxScore_TextChanged);
            textBoxMaxScore.Leave += new EventHandler(textBoxMaxScore_Leave);
            comboBoxCheckers.SelectedIndexChanged += new EventHandler(comboBoxCheckers_SelectedIndexChanged);

            this.problem_id = problem_id;
            // Both copies are created before any text is set, because setting texts fires handlers
            // that use problem and _problem.
            problem = new class_Problem(mydb, problem_id);
            _problem = new class_Problem(mydb, problem_id);
            // The custom checker directory starts as the problem's own folder. When the stored
            // checker name is checker, this path matches the one Save_Problem writes to, and the
            // copy there is skipped.
            problem.Set_Checker_Dir(System.IO.Path.Combine(Application.StartupPath, "ProblemSet", problem.Get_Name()));

            // These assignments run the TextChanged handlers just subscribed, which write the same
            // values back and revalidate.
            textBoxName.Text = problem.Get_Name();
            textBoxCaption.Text = problem.Get_Caption();
            textBoxInputFile.Text = problem.Get_Input_File();
            textBoxOutputFile.Text = problem.Get_Output_File();
            textBoxMemoryLimit.Text = problem.Get_Memory_Limit().ToString();
            textBoxTimeLimit.Text = problem.Get_Time_Limit().ToString();
            textBoxMaxScore.Text = problem.Get_Max_Score().ToString();
            // The button shows the stored checker name without its extension.
            buttonSelectChecker.Text = problem.Get_Checker_Name();
            // The difficulty is shown through translateString, and Save_Problem stores it back
            // through translateStringBack.
            toolComboBoxDifficulty.Text = settings.translateString(problem.Get_Difficulty());

            // Load statement
            try
            {
                // A missing or unreadable statement.rtf leaves the box empty.
                richStatement.LoadFile(Path.Combine(Application.StartupPath, "ProblemSet", problem.Get_Name(), "statement.rtf"));
            }
            catch
            { richStatement.Clear(); }

            panelTags.Controls.Clear();
            for (int i = 0; i < problem.Get_N(); i++)
            {
                string t = problem.Get_Tag(i);
                if (t != "")
                    panelTags.Controls.Add(Get_New_Tag(t, i));
            }
            panelTags.Controls.Add(Get_New_Tag(settings.translateString("Add"), -1));

            Update_Standart_Checkers(comboBoxCheckers);

            // When this changes the selection, it fires comboBoxCheckers_SelectedIndexChanged,
            // which sets the problem's standard checker name and extension to the first listed
            // file and replaces the stored ones.
            if (comboBoxCheckers.Items.Count > 0)
                comboBoxCheckers.SelectedIndex = 0;
        }

        /// <summary>
        /// Locks the controls, removes the handlers added by Load_Problem and resets the colours.
        /// Checked is set to false before its handler is removed, so if the box was checked,
        /// checkBoxStandart_CheckedChanged runs once more, toggles the enabled states and stores
        /// false into problem.
        /// </summary>
        public void Close()
        {
            textBoxName.ReadOnly = true;
            textBoxCaption.ReadOnly = true;
            textBoxInputFile.ReadOnly = true;
            textBoxOutputFile.ReadOnly = true;
            textBoxTimeLimit.ReadOnly = true;
            textBoxMemoryLimit.ReadOnly = true;
            textBoxMaxScore.ReadOnly = true;
            richStatement.ReadOnly = true;
            checkBoxStandart.Checked = false;

            // Removing with a new delegate works because delegates to the same method on the same
            // instance compare equal.
            checkBoxStandart.CheckedChanged -= new EventHandler(checkBoxStandart_CheckedChanged);
            buttonSelectChecker.Click -= new EventHandler(buttonSelectChecker_Click);
            textBoxName.TextChanged -= new EventHandler(textBoxName_TextChanged);
            textBoxCaption.TextChanged -= new EventHandler(textBoxCaption_TextChanged);
            textBoxInputFile.TextChanged -= new EventHandler(textBoxInputFile_TextChanged);
            textBoxOutputFile.TextChanged -= new EventHandler(textBoxOutputFile_TextChanged);
            textBoxTimeLimit.TextChanged -= new EventHandler(textBoxTimeLimit_TextChanged);
            textBoxTimeLimit.Leave -= new EventHandler(textBoxTimeLimit_Leave);
            textBoxMemoryLimit.TextChanged -= new EventHandler(textBoxMemoryLimit_TextChanged);
            textBoxMemoryLimit.Leave -= new EventHandler(textBoxMemoryLimit_Leave);
            textBoxMaxScore.TextChanged -= new EventHandler(textBoxMaxScore_TextChanged);
            textBoxMaxScore.Leave -= new EventHandler(textBoxMaxScore_Leave);
            comboBoxCheckers.SelectedIndexChanged -= new EventHandler(comboBoxCheckers_SelectedIndexChanged);
            
            textBoxName.BackColor = WHITE;
            textBoxCaption.BackColor = WHITE;
            textBoxInputFile.BackColor = WHITE;
            textBoxOutputFile.BackColor = WHITE;
            textBoxTimeLimit.BackColor = WHITE;
            textBoxMemoryLimit.BackColor = WHITE;
            textBoxMaxScore.BackColor = WHITE;
            comboBoxCheckers.BackColor = WHITE;
            buttonSelectChecker.BackColor = WHITE;
        }

        void CopyDir(string FromDir, string ToDir)
        { // copy an entire directory 
            Directory.CreateDirectory(ToDir); // if the destination directory doesn't exist, create it 
            foreach (string s1 in Directory.GetFiles(FromDir)) // foreach file in the directory 
            {
                string s2 = ToDir + "\\" + Path.GetFileName(s1);
                // File.Copy without overwrite throws if the target file exists; Save_Problem
                // deletes the target folder before calling CopyDir.
                File.Copy(s1, s2);
            } // copy that file 
            foreach (string s in Directory.GetDirectories(FromDir))  // foreach directory in the directory 
                CopyDir(s, ToDir + @"\" + Path.GetFileName(s         ));
        } // copy that directory - recursively 

        /// <summary>
        /// Every folder path uses the loaded name until the last step, because the folder is
        /// renamed at the end. Files written into the old folder move with it.
        /// </summary>
        public void Save_Problem()
        {
            problem.Set_Difficulty(settings.translateStringBack(toolComboBoxDifficulty.Text));

            string dest_folder = Application.StartupPath + @"\ProblemSet\" + _problem.Get_Name();
            // The checker is copied when standard mode is on, or when the custom path differs from
            // dest_folder\checker plus the old extension. Slashes are normalized so that the
            // separator style does not matter. The old checker file named by _problem is deleted
            // first; File.Delete does nothing if that file is missing. The target is always named
            // checker plus the new extension, and overwrite is allowed.
            if ((problem.Get_Standart_Checker())
                || ((problem.Get_Checker_Dir() + @"\" + problem.Get_Checker_Name() + problem.Get_Checker_Extention()).Replace('\\', '/') != (dest_folder + @"\checker" + _problem.Get_Checker_Extention()).Replace('\\', '/')))
            {
                File.Delete(dest_folder + @"\" + _problem.Get_Checker_Name() + _problem.Get_Checker_Extention());
                if (problem.Get_Standart_Checker())
                {
                    // In standard mode, the problem takes the standard file's name and extension,
                    // so the extension saved below matches the copied file.
                    problem.Set_Checker_Name(problem.Get_Standart_Checker_Name());
                    problem.Set_Checker_Extention(problem.Get_Standart_Checker_Extention());
                }
                if (problem.Get_Standart_Checker())
                {
                    File.Copy(Application.StartupPath + @"\standart_checkers\" + problem.Get_Standart_Checker_Name() + problem.Get_Standart_Checker_Extention(), dest_folder + @"\checker" + problem.Get_Standart_Checker_Extention(), true);
                }
                else
                {
                    File.Copy(problem.Get_Checker_Dir() + @"\" + problem.Get_Checker_Name() + problem.Get_Checker_Extention(), dest_folder + @"\checker" + problem.Get_Checker_Extention(), true);
                }
            }
            // The statement is saved into the folder under the loaded name and is carried along if
            // the folder is moved below.
            richStatement.SaveFile(Application.StartupPath + @"\ProblemSet\" + _problem.Get_Name() + @"\statement.rtf");

            // The UPDATE stores only the checker extension, not its name. Numbers go in unquoted
            // and text is escaped.
            string sql = "UPDATE [problems] SET [name] = '" + Escape_Sql(problem.Get_Name())
                + "', [caption] = '" + Escape_Sql(problem.Get_Caption())
                + "', [max_score] = " + problem.Get_Max_Score().ToString()
                + ", [memory_limit] = " + problem.Get_Memory_Limit().ToString()
                + ", [time_limit] = " + problem.Get_Time_Limit().ToString()
                + ", [input_file] = '" + Escape_Sql(problem.Get_Input_File())
                + "', [output_file] = '" + Escape_Sql(problem.Get_Output_File())
                + "', [checker_extention] = '" + Escape_Sql(problem.Get_Checker_Extention())
                + "', [difficulty] = '" + Escape_Sql(problem.Get_Difficulty())
                + "' WHERE [id] = " + problem_id.ToString() + ";";
            mydb.iExecuteNonQuery(sql, 1);

            // This first pass makes sure each non-empty tag has a topics row. The query runs again
            // for each tag after earlier inserts, so a tag repeated within the problem creates
            // only one row.
            for (int i = 0; i < problem.Get_N(); i++)
            {
                string t = problem.Get_Tag(i);
                if (t == "")
                    continue;
                int topic = 0;
                sql = "SELECT [id] FROM [topics] WHERE [caption]='" + Escape_Sql(t) + "';";
                DataRow[] dr = mydb.drExecute(sql);
                try
                {
                    foreach (DataRow dr1 in dr)
                        topic += 1;
                }
                catch
                {
                }
                if (topic == 0)
                {
                    sql = "INSERT INTO [topics] ([caption]) VALUES ('" + Escape_Sql(t) + "');";
                    mydb.iExecuteNonQuery(sql, 1);
                }
            }

            // All of this problem's tag links are deleted and rebuilt. The topics pass must come
            // first so that each lookup below finds an id.
            sql = "DELETE FROM [tags] WHERE [problem_id] = " + problem_id + ";";
            mydb.iExecuteNonQuery(sql, 1);

            for (int i = 0; i < problem.Get_N(); i++)
            {
                string t = problem.Get_Tag(i);
                if (t == "")
                    continue;
                // If the lookup returns no row, topic stays 0 and the link is inserted with
                // topic_id 0. With several matching rows, the last id wins.
                int topic = 0;
                sql = "SELECT [id] FROM [topics] WHERE [caption]='" + Escape_Sql(t) + "';";
                DataRow[] dr = mydb.drExecute(sql);
                try
                {
                    foreach (DataRow dr1 in dr)
                    {
                        topic = Convert.ToInt32(dr1["id"].ToString().Trim());
                    }
                }
                catch
                {
                }
                sql = "INSERT INTO [tags] ([problem_id], [topic_id]) VALUES (" + problem_id + ", " + topic + ");";
                mydb.iExecuteNonQuery(sql, 1);
            }

            // On a rename, any folder already at the new name is deleted with its contents. The
            // old folder is then copied there recursively and deleted.
            if (_problem.Get_Name() != problem.Get_Name())
            {
                string new_dir = Application.StartupPath + @"\ProblemSet\" + problem.Get_Name();
                string old_dir = Application.StartupPath + @"\ProblemSet\" + _problem.Get_Name();

                if (Directory.Exists(new_dir))
                    Directory.Delete(new_dir, true);

                CopyDir(old_dir, new_dir);

                Directory.Delete(old_dir, true);
            }
        }
    }
}

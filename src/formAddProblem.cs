/*
 * Turns folders ticked in a drive tree into queued problems, lets each queued problem be edited,
 * and hands the queue on for adding. Checking a tree node builds a class_Problem from the defaults
 * in the left group box and passes it to Problem_Addition, which also receives the grid, the tree
 * and the right-hand controls. Selecting a grid row shows that problem, and each edit in a control
 * suffixed 2 is written back to the problem found by the selected row index. The left-hand
 * defaults are saved to SettingsFormAddProblems.Default on every change and reloaded in the Load
 * handler. The constructor must create Problem_Addition before Load runs, because filling the
 * default boxes there fires handlers that call it.
 */
namespace Protest
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class formAddProblem : Form
    {
        #region Components

        private IContainer           components;
        /// <summary>
        /// Built in the constructor from the tree, the grid and every right-hand control. Handlers
        /// reach queued problems only through it, using the selected grid row index, so its problem
        /// order must match the row order.
        /// </summary>
        private class_Problem_Addition Problem_Addition;

        private Color RED;
        private Color WHITE;
        private Color ORANGE;
        /// <summary>
        /// Opened on protest.sqlite in the application's startup folder and handed only to
        /// Problem_Addition.
        /// </summary>
        private class_Database mydb;
        /// <summary>
        /// Used here for translateString on drive labels and for Rename on the finished form.
        /// </summary>
        private class_Settings settings;

        public ImageList            imageList1;
        public Panel                panelAddProblem;
        public TreeView             treeView1;
        public Panel                panelProblemParameters;
        /// <summary>
        /// Controls ending in 2 live in panelProblemParameters and edit the problem in the selected
        /// grid row. The same names without the suffix live in groupBoxProblemParameters and hold
        /// the defaults applied when a folder is checked.
        /// </summary>
        public TextBox              textBoxAnsPattern2;
        public Label                labelAnsPattern2;
        public TextBox              textBoxTestPattern2;
        public Label                labelTestPattern2;
        public CheckBox             checkBoxStandart2;
        public ComboBox             comboBoxCheckers2;
        public TextBox              textBoxOutputFile2;
        public Label                labelOutputFile2;
        public TextBox              textBoxInputFile2;
        public Label                labelInputFile2;
        public TextBox              textBoxChecker2;
        public Label                labelChecker2;
        public TextBox              textBoxTests2;
        public TextBox              textBoxStatement2;
        public Label                labelTests2;
        public Label                labelStatement2;
        public Label                labelTestsCount;
        /// <summary>
        /// Read-only in the designer and never written in this form; it is passed to
        /// Problem_Addition.
        /// </summary>
        public TextBox              textBoxTestsCount;
        public Button               buttonAddProblems;
        public TextBox              textBoxCaption;
        public TextBox              textBoxName;
        public Label                labelCaption;
        public Label                labelName;
        public Label                labelMemoryLimit;
        public Label                labelTimeLimit;
        public TextBox              textBoxMemoryLimit2;
        public TextBox              textBoxTimeLimit2;
        public GroupBox             groupBoxProblemParameters;
        public TextBox              textBoxAnsPattern;
        public Label                labelAnsPattern;
        public TextBox              textBoxTestPattern;
        public Label                labelTestPattern;
        public CheckBox             checkBoxStandart;
        public ComboBox             comboBoxCheckers;
        public TextBox              textBoxOutputFile;
        public Label                labelOutputFile;
        public TextBox              textBoxInputFile;
        public Label                labelInputFile;
        public TextBox              textBoxChecker;
        public Label                labelChecker;
        public TextBox              textBoxTests;
        public TextBox              textBoxStatement;
        public Label                labelTests;
        public Label                labelStatement;
        /// <summary>
        /// Passed to Problem_Addition; nothing in this form adds controls to it.
        /// </summary>
        private FlowLayoutPanel     panelTags;
        public TextBox              textBoxMaxScore2;
        public Label                labelMaxScore2;
        public TextBox              textBoxMaxScore;
        public Label                labelMaxScore;
        public Label                label1;
        public Label                label2;
        public TextBox              textBoxMemoryLimit;
        public TextBox              textBoxTimeLimit;
        public ComboBox             comboBoxDifficulty;
        public Label                labelDifficulty;
        /// <summary>
        /// Has one read-only column, single full-row selection and no user-added rows, so
        /// SelectedRows holds at most one row and every handler uses SelectedRows[0].
        /// </summary>
        private DataGridView        problemsList;
        private DataGridViewTextBoxColumn Problems;

        #endregion

        /// <summary>
        /// Order matters: InitializeComponent creates the controls, the checker list and tree are
        /// filled next, and only then is Problem_Addition built and given the controls and its
        /// initial state.
        /// </summary>
        public formAddProblem(class_Settings _settings)
        {
            this.InitializeComponent();
            settings = _settings;
            RED    = Color.FromArgb(255, 100, 100);
            WHITE  = Color.FromArgb(255, 255, 255);
            ORANGE = Color.FromArgb(255, 128, 0);

            // DropDownList limits both combo boxes to the file names loaded from the checker
            // folder, so no typed name can reach a problem.
            this.comboBoxCheckers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCheckers2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Update_Standart_Checkers(this.comboBoxCheckers);
            // When the folder holds no files, -1 leaves nothing selected, and AfterCheck then
            // leaves the standard checker name and extension empty.
            if (this.comboBoxCheckers.Items.Count > 0)
            {
                this.comboBoxCheckers.SelectedIndex = 0;
            }
            else
            {
                this.comboBoxCheckers.SelectedIndex = -1;
            }

            // Path.Combine with the startup folder means the database is found whatever the
            // current working directory is.
            this.mydb = new class_Database(Path.Combine(Application.StartupPath, "protest.sqlite"));

            // Each logical drive becomes a root node keyed by its root path. Its first-level
            // folders are added at once so the root shows an expand glyph before BeforeExpand
            // loads anything.
            string[] drives = Environment.GetLogicalDrives();
            int drivesAmount = 1;
            foreach (string dir in drives)
            {
                try
                {
                    TreeNode treenode = new TreeNode();
                    treenode.Name = dir;
                    treenode.Text = settings.translateString("Local disk") + " " + dir;
                    // Image 2 is localdriver.png in imageList1. The node is added before
                    // GetDirectories, so a drive that cannot be read, such as an empty removable
                    // drive, still appears with no children, and the empty catch moves on to the
                    // next drive.
                    this.treeView1.Nodes.Add(treenode.Name, treenode.Text, 2);                    
                    // drivesAmount - 1 is the index of the root just added, because drivesAmount
                    // starts at 1 and grows by one per drive whatever happens in the try. Tag -1
                    // is the starting value on every tree node; AfterCheck overwrites it with the
                    // test count.
                    this.treeView1.Nodes[drivesAmount - 1].Tag = -1;
                    FileInfo info = new FileInfo(dir);
                    string st = "";
                    string[] directories = Directory.GetDirectories(dir);
                    foreach (string dir2 in directories)
                    {
                        // Keeps the text after the last slash or backslash, so "C:\Windows" is
                        // shown as "Windows" while the full path stays the node key.
                        st = dir2.Substring(dir2.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                        // The full path is both the node key and its Name, which BeforeExpand
                        // passes to GetDirectories and AfterCheck uses as the problem path. Image
                        // 0 is the folder icon.
                        this.treeView1.Nodes[drivesAmount - 1].Nodes.Add(dir2, st, 0);
                        this.treeView1.Nodes[drivesAmount - 1].Nodes[this.treeView1.Nodes[drivesAmount - 1].Nodes.Count - 1].Tag = -1;
                    }
                }
                catch
                {
                }

                drivesAmount++;
            }
            // The tree's SelectedImageIndex is 0, so without this loop a selected drive would
            // switch to the folder icon. The loop tries letters A to Z (codes 65 to 90), and for
            // "C:\" the match comes at 67. Names that are not a single letter, a colon and a
            // backslash keep index 0.
            foreach (TreeNode driverNode in this.treeView1.Nodes)
            {
                for (int i = 65; i < 91; ++i)
                {
                    char letter = Convert.ToChar(i);
                    if (driverNode.Name == letter + ":\\")
                    {
                        driverNode.SelectedImageIndex = 2;
                    }
                }
            }
            // Must come after the tree is filled and before Load, because nearly every handler
            // below depends on this object.
            this.Problem_Addition = new class_Problem_Addition(mydb, treeView1, problemsList, textBoxName, textBoxCaption, textBoxStatement2, textBoxInputFile2, textBoxOutputFile2, textBoxTimeLimit2,
                                                               textBoxMemoryLimit2, textBoxChecker2, comboBoxCheckers2, checkBoxStandart2, textBoxMaxScore2, textBoxTests2, textBoxTestPattern2, textBoxAnsPattern2, textBoxTestsCount, 
                                                               comboBoxDifficulty, panelTags, settings);
            // Runs the same check that each default box's TextChanged handler repeats, here on the
            // values present before Load fills the boxes.
            this.Problem_Addition.Check_Standart_Parameters(textBoxInputFile, textBoxOutputFile, textBoxTimeLimit, textBoxMemoryLimit, textBoxTestPattern, textBoxAnsPattern, textBoxMaxScore, checkBoxStandart.Checked, comboBoxCheckers);
            // Starts with both flags false. After that, problemsList_SelectionChanged recomputes
            // them from the selection count.
            this.Problem_Addition.Set_Enable_For_Problem_Parameters(false, false);
            settings.Rename(this);
        }

        #region Standart useful methods
        /// <summary>
        /// Rebuilds the given combo box from the names of the files in standart_checkers under the
        /// startup folder, in the order GetFiles returns them. The folder must exist, because
        /// GetFiles throws otherwise and the callers have no catch. Clearing drops the current
        /// selection, so callers restore it themselves.
        /// </summary>
        private void Update_Standart_Checkers(Object sender)
        {
            (sender as ComboBox).Items.Clear();
            (sender as ComboBox).Refresh();
            DirectoryInfo dir = new DirectoryInfo(Application.StartupPath + "\\standart_checkers\\");
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                (sender as ComboBox).Items.Add(file.Name);
            }
        }
        /// <summary>
        /// Loads folders lazily, two levels ahead. First it adds any missing direct subfolder of
        /// the expanding node. Then it fills each childless child with that child's own subfolders,
        /// so the child shows an expand glyph too. The empty catches skip any directory that cannot
        /// be listed.
        /// </summary>
        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            int kol_other = 0;
            try
            {
                string[] dirs_other = Directory.GetDirectories(e.Node.Name);
                foreach (string dir in dirs_other)
                {
                    // kol_other counts directories in GetDirectories order, so a missing folder is
                    // inserted at its listing position. For folders A, B and C with only B
                    // present, A goes in at 0 and C goes in at 2, after B.
                    kol_other++;
                    string st_other = dir.Substring(dir.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                    // The string indexer looks the node up by key, which is the full path, so
                    // folders already loaded at startup or on an earlier expansion are not added
                    // twice.
                    if (e.Node.Nodes[dir] == null)
                    {
                        e.Node.Nodes.Insert(kol_other - 1, dir, st_other, 0);                        
                        // Index kol_other - 1 is the node just inserted.
                        e.Node.Nodes[kol_other - 1].Tag = -1;
                    }
                }
            }
            catch
            {
            }
            // Reset so that kol_other - 1 tracks the index of the node being visited in the next
            // loop.
            kol_other = 0;            
            foreach(TreeNode node in e.Node.Nodes)
            {
                kol_other++;
                // Only childless nodes are scanned, so expanding again does not duplicate
                // grandchildren. A folder with no subfolders is scanned again each time its parent
                // expands.
                if (node.Nodes.Count == 0)
                {
                    try
                    {
                        string[] dirs_other = Directory.GetDirectories(node.Name);
                        foreach (string dir in dirs_other)
                        {
                            TreeNode treenode2 = new TreeNode();
                            treenode2.Name = dir;
                            treenode2.Text = dir.Substring(dir.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                            // The new grandchild goes into the visited node's own collection, not
                            // into e.Node.Nodes, so the foreach over e.Node.Nodes is not
                            // disturbed.
                            e.Node.Nodes[kol_other - 1].Nodes.Add(treenode2.Name, treenode2.Text, 0);
                            e.Node.Nodes[kol_other - 1].Nodes[e.Node.Nodes[kol_other - 1].Nodes.Count - 1].Tag = -1;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Checking a node queues its folder as a problem built from the left-hand defaults, and
        /// unchecking removes it through Delete_Item. Name and title both start as the folder's
        /// display text.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            this.treeView1.Refresh();
            if (e.Node.Checked)
            {
                int tests = 0;
                string name = e.Node.Text;
                string title = e.Node.Text;
                string input_file = this.textBoxInputFile.Text;
                string output_file = this.textBoxOutputFile.Text;
                string statement_name = "";
                try
                {
                    // Splits the text at the last dot: "task.pdf" gives the name "task" and,
                    // below, the extension ".pdf". With no dot, LastIndexOf returns -1, Substring
                    // throws, and the catch keeps the whole text as the name.
                    statement_name = this.textBoxStatement.Text.Substring(0, this.textBoxStatement.Text.LastIndexOf('.'));
                }
                catch
                {
                    statement_name = this.textBoxStatement.Text;
                }
                string statement_extention = "";
                try
                {
                    statement_extention = this.textBoxStatement.Text.Substring(this.textBoxStatement.Text.LastIndexOf('.'));
                }
                catch
                {
                    // Reached when the text has no dot, so the extension is empty.
                    statement_extention = "";
                }
                string path = e.Node.Name;
                // Makes the path end with a backslash. Drive roots such as "C:\" already end with
                // one, and a folder path such as "C:\Tasks\A" becomes "C:\Tasks\A\".
                if (path[path.Length - 1] != '\\')
                {
                    path += '\\';
                }
                bool standart_checker = this.checkBoxStandart.Checked;
                string standart_checker_name = "";
                string standart_checker_extention = "";
                // With no checker selected, both standard checker parts stay empty even if the
                // Standart box is checked.
                if (this.comboBoxCheckers.SelectedIndex != -1)
                {
                    try
                    {
                        // Uses the same last-dot split as the statement: "check.exe" gives "check"
                        // and ".exe".
                        standart_checker_name = this.comboBoxCheckers.SelectedItem.ToString().Substring(0, this.comboBoxCheckers.SelectedItem.ToString().LastIndexOf('.'));
                    }
                    catch
                    {
                        standart_checker_name = this.comboBoxCheckers.SelectedItem.ToString();
                    }
                    try
                    {
                        standart_checker_extention = this.comboBoxCheckers.SelectedItem.ToString().Substring(this.comboBoxCheckers.SelectedItem.ToString().LastIndexOf('.'));
                    }
                    catch
                    {
                        standart_checker_extention = "";
                    }
                }
                string checker_name = "";
                try
                {
                    checker_name = this.textBoxChecker.Text.Substring(0, this.textBoxChecker.Text.LastIndexOf('.'));
                }
                catch
                {
                    checker_name = this.textBoxChecker.Text;
                }
                string checker_extention = "";
                try
                {
                    checker_extention = this.textBoxChecker.Text.Substring(this.textBoxChecker.Text.LastIndexOf('.'));
                }
                catch
                {
                    checker_extention = "";
                }
                string test_pattern = this.textBoxTestPattern.Text;
                // A pattern that fails check_pattern is stored as an empty string rather than
                // rejected.
                if (!Problem_Addition.check_pattern(test_pattern))
                {
                    test_pattern = "";
                }
                string ans_pattern = this.textBoxAnsPattern.Text;
                if (!Problem_Addition.check_pattern(ans_pattern))
                {
                    ans_pattern = "";
                }
                // Numbers are cleaned but kept as text. "abc", "-5" and a value beyond Int32 such
                // as "3000000000" all become "0", while "0" and "2000" pass unchanged. The memory
                // limit below uses Int64, so it accepts far larger values.
                string max_score = this.textBoxMaxScore.Text;
                try
                {
                    if (Convert.ToInt32(max_score) < 0)
                    {
                        max_score = "0";
                    }
                }
                catch
                {
                    max_score = "0";
                }
                string time_limit = this.textBoxTimeLimit.Text;
                try
                {
                    if (Convert.ToInt32(time_limit) < 0)
                    {
                        time_limit = "0";
                    }
                }
                catch
                { 
                    time_limit = "0"; 
                }
                string memory_limit = this.textBoxMemoryLimit.Text;
                try
                {
                    if (Convert.ToInt64(memory_limit) < 0)
                    {
                        memory_limit = "0";
                    }
                }
                catch { 
                    memory_limit = "0"; 
                }
                // The tests path is passed on as typed, with no checks here.
                string tests_path = this.textBoxTests.Text;
                class_Problem new_problem = new class_Problem(path, name, title, statement_name, statement_extention, input_file, output_file,
                                                              time_limit, memory_limit, standart_checker, standart_checker_name, standart_checker_extention, checker_name, checker_extention,
                                                              tests_path, max_score, test_pattern, ans_pattern, "");
                // Add_Item reports the number of tests through the ref argument, and the count
                // replaces -1 in the node's Tag.
                Problem_Addition.Add_Item(e.Node, new_problem, ref tests);
                e.Node.Tag = tests;
            }
            else if (!e.Node.Checked)
            {
                Problem_Addition.Delete_Item(e.Node);
            }
        }        

        /// <summary>
        /// Swapping Enabled rather than reading Checked keeps the text box and the combo box
        /// opposite only because the designer starts the combo disabled and the text box enabled.
        /// The checker list is then reread from disk, the previous choice is kept if its file is
        /// still there, and the defaults check is rerun.
        /// </summary>
        private void checkBoxStandart_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxChecker.Enabled = !this.textBoxChecker.Enabled;
            this.comboBoxCheckers.Enabled = !this.comboBoxCheckers.Enabled;
            string selected_item = (this.comboBoxCheckers.SelectedIndex != -1) ? this.comboBoxCheckers.SelectedItem.ToString() : "";
            this.Update_Standart_Checkers(this.comboBoxCheckers);
            int selected_ind = -1;
            // Stops at the first item equal to the old choice. If "a.exe" is still listed, its new
            // index is used; if it vanished, the first item is picked; an empty folder leaves -1.
            for (int i = 0; i < this.comboBoxCheckers.Items.Count && selected_ind == -1; i++)
            {
                if (this.comboBoxCheckers.Items[i].ToString() == selected_item)
                {
                    selected_ind = i;
                }
            }
            if (selected_ind == -1 && this.comboBoxCheckers.Items.Count > 0)
            {
                selected_ind = 0;
            }
            this.comboBoxCheckers.SelectedIndex = selected_ind;
            this.Problem_Addition.Check_Standart_Parameters(textBoxInputFile, textBoxOutputFile, textBoxTimeLimit, textBoxMemoryLimit, textBoxTestPattern, textBoxAnsPattern, textBoxMaxScore, checkBoxStandart.Checked, comboBoxCheckers);
        }

        /// <summary>
        /// Uses the same toggle and reload as the left-hand box, but also writes the new Checked
        /// state into the selected problem.
        /// </summary>
        private void checkBoxStandart2_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxChecker2.Enabled = !this.textBoxChecker2.Enabled;
            this.comboBoxCheckers2.Enabled = !this.comboBoxCheckers2.Enabled;
            string selected_item = (this.comboBoxCheckers2.SelectedIndex != -1) ? this.comboBoxCheckers2.SelectedItem.ToString() : "";
            this.Update_Standart_Checkers(this.comboBoxCheckers2);
            int selected_ind = -1;
            for (int i = 0; i < this.comboBoxCheckers2.Items.Count && selected_ind == -1; i++)
            {
                if (this.comboBoxCheckers2.Items[i].ToString() == selected_item)
                {
                    selected_ind = i;
                }
            }
            if (selected_ind == -1 && this.comboBoxCheckers2.Items.Count > 0)
            {
                selected_ind = 0;
            }
            // Setting SelectedIndex raises comboBoxCheckers2_SelectedIndexChanged when the index
            // changes. That handler writes the chosen checker's name and extension into the
            // selected problem before its standard flag is set.
            this.comboBoxCheckers2.SelectedIndex = selected_ind;
            if (this.problemsList.SelectedRows.Count > 0)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                current.Set_Standart_Checker(checkBoxStandart2.Checked);
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        /// <summary>
        /// Every right-hand handler follows this pattern. With no selected row, nothing changes.
        /// Otherwise the new value goes into the problem at the selected row index and Show_Problem
        /// is called with false, whereas a selection change calls it with true.
        /// </summary>
        private void textBoxTests2_TextChanged(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                current.Set_Tests_Path(this.textBoxTests2.Text);
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                current.Set_Name(this.textBoxName.Text);
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        private void textBoxCaption_TextChanged(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                current.Set_Caption(this.textBoxCaption.Text);
                // Also copies the title into the grid's only cell, so the list shows the edited
                // title at once.
                this.problemsList.SelectedRows[0].Cells[0].Value = this.textBoxCaption.Text;
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        private void textBoxStatement2_TextChanged(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                try
                {
                    // Uses the same last-dot split as AfterCheck: "a.doc" stores "a" and ".doc",
                    // and text without a dot is stored whole with an empty extension.
                    current.Set_Statement(this.textBoxStatement2.Text.Substring(0, this.textBoxStatement2.Text.LastIndexOf('.')));
                }
                catch
                {
                    current.Set_Statement(this.textBoxStatement2.Text);
                }
                try
                {
                    current.Set_Statement_Extention(this.textBoxStatement2.Text.Substring(this.textBoxStatement2.Text.LastIndexOf('.')));
                }
                catch
                {
                    current.Set_Statement_Extention("");
                }
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        private void textBoxInputFile2_TextChanged(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                current.Set_Input_File(this.textBoxInputFile2.Text);
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        private void textBoxOutputFile2_TextChanged(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                current.Set_Output_File(this.textBoxOutputFile2.Text);
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        /// <summary>
        /// A value that is zero, negative or not a number is stored as 0.
        /// </summary>
        private void textBoxTimeLimit2_TextChanged(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                try
                {
                    if (Convert.ToInt32(this.textBoxTimeLimit2.Text) > 0)
                    {
                        current.Set_Time_Limit(Convert.ToInt32(this.textBoxTimeLimit2.Text));
                    }
                    else
                    {
                        current.Set_Time_Limit(0);
                    }
                }
                catch
                {
                    current.Set_Time_Limit(0);
                }
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        /// <summary>
        /// The same rule as the time limit, but with Int64.
        /// </summary>
        private void textBoxMemoryLimit2_TextChanged(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                try
                {
                    if (Convert.ToInt64(this.textBoxMemoryLimit2.Text) > 0)
                    {
                        current.Set_Memory_Limit(Convert.ToInt64(this.textBoxMemoryLimit2.Text));
                    }
                    else
                    {
                        current.Set_Memory_Limit(0);
                    }
                }
                catch
                {
                    current.Set_Memory_Limit(0);
                }
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        private void textBoxChecker2_TextChanged(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                try
                {
                    // Uses the same last-dot split for the custom checker file name.
                    current.Set_Checker_Name(this.textBoxChecker2.Text.Substring(0, this.textBoxChecker2.Text.LastIndexOf('.')));
                }
                catch
                {
                    current.Set_Checker_Name(this.textBoxChecker2.Text);
                }
                try
                {
                    current.Set_Checker_Extention(this.textBoxChecker2.Text.Substring(this.textBoxChecker2.Text.LastIndexOf('.')));
                }
                catch
                {
                    current.Set_Checker_Extention("");
                }
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        private void comboBoxCheckers2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 occurs while Update_Standart_Checkers has the list cleared, and this guard
            // keeps that empty selection from reaching the problem.
            if (this.problemsList.SelectedRows.Count > 0 && this.comboBoxCheckers2.SelectedIndex != -1)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                try
                {
                    current.Set_Standart_Checker_Name(this.comboBoxCheckers2.SelectedItem.ToString().Substring(0, this.comboBoxCheckers2.SelectedItem.ToString().LastIndexOf('.')));
                }
                catch
                {
                    current.Set_Standart_Checker_Name(this.comboBoxCheckers2.SelectedItem.ToString());
                }
                try
                {
                    current.Set_Standart_Checker_Extention(this.comboBoxCheckers2.SelectedItem.ToString().Substring(this.comboBoxCheckers2.SelectedItem.ToString().LastIndexOf('.')));
                }
                catch
                {
                    current.Set_Standart_Checker_Extention("");
                }
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        private void textBoxTestPattern2_TextChanged(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                current.Set_Input_Pattern(this.textBoxTestPattern2.Text);
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        private void textBoxAnsPattern2_TextChanged(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                current.Set_Output_Pattern(this.textBoxAnsPattern2.Text);
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        private void buttonAddProblems_Click(object sender, EventArgs e)
        {
            // Visits rows from last to first, so if Add_Problems_From_List removes row i, the rows
            // still to be visited keep their indexes.
            for (int i = (problemsList.Rows.Count - 1); i >= 0; --i)
            {
                Problem_Addition.Add_Problems_From_List(i);
            }
        }

        /// <summary>
        /// Each left-hand default box saves its text to SettingsFormAddProblems.Default and reruns
        /// Check_Standart_Parameters over all the default boxes. The statement, checker and tests
        /// boxes only save, because the check is not given them.
        /// </summary>
        private void textBoxTestPattern_TextChanged(object sender, EventArgs e)
        {
            SettingsFormAddProblems.Default.TestPattern = (sender as TextBox).Text;
            Problem_Addition.Check_Standart_Parameters(textBoxInputFile, textBoxOutputFile, textBoxTimeLimit, textBoxMemoryLimit, textBoxTestPattern, textBoxAnsPattern, textBoxMaxScore, checkBoxStandart.Checked, comboBoxCheckers);
        }
        private void textBoxAnsPattern_TextChanged(object sender, EventArgs e)
        {
            SettingsFormAddProblems.Default.AnsPattern = (sender as TextBox).Text;
            Problem_Addition.Check_Standart_Parameters(textBoxInputFile, textBoxOutputFile, textBoxTimeLimit, textBoxMemoryLimit, textBoxTestPattern, textBoxAnsPattern, textBoxMaxScore, checkBoxStandart.Checked, comboBoxCheckers);
        }

        private void textBoxMaxScore_TextChanged(object sender, EventArgs e)
        {
            SettingsFormAddProblems.Default.MaxScore = (sender as TextBox).Text;
            Problem_Addition.Check_Standart_Parameters(textBoxInputFile, textBoxOutputFile, textBoxTimeLimit, textBoxMemoryLimit, textBoxTestPattern, textBoxAnsPattern, textBoxMaxScore, checkBoxStandart.Checked, comboBoxCheckers);
        }

        private void textBoxMaxScore2_TextChanged(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                try
                {
                    // Follows the same rule as the time limit: "0", "-3" and "x" all store 0.
                    if (Convert.ToInt32(this.textBoxMaxScore2.Text) > 0)
                    {
                        current.Set_Max_Score(Convert.ToInt32(this.textBoxMaxScore2.Text));
                    }
                    else
                    {
                        current.Set_Max_Score(0);
                    }
                }
                catch
                {
                    current.Set_Max_Score(0);
                }
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        private void textBoxTimeLimit_TextChanged(object sender, EventArgs e)
        {
            SettingsFormAddProblems.Default.TimeLimit = (sender as TextBox).Text;
            Problem_Addition.Check_Standart_Parameters(textBoxInputFile, textBoxOutputFile, textBoxTimeLimit, textBoxMemoryLimit, textBoxTestPattern, textBoxAnsPattern, textBoxMaxScore, checkBoxStandart.Checked, comboBoxCheckers);
        }

        private void textBoxMemoryLimit_TextChanged(object sender, EventArgs e)
        {
            SettingsFormAddProblems.Default.MemoryLimit = (sender as TextBox).Text;
            Problem_Addition.Check_Standart_Parameters(textBoxInputFile, textBoxOutputFile, textBoxTimeLimit, textBoxMemoryLimit, textBoxTestPattern, textBoxAnsPattern, textBoxMaxScore, checkBoxStandart.Checked, comboBoxCheckers);
        }

        /// <summary>
        /// When focus leaves the box, its text is replaced by the stored value, so "abc" and "-5"
        /// both show as "0" afterwards.
        /// </summary>
        private void textBoxTimeLimit2_Leave(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                (sender as TextBox).Text = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index).Get_Time_Limit().ToString();
            }
        }

        /// <summary>
        /// Shows the stored memory limit once focus leaves, so text that failed to parse reads "0".
        /// </summary>
        private void textBoxMemoryLimit2_Leave(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                (sender as TextBox).Text = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index).Get_Memory_Limit().ToString();
            }
        }

        /// <summary>
        /// Shows the stored max score once focus leaves, so rejected input reads "0".
        /// </summary>
        private void textBoxMaxScore2_Leave(object sender, EventArgs e)
        {
            if (this.problemsList.SelectedRows.Count > 0)
            {
                (sender as TextBox).Text = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index).Get_Max_Score().ToString();
            }
        }

        private void textBoxInputFile_TextChanged(object sender, EventArgs e)
        {
            SettingsFormAddProblems.Default.InputFile = (sender as TextBox).Text;
            Problem_Addition.Check_Standart_Parameters(textBoxInputFile, textBoxOutputFile, textBoxTimeLimit, textBoxMemoryLimit, textBoxTestPattern, textBoxAnsPattern, textBoxMaxScore, checkBoxStandart.Checked, comboBoxCheckers);
        }

        /// <summary>
        /// Only saves the text, since the defaults check takes no statement box.
        /// </summary>
        private void textBoxStatement_TextChanged(object sender, EventArgs e)
        {
            SettingsFormAddProblems.Default.Statement = (sender as TextBox).Text;
        }

        private void textBoxOutputFile_TextChanged(object sender, EventArgs e)
        {
            SettingsFormAddProblems.Default.OutputFile = (sender as TextBox).Text;
            Problem_Addition.Check_Standart_Parameters(textBoxInputFile, textBoxOutputFile, textBoxTimeLimit, textBoxMemoryLimit, textBoxTestPattern, textBoxAnsPattern, textBoxMaxScore, checkBoxStandart.Checked, comboBoxCheckers);
        }

        private void comboBoxDifficulty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The difficulty items are not filled in this form, and the selected item's text is
            // stored as it is.
            if (this.problemsList.SelectedRows.Count > 0 && this.comboBoxDifficulty.SelectedIndex != -1)
            {
                class_Problem current = Problem_Addition.Get_Problem(problemsList.SelectedRows[0].Index);
                current.Set_Difficulty(this.comboBoxDifficulty.SelectedItem.ToString());
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, false);
            }
        }

        private void treeView1_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
        }

        /// <summary>
        /// RowIndex -1 is the column header, so double-clicking it does nothing. A double-click on
        /// a row removes the selected problem from the list.
        /// </summary>
        private void problemsList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && problemsList.SelectedRows.Count > 0)
            {
                Problem_Addition.Delete_Item_From_List_Box(problemsList.SelectedRows[0].Index);
            }
        }

        private void problemsList_SelectionChanged(object sender, EventArgs e)
        {
            // The first flag is true when a row is selected and the second when none is. The
            // right-hand boxes are then refreshed from the selected problem.
            Problem_Addition.Set_Enable_For_Problem_Parameters(problemsList.SelectedRows.Count != 0, problemsList.SelectedRows.Count == 0);
            if (problemsList.SelectedRows.Count > 0)
            {
                Problem_Addition.Show_Problem(problemsList.SelectedRows[0].Index, true);
            }            
        }

        /// <summary>
        /// Restores the last saved defaults. Each assignment fires that box's TextChanged handler,
        /// which saves the same value back and reruns Check_Standart_Parameters, so
        /// Problem_Addition must already exist.
        /// </summary>
        private void formAddProblem_Load(object sender, EventArgs e)
        {
            this.textBoxStatement.Text  = SettingsFormAddProblems.Default.Statement;
            this.textBoxInputFile.Text  = SettingsFormAddProblems.Default.InputFile;
            this.textBoxOutputFile.Text = SettingsFormAddProblems.Default.OutputFile;
            this.textBoxTimeLimit.Text   = SettingsFormAddProblems.Default.TimeLimit;
            this.textBoxMemoryLimit.Text = SettingsFormAddProblems.Default.MemoryLimit;
            this.textBoxChecker.Text    = SettingsFormAddProblems.Default.Checker;
            this.textBoxTests.Text      = SettingsFormAddProblems.Default.Tests;
            this.textBoxMaxScore.Text   = SettingsFormAddProblems.Default.MaxScore;
            this.textBoxTestPattern.Text = SettingsFormAddProblems.Default.TestPattern;
            this.textBoxAnsPattern.Text = SettingsFormAddProblems.Default.AnsPattern;
        }

        private void textBoxChecker_TextChanged(object sender, EventArgs e)
        {
            SettingsFormAddProblems.Default.Checker = (sender as TextBox).Text;
        }

        private void textBoxTests_TextChanged(object sender, EventArgs e)
        {
            SettingsFormAddProblems.Default.Tests = (sender as TextBox).Text;
        }        
        #endregion

        #region Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns imageList1, which was created with this.components, so disposing
            // components releases the image list.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formAddProblem));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelAddProblem = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.groupBoxProblemParameters = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxMemoryLimit = new System.Windows.Forms.TextBox();
            this.textBoxTimeLimit = new System.Windows.Forms.TextBox();
            this.textBoxMaxScore = new System.Windows.Forms.TextBox();
            this.labelMaxScore = new System.Windows.Forms.Label();
            this.textBoxAnsPattern = new System.Windows.Forms.TextBox();
            this.labelAnsPattern = new System.Windows.Forms.Label();
            this.textBoxTestPattern = new System.Windows.Forms.TextBox();
            this.labelTestPattern = new System.Windows.Forms.Label();
            this.checkBoxStandart = new System.Windows.Forms.CheckBox();
            this.comboBoxCheckers = new System.Windows.Forms.ComboBox();
            this.textBoxOutputFile = new System.Windows.Forms.TextBox();
            this.labelOutputFile = new System.Windows.Forms.Label();
            this.textBoxInputFile = new System.Windows.Forms.TextBox();
            this.labelInputFile = new System.Windows.Forms.Label();
            this.textBoxChecker = new System.Windows.Forms.TextBox();
            this.labelChecker = new System.Windows.Forms.Label();
            this.textBoxTests = new System.Windows.Forms.TextBox();
            this.textBoxStatement = new System.Windows.Forms.TextBox();
            this.labelTests = new System.Windows.Forms.Label();
            this.labelStatement = new System.Windows.Forms.Label();
            this.panelProblemParameters = new System.Windows.Forms.Panel();
            this.comboBoxDifficulty = new System.Windows.Forms.ComboBox();
            this.labelDifficulty = new System.Windows.Forms.Label();
            this.textBoxMaxScore2 = new System.Windows.Forms.TextBox();
            this.labelMaxScore2 = new System.Windows.Forms.Label();
            this.panelTags = new System.Windows.Forms.FlowLayoutPanel();
            this.labelMemoryLimit = new System.Windows.Forms.Label();
            this.labelTimeLimit = new System.Windows.Forms.Label();
            this.textBoxMemoryLimit2 = new System.Windows.Forms.TextBox();
            this.textBoxTimeLimit2 = new System.Windows.Forms.TextBox();
            this.labelTestsCount = new System.Windows.Forms.Label();
            this.textBoxTestsCount = new System.Windows.Forms.TextBox();
            this.textBoxAnsPattern2 = new System.Windows.Forms.TextBox();
            this.labelAnsPattern2 = new System.Windows.Forms.Label();
            this.textBoxTestPattern2 = new System.Windows.Forms.TextBox();
            this.labelTestPattern2 = new System.Windows.Forms.Label();
            this.checkBoxStandart2 = new System.Windows.Forms.CheckBox();
            this.comboBoxCheckers2 = new System.Windows.Forms.ComboBox();
            this.textBoxOutputFile2 = new System.Windows.Forms.TextBox();
            this.labelOutputFile2 = new System.Windows.Forms.Label();
            this.textBoxInputFile2 = new System.Windows.Forms.TextBox();
            this.labelInputFile2 = new System.Windows.Forms.Label();
            this.textBoxChecker2 = new System.Windows.Forms.TextBox();
            this.labelChecker2 = new System.Windows.Forms.Label();
            this.textBoxTests2 = new System.Windows.Forms.TextBox();
            this.textBoxCaption = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelCaption = new System.Windows.Forms.Label();
            this.textBoxStatement2 = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.labelTests2 = new System.Windows.Forms.Label();
            this.labelStatement2 = new System.Windows.Forms.Label();
            this.buttonAddProblems = new System.Windows.Forms.Button();
            this.problemsList = new System.Windows.Forms.DataGridView();
            this.Problems = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelAddProblem.SuspendLayout();
            this.groupBoxProblemParameters.SuspendLayout();
            this.panelProblemParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.problemsList)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "directory_mini.bmp");
            this.imageList1.Images.SetKeyName(1, "file_mini.bmp");
            this.imageList1.Images.SetKeyName(2, "localdriver.png");
            // 
            // panelAddProblem
            // 
            this.panelAddProblem.Controls.Add(this.treeView1);
            this.panelAddProblem.Controls.Add(this.groupBoxProblemParameters);
            this.panelAddProblem.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAddProblem.Location = new System.Drawing.Point(0, 0);
            this.panelAddProblem.Name = "panelAddProblem";
            this.panelAddProblem.Size = new System.Drawing.Size(231, 562);
            this.panelAddProblem.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 310);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(231, 252);
            this.treeView1.TabIndex = 13;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeCollapse);
            this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            // 
            // groupBoxProblemParameters
            // 
            this.groupBoxProblemParameters.BackColor = System.Drawing.Color.White;
            this.groupBoxProblemParameters.Controls.Add(this.label1);
            this.groupBoxProblemParameters.Controls.Add(this.label2);
            this.groupBoxProblemParameters.Controls.Add(this.textBoxMemoryLimit);
            this.groupBoxProblemParameters.Controls.Add(this.textBoxTimeLimit);
            this.groupBoxProblemParameters.Controls.Add(this.textBoxMaxScore);
            this.groupBoxProblemParameters.Controls.Add(this.labelMaxScore);
            this.groupBoxProblemParameters.Controls.Add(this.textBoxAnsPattern);
            this.groupBoxProblemParameters.Controls.Add(this.labelAnsPattern);
            this.groupBoxProblemParameters.Controls.Add(this.textBoxTestPattern);
            this.groupBoxProblemParameters.Controls.Add(this.labelTestPattern);
            this.groupBoxProblemParameters.Controls.Add(this.checkBoxStandart);
            this.groupBoxProblemParameters.Controls.Add(this.comboBoxCheckers);
            this.groupBoxProblemParameters.Controls.Add(this.textBoxOutputFile);
            this.groupBoxProblemParameters.Controls.Add(this.labelOutputFile);
            this.groupBoxProblemParameters.Controls.Add(this.textBoxInputFile);
            this.groupBoxProblemParameters.Controls.Add(this.labelInputFile);
            this.groupBoxProblemParameters.Controls.Add(this.textBoxChecker);
            this.groupBoxProblemParameters.Controls.Add(this.labelChecker);
            this.groupBoxProblemParameters.Controls.Add(this.textBoxTests);
            this.groupBoxProblemParameters.Controls.Add(this.textBoxStatement);
            this.groupBoxProblemParameters.Controls.Add(this.labelTests);
            this.groupBoxProblemParameters.Controls.Add(this.labelStatement);
            this.groupBoxProblemParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxProblemParameters.Location = new System.Drawing.Point(0, 0);
            this.groupBoxProblemParameters.Name = "groupBoxProblemParameters";
            this.groupBoxProblemParameters.Size = new System.Drawing.Size(231, 310);
            this.groupBoxProblemParameters.TabIndex = 7;
            this.groupBoxProblemParameters.TabStop = false;
            this.groupBoxProblemParameters.Text = "Parameters";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 125);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Memory limit:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 45;
            this.label2.Text = "Time limit:";
            // 
            // textBoxMemoryLimit
            // 
            this.textBoxMemoryLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMemoryLimit.Location = new System.Drawing.Point(99, 122);
            this.textBoxMemoryLimit.Name = "textBoxMemoryLimit";
            this.textBoxMemoryLimit.Size = new System.Drawing.Size(121, 20);
            this.textBoxMemoryLimit.TabIndex = 5;
            this.textBoxMemoryLimit.TextChanged += new System.EventHandler(this.textBoxMemoryLimit_TextChanged);
            // 
            // textBoxTimeLimit
            // 
            this.textBoxTimeLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTimeLimit.Location = new System.Drawing.Point(99, 96);
            this.textBoxTimeLimit.Name = "textBoxTimeLimit";
            this.textBoxTimeLimit.Size = new System.Drawing.Size(121, 20);
            this.textBoxTimeLimit.TabIndex = 4;
            this.textBoxTimeLimit.TextChanged += new System.EventHandler(this.textBoxTimeLimit_TextChanged);
            // 
            // textBoxMaxScore
            // 
            this.textBoxMaxScore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMaxScore.Location = new System.Drawing.Point(99, 227);
            this.textBoxMaxScore.Name = "textBoxMaxScore";
            this.textBoxMaxScore.Size = new System.Drawing.Size(121, 20);
            this.textBoxMaxScore.TabIndex = 10;
            this.textBoxMaxScore.TextChanged += new System.EventHandler(this.textBoxMaxScore_TextChanged);
            // 
            // labelMaxScore
            // 
            this.labelMaxScore.AutoSize = true;
            this.labelMaxScore.Location = new System.Drawing.Point(4, 229);
            this.labelMaxScore.Name = "labelMaxScore";
            this.labelMaxScore.Size = new System.Drawing.Size(59, 13);
            this.labelMaxScore.TabIndex = 41;
            this.labelMaxScore.Text = "Max score:";
            // 
            // textBoxAnsPattern
            // 
            this.textBoxAnsPattern.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAnsPattern.Location = new System.Drawing.Point(99, 279);
            this.textBoxAnsPattern.Name = "textBoxAnsPattern";
            this.textBoxAnsPattern.Size = new System.Drawing.Size(121, 20);
            this.textBoxAnsPattern.TabIndex = 12;
            this.textBoxAnsPattern.TextChanged += new System.EventHandler(this.textBoxAnsPattern_TextChanged);
            // 
            // labelAnsPattern
            // 
            this.labelAnsPattern.AutoSize = true;
            this.labelAnsPattern.Location = new System.Drawing.Point(4, 282);
            this.labelAnsPattern.Name = "labelAnsPattern";
            this.labelAnsPattern.Size = new System.Drawing.Size(64, 13);
            this.labelAnsPattern.TabIndex = 14;
            this.labelAnsPattern.Text = "Ans pattern:";
            // 
            // textBoxTestPattern
            // 
            this.textBoxTestPattern.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTestPattern.Location = new System.Drawing.Point(99, 253);
            this.textBoxTestPattern.Name = "textBoxTestPattern";
            this.textBoxTestPattern.Size = new System.Drawing.Size(121, 20);
            this.textBoxTestPattern.TabIndex = 11;
            this.textBoxTestPattern.TextChanged += new System.EventHandler(this.textBoxTestPattern_TextChanged);
            // 
            // labelTestPattern
            // 
            this.labelTestPattern.AutoSize = true;
            this.labelTestPattern.Location = new System.Drawing.Point(4, 256);
            this.labelTestPattern.Name = "labelTestPattern";
            this.labelTestPattern.Size = new System.Drawing.Size(67, 13);
            this.labelTestPattern.TabIndex = 12;
            this.labelTestPattern.Text = "Test pattern:";
            // 
            // checkBoxStandart
            // 
            this.checkBoxStandart.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxStandart.AutoSize = true;
            this.checkBoxStandart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.checkBoxStandart.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.checkBoxStandart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.checkBoxStandart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.checkBoxStandart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxStandart.Location = new System.Drawing.Point(3, 172);
            this.checkBoxStandart.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxStandart.Name = "checkBoxStandart";
            this.checkBoxStandart.Size = new System.Drawing.Size(57, 23);
            this.checkBoxStandart.TabIndex = 7;
            this.checkBoxStandart.Text = "Standart";
            this.checkBoxStandart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxStandart.UseVisualStyleBackColor = true;
            this.checkBoxStandart.CheckedChanged += new System.EventHandler(this.checkBoxStandart_CheckedChanged);
            // 
            // comboBoxCheckers
            // 
            this.comboBoxCheckers.Enabled = false;
            this.comboBoxCheckers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxCheckers.FormattingEnabled = true;
            this.comboBoxCheckers.ImeMode = System.Windows.Forms.ImeMode.On;
            this.comboBoxCheckers.Location = new System.Drawing.Point(99, 174);
            this.comboBoxCheckers.Name = "comboBoxCheckers";
            this.comboBoxCheckers.Size = new System.Drawing.Size(121, 21);
            this.comboBoxCheckers.TabIndex = 8;
            // 
            // textBoxOutputFile
            // 
            this.textBoxOutputFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxOutputFile.Location = new System.Drawing.Point(99, 70);
            this.textBoxOutputFile.Name = "textBoxOutputFile";
            this.textBoxOutputFile.Size = new System.Drawing.Size(121, 20);
            this.textBoxOutputFile.TabIndex = 3;
            this.textBoxOutputFile.TextChanged += new System.EventHandler(this.textBoxOutputFile_TextChanged);
            // 
            // labelOutputFile
            // 
            this.labelOutputFile.AutoSize = true;
            this.labelOutputFile.Location = new System.Drawing.Point(4, 73);
            this.labelOutputFile.Name = "labelOutputFile";
            this.labelOutputFile.Size = new System.Drawing.Size(58, 13);
            this.labelOutputFile.TabIndex = 8;
            this.labelOutputFile.Text = "Output file:";
            // 
            // textBoxInputFile
            // 
            this.textBoxInputFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxInputFile.Location = new System.Drawing.Point(99, 44);
            this.textBoxInputFile.Name = "textBoxInputFile";
            this.textBoxInputFile.Size = new System.Drawing.Size(121, 20);
            this.textBoxInputFile.TabIndex = 2;
            this.textBoxInputFile.TextChanged += new System.EventHandler(this.textBoxInputFile_TextChanged);
            // 
            // labelInputFile
            // 
            this.labelInputFile.AutoSize = true;
            this.labelInputFile.Location = new System.Drawing.Point(4, 47);
            this.labelInputFile.Name = "labelInputFile";
            this.labelInputFile.Size = new System.Drawing.Size(50, 13);
            this.labelInputFile.TabIndex = 6;
            this.labelInputFile.Text = "Input file:";
            // 
            // textBoxChecker
            // 
            this.textBoxChecker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxChecker.Location = new System.Drawing.Point(99, 149);
            this.textBoxChecker.Name = "textBoxChecker";
            this.textBoxChecker.Size = new System.Drawing.Size(121, 20);
            this.textBoxChecker.TabIndex = 6;
            this.textBoxChecker.TextChanged += new System.EventHandler(this.textBoxChecker_TextChanged);
            // 
            // labelChecker
            // 
            this.labelChecker.AutoSize = true;
            this.labelChecker.Location = new System.Drawing.Point(4, 151);
            this.labelChecker.Name = "labelChecker";
            this.labelChecker.Size = new System.Drawing.Size(50, 13);
            this.labelChecker.TabIndex = 4;
            this.labelChecker.Text = "Checker:";
            // 
            // textBoxTests
            // 
            this.textBoxTests.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTests.Location = new System.Drawing.Point(99, 201);
            this.textBoxTests.Name = "textBoxTests";
            this.textBoxTests.Size = new System.Drawing.Size(121, 20);
            this.textBoxTests.TabIndex = 9;
            this.textBoxTests.TextChanged += new System.EventHandler(this.textBoxTests_TextChanged);
            // 
            // textBoxStatement
            // 
            this.textBoxStatement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStatement.Location = new System.Drawing.Point(99, 18);
            this.textBoxStatement.Name = "textBoxStatement";
            this.textBoxStatement.Size = new System.Drawing.Size(121, 20);
            this.textBoxStatement.TabIndex = 1;
            this.textBoxStatement.TextChanged += new System.EventHandler(this.textBoxStatement_TextChanged);
            // 
            // labelTests
            // 
            this.labelTests.AutoSize = true;
            this.labelTests.Location = new System.Drawing.Point(4, 204);
            this.labelTests.Name = "labelTests";
            this.labelTests.Size = new System.Drawing.Size(36, 13);
            this.labelTests.TabIndex = 1;
            this.labelTests.Text = "Tests:";
            // 
            // labelStatement
            // 
            this.labelStatement.AutoSize = true;
            this.labelStatement.Location = new System.Drawing.Point(4, 21);
            this.labelStatement.Name = "labelStatement";
            this.labelStatement.Size = new System.Drawing.Size(58, 13);
            this.labelStatement.TabIndex = 0;
            this.labelStatement.Text = "Statement:";
            // 
            // panelProblemParameters
            // 
            this.panelProblemParameters.BackColor = System.Drawing.Color.White;
            this.panelProblemParameters.Controls.Add(this.comboBoxDifficulty);
            this.panelProblemParameters.Controls.Add(this.labelDifficulty);
            this.panelProblemParameters.Controls.Add(this.textBoxMaxScore2);
            this.panelProblemParameters.Controls.Add(this.labelMaxScore2);
            this.panelProblemParameters.Controls.Add(this.panelTags);
            this.panelProblemParameters.Controls.Add(this.labelMemoryLimit);
            this.panelProblemParameters.Controls.Add(this.labelTimeLimit);
            this.panelProblemParameters.Controls.Add(this.textBoxMemoryLimit2);
            this.panelProblemParameters.Controls.Add(this.textBoxTimeLimit2);
            this.panelProblemParameters.Controls.Add(this.labelTestsCount);
            this.panelProblemParameters.Controls.Add(this.textBoxTestsCount);
            this.panelProblemParameters.Controls.Add(this.textBoxAnsPattern2);
            this.panelProblemParameters.Controls.Add(this.labelAnsPattern2);
            this.panelProblemParameters.Controls.Add(this.textBoxTestPattern2);
            this.panelProblemParameters.Controls.Add(this.labelTestPattern2);
            this.panelProblemParameters.Controls.Add(this.checkBoxStandart2);
            this.panelProblemParameters.Controls.Add(this.comboBoxCheckers2);
            this.panelProblemParameters.Controls.Add(this.textBoxOutputFile2);
            this.panelProblemParameters.Controls.Add(this.labelOutputFile2);
            this.panelProblemParameters.Controls.Add(this.textBoxInputFile2);
            this.panelProblemParameters.Controls.Add(this.labelInputFile2);
            this.panelProblemParameters.Controls.Add(this.textBoxChecker2);
            this.panelProblemParameters.Controls.Add(this.labelChecker2);
            this.panelProblemParameters.Controls.Add(this.textBoxTests2);
            this.panelProblemParameters.Controls.Add(this.textBoxCaption);
            this.panelProblemParameters.Controls.Add(this.textBoxName);
            this.panelProblemParameters.Controls.Add(this.labelCaption);
            this.panelProblemParameters.Controls.Add(this.textBoxStatement2);
            this.panelProblemParameters.Controls.Add(this.labelName);
            this.panelProblemParameters.Controls.Add(this.labelTests2);
            this.panelProblemParameters.Controls.Add(this.labelStatement2);
            this.panelProblemParameters.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelProblemParameters.Location = new System.Drawing.Point(522, 0);
            this.panelProblemParameters.Name = "panelProblemParameters";
            this.panelProblemParameters.Size = new System.Drawing.Size(232, 562);
            this.panelProblemParameters.TabIndex = 3;
            // 
            // comboBoxDifficulty
            // 
            this.comboBoxDifficulty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDifficulty.Enabled = false;
            this.comboBoxDifficulty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxDifficulty.FormattingEnabled = true;
            this.comboBoxDifficulty.Location = new System.Drawing.Point(102, 376);
            this.comboBoxDifficulty.Name = "comboBoxDifficulty";
            this.comboBoxDifficulty.Size = new System.Drawing.Size(121, 21);
            this.comboBoxDifficulty.TabIndex = 30;
            this.comboBoxDifficulty.SelectedIndexChanged += new System.EventHandler(this.comboBoxDifficulty_SelectedIndexChanged);
            // 
            // labelDifficulty
            // 
            this.labelDifficulty.AutoSize = true;
            this.labelDifficulty.Location = new System.Drawing.Point(7, 379);
            this.labelDifficulty.Name = "labelDifficulty";
            this.labelDifficulty.Size = new System.Drawing.Size(50, 13);
            this.labelDifficulty.TabIndex = 40;
            this.labelDifficulty.Text = "Difficulty:";
            // 
            // textBoxMaxScore2
            // 
            this.textBoxMaxScore2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMaxScore2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxMaxScore2.Location = new System.Drawing.Point(102, 246);
            this.textBoxMaxScore2.Name = "textBoxMaxScore2";
            this.textBoxMaxScore2.Size = new System.Drawing.Size(121, 20);
            this.textBoxMaxScore2.TabIndex = 25;
            this.textBoxMaxScore2.TextChanged += new System.EventHandler(this.textBoxMaxScore2_TextChanged);
            this.textBoxMaxScore2.Leave += new System.EventHandler(this.textBoxMaxScore2_Leave);
            // 
            // labelMaxScore2
            // 
            this.labelMaxScore2.AutoSize = true;
            this.labelMaxScore2.Location = new System.Drawing.Point(7, 248);
            this.labelMaxScore2.Name = "labelMaxScore2";
            this.labelMaxScore2.Size = new System.Drawing.Size(59, 13);
            this.labelMaxScore2.TabIndex = 39;
            this.labelMaxScore2.Text = "Max score:";
            // 
            // panelTags
            // 
            this.panelTags.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTags.Location = new System.Drawing.Point(0, 416);
            this.panelTags.Name = "panelTags";
            this.panelTags.Padding = new System.Windows.Forms.Padding(2);
            this.panelTags.Size = new System.Drawing.Size(232, 146);
            this.panelTags.TabIndex = 31;
            // 
            // labelMemoryLimit
            // 
            this.labelMemoryLimit.AutoSize = true;
            this.labelMemoryLimit.Location = new System.Drawing.Point(7, 173);
            this.labelMemoryLimit.Name = "labelMemoryLimit";
            this.labelMemoryLimit.Size = new System.Drawing.Size(67, 13);
            this.labelMemoryLimit.TabIndex = 36;
            this.labelMemoryLimit.Text = "Memory limit:";
            // 
            // labelTimeLimit
            // 
            this.labelTimeLimit.AutoSize = true;
            this.labelTimeLimit.Location = new System.Drawing.Point(7, 147);
            this.labelTimeLimit.Name = "labelTimeLimit";
            this.labelTimeLimit.Size = new System.Drawing.Size(53, 13);
            this.labelTimeLimit.TabIndex = 37;
            this.labelTimeLimit.Text = "Time limit:";
            // 
            // textBoxMemoryLimit2
            // 
            this.textBoxMemoryLimit2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMemoryLimit2.Location = new System.Drawing.Point(102, 170);
            this.textBoxMemoryLimit2.Name = "textBoxMemoryLimit2";
            this.textBoxMemoryLimit2.Size = new System.Drawing.Size(121, 20);
            this.textBoxMemoryLimit2.TabIndex = 21;
            this.textBoxMemoryLimit2.TextChanged += new System.EventHandler(this.textBoxMemoryLimit2_TextChanged);
            this.textBoxMemoryLimit2.Leave += new System.EventHandler(this.textBoxMemoryLimit2_Leave);
            // 
            // textBoxTimeLimit2
            // 
            this.textBoxTimeLimit2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTimeLimit2.Location = new System.Drawing.Point(102, 144);
            this.textBoxTimeLimit2.Name = "textBoxTimeLimit2";
            this.textBoxTimeLimit2.Size = new System.Drawing.Size(121, 20);
            this.textBoxTimeLimit2.TabIndex = 20;
            this.textBoxTimeLimit2.TextChanged += new System.EventHandler(this.textBoxTimeLimit2_TextChanged);
            this.textBoxTimeLimit2.Leave += new System.EventHandler(this.textBoxTimeLimit2_Leave);
            // 
            // labelTestsCount
            // 
            this.labelTestsCount.AutoSize = true;
            this.labelTestsCount.Location = new System.Drawing.Point(7, 353);
            this.labelTestsCount.Name = "labelTestsCount";
            this.labelTestsCount.Size = new System.Drawing.Size(66, 13);
            this.labelTestsCount.TabIndex = 33;
            this.labelTestsCount.Text = "Tests count:";
            // 
            // textBoxTestsCount
            // 
            this.textBoxTestsCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTestsCount.Location = new System.Drawing.Point(102, 350);
            this.textBoxTestsCount.Name = "textBoxTestsCount";
            this.textBoxTestsCount.ReadOnly = true;
            this.textBoxTestsCount.Size = new System.Drawing.Size(121, 20);
            this.textBoxTestsCount.TabIndex = 29;
            // 
            // textBoxAnsPattern2
            // 
            this.textBoxAnsPattern2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAnsPattern2.Location = new System.Drawing.Point(102, 324);
            this.textBoxAnsPattern2.Name = "textBoxAnsPattern2";
            this.textBoxAnsPattern2.Size = new System.Drawing.Size(121, 20);
            this.textBoxAnsPattern2.TabIndex = 28;
            this.textBoxAnsPattern2.TextChanged += new System.EventHandler(this.textBoxAnsPattern2_TextChanged);
            // 
            // labelAnsPattern2
            // 
            this.labelAnsPattern2.AutoSize = true;
            this.labelAnsPattern2.Location = new System.Drawing.Point(7, 327);
            this.labelAnsPattern2.Name = "labelAnsPattern2";
            this.labelAnsPattern2.Size = new System.Drawing.Size(64, 13);
            this.labelAnsPattern2.TabIndex = 30;
            this.labelAnsPattern2.Text = "Ans pattern:";
            // 
            // textBoxTestPattern2
            // 
            this.textBoxTestPattern2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTestPattern2.Location = new System.Drawing.Point(102, 298);
            this.textBoxTestPattern2.Name = "textBoxTestPattern2";
            this.textBoxTestPattern2.Size = new System.Drawing.Size(121, 20);
            this.textBoxTestPattern2.TabIndex = 27;
            this.textBoxTestPattern2.TextChanged += new System.EventHandler(this.textBoxTestPattern2_TextChanged);
            // 
            // labelTestPattern2
            // 
            this.labelTestPattern2.AutoSize = true;
            this.labelTestPattern2.Location = new System.Drawing.Point(7, 301);
            this.labelTestPattern2.Name = "labelTestPattern2";
            this.labelTestPattern2.Size = new System.Drawing.Size(67, 13);
            this.labelTestPattern2.TabIndex = 28;
            this.labelTestPattern2.Text = "Test pattern:";
            // 
            // checkBoxStandart2
            // 
            this.checkBoxStandart2.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxStandart2.AutoSize = true;
            this.checkBoxStandart2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.checkBoxStandart2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.checkBoxStandart2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.checkBoxStandart2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.checkBoxStandart2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxStandart2.Location = new System.Drawing.Point(6, 218);
            this.checkBoxStandart2.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxStandart2.Name = "checkBoxStandart2";
            this.checkBoxStandart2.Size = new System.Drawing.Size(57, 23);
            this.checkBoxStandart2.TabIndex = 23;
            this.checkBoxStandart2.Text = "Standart";
            this.checkBoxStandart2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxStandart2.UseVisualStyleBackColor = true;
            this.checkBoxStandart2.CheckedChanged += new System.EventHandler(this.checkBoxStandart2_CheckedChanged);
            // 
            // comboBoxCheckers2
            // 
            this.comboBoxCheckers2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCheckers2.Enabled = false;
            this.comboBoxCheckers2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxCheckers2.FormattingEnabled = true;
            this.comboBoxCheckers2.Location = new System.Drawing.Point(102, 220);
            this.comboBoxCheckers2.Name = "comboBoxCheckers2";
            this.comboBoxCheckers2.Size = new System.Drawing.Size(121, 21);
            this.comboBoxCheckers2.TabIndex = 24;
            this.comboBoxCheckers2.SelectedIndexChanged += new System.EventHandler(this.comboBoxCheckers2_SelectedIndexChanged);
            // 
            // textBoxOutputFile2
            // 
            this.textBoxOutputFile2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxOutputFile2.Location = new System.Drawing.Point(102, 119);
            this.textBoxOutputFile2.Name = "textBoxOutputFile2";
            this.textBoxOutputFile2.Size = new System.Drawing.Size(121, 20);
            this.textBoxOutputFile2.TabIndex = 19;
            this.textBoxOutputFile2.TextChanged += new System.EventHandler(this.textBoxOutputFile2_TextChanged);
            // 
            // labelOutputFile2
            // 
            this.labelOutputFile2.AutoSize = true;
            this.labelOutputFile2.Location = new System.Drawing.Point(7, 122);
            this.labelOutputFile2.Name = "labelOutputFile2";
            this.labelOutputFile2.Size = new System.Drawing.Size(58, 13);
            this.labelOutputFile2.TabIndex = 24;
            this.labelOutputFile2.Text = "Output file:";
            // 
            // textBoxInputFile2
            // 
            this.textBoxInputFile2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxInputFile2.Location = new System.Drawing.Point(102, 93);
            this.textBoxInputFile2.Name = "textBoxInputFile2";
            this.textBoxInputFile2.Size = new System.Drawing.Size(121, 20);
            this.textBoxInputFile2.TabIndex = 18;
            this.textBoxInputFile2.TextChanged += new System.EventHandler(this.textBoxInputFile2_TextChanged);
            // 
            // labelInputFile2
            // 
            this.labelInputFile2.AutoSize = true;
            this.labelInputFile2.Location = new System.Drawing.Point(7, 96);
            this.labelInputFile2.Name = "labelInputFile2";
            this.labelInputFile2.Size = new System.Drawing.Size(50, 13);
            this.labelInputFile2.TabIndex = 22;
            this.labelInputFile2.Text = "Input file:";
            // 
            // textBoxChecker2
            // 
            this.textBoxChecker2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxChecker2.Location = new System.Drawing.Point(102, 196);
            this.textBoxChecker2.Name = "textBoxChecker2";
            this.textBoxChecker2.Size = new System.Drawing.Size(121, 20);
            this.textBoxChecker2.TabIndex = 22;
            this.textBoxChecker2.TextChanged += new System.EventHandler(this.textBoxChecker2_TextChanged);
            // 
            // labelChecker2
            // 
            this.labelChecker2.AutoSize = true;
            this.labelChecker2.Location = new System.Drawing.Point(7, 199);
            this.labelChecker2.Name = "labelChecker2";
            this.labelChecker2.Size = new System.Drawing.Size(50, 13);
            this.labelChecker2.TabIndex = 20;
            this.labelChecker2.Text = "Checker:";
            // 
            // textBoxTests2
            // 
            this.textBoxTests2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTests2.Location = new System.Drawing.Point(102, 272);
            this.textBoxTests2.Name = "textBoxTests2";
            this.textBoxTests2.Size = new System.Drawing.Size(121, 20);
            this.textBoxTests2.TabIndex = 26;
            this.textBoxTests2.TextChanged += new System.EventHandler(this.textBoxTests2_TextChanged);
            // 
            // textBoxCaption
            // 
            this.textBoxCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCaption.Location = new System.Drawing.Point(102, 41);
            this.textBoxCaption.Name = "textBoxCaption";
            this.textBoxCaption.Size = new System.Drawing.Size(121, 20);
            this.textBoxCaption.TabIndex = 16;
            this.textBoxCaption.TextChanged += new System.EventHandler(this.textBoxCaption_TextChanged);
            // 
            // textBoxName
            // 
            this.textBoxName.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxName.Location = new System.Drawing.Point(102, 15);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(121, 20);
            this.textBoxName.TabIndex = 15;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.Location = new System.Drawing.Point(7, 44);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(30, 13);
            this.labelCaption.TabIndex = 16;
            this.labelCaption.Text = "Title:";
            this.labelCaption.UseMnemonic = false;
            // 
            // textBoxStatement2
            // 
            this.textBoxStatement2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStatement2.Location = new System.Drawing.Point(102, 67);
            this.textBoxStatement2.Name = "textBoxStatement2";
            this.textBoxStatement2.Size = new System.Drawing.Size(121, 20);
            this.textBoxStatement2.TabIndex = 17;
            this.textBoxStatement2.TextChanged += new System.EventHandler(this.textBoxStatement2_TextChanged);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(7, 18);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(38, 13);
            this.labelName.TabIndex = 16;
            this.labelName.Text = "Name:";
            this.labelName.UseMnemonic = false;
            // 
            // labelTests2
            // 
            this.labelTests2.AutoSize = true;
            this.labelTests2.Location = new System.Drawing.Point(7, 275);
            this.labelTests2.Name = "labelTests2";
            this.labelTests2.Size = new System.Drawing.Size(36, 13);
            this.labelTests2.TabIndex = 17;
            this.labelTests2.Text = "Tests:";
            // 
            // labelStatement2
            // 
            this.labelStatement2.AutoSize = true;
            this.labelStatement2.Location = new System.Drawing.Point(7, 70);
            this.labelStatement2.Name = "labelStatement2";
            this.labelStatement2.Size = new System.Drawing.Size(58, 13);
            this.labelStatement2.TabIndex = 16;
            this.labelStatement2.Text = "Statement:";
            // 
            // buttonAddProblems
            // 
            this.buttonAddProblems.BackColor = System.Drawing.Color.White;
            this.buttonAddProblems.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonAddProblems.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.buttonAddProblems.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.buttonAddProblems.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.buttonAddProblems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddProblems.Location = new System.Drawing.Point(231, 500);
            this.buttonAddProblems.Margin = new System.Windows.Forms.Padding(0);
            this.buttonAddProblems.Name = "buttonAddProblems";
            this.buttonAddProblems.Size = new System.Drawing.Size(291, 62);
            this.buttonAddProblems.TabIndex = 32;
            this.buttonAddProblems.Text = "Add problems";
            this.buttonAddProblems.UseVisualStyleBackColor = false;
            this.buttonAddProblems.Click += new System.EventHandler(this.buttonAddProblems_Click);
            // 
            // problemsList
            // 
            this.problemsList.AllowUserToAddRows = false;
            this.problemsList.AllowUserToDeleteRows = false;
            this.problemsList.AllowUserToResizeColumns = false;
            this.problemsList.AllowUserToResizeRows = false;
            this.problemsList.BackgroundColor = System.Drawing.Color.White;
            this.problemsList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.problemsList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.problemsList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.problemsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.problemsList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Problems});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.problemsList.DefaultCellStyle = dataGridViewCellStyle2;
            this.problemsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.problemsList.ImeMode = System.Windows.Forms.ImeMode.On;
            this.problemsList.Location = new System.Drawing.Point(231, 0);
            this.problemsList.Margin = new System.Windows.Forms.Padding(0);
            this.problemsList.MultiSelect = false;
            this.problemsList.Name = "problemsList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.problemsList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.problemsList.RowHeadersVisible = false;
            this.problemsList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.problemsList.Size = new System.Drawing.Size(291, 500);
            this.problemsList.TabIndex = 14;
            this.problemsList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.problemsList_CellMouseDoubleClick);
            this.problemsList.SelectionChanged += new System.EventHandler(this.problemsList_SelectionChanged);
            // 
            // Problems
            // 
            this.Problems.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Problems.HeaderText = "Problems";
            this.Problems.MinimumWidth = 60;
            this.Problems.Name = "Problems";
            this.Problems.ReadOnly = true;
            this.Problems.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // formAddProblem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(754, 562);
            this.Controls.Add(this.problemsList);
            this.Controls.Add(this.buttonAddProblems);
            this.Controls.Add(this.panelProblemParameters);
            this.Controls.Add(this.panelAddProblem);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "formAddProblem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Problem";
            this.Load += new System.EventHandler(this.formAddProblem_Load);
            this.panelAddProblem.ResumeLayout(false);
            this.groupBoxProblemParameters.ResumeLayout(false);
            this.groupBoxProblemParameters.PerformLayout();
            this.panelProblemParameters.ResumeLayout(false);
            this.panelProblemParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.problemsList)).EndInit();
            this.ResumeLayout(false);

        }        
        #endregion
    }
}

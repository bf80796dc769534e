/*
 * Binds the main window's controls to helper objects that share one SQLite database and one
 * class_Settings instance. The constructor builds the database, the problem editor, the statistics
 * and the code studio, and sets a custom sort on the problem grid. MainForm_Load then creates
 * ProblemSet and ContestSet, and the handlers that use ProblemSet depend on it. Most handlers end
 * by calling ProblemSet.Load_Problems_To_List with the current filter, search text and case flag.
 * Edit mode is entered in toolEdit_Click and left in buttonCancel_Click or buttonSave_Click, which
 * undo its layout changes. Closing puts back the Windows Error Reporting value changed at start
 * and saves three settings groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.Diagnostics;
using System.Runtime.InteropServices;

using Microsoft.Win32;

using WeifenLuo.WinFormsUI.Docking;

namespace Protest
{
    public partial class formMain : Form
    {
        /// <summary>
        /// Shared with problem_edit, CodeStudio and ProblemSet, and also queried directly here when
        /// adding a tag and when opening a submission.
        /// </summary>
        private class_Database mydb;
        private class_Statistics Statistics;
        private class_ProblemSet ProblemSet;
        private class_CodeStudio CodeStudio;

        private Color Color_h;

        /// <summary>
        /// Bound to the editing controls. toolEdit_Click opens it with Load_Problem, and
        /// buttonCancel_Click and buttonSave_Click close it with Close.
        /// </summary>
        private class_Problem_Edition problem_edit;
        private class_ContestSet ContestSet;
        /// <summary>
        /// Passed to nearly every helper and dialog; translateString and translateStringBack
        /// convert between English keys and the displayed language.
        /// </summary>
        private class_Settings settings;
        // The DontShowUI value found at start, which formMain_FormClosing puts back.
        private object dontShowUI;

        private int _zoomLevel;

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem protestToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private OpenFileDialog openFileDialog1;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem compilersToolStripMenuItem;
        private ToolStripMenuItem importToolStripMenuItem;
        private FolderBrowserDialog folderContest;
        private FolderBrowserDialog folderExport;
        private ContextMenuStrip contextMenuLoadCode;
        private ToolStripMenuItem loadFileToolStripMenuItem;
        private ContextMenuStrip contextMenuLoadInput;
        private ToolStripMenuItem toolStripMenuItem2;
        private ContextMenuStrip contextMenuLoadOutput;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem usersToolStripMenuItem;
        private ContextMenuStrip contextMenuContest;
        private ToolStripMenuItem showProtocolToolStripMenuItem;
        private ToolStripMenuItem testSolutionToolStripMenuItem;
        private ToolStripMenuItem showSolutionToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ImageList imageListTabs;
        private ToolStrip miniToolStrip;
        private TabPage tabCodeStudio;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem saveAllStripMenuItem;
        private ToolStripSeparator exportToolStripSeparator;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem printPreviewToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenu;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripSeparator cutToolStripSeparator;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripSeparator findAndReplaceToolStripSeparator;
        private ToolStripMenuItem findAndReplaceStripMenuItem;
        private ToolStripMenuItem findToolStripMenuItem;
        private ToolStripMenuItem replaceToolStripMenuItem;
        private ToolStripMenuItem goToToolStripMenuItem;
        private ToolStripSeparator bookmarksToolStripSeparator;
        private ToolStripMenuItem bookmarksToolStripMenuItem;
        private ToolStripMenuItem toggleBookmarkToolStripMenuItem;
        private ToolStripMenuItem previosBookmarkToolStripMenuItem;
        private ToolStripMenuItem nextBookmarkToolStripMenuItem;
        private ToolStripMenuItem clearBookmarsToolStripMenuItem;
        private ToolStripMenuItem advancedToolStripMenuItem;
        private ToolStripMenuItem makeUpperCaseToolStripMenuItem;
        private ToolStripMenuItem makeLowerCaseToolStripMenuItem;
        private ToolStripMenuItem commentStreamToolStripMenuItem;
        private ToolStripMenuItem commentLineToolStripMenuItem;
        private ToolStripMenuItem uncommentLineToolStripMenuItem;
        private ToolStripMenuItem viewStripMenuItem;
        private ToolStripMenuItem toolBarToolStripMenuItem;
        private ToolStripSeparator whitespaceToolStripSeparator;
        private ToolStripMenuItem wordWrapToolStripMenuItem;
        private ToolStripMenuItem endOfLineToolStripMenuItem;
        private ToolStripSeparator zoomInToolStripSeparator;
        private ToolStripMenuItem zoomInToolStripMenuItem;
        private ToolStripMenuItem zoomOutToolStripMenuItem;
        private ToolStripMenuItem resetZoomToolStripMenuItem;
        private ToolStripSeparator lineNumbersToolStripSeparator;
        private ToolStripMenuItem lineNumbersToolStripMenuItem;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem plainTextToolStripMenuItem;
        private ToolStripMenuItem cppToolStripMenuItem;
        private ToolStripMenuItem csToolStripMenuItem;
        private ToolStripMenuItem pythonToolStripMenuItem;
        private ToolStripMenuItem windowsToolStripMenuItem;
        private ToolStripMenuItem stdinToolStripMenuItem;
        private ToolStripMenuItem stdoutToolStripMenuItem;
        private ToolStripMenuItem infoToolStripMenuItem;
        private TabPage tabStatistics;
        private SplitContainer splitContainer7;
        private DataGridView dataUsers;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataVisualization.Charting.Chart Chart2;
        private System.Windows.Forms.DataVisualization.Charting.Chart Chart1;
        private System.Windows.Forms.DataVisualization.Charting.Chart Chart3;
        private TabPage tabContests;
        private SplitContainer splitContainer4;
        private DataGridView dataContests;
        private ToolStrip toolStripContests;
        private ToolStripButton toolAddContest;
        private ToolStripButton toolDeleteContests;
        private DataGridView dataSolutions;
        private ToolStrip toolStripSolutions;
        private ToolStripButton toolSelectFolder;
        private ToolStripButton toolTest;
        private ToolStripButton toolExport;
        private TabPage tabProblemSet;
        private SplitContainer splitContainer1;
        private DataGridView dataProblems;
        public Panel panelSearch;
        private FlowLayoutPanel flowLayoutTag;
        public Button buttonAddTag;
        public ComboBox comboAddTag;
        public CheckBox checkRegister;
        public Label labelSearch;
        public TextBox textSearch;
        public ComboBox comboShow;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private Panel panelProblem;
        public TextBox textBoxMaxScore;
        public Label labelMaxScore;
        public TextBox textBoxCaption;
        public TextBox textBoxName;
        public Label labelName;
        private GroupBox groupBoxChecker;
        public Button buttonSelectChecker;
        public CheckBox checkBoxStandart;
        public ComboBox comboBoxCheckers;
        private TextBox textBoxMemoryLimit;
        private TextBox textBoxTimeLimit;
        private TextBox textBoxOutputFile;
        private TextBox textBoxInputFile;
        private Label labeMemoryLimit;
        private Label labelTimeLimit;
        private Label labelOutputFile;
        private Label labelInputFile;
        private FlowLayoutPanel flowLayoutTag2;
        private ToolStrip toolStripTools2;
        private ToolStripButton toolCancel;
        private ToolStripButton toolSave;
        private ToolStripLabel toolLabelDifficulty;
        private ToolStripComboBox toolComboBoxDifficulty;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolDeleteSubmissions;
        private ToolStripButton toolEdtisTests;
        private RichTextBox richStatement;
        private TabControl tabControlTest;
        private TabPage tabSubmit;
        public CheckBox checkFromCodeStudio;
        public CheckBox checkSaveSubmit;
        public Button buttonTestSolution;
        public Button buttonLoadSolution;
        public CheckBox checkFirstIncorrect;
        private ProgressBar progressBar1;
        private TextBox textBoxSolutionName;
        private TabPage tabSubmissions;
        private DataGridView dataSubmissions;
        private DataGridViewTextBoxColumn Submit;
        private DataGridViewTextBoxColumn Score;
        private DataGridViewTextBoxColumn Protocol;
        private DataGridViewTextBoxColumn Date;
        private ToolStrip toolStripTools;
        private ToolStripButton toolAdd;
        private ToolStripButton toolEdit;
        private ToolStripButton toolDelete;
        private ToolStripButton toolImport;
        private TabControl tabControl;
        public ComboBox comboBoxFiles;
        private DockPanel dockPanel1;
        private ToolStrip toolStrip;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton newToolStripButton;
        private ToolStripButton openToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton saveAllToolStripButton;
        private ToolStripSeparator cutToolStripButtonSeparator;
        private ToolStripButton cutToolStripButton;
        private ToolStripButton copyToolStripButton;
        private ToolStripButton pasteToolStripButton;
        private ToolStripSeparator undoToolStripButtonSeparator;
        private ToolStripButton undoToolStripButton;
        private ToolStripButton redoToolStripButton;
        private ToolStripButton toolStripCompile;
        private ToolStripButton toolStripRun;
        private ToolStripButton toolKill;
        private ToolStripMenuItem buildToolStripMenuItem;
        private ToolStripMenuItem compileToolStripMenuItem;
        private ToolStripMenuItem runToolStripMenuItem;
        private ToolStripMenuItem abortProcessToolStripMenuItem;
        private DataGridViewCheckBoxColumn Contest_checked;
        private DataGridViewTextBoxColumn Contest_id;
        private DataGridViewTextBoxColumn Contest_caption;
        private DataGridViewCheckBoxColumn Checked;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn Caption;
        private DataGridViewTextBoxColumn Difficulty;
        private ToolStripMenuItem aboutToolStripMenuItem;

        /// <summary>
        /// Win32 SendMessage, which sends a message with two integer parameters to a window handle;
        /// SetLastError lets the Win32 error code be read after a failed call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// The steps run in a fixed order: the controls, then settings, then the database, then the
        /// helpers that take them.
        /// </summary>
        public formMain()
        {
            // Must come first, because the helpers below are handed controls that this call
            // creates.
            InitializeComponent();

            // Created before the helpers, because problem_edit, Statistics and CodeStudio all take
            // it.
            settings = new class_Settings();
            // The database file sits next to the executable, so every start from the same folder
            // uses the same data.
            mydb = new class_Database (Path.Combine(Application.StartupPath, "protest.sqlite"));
            problem_edit = new class_Problem_Edition (mydb, textBoxName, textBoxCaption, textBoxInputFile, textBoxOutputFile,
                                                      textBoxTimeLimit, textBoxMemoryLimit, comboBoxCheckers, checkBoxStandart, buttonSelectChecker,
                                                      textBoxMaxScore, richStatement, flowLayoutTag2, toolComboBoxDifficulty, settings);
            Statistics = new class_Statistics(settings);

            CodeStudio = new class_CodeStudio(mydb, settings, toolKill, abortProcessToolStripMenuItem, dockPanel1);

            // While DontShowUI is 1, Windows Error Reporting shows no crash dialog, so a tested
            // solution that crashes does not leave a dialog waiting for the user. It is set back
            // to the value found here in formMain_FormClosing, so the two places must stay paired.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\Windows Error Reporting", true);

            // The default 0 is returned when the value is absent, so on close 0 is written back
            // even if no value existed before.
            dontShowUI = key.GetValue("DontShowUI", 0);
            key.SetValue("DontShowUI", 1);
            key.Close();

            Color_h = Color.FromArgb(220, 240, 255);

            // The 135 minimum is the base that edit mode raises by 25 and later lowers by 25.
            splitContainer3.SplitterDistance = 135;
            splitContainer3.Panel1MinSize = 135;

            splitContainer1.SplitterWidth = 2;
            splitContainer2.SplitterWidth = 2;
            splitContainer3.SplitterWidth = 2;
            splitContainer4.SplitterWidth = 2;

            // After each sort, every row's Tag is set to its new position. The next sort uses
            // these as the tie-breaker, so rows that compare equal keep the order of the previous
            // sort. For example, sorting by Caption and then by Difficulty leaves each difficulty
            // group in caption order.
            dataProblems.Sorted += (o, e) =>
                {
                    foreach (DataGridViewRow dr in dataProblems.Rows)
                    {
                        dr.Tag = dr.Index;
                    }
                };

            // Compares by column name: Id numerically, Caption as text, Difficulty by rank. Any
            // other column falls through to the Tag tie-break below.
            dataProblems.SortCompare += (o, e) =>
                {
                    // Numeric, so that 9 sorts before 10; as text, "10" would come first.
                    if (dataProblems.Columns[e.Column.Index].Name == "Id")
                    {
                        Int32 str1i = Convert.ToInt32(e.CellValue1);
                        Int32 str2i = Convert.ToInt32(e.CellValue2);
                        e.SortResult = str1i == str2i ? 0 : str1i < str2i ? -1 : 1;
                    }

                    if (dataProblems.Columns[e.Column.Index].Name == "Caption")
                    {
                        String str1 = e.CellValue1.ToString();
                        String str2 = e.CellValue2.ToString();

                        // Comparer.Default compares strings with the current culture.
                        e.SortResult = System.Collections.Comparer.Default.Compare(str1, str2);
                    }

                    if (dataProblems.Columns[e.Column.Index].Name == "Difficulty")
                    {
                        String str1 = e.CellValue1.ToString();
                        String str2 = e.CellValue2.ToString();

                        // Maps the displayed text back to English, so the ranks below stay the
                        // same in any UI language.
                        str1 = settings.translateStringBack(str1);
                        str2 = settings.translateStringBack(str2);

                        // Easy, Medium and Hard rank 1 to 3, and any other text, including the
                        // empty difficulty, ranks 0. For example, "" against "Hard" gives 0
                        // against 3, so the empty one sorts first in ascending order.
                        int k1 = 0;
                        switch (str1)
                        {
                            case "Easy" :
                                k1 = 1;
                                break;
                            case "Medium":
                                k1 = 2;
                                break;
                            case "Hard":
                                k1 = 3;
                                break;
                            default:
                                break;
                        }

                        int k2 = 0;
                        switch (str2)
                        {
                            case "Easy":
                                k2 = 1;
                                break;
                            case "Medium":
                                k2 = 2;
                                break;
                            case "Hard":
                                k2 = 3;
                                break;
                            default:
                                break;
                        }
                        e.SortResult = System.Collections.Comparer.Default.Compare(k1, k2);
                    }

                    // Ties fall back to the row positions stored in Tag by the Sorted handler,
                    // that is, the order of the last sort.
                    if (e.SortResult == 0)
                    {
                        e.SortResult = System.Collections.Comparer.Default.Compare(dataProblems.Rows[e.RowIndex1].Tag, dataProblems.Rows[e.RowIndex2].Tag);
                    }

                    // Without Handled, the grid would ignore SortResult and use its own
                    // comparison.
                    e.Handled = true;
                };

            // Both contest context menu items start disabled.
            testSolutionToolStripMenuItem.Enabled = false;
            showProtocolToolStripMenuItem.Enabled = false;

            settings.Rename(this);
        }

        /// <summary>
        /// ProblemSet and ContestSet are built here with their controls. ContestSet is given
        /// ProblemSet, so ProblemSet must be built first.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            ProblemSet = new class_ProblemSet(mydb, dataProblems, richStatement, textBoxName, textBoxCaption, textBoxInputFile,
                                              textBoxOutputFile, textBoxTimeLimit, textBoxMemoryLimit, textBoxMaxScore, textBoxSolutionName, comboAddTag, flowLayoutTag, flowLayoutTag2, dataSubmissions, settings);
            ContestSet = new class_ContestSet(dataContests, dataSolutions, ProblemSet, settings);

            ContestSet.Load_Contests_To_List(); 
            
            mydb.Load_Base();

            // Reload sets comboShow.SelectedIndex, which raises comboShow_SelectedIndexChanged and
            // so calls ProblemSet. For that reason it must run after ProblemSet exists.
            Reload();
            LoadSettings();

            // Calls the stdin and stdout menu handlers directly, as if clicked, passing null for
            // the event args.
            stdinToolStripMenuItem_Click(stdinToolStripMenuItem, null);
            stdoutToolStripMenuItem_Click(stdoutToolStripMenuItem, null);
        }

        /// <summary>
        /// Restores the toolbar and line-number check marks from the SettingsCodeStudio store.
        /// </summary>
        private void LoadSettings()
        {
            toolBarToolStripMenuItem.Checked = SettingsCodeStudio.Default.ToolBar;
            lineNumbersToolStripMenuItem.Checked = SettingsCodeStudio.Default.LineNumbers;
        }

        /// <summary>
        /// Rebuilds the translated lists; each list is cleared first, so repeated calls do not add
        /// duplicates.
        /// </summary>
        public void Reload()
        {
            settings.Rename(this);

            // Комбо бокс с отображаемыми задачами
            comboShow.Items.Clear();

            comboShow.Items.Add(settings.translateString("All problems"));
            comboShow.Items.Add(settings.translateString("Unsolved problems"));
            comboShow.Items.Add(settings.translateString("Solved problems"));

            // Selecting index 0 raises SelectedIndexChanged, which reloads the problem list.
            comboShow.SelectedIndex = 0;

            // Выбор сложности
            toolComboBoxDifficulty.Items.Clear();
            // The empty first entry puts Easy, Medium and Hard at indices 1 to 3.
            toolComboBoxDifficulty.Items.Add("");
            toolComboBoxDifficulty.Items.Add(settings.translateString("Easy"));
            toolComboBoxDifficulty.Items.Add(settings.translateString("Medium"));
            toolComboBoxDifficulty.Items.Add(settings.translateString("Hard"));

            // The charts are sized to the right panel's width minus 10 pixels, so this call has to
            // run after layout whenever that width changes.
            Statistics.drawDiagrams(splitContainer7.Panel2.Width - 10, dataUsers, Chart1, Chart2, Chart3);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The list is reloaded after the dialog closes, whatever its result, with -1 in the last
        /// argument where the test and save handlers pass a problem id.
        /// </summary>
        private void toolAdd_Click(object sender, EventArgs e)
        {
            formAddProblem fm = new formAddProblem(settings);
            fm.ShowDialog();

            ProblemSet.Load_Problems_To_List(comboShow.SelectedIndex, textSearch.Text, checkRegister.Checked, -1);
        }

        /// <summary>
        /// Adds the typed topic as a tag control and reloads the list. ProblemSet was given
        /// flowLayoutTag when it was built.
        /// </summary>
        private void buttonAddTag_Click(object sender, EventArgs e)
        {
            if (comboAddTag.Text == "")
            {
                return;
            }

            bool flag = false;
            int i;
            // A tag whose text matches one already in the panel is not added again; the loop goes
            // on after a match, but the result is the same.
            for (i = 0; i < flowLayoutTag.Controls.Count; i++)
            {
                if (flowLayoutTag.Controls[i].Text == comboAddTag.Text)
                {
                    flag = true;
                }
            }

            if (flag == true)
            {
                return;
            }
            // Single quotes are doubled, so a caption containing an apostrophe stays one SQL
            // string literal.
            String sql_query = "SELECT [id] FROM [topics] WHERE caption = '" + comboAddTag.Text.Replace("'", "''") + "';";
            DataRow[] rows = mydb.drExecute(sql_query);
            // With no matching topic the id stays 0; with several matches the last row's id is
            // kept.
            int item_id = 0;
            foreach (DataRow row in rows)
            {
                item_id = Convert.ToInt32 (row["id"].ToString().Trim());
            }

            TextBox tb = ProblemSet.Get_New_Tag(comboAddTag.Text, item_id);

            flowLayoutTag.Controls.Add(tb); 

            ProblemSet.Load_Problems_To_List(comboShow.SelectedIndex, textSearch.Text, checkRegister.Checked, -1);
        }

        /// <summary>
        /// Stores the chosen file for buttonTestSolution: the short name goes in the text box and
        /// the full path in Tag.
        /// </summary>
        private void buttonLoadSolution_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.CheckFileExists == true)
            {
                // Cuts at the last backslash or slash, so "C:\sol\a.cpp" shows as "a.cpp". With
                // neither separator present, LastIndexOfAny gives -1, and +1 keeps the whole name.
                textBoxSolutionName.Text = openFileDialog1.FileName.Substring(openFileDialog1.FileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                textBoxSolutionName.Tag = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Tests the selected problem against either a file picked from disk or an open code studio
        /// document, chosen by checkFromCodeStudio.
        /// </summary>
        private void buttonTestSolution_Click(object sender, EventArgs e)
        {
            if (dataProblems.SelectedRows.Count == 0)
            {
                return;
            }

            bool fromCodeStudio = checkFromCodeStudio.Checked;

            // Если граббед не выбран
            if (((fromCodeStudio == false) && (Convert.ToString(textBoxSolutionName.Tag) == "")) || ((fromCodeStudio == true) && (comboBoxFiles.SelectedIndex == -1)))
            {
                return;
            }

            // выбираем
            int problemId = Convert.ToInt32(dataProblems.SelectedRows[0].Cells["Id"].Value.ToString());

            String path = "";

            if (checkFromCodeStudio.Checked == false)
            {
                path = textBoxSolutionName.Tag.ToString();
            }
            else
            {
                // Looks through the dock contents for the document whose title equals the selected
                // entry, treating each content as a DocumentForm.
                foreach (IDockContent document in this.dockPanel1.Contents)
                {
                    DocumentForm frm = (DocumentForm)document;

                    // get the file name containing 
                    // the path and extention if no file name is different from the Document name
                    if (frm.Text == comboBoxFiles.SelectedItem.ToString())
                    {
                        path = frm.getFilePath();
                        break;
                    }
                }
                // No document matched the selected name; updateFiles is called and the test is
                // skipped.
                if (path == "")
                {
                    updateFiles();
                    return;
                }
            }
            String output = "";
            // The problem id, the path, and the first-incorrect and save-submission flags come
            // from the form; progressBar1 is passed in as well.
            ProblemSet.Test_Problem(Convert.ToInt32(dataProblems.SelectedRows[0].Cells["Id"].Value), path, checkFirstIncorrect.Checked, checkSaveSubmit.Checked, true, 0, 0, ref output, progressBar1);

            // The submissions view is refreshed, then the list is reloaded with the tested
            // problem's id.
            ProblemSet.loadSubmissions();

            bool flag;
            flag = ProblemSet.Load_Problems_To_List(comboShow.SelectedIndex, textSearch.Text, checkRegister.Checked, problemId);

            // On false, the filter is reset to All problems. If the index changed, this first
            // raises comboShow_SelectedIndexChanged, which reloads with -1, and the next line then
            // reloads again with problemId.
            if (flag == false)
            {
                comboShow.SelectedIndex = 0;
                ProblemSet.Load_Problems_To_List(comboShow.SelectedIndex, textSearch.Text, checkRegister.Checked, problemId);
            }
        }

        /// <summary>
        /// CodeStudio is closed first, then the error-reporting value is put back, then settings
        /// are saved.
        /// </summary>
        private void formMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            CodeStudio.Close();

            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\Windows Error Reporting", true);

            // Writes back the value read in the constructor, or 0 if none existed then.
            key.SetValue("DontShowUI", dontShowUI);
            key.Close();

            // Mono saves a setting that was read but never assigned as an empty value, so each
            // loaded value is assigned to itself first.
            foreach (System.Configuration.ApplicationSettingsBase group in new System.Configuration.ApplicationSettingsBase[] { Settings.Default, SettingsCodeStudio.Default, SettingsFormAddProblems.Default })
            {
                foreach (System.Configuration.SettingsPropertyValue value in group.PropertyValues)
                    value.PropertyValue = value.PropertyValue;
                group.Save();
            }
        }

        private void comboShow_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProblemSet.Load_Problems_To_List(comboShow.SelectedIndex, textSearch.Text, checkRegister.Checked, -1);
        }

        private void textSearch_TextChanged(object sender, EventArgs e)
        {
            ProblemSet.Load_Problems_To_List(comboShow.SelectedIndex, textSearch.Text, checkRegister.Checked, -1);
        }

        /// <summary>
        /// With an empty search box, toggling the case flag leaves the list as it is.
        /// </summary>
        private void checkRegister_CheckedChanged(object sender, EventArgs e)
        {
            if (textSearch.Text != "")
            {
                ProblemSet.Load_Problems_To_List(comboShow.SelectedIndex, textSearch.Text, checkRegister.Checked, -1);
            }
        }

        /// <summary>
        /// Removing a tag control reloads the list, just as adding one does in buttonAddTag_Click.
        /// </summary>
        private void flowLayoutTag_ControlRemoved(object sender, ControlEventArgs e)
        {
            ProblemSet.Load_Problems_To_List(comboShow.SelectedIndex, textSearch.Text, checkRegister.Checked, -1);
        }

        private void comboBoxCheckers_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Undoes toolEdit_Click's layout changes in reverse order, closes the editor, and shows
        /// the selected problem again without saving.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            groupBoxChecker.Visible = false;

            menuStrip1.Enabled = true;
            splitContainer1.Panel1.Enabled = true;
            splitContainer2.Panel2.Enabled = true;

            toolStripTools2.Visible = false;
            toolStripTools.Enabled = true;

            // The minimum is lowered before the distance, so the distance is never below the
            // minimum in between. Starting from 135, edit mode gives 160 and 160, and this gives
            // back 135 and 135.
            splitContainer3.Panel1MinSize -= 25;
            splitContainer3.SplitterDistance -= 25;

            problem_edit.Close();
            // Re-displays the selected row, which replaces any unsaved edits in the fields.
            ProblemSet.Show_Problem(dataProblems.SelectedRows[0].Index);
        }

        /// <summary>
        /// Enters edit mode: locks the menu, the list and the right panel, shows the editing
        /// toolbar and checker group, and widens the top area by 25 pixels.
        /// </summary>
        private void toolEdit_Click(object sender, EventArgs e)
        {
            if (dataProblems.SelectedRows.Count == 0)
            {
                return;
            }

            groupBoxChecker.Visible = true;

            menuStrip1.Enabled = false;
            splitContainer1.Panel1.Enabled = false;
            splitContainer2.Panel2.Enabled = false;

            toolStripTools2.Visible = true;
            toolStripTools.Enabled = false;

            // The distance is raised before the minimum, so the distance never falls below a
            // minimum that was already raised.
            splitContainer3.SplitterDistance += 25;
            splitContainer3.Panel1MinSize += 25;

            // Reads the problem id from cell index 1, by position, whereas buttonTestSolution
            // looks up the cell named Id.
            problem_edit.Load_Problem(Convert.ToInt32(dataProblems.SelectedRows[0].Cells[1].Value.ToString()));              
        }

        /// <summary>
        /// Leaves edit mode only when Check_Problem_Show returns true; otherwise everything stays
        /// locked for correction.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (problem_edit.Check_Problem_Show() == true)
            {
                groupBoxChecker.Visible = false;

                menuStrip1.Enabled = true;
                splitContainer1.Panel1.Enabled = true;
                splitContainer2.Panel2.Enabled = true;
                
                toolStripTools2.Visible = false;
                toolStripTools.Enabled = true;

                splitContainer3.Panel1MinSize -= 25;
                splitContainer3.SplitterDistance -= 25;

                // The id is read before Save_Problem and Close, and is then used to select the
                // problem again in the reloaded list.
                Int32 item_id = problem_edit.Get_Problem_id();

                problem_edit.Save_Problem();

                problem_edit.Close();

                ProblemSet.Load_Problems_To_List(comboShow.SelectedIndex, textSearch.Text, checkRegister.Checked, item_id);
            }
        }

        /// <summary>
        /// Toggles three panels, so a double click shows only the statement and a second double
        /// click brings the rest back.
        /// </summary>
        private void richStatement_DoubleClick(object sender, EventArgs e)
        {
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            splitContainer2.Panel2Collapsed = !splitContainer2.Panel2Collapsed;
            splitContainer3.Panel1Collapsed = !splitContainer3.Panel1Collapsed;
        }

        private void toolCompilers_Click(object sender, EventArgs e)
        {
            formCompilers fc = new formCompilers(settings);
            fc.ShowDialog();
        }

        /// <summary>
        /// Opens a stored submission from the Submit column, or its full protocol from any other
        /// column except Score and Date.
        /// </summary>
        private void dataSubmissions_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Int32 col = e.ColumnIndex;
            Int32 row = e.RowIndex;

            // Row -1 is the header row.
            if (row == -1)
            {
                return;
            }

            if (dataSubmissions.Columns[col].Name == "Score" || dataSubmissions.Columns[col].Name == "Date")
            {
                return;
            }

            // Only rows whose status cell, column 2, reads the translated "Available" can be
            // opened.
            if (dataSubmissions.Rows[row].Cells[2].Value.ToString() != settings.translateString("Available"))
            {
                return;
            }

            String id = dataSubmissions.Rows[row].Cells[0].Value.ToString();

            // Each submission is stored in Submits\<id>\ under the startup folder.
            String pathadd = Application.StartupPath + "\\Submits\\" + id + "\\";

            if (Directory.Exists(pathadd) == false)
            {
                // Marks the row, so that later double clicks stop at the status check above.
                dataSubmissions.Rows[row].Cells[2].Value = settings.translateString("Not available");
                return;
            }

            if (dataSubmissions.Columns[col].Name == "Submit")
            {
                long submissionId;
                // The id is parsed as a number before it is put into the SQL text; a non-numeric
                // id opens nothing.
                if (!long.TryParse(id, out submissionId))
                {
                    return;
                }
                String sql_query = "SELECT * FROM [submissions] WHERE [id] = " + submissionId + ";";
                DataRow[] rows = mydb.drExecute(sql_query);
                String ext = rows[0]["extention"].ToString().Trim();
                // A source file is opened as <id><extension> inside the folder; for .exe the
                // folder itself is opened.
                if (ext != ".exe")
                {
                    openWithDesktop(pathadd + id + ext);
                }
                else
                {
                    openWithDesktop(pathadd);
                }
            }
            else
            {
                formFullProtocol fp = new formFullProtocol(id, true, settings);
                fp.ShowDialog();
            }
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        /// <summary>
        /// Toggles the check box in column 0 by hand. Convert.ToBoolean(null) is false, so an unset
        /// cell becomes checked.
        /// </summary>
        private void dataProblems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            Int32 col = e.ColumnIndex;
            Int32 row = e.RowIndex;

            if (col == 0 && row != -1)
            {
                bool flag = Convert.ToBoolean(dataProblems.Rows[row].Cells[col].Value);

                dataProblems.Rows[row].Cells[col].Value = !flag;
            }
        }

        /// <summary>
        /// Clears the details before showing the newly selected problem and its submissions. With
        /// no selection, it clears them and resets the progress bar.
        /// </summary>
        private void dataProblems_SelectionChanged(object sender, EventArgs e)
        {
            if (dataProblems.SelectedRows.Count > 0)
            {
                ProblemSet.clear();
                ProblemSet.Show_Problem(dataProblems.SelectedRows[0].Index);
                ProblemSet.loadSubmissions();
            }
            else
            {
                progressBar1.Value = 0;
                ProblemSet.clear();
            }

            // The code studio file choice is cleared on every selection change, so a test has to
            // pick its source again.
            comboBoxFiles.Text = "";
        }
    }
}

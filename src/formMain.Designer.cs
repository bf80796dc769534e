namespace Protest
{
    partial class formMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.protestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compilersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderContest = new System.Windows.Forms.FolderBrowserDialog();
            this.folderExport = new System.Windows.Forms.FolderBrowserDialog();
            this.contextMenuLoadCode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuLoadInput = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuLoadOutput = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuContest = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.testSolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showProtocolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListTabs = new System.Windows.Forms.ImageList(this.components);
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabProblemSet = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataProblems = new Protest.SortCompareDataGridView();
            this.Checked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Caption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Difficulty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.comboShow = new System.Windows.Forms.ComboBox();
            this.labelSearch = new System.Windows.Forms.Label();
            this.textSearch = new System.Windows.Forms.TextBox();
            this.checkRegister = new System.Windows.Forms.CheckBox();
            this.comboAddTag = new System.Windows.Forms.ComboBox();
            this.buttonAddTag = new System.Windows.Forms.Button();
            this.flowLayoutTag = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStripTools = new System.Windows.Forms.ToolStrip();
            this.toolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDelete = new System.Windows.Forms.ToolStripButton();
            this.toolImport = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panelProblem = new System.Windows.Forms.Panel();
            this.textBoxCaption = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelInputFile = new System.Windows.Forms.Label();
            this.textBoxInputFile = new System.Windows.Forms.TextBox();
            this.labelOutputFile = new System.Windows.Forms.Label();
            this.textBoxOutputFile = new System.Windows.Forms.TextBox();
            this.labelTimeLimit = new System.Windows.Forms.Label();
            this.textBoxTimeLimit = new System.Windows.Forms.TextBox();
            this.labeMemoryLimit = new System.Windows.Forms.Label();
            this.textBoxMemoryLimit = new System.Windows.Forms.TextBox();
            this.labelMaxScore = new System.Windows.Forms.Label();
            this.textBoxMaxScore = new System.Windows.Forms.TextBox();
            this.groupBoxChecker = new System.Windows.Forms.GroupBox();
            this.checkBoxStandart = new System.Windows.Forms.CheckBox();
            this.comboBoxCheckers = new System.Windows.Forms.ComboBox();
            this.buttonSelectChecker = new System.Windows.Forms.Button();
            this.flowLayoutTag2 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStripTools2 = new System.Windows.Forms.ToolStrip();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolLabelDifficulty = new System.Windows.Forms.ToolStripLabel();
            this.toolComboBoxDifficulty = new System.Windows.Forms.ToolStripComboBox();
            this.toolEdtisTests = new System.Windows.Forms.ToolStripButton();
            this.toolDeleteSubmissions = new System.Windows.Forms.ToolStripButton();
            this.richStatement = new System.Windows.Forms.RichTextBox();
            this.tabControlTest = new System.Windows.Forms.TabControl();
            this.tabSubmit = new System.Windows.Forms.TabPage();
            this.checkFromCodeStudio = new System.Windows.Forms.CheckBox();
            this.comboBoxFiles = new System.Windows.Forms.ComboBox();
            this.buttonLoadSolution = new System.Windows.Forms.Button();
            this.textBoxSolutionName = new System.Windows.Forms.TextBox();
            this.checkFirstIncorrect = new System.Windows.Forms.CheckBox();
            this.checkSaveSubmit = new System.Windows.Forms.CheckBox();
            this.buttonTestSolution = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tabSubmissions = new System.Windows.Forms.TabPage();
            this.dataSubmissions = new Protest.SortCompareDataGridView();
            this.Submit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Score = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Protocol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabContests = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.dataContests = new System.Windows.Forms.DataGridView();
            this.Contest_checked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Contest_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contest_caption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripContests = new System.Windows.Forms.ToolStrip();
            this.toolAddContest = new System.Windows.Forms.ToolStripButton();
            this.toolDeleteContests = new System.Windows.Forms.ToolStripButton();
            this.dataSolutions = new Protest.SortCompareDataGridView();
            this.toolStripSolutions = new System.Windows.Forms.ToolStrip();
            this.toolSelectFolder = new System.Windows.Forms.ToolStripButton();
            this.toolTest = new System.Windows.Forms.ToolStripButton();
            this.toolExport = new System.Windows.Forms.ToolStripButton();
            this.tabStatistics = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.dataUsers = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabCodeStudio = new System.Windows.Forms.TabPage();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveAllToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.cutToolStripButtonSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.undoToolStripButtonSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.undoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.redoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripCompile = new System.Windows.Forms.ToolStripButton();
            this.toolStripRun = new System.Windows.Forms.ToolStripButton();
            this.toolKill = new System.Windows.Forms.ToolStripButton();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAllStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findAndReplaceToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.findAndReplaceStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bookmarksToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bookmarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleBookmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previosBookmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextBookmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearBookmarsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeUpperCaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeLowerCaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commentStreamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commentLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uncommentLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whitespaceToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.wordWrapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endOfLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomInToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineNumbersToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineNumbersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plainTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.csToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pythonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buildToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abortProcessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stdinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stdoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.contextMenuLoadCode.SuspendLayout();
            this.contextMenuLoadInput.SuspendLayout();
            this.contextMenuLoadOutput.SuspendLayout();
            this.contextMenuContest.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabProblemSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataProblems)).BeginInit();
            this.panelSearch.SuspendLayout();
            this.toolStripTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panelProblem.SuspendLayout();
            this.groupBoxChecker.SuspendLayout();
            this.toolStripTools2.SuspendLayout();
            this.tabControlTest.SuspendLayout();
            this.tabSubmit.SuspendLayout();
            this.tabSubmissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSubmissions)).BeginInit();
            this.tabContests.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataContests)).BeginInit();
            this.toolStripContests.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSolutions)).BeginInit();
            this.toolStripSolutions.SuspendLayout();
            this.tabStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart3)).BeginInit();
            this.tabCodeStudio.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.protestToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // protestToolStripMenuItem
            // 
            this.protestToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.protestToolStripMenuItem.Name = "protestToolStripMenuItem";
            this.protestToolStripMenuItem.Text = "Protest";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.compilersToolStripMenuItem,
            this.importToolStripMenuItem,
            this.usersToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // compilersToolStripMenuItem
            // 
            this.compilersToolStripMenuItem.Name = "compilersToolStripMenuItem";
            this.compilersToolStripMenuItem.Text = "Compilers";
            this.compilersToolStripMenuItem.Click += new System.EventHandler(this.toolCompilers_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Text = "Import";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.toolImport_Click);
            // 
            // usersToolStripMenuItem
            // 
            this.usersToolStripMenuItem.Name = "usersToolStripMenuItem";
            this.usersToolStripMenuItem.Text = "Users";
            this.usersToolStripMenuItem.Click += new System.EventHandler(this.usersToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Filter = "All files|*.*";
            // 
            // contextMenuLoadCode
            // 
            this.contextMenuLoadCode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFileToolStripMenuItem});
            this.contextMenuLoadCode.Name = "contextMenuLoadCode";
            this.contextMenuLoadCode.Size = new System.Drawing.Size(120, 26);
            // 
            // loadFileToolStripMenuItem
            // 
            this.loadFileToolStripMenuItem.Name = "loadFileToolStripMenuItem";
            this.loadFileToolStripMenuItem.Text = "Load file";
            this.loadFileToolStripMenuItem.Click += new System.EventHandler(this.loadFileToolStripMenuItem_Click);
            // 
            // contextMenuLoadInput
            // 
            this.contextMenuLoadInput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.contextMenuLoadInput.Name = "contextMenuLoadInput";
            this.contextMenuLoadInput.Size = new System.Drawing.Size(120, 26);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "Load file";
            // 
            // contextMenuLoadOutput
            // 
            this.contextMenuLoadOutput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3});
            this.contextMenuLoadOutput.Name = "contextMenuLoadOutput";
            this.contextMenuLoadOutput.Size = new System.Drawing.Size(120, 26);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "Load file";
            // 
            // contextMenuContest
            // 
            this.contextMenuContest.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testSolutionToolStripMenuItem,
            this.showProtocolToolStripMenuItem,
            this.showSolutionToolStripMenuItem});
            this.contextMenuContest.Name = "contextMenuContest";
            this.contextMenuContest.Size = new System.Drawing.Size(150, 70);
            // 
            // testSolutionToolStripMenuItem
            // 
            this.testSolutionToolStripMenuItem.Name = "testSolutionToolStripMenuItem";
            this.testSolutionToolStripMenuItem.Text = "Test solution";
            this.testSolutionToolStripMenuItem.Click += new System.EventHandler(this.testSolutionToolStripMenuItem_Click);
            // 
            // showProtocolToolStripMenuItem
            // 
            this.showProtocolToolStripMenuItem.Name = "showProtocolToolStripMenuItem";
            this.showProtocolToolStripMenuItem.Text = "Show protocol";
            this.showProtocolToolStripMenuItem.Click += new System.EventHandler(this.showProtocolToolStripMenuItem_Click);
            // 
            // showSolutionToolStripMenuItem
            // 
            this.showSolutionToolStripMenuItem.Name = "showSolutionToolStripMenuItem";
            this.showSolutionToolStripMenuItem.Text = "Show solution";
            this.showSolutionToolStripMenuItem.Click += new System.EventHandler(this.showSolutionToolStripMenuItem_Click);
            // 
            // imageListTabs
            // 
            this.imageListTabs.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTabs.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTabs.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(0, 0);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(330, 25);
            this.miniToolStrip.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabProblemSet);
            this.tabControl.Controls.Add(this.tabContests);
            this.tabControl.Controls.Add(this.tabStatistics);
            this.tabControl.Controls.Add(this.tabCodeStudio);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 24);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(984, 637);
            this.tabControl.TabIndex = 1;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabProblemSet
            // 
            this.tabProblemSet.Controls.Add(this.splitContainer1);
            this.tabProblemSet.Location = new System.Drawing.Point(4, 22);
            this.tabProblemSet.Name = "tabProblemSet";
            this.tabProblemSet.Padding = new System.Windows.Forms.Padding(3);
            this.tabProblemSet.Size = new System.Drawing.Size(976, 611);
            this.tabProblemSet.TabIndex = 0;
            this.tabProblemSet.Text = "Problem set";
            this.tabProblemSet.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(970, 605);
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataProblems);
            this.splitContainer1.Panel1.Controls.Add(this.panelSearch);
            this.splitContainer1.Panel1.Controls.Add(this.toolStripTools);
            this.splitContainer1.Panel1MinSize = 250;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2MinSize = 580;
            this.splitContainer1.SplitterDistance = 330;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // dataProblems
            // 
            this.dataProblems.AllowUserToAddRows = false;
            this.dataProblems.AllowUserToDeleteRows = false;
            this.dataProblems.AllowUserToResizeRows = false;
            this.dataProblems.BackgroundColor = System.Drawing.Color.White;
            this.dataProblems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataProblems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataProblems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Checked,
            this.Id,
            this.Caption,
            this.Difficulty});
            this.dataProblems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataProblems.Location = new System.Drawing.Point(0, 163);
            this.dataProblems.MultiSelect = false;
            this.dataProblems.Name = "dataProblems";
            this.dataProblems.ReadOnly = true;
            this.dataProblems.RowHeadersVisible = false;
            this.dataProblems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataProblems.Size = new System.Drawing.Size(330, 442);
            this.dataProblems.TabIndex = 2;
            this.dataProblems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataProblems_CellContentClick);
            this.dataProblems.SelectionChanged += new System.EventHandler(this.dataProblems_SelectionChanged);
            // 
            // Checked
            // 
            this.Checked.HeaderText = "";
            this.Checked.MinimumWidth = 24;
            this.Checked.Name = "Checked";
            this.Checked.ReadOnly = true;
            this.Checked.Width = 24;
            // 
            // Id
            // 
            this.Id.HeaderText = "Id";
            this.Id.MinimumWidth = 40;
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Width = 45;
            // 
            // Caption
            // 
            this.Caption.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Caption.HeaderText = "Title";
            this.Caption.MinimumWidth = 60;
            this.Caption.Name = "Caption";
            this.Caption.ReadOnly = true;
            // 
            // Difficulty
            // 
            this.Difficulty.HeaderText = "Difficulty";
            this.Difficulty.MinimumWidth = 60;
            this.Difficulty.Name = "Difficulty";
            this.Difficulty.ReadOnly = true;
            this.Difficulty.Width = 80;
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.comboShow);
            this.panelSearch.Controls.Add(this.labelSearch);
            this.panelSearch.Controls.Add(this.textSearch);
            this.panelSearch.Controls.Add(this.checkRegister);
            this.panelSearch.Controls.Add(this.comboAddTag);
            this.panelSearch.Controls.Add(this.buttonAddTag);
            this.panelSearch.Controls.Add(this.flowLayoutTag);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Location = new System.Drawing.Point(0, 25);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(330, 138);
            this.panelSearch.TabIndex = 1;
            // 
            // comboShow
            // 
            this.comboShow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboShow.FormattingEnabled = true;
            this.comboShow.Location = new System.Drawing.Point(4, 5);
            this.comboShow.Name = "comboShow";
            this.comboShow.Size = new System.Drawing.Size(322, 21);
            this.comboShow.TabIndex = 0;
            this.comboShow.SelectedIndexChanged += new System.EventHandler(this.comboShow_SelectedIndexChanged);
            // 
            // labelSearch
            // 
            this.labelSearch.AutoSize = true;
            this.labelSearch.Location = new System.Drawing.Point(2, 36);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(41, 13);
            this.labelSearch.TabIndex = 1;
            this.labelSearch.Text = "Search";
            // 
            // textSearch
            // 
            this.textSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textSearch.Location = new System.Drawing.Point(56, 33);
            this.textSearch.Name = "textSearch";
            this.textSearch.Size = new System.Drawing.Size(160, 20);
            this.textSearch.TabIndex = 2;
            this.textSearch.TextChanged += new System.EventHandler(this.textSearch_TextChanged);
            // 
            // checkRegister
            // 
            this.checkRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkRegister.AutoSize = true;
            this.checkRegister.Location = new System.Drawing.Point(224, 35);
            this.checkRegister.Name = "checkRegister";
            this.checkRegister.Size = new System.Drawing.Size(96, 17);
            this.checkRegister.TabIndex = 3;
            this.checkRegister.Text = "Case sensitive";
            this.checkRegister.UseVisualStyleBackColor = true;
            this.checkRegister.CheckedChanged += new System.EventHandler(this.checkRegister_CheckedChanged);
            // 
            // comboAddTag
            // 
            this.comboAddTag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboAddTag.FormattingEnabled = true;
            this.comboAddTag.Location = new System.Drawing.Point(4, 61);
            this.comboAddTag.Name = "comboAddTag";
            this.comboAddTag.Size = new System.Drawing.Size(232, 21);
            this.comboAddTag.TabIndex = 4;
            // 
            // buttonAddTag
            // 
            this.buttonAddTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddTag.Location = new System.Drawing.Point(242, 60);
            this.buttonAddTag.Name = "buttonAddTag";
            this.buttonAddTag.Size = new System.Drawing.Size(84, 23);
            this.buttonAddTag.TabIndex = 5;
            this.buttonAddTag.Text = "Add tag";
            this.buttonAddTag.UseVisualStyleBackColor = true;
            this.buttonAddTag.Click += new System.EventHandler(this.buttonAddTag_Click);
            // 
            // flowLayoutTag
            // 
            this.flowLayoutTag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutTag.AutoScroll = true;
            this.flowLayoutTag.Location = new System.Drawing.Point(4, 86);
            this.flowLayoutTag.Name = "flowLayoutTag";
            this.flowLayoutTag.Size = new System.Drawing.Size(322, 50);
            this.flowLayoutTag.TabIndex = 6;
            this.flowLayoutTag.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.flowLayoutTag_ControlRemoved);
            // 
            // toolStripTools
            // 
            this.toolStripTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAdd,
            this.toolEdit,
            this.toolDelete,
            this.toolImport});
            this.toolStripTools.Location = new System.Drawing.Point(0, 0);
            this.toolStripTools.Name = "toolStripTools";
            this.toolStripTools.Size = new System.Drawing.Size(330, 25);
            this.toolStripTools.TabIndex = 0;
            this.toolStripTools.Text = "toolStripTools";
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Text = "Add";
            this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
            // 
            // toolEdit
            // 
            this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Text = "Edit";
            this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolDelete
            // 
            this.toolDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolDelete.Name = "toolDelete";
            this.toolDelete.Text = "Delete";
            this.toolDelete.Click += new System.EventHandler(this.toolDelete_Click);
            // 
            // toolImport
            // 
            this.toolImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolImport.Name = "toolImport";
            this.toolImport.Text = "Import";
            this.toolImport.Click += new System.EventHandler(this.toolImport_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Size = new System.Drawing.Size(636, 605);
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel1MinSize = 250;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabControlTest);
            this.splitContainer2.Panel2MinSize = 100;
            this.splitContainer2.SplitterDistance = 420;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.panelProblem);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.richStatement);
            this.splitContainer3.Size = new System.Drawing.Size(636, 420);
            this.splitContainer3.SplitterDistance = 135;
            this.splitContainer3.TabIndex = 0;
            // 
            // panelProblem
            // 
            this.panelProblem.Controls.Add(this.textBoxCaption);
            this.panelProblem.Controls.Add(this.labelName);
            this.panelProblem.Controls.Add(this.textBoxName);
            this.panelProblem.Controls.Add(this.labelInputFile);
            this.panelProblem.Controls.Add(this.textBoxInputFile);
            this.panelProblem.Controls.Add(this.labelOutputFile);
            this.panelProblem.Controls.Add(this.textBoxOutputFile);
            this.panelProblem.Controls.Add(this.labelTimeLimit);
            this.panelProblem.Controls.Add(this.textBoxTimeLimit);
            this.panelProblem.Controls.Add(this.labeMemoryLimit);
            this.panelProblem.Controls.Add(this.textBoxMemoryLimit);
            this.panelProblem.Controls.Add(this.labelMaxScore);
            this.panelProblem.Controls.Add(this.textBoxMaxScore);
            this.panelProblem.Controls.Add(this.groupBoxChecker);
            this.panelProblem.Controls.Add(this.flowLayoutTag2);
            this.panelProblem.Controls.Add(this.toolStripTools2);
            this.panelProblem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProblem.Location = new System.Drawing.Point(0, 0);
            this.panelProblem.Name = "panelProblem";
            this.panelProblem.Size = new System.Drawing.Size(636, 135);
            this.panelProblem.TabIndex = 0;
            // 
            // textBoxCaption
            // 
            this.textBoxCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCaption.BackColor = System.Drawing.Color.White;
            this.textBoxCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxCaption.Location = new System.Drawing.Point(6, 5);
            this.textBoxCaption.Name = "textBoxCaption";
            this.textBoxCaption.ReadOnly = true;
            this.textBoxCaption.Size = new System.Drawing.Size(624, 22);
            this.textBoxCaption.TabIndex = 0;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(4, 35);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(38, 13);
            this.labelName.TabIndex = 1;
            this.labelName.Text = "Name:";
            // 
            // textBoxName
            // 
            this.textBoxName.BackColor = System.Drawing.Color.White;
            this.textBoxName.Location = new System.Drawing.Point(84, 32);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.ReadOnly = true;
            this.textBoxName.Size = new System.Drawing.Size(130, 20);
            this.textBoxName.TabIndex = 2;
            // 
            // labelInputFile
            // 
            this.labelInputFile.AutoSize = true;
            this.labelInputFile.Location = new System.Drawing.Point(4, 61);
            this.labelInputFile.Name = "labelInputFile";
            this.labelInputFile.Size = new System.Drawing.Size(53, 13);
            this.labelInputFile.TabIndex = 3;
            this.labelInputFile.Text = "Input file:";
            // 
            // textBoxInputFile
            // 
            this.textBoxInputFile.BackColor = System.Drawing.Color.White;
            this.textBoxInputFile.Location = new System.Drawing.Point(84, 58);
            this.textBoxInputFile.Name = "textBoxInputFile";
            this.textBoxInputFile.ReadOnly = true;
            this.textBoxInputFile.Size = new System.Drawing.Size(130, 20);
            this.textBoxInputFile.TabIndex = 4;
            // 
            // labelOutputFile
            // 
            this.labelOutputFile.AutoSize = true;
            this.labelOutputFile.Location = new System.Drawing.Point(4, 87);
            this.labelOutputFile.Name = "labelOutputFile";
            this.labelOutputFile.Size = new System.Drawing.Size(61, 13);
            this.labelOutputFile.TabIndex = 5;
            this.labelOutputFile.Text = "Output file:";
            // 
            // textBoxOutputFile
            // 
            this.textBoxOutputFile.BackColor = System.Drawing.Color.White;
            this.textBoxOutputFile.Location = new System.Drawing.Point(84, 84);
            this.textBoxOutputFile.Name = "textBoxOutputFile";
            this.textBoxOutputFile.ReadOnly = true;
            this.textBoxOutputFile.Size = new System.Drawing.Size(130, 20);
            this.textBoxOutputFile.TabIndex = 6;
            // 
            // labelTimeLimit
            // 
            this.labelTimeLimit.AutoSize = true;
            this.labelTimeLimit.Location = new System.Drawing.Point(226, 35);
            this.labelTimeLimit.Name = "labelTimeLimit";
            this.labelTimeLimit.Size = new System.Drawing.Size(56, 13);
            this.labelTimeLimit.TabIndex = 7;
            this.labelTimeLimit.Text = "Time limit:";
            // 
            // textBoxTimeLimit
            // 
            this.textBoxTimeLimit.BackColor = System.Drawing.Color.White;
            this.textBoxTimeLimit.Location = new System.Drawing.Point(316, 32);
            this.textBoxTimeLimit.Name = "textBoxTimeLimit";
            this.textBoxTimeLimit.ReadOnly = true;
            this.textBoxTimeLimit.Size = new System.Drawing.Size(70, 20);
            this.textBoxTimeLimit.TabIndex = 8;
            // 
            // labeMemoryLimit
            // 
            this.labeMemoryLimit.AutoSize = true;
            this.labeMemoryLimit.Location = new System.Drawing.Point(226, 61);
            this.labeMemoryLimit.Name = "labeMemoryLimit";
            this.labeMemoryLimit.Size = new System.Drawing.Size(70, 13);
            this.labeMemoryLimit.TabIndex = 9;
            this.labeMemoryLimit.Text = "Memory limit:";
            // 
            // textBoxMemoryLimit
            // 
            this.textBoxMemoryLimit.BackColor = System.Drawing.Color.White;
            this.textBoxMemoryLimit.Location = new System.Drawing.Point(316, 58);
            this.textBoxMemoryLimit.Name = "textBoxMemoryLimit";
            this.textBoxMemoryLimit.ReadOnly = true;
            this.textBoxMemoryLimit.Size = new System.Drawing.Size(70, 20);
            this.textBoxMemoryLimit.TabIndex = 10;
            // 
            // labelMaxScore
            // 
            this.labelMaxScore.AutoSize = true;
            this.labelMaxScore.Location = new System.Drawing.Point(226, 87);
            this.labelMaxScore.Name = "labelMaxScore";
            this.labelMaxScore.Size = new System.Drawing.Size(58, 13);
            this.labelMaxScore.TabIndex = 11;
            this.labelMaxScore.Text = "Max score:";
            // 
            // textBoxMaxScore
            // 
            this.textBoxMaxScore.BackColor = System.Drawing.Color.White;
            this.textBoxMaxScore.Location = new System.Drawing.Point(316, 84);
            this.textBoxMaxScore.Name = "textBoxMaxScore";
            this.textBoxMaxScore.ReadOnly = true;
            this.textBoxMaxScore.Size = new System.Drawing.Size(70, 20);
            this.textBoxMaxScore.TabIndex = 12;
            // 
            // groupBoxChecker
            // 
            this.groupBoxChecker.Controls.Add(this.checkBoxStandart);
            this.groupBoxChecker.Controls.Add(this.comboBoxCheckers);
            this.groupBoxChecker.Controls.Add(this.buttonSelectChecker);
            this.groupBoxChecker.Location = new System.Drawing.Point(392, 28);
            this.groupBoxChecker.Name = "groupBoxChecker";
            this.groupBoxChecker.Size = new System.Drawing.Size(186, 78);
            this.groupBoxChecker.TabIndex = 13;
            this.groupBoxChecker.TabStop = false;
            this.groupBoxChecker.Text = "Checker";
            this.groupBoxChecker.Visible = false;
            // 
            // checkBoxStandart
            // 
            this.checkBoxStandart.AutoSize = true;
            this.checkBoxStandart.Location = new System.Drawing.Point(8, 21);
            this.checkBoxStandart.Name = "checkBoxStandart";
            this.checkBoxStandart.Size = new System.Drawing.Size(66, 17);
            this.checkBoxStandart.TabIndex = 0;
            this.checkBoxStandart.Text = "Standart";
            this.checkBoxStandart.UseVisualStyleBackColor = true;
            // 
            // comboBoxCheckers
            // 
            this.comboBoxCheckers.BackColor = System.Drawing.Color.White;
            this.comboBoxCheckers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCheckers.Enabled = false;
            this.comboBoxCheckers.FormattingEnabled = true;
            this.comboBoxCheckers.Location = new System.Drawing.Point(88, 19);
            this.comboBoxCheckers.Name = "comboBoxCheckers";
            this.comboBoxCheckers.Size = new System.Drawing.Size(90, 21);
            this.comboBoxCheckers.TabIndex = 1;
            this.comboBoxCheckers.SelectedIndexChanged += new System.EventHandler(this.comboBoxCheckers_SelectedIndexChanged);
            // 
            // buttonSelectChecker
            // 
            this.buttonSelectChecker.Location = new System.Drawing.Point(8, 46);
            this.buttonSelectChecker.Name = "buttonSelectChecker";
            this.buttonSelectChecker.Size = new System.Drawing.Size(170, 24);
            this.buttonSelectChecker.TabIndex = 2;
            this.buttonSelectChecker.Text = "Select checker";
            this.buttonSelectChecker.UseVisualStyleBackColor = true;
            // 
            // flowLayoutTag2
            // 
            this.flowLayoutTag2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutTag2.AutoScroll = true;
            this.flowLayoutTag2.Location = new System.Drawing.Point(4, 108);
            this.flowLayoutTag2.Name = "flowLayoutTag2";
            this.flowLayoutTag2.Size = new System.Drawing.Size(628, 27);
            this.flowLayoutTag2.TabIndex = 14;
            this.flowLayoutTag2.WrapContents = false;
            // 
            // toolStripTools2
            // 
            this.toolStripTools2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripTools2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTools2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSave,
            this.toolCancel,
            this.toolStripSeparator1,
            this.toolLabelDifficulty,
            this.toolComboBoxDifficulty,
            this.toolEdtisTests,
            this.toolDeleteSubmissions});
            this.toolStripTools2.Location = new System.Drawing.Point(0, 110);
            this.toolStripTools2.Name = "toolStripTools2";
            this.toolStripTools2.Size = new System.Drawing.Size(636, 25);
            this.toolStripTools2.TabIndex = 15;
            this.toolStripTools2.Text = "toolStripTools2";
            this.toolStripTools2.Visible = false;
            // 
            // toolSave
            // 
            this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolSave.Name = "toolSave";
            this.toolSave.Text = "Save";
            this.toolSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // toolCancel
            // 
            this.toolCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolCancel.Name = "toolCancel";
            this.toolCancel.Text = "Cancel";
            this.toolCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolLabelDifficulty
            // 
            this.toolLabelDifficulty.Name = "toolLabelDifficulty";
            this.toolLabelDifficulty.Text = "Difficulty";
            // 
            // toolComboBoxDifficulty
            // 
            this.toolComboBoxDifficulty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolComboBoxDifficulty.Name = "toolComboBoxDifficulty";
            this.toolComboBoxDifficulty.Size = new System.Drawing.Size(100, 25);
            // 
            // toolEdtisTests
            // 
            this.toolEdtisTests.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolEdtisTests.Name = "toolEdtisTests";
            this.toolEdtisTests.Text = "Edit tests";
            this.toolEdtisTests.Click += new System.EventHandler(this.toolEdtisTests_Click);
            // 
            // toolDeleteSubmissions
            // 
            this.toolDeleteSubmissions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolDeleteSubmissions.Name = "toolDeleteSubmissions";
            this.toolDeleteSubmissions.Text = "Delete submissions";
            this.toolDeleteSubmissions.Click += new System.EventHandler(this.toolDeleteSubmissions_Click);
            // 
            // richStatement
            // 
            this.richStatement.BackColor = System.Drawing.Color.White;
            this.richStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richStatement.Location = new System.Drawing.Point(0, 0);
            this.richStatement.Name = "richStatement";
            this.richStatement.ReadOnly = true;
            this.richStatement.Size = new System.Drawing.Size(636, 281);
            this.richStatement.TabIndex = 0;
            this.richStatement.Text = "";
            this.richStatement.DoubleClick += new System.EventHandler(this.richStatement_DoubleClick);
            // 
            // tabControlTest
            // 
            this.tabControlTest.Controls.Add(this.tabSubmit);
            this.tabControlTest.Controls.Add(this.tabSubmissions);
            this.tabControlTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlTest.Location = new System.Drawing.Point(0, 0);
            this.tabControlTest.Name = "tabControlTest";
            this.tabControlTest.SelectedIndex = 0;
            this.tabControlTest.Size = new System.Drawing.Size(636, 181);
            this.tabControlTest.TabIndex = 0;
            // 
            // tabSubmit
            // 
            this.tabSubmit.Controls.Add(this.checkFromCodeStudio);
            this.tabSubmit.Controls.Add(this.comboBoxFiles);
            this.tabSubmit.Controls.Add(this.buttonLoadSolution);
            this.tabSubmit.Controls.Add(this.textBoxSolutionName);
            this.tabSubmit.Controls.Add(this.checkFirstIncorrect);
            this.tabSubmit.Controls.Add(this.checkSaveSubmit);
            this.tabSubmit.Controls.Add(this.buttonTestSolution);
            this.tabSubmit.Controls.Add(this.progressBar1);
            this.tabSubmit.Location = new System.Drawing.Point(4, 22);
            this.tabSubmit.Name = "tabSubmit";
            this.tabSubmit.Padding = new System.Windows.Forms.Padding(3);
            this.tabSubmit.Size = new System.Drawing.Size(628, 155);
            this.tabSubmit.TabIndex = 0;
            this.tabSubmit.Text = "Submit";
            this.tabSubmit.UseVisualStyleBackColor = true;
            // 
            // checkFromCodeStudio
            // 
            this.checkFromCodeStudio.AutoSize = true;
            this.checkFromCodeStudio.Location = new System.Drawing.Point(10, 12);
            this.checkFromCodeStudio.Name = "checkFromCodeStudio";
            this.checkFromCodeStudio.Size = new System.Drawing.Size(107, 17);
            this.checkFromCodeStudio.TabIndex = 0;
            this.checkFromCodeStudio.Text = "From code studio";
            this.checkFromCodeStudio.UseVisualStyleBackColor = true;
            this.checkFromCodeStudio.CheckedChanged += new System.EventHandler(this.checkFromCodeStudio_CheckedChanged);
            // 
            // comboBoxFiles
            // 
            this.comboBoxFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFiles.Enabled = false;
            this.comboBoxFiles.FormattingEnabled = true;
            this.comboBoxFiles.Location = new System.Drawing.Point(170, 10);
            this.comboBoxFiles.Name = "comboBoxFiles";
            this.comboBoxFiles.Size = new System.Drawing.Size(260, 21);
            this.comboBoxFiles.TabIndex = 1;
            // 
            // buttonLoadSolution
            // 
            this.buttonLoadSolution.Location = new System.Drawing.Point(8, 40);
            this.buttonLoadSolution.Name = "buttonLoadSolution";
            this.buttonLoadSolution.Size = new System.Drawing.Size(150, 24);
            this.buttonLoadSolution.TabIndex = 2;
            this.buttonLoadSolution.Text = "Load solution";
            this.buttonLoadSolution.UseVisualStyleBackColor = true;
            this.buttonLoadSolution.Click += new System.EventHandler(this.buttonLoadSolution_Click);
            // 
            // textBoxSolutionName
            // 
            this.textBoxSolutionName.Location = new System.Drawing.Point(170, 42);
            this.textBoxSolutionName.Name = "textBoxSolutionName";
            this.textBoxSolutionName.ReadOnly = true;
            this.textBoxSolutionName.Size = new System.Drawing.Size(260, 20);
            this.textBoxSolutionName.TabIndex = 3;
            this.textBoxSolutionName.Tag = "";
            // 
            // checkFirstIncorrect
            // 
            this.checkFirstIncorrect.AutoSize = true;
            this.checkFirstIncorrect.Location = new System.Drawing.Point(10, 74);
            this.checkFirstIncorrect.Name = "checkFirstIncorrect";
            this.checkFirstIncorrect.Size = new System.Drawing.Size(132, 17);
            this.checkFirstIncorrect.TabIndex = 4;
            this.checkFirstIncorrect.Text = "Stop at first incorrect";
            this.checkFirstIncorrect.UseVisualStyleBackColor = true;
            // 
            // checkSaveSubmit
            // 
            this.checkSaveSubmit.AutoSize = true;
            this.checkSaveSubmit.Location = new System.Drawing.Point(170, 74);
            this.checkSaveSubmit.Name = "checkSaveSubmit";
            this.checkSaveSubmit.Size = new System.Drawing.Size(83, 17);
            this.checkSaveSubmit.TabIndex = 5;
            this.checkSaveSubmit.Text = "Save submit";
            this.checkSaveSubmit.UseVisualStyleBackColor = true;
            // 
            // buttonTestSolution
            // 
            this.buttonTestSolution.Location = new System.Drawing.Point(8, 102);
            this.buttonTestSolution.Name = "buttonTestSolution";
            this.buttonTestSolution.Size = new System.Drawing.Size(150, 28);
            this.buttonTestSolution.TabIndex = 6;
            this.buttonTestSolution.Text = "Test";
            this.buttonTestSolution.UseVisualStyleBackColor = true;
            this.buttonTestSolution.Click += new System.EventHandler(this.buttonTestSolution_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(170, 105);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(450, 23);
            this.progressBar1.TabIndex = 7;
            // 
            // tabSubmissions
            // 
            this.tabSubmissions.Controls.Add(this.dataSubmissions);
            this.tabSubmissions.Location = new System.Drawing.Point(4, 22);
            this.tabSubmissions.Name = "tabSubmissions";
            this.tabSubmissions.Padding = new System.Windows.Forms.Padding(3);
            this.tabSubmissions.Size = new System.Drawing.Size(628, 155);
            this.tabSubmissions.TabIndex = 1;
            this.tabSubmissions.Text = "Submissions";
            this.tabSubmissions.UseVisualStyleBackColor = true;
            // 
            // dataSubmissions
            // 
            this.dataSubmissions.AllowUserToAddRows = false;
            this.dataSubmissions.AllowUserToDeleteRows = false;
            this.dataSubmissions.AllowUserToResizeRows = false;
            this.dataSubmissions.BackgroundColor = System.Drawing.Color.White;
            this.dataSubmissions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataSubmissions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataSubmissions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Submit,
            this.Score,
            this.Protocol,
            this.Date});
            this.dataSubmissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSubmissions.Location = new System.Drawing.Point(3, 3);
            this.dataSubmissions.MultiSelect = false;
            this.dataSubmissions.Name = "dataSubmissions";
            this.dataSubmissions.ReadOnly = true;
            this.dataSubmissions.RowHeadersVisible = false;
            this.dataSubmissions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataSubmissions.Size = new System.Drawing.Size(622, 149);
            this.dataSubmissions.TabIndex = 0;
            this.dataSubmissions.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataSubmissions_CellMouseDoubleClick);
            // 
            // Submit
            // 
            this.Submit.HeaderText = "Submit";
            this.Submit.Name = "Submit";
            this.Submit.ReadOnly = true;
            this.Submit.Width = 90;
            // 
            // Score
            // 
            this.Score.HeaderText = "Score";
            this.Score.Name = "Score";
            this.Score.ReadOnly = true;
            this.Score.Width = 70;
            // 
            // Protocol
            // 
            this.Protocol.HeaderText = "Protocol";
            this.Protocol.Name = "Protocol";
            this.Protocol.ReadOnly = true;
            this.Protocol.Width = 110;
            // 
            // Date
            // 
            this.Date.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // tabContests
            // 
            this.tabContests.Controls.Add(this.splitContainer4);
            this.tabContests.Location = new System.Drawing.Point(4, 22);
            this.tabContests.Name = "tabContests";
            this.tabContests.Padding = new System.Windows.Forms.Padding(3);
            this.tabContests.Size = new System.Drawing.Size(976, 611);
            this.tabContests.TabIndex = 1;
            this.tabContests.Text = "Contests";
            this.tabContests.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.Location = new System.Drawing.Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.dataContests);
            this.splitContainer4.Panel1.Controls.Add(this.toolStripContests);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.dataSolutions);
            this.splitContainer4.Panel2.Controls.Add(this.toolStripSolutions);
            this.splitContainer4.Size = new System.Drawing.Size(970, 605);
            this.splitContainer4.SplitterDistance = 300;
            this.splitContainer4.TabIndex = 0;
            // 
            // dataContests
            // 
            this.dataContests.AllowUserToAddRows = false;
            this.dataContests.AllowUserToDeleteRows = false;
            this.dataContests.AllowUserToResizeRows = false;
            this.dataContests.BackgroundColor = System.Drawing.Color.White;
            this.dataContests.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataContests.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataContests.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Contest_checked,
            this.Contest_id,
            this.Contest_caption});
            this.dataContests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataContests.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.dataContests.Location = new System.Drawing.Point(0, 25);
            this.dataContests.MultiSelect = false;
            this.dataContests.Name = "dataContests";
            this.dataContests.RowHeadersVisible = false;
            this.dataContests.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataContests.Size = new System.Drawing.Size(300, 580);
            this.dataContests.TabIndex = 1;
            this.dataContests.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataContests_CellContentClick);
            this.dataContests.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataContests_CellValueChanged);
            this.dataContests.SelectionChanged += new System.EventHandler(this.dataContests_SelectionChanged);
            // 
            // Contest_checked
            // 
            this.Contest_checked.HeaderText = "";
            this.Contest_checked.MinimumWidth = 24;
            this.Contest_checked.Name = "Contest_checked";
            this.Contest_checked.ReadOnly = true;
            this.Contest_checked.Width = 24;
            // 
            // Contest_id
            // 
            this.Contest_id.HeaderText = "Id";
            this.Contest_id.Name = "Contest_id";
            this.Contest_id.ReadOnly = true;
            this.Contest_id.Visible = false;
            this.Contest_id.Width = 40;
            // 
            // Contest_caption
            // 
            this.Contest_caption.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Contest_caption.HeaderText = "Contest";
            this.Contest_caption.Name = "Contest_caption";
            // 
            // toolStripContests
            // 
            this.toolStripContests.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripContests.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAddContest,
            this.toolDeleteContests});
            this.toolStripContests.Location = new System.Drawing.Point(0, 0);
            this.toolStripContests.Name = "toolStripContests";
            this.toolStripContests.Size = new System.Drawing.Size(300, 25);
            this.toolStripContests.TabIndex = 0;
            this.toolStripContests.Text = "toolStripContests";
            // 
            // toolAddContest
            // 
            this.toolAddContest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolAddContest.Name = "toolAddContest";
            this.toolAddContest.Text = "Add contest";
            this.toolAddContest.Click += new System.EventHandler(this.toolAddContest_Click);
            // 
            // toolDeleteContests
            // 
            this.toolDeleteContests.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolDeleteContests.Name = "toolDeleteContests";
            this.toolDeleteContests.Text = "Delete";
            this.toolDeleteContests.Click += new System.EventHandler(this.toolDeleteContests_Click);
            // 
            // dataSolutions
            // 
            this.dataSolutions.AllowUserToAddRows = false;
            this.dataSolutions.AllowUserToDeleteRows = false;
            this.dataSolutions.AllowUserToResizeRows = false;
            this.dataSolutions.BackgroundColor = System.Drawing.Color.White;
            this.dataSolutions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataSolutions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataSolutions.ContextMenuStrip = this.contextMenuContest;
            this.dataSolutions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSolutions.Location = new System.Drawing.Point(0, 25);
            this.dataSolutions.MultiSelect = false;
            this.dataSolutions.Name = "dataSolutions";
            this.dataSolutions.ReadOnly = true;
            this.dataSolutions.RowHeadersVisible = false;
            this.dataSolutions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataSolutions.Size = new System.Drawing.Size(666, 580);
            this.dataSolutions.TabIndex = 1;
            this.dataSolutions.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataSolutions_CellMouseClick);
            // 
            // toolStripSolutions
            // 
            this.toolStripSolutions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSolutions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSelectFolder,
            this.toolTest,
            this.toolExport});
            this.toolStripSolutions.Location = new System.Drawing.Point(0, 0);
            this.toolStripSolutions.Name = "toolStripSolutions";
            this.toolStripSolutions.Size = new System.Drawing.Size(666, 25);
            this.toolStripSolutions.TabIndex = 0;
            this.toolStripSolutions.Text = "toolStripSolutions";
            // 
            // toolSelectFolder
            // 
            this.toolSelectFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolSelectFolder.Name = "toolSelectFolder";
            this.toolSelectFolder.Text = "Select folder";
            this.toolSelectFolder.Click += new System.EventHandler(this.toolSelectFolder_Click);
            // 
            // toolTest
            // 
            this.toolTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolTest.Name = "toolTest";
            this.toolTest.Text = "Test";
            this.toolTest.Click += new System.EventHandler(this.toolTest_Click);
            // 
            // toolExport
            // 
            this.toolExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolExport.Name = "toolExport";
            this.toolExport.Text = "Export";
            this.toolExport.Click += new System.EventHandler(this.toolExport_Click);
            // 
            // tabStatistics
            // 
            this.tabStatistics.Controls.Add(this.splitContainer7);
            this.tabStatistics.Location = new System.Drawing.Point(4, 22);
            this.tabStatistics.Name = "tabStatistics";
            this.tabStatistics.Padding = new System.Windows.Forms.Padding(3);
            this.tabStatistics.Size = new System.Drawing.Size(976, 611);
            this.tabStatistics.TabIndex = 2;
            this.tabStatistics.Text = "Statistics";
            this.tabStatistics.UseVisualStyleBackColor = true;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.Location = new System.Drawing.Point(3, 3);
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.dataUsers);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.Chart2);
            this.splitContainer7.Panel2.Controls.Add(this.Chart1);
            this.splitContainer7.Panel2.Controls.Add(this.Chart3);
            this.splitContainer7.Panel2.Padding = new System.Windows.Forms.Padding(5);
            this.splitContainer7.Size = new System.Drawing.Size(970, 605);
            this.splitContainer7.SplitterDistance = 220;
            this.splitContainer7.TabIndex = 0;
            this.splitContainer7.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer7_SplitterMoved);
            // 
            // dataUsers
            // 
            this.dataUsers.AllowUserToAddRows = false;
            this.dataUsers.AllowUserToDeleteRows = false;
            this.dataUsers.AllowUserToResizeRows = false;
            this.dataUsers.BackgroundColor = System.Drawing.Color.White;
            this.dataUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dataUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataUsers.Location = new System.Drawing.Point(0, 0);
            this.dataUsers.MultiSelect = false;
            this.dataUsers.Name = "dataUsers";
            this.dataUsers.ReadOnly = true;
            this.dataUsers.RowHeadersVisible = false;
            this.dataUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataUsers.Size = new System.Drawing.Size(220, 605);
            this.dataUsers.TabIndex = 0;
            this.dataUsers.SelectionChanged += new System.EventHandler(this.dataUsers_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "Users";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // Chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.Chart1.ChartAreas.Add(chartArea1);
            this.Chart1.Dock = System.Windows.Forms.DockStyle.Left;
            legend1.Name = "Legend1";
            this.Chart1.Legends.Add(legend1);
            this.Chart1.Location = new System.Drawing.Point(5, 5);
            this.Chart1.Name = "Chart1";
            this.Chart1.Size = new System.Drawing.Size(368, 300);
            this.Chart1.TabIndex = 0;
            this.Chart1.Text = "chart1";
            // 
            // Chart2
            // 
            chartArea2.Name = "ChartArea1";
            this.Chart2.ChartAreas.Add(chartArea2);
            this.Chart2.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Name = "Legend1";
            this.Chart2.Legends.Add(legend2);
            this.Chart2.Location = new System.Drawing.Point(373, 5);
            this.Chart2.Name = "Chart2";
            this.Chart2.Size = new System.Drawing.Size(368, 300);
            this.Chart2.TabIndex = 1;
            this.Chart2.Text = "chart2";
            // 
            // Chart3
            // 
            chartArea3.Name = "ChartArea1";
            this.Chart3.ChartAreas.Add(chartArea3);
            this.Chart3.Dock = System.Windows.Forms.DockStyle.Bottom;
            legend3.Name = "Legend1";
            this.Chart3.Legends.Add(legend3);
            this.Chart3.Location = new System.Drawing.Point(5, 305);
            this.Chart3.Name = "Chart3";
            this.Chart3.Size = new System.Drawing.Size(736, 295);
            this.Chart3.TabIndex = 2;
            this.Chart3.Text = "chart3";
            // 
            // tabCodeStudio
            // 
            this.tabCodeStudio.Controls.Add(this.dockPanel1);
            this.tabCodeStudio.Controls.Add(this.toolStrip);
            this.tabCodeStudio.Controls.Add(this.menuStrip);
            this.tabCodeStudio.Location = new System.Drawing.Point(4, 22);
            this.tabCodeStudio.Name = "tabCodeStudio";
            this.tabCodeStudio.Padding = new System.Windows.Forms.Padding(3);
            this.tabCodeStudio.Size = new System.Drawing.Size(976, 611);
            this.tabCodeStudio.TabIndex = 3;
            this.tabCodeStudio.Text = "Code studio";
            this.tabCodeStudio.UseVisualStyleBackColor = true;
            // 
            // dockPanel1
            // 
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1.Location = new System.Drawing.Point(3, 52);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Size = new System.Drawing.Size(970, 556);
            this.dockPanel1.TabIndex = 2;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.saveAllToolStripButton,
            this.cutToolStripButtonSeparator,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.undoToolStripButtonSeparator,
            this.undoToolStripButton,
            this.redoToolStripButton,
            this.toolStripSeparator2,
            this.toolStripCompile,
            this.toolStripRun,
            this.toolKill});
            this.toolStrip.Location = new System.Drawing.Point(3, 27);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(970, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Text = "New";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Text = "Open";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAllToolStripButton
            // 
            this.saveAllToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveAllToolStripButton.Name = "saveAllToolStripButton";
            this.saveAllToolStripButton.Text = "Save all";
            this.saveAllToolStripButton.Click += new System.EventHandler(this.saveAllStripMenuItem_Click);
            // 
            // cutToolStripButtonSeparator
            // 
            this.cutToolStripButtonSeparator.Name = "cutToolStripButtonSeparator";
            // 
            // cutToolStripButton
            // 
            this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cutToolStripButton.Name = "cutToolStripButton";
            this.cutToolStripButton.Text = "Cut";
            this.cutToolStripButton.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Text = "Copy";
            this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Text = "Paste";
            this.pasteToolStripButton.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // undoToolStripButtonSeparator
            // 
            this.undoToolStripButtonSeparator.Name = "undoToolStripButtonSeparator";
            // 
            // undoToolStripButton
            // 
            this.undoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.undoToolStripButton.Name = "undoToolStripButton";
            this.undoToolStripButton.Text = "Undo";
            this.undoToolStripButton.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripButton
            // 
            this.redoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.redoToolStripButton.Name = "redoToolStripButton";
            this.redoToolStripButton.Text = "Redo";
            this.redoToolStripButton.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripCompile
            // 
            this.toolStripCompile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripCompile.Name = "toolStripCompile";
            this.toolStripCompile.Text = "Compile";
            this.toolStripCompile.Click += new System.EventHandler(this.compileToolStripMenuItem_Click);
            // 
            // toolStripRun
            // 
            this.toolStripRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripRun.Name = "toolStripRun";
            this.toolStripRun.Text = "Run";
            this.toolStripRun.Click += new System.EventHandler(this.runToolStripMenuItem_Click);
            // 
            // toolKill
            // 
            this.toolKill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolKill.Name = "toolKill";
            this.toolKill.Text = "Abort";
            this.toolKill.Visible = false;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenu,
            this.viewStripMenuItem,
            this.languageToolStripMenuItem,
            this.buildToolStripMenuItem,
            this.windowsToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(3, 3);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(970, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripSeparator,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.saveAllStripMenuItem,
            this.exportToolStripSeparator,
            this.printToolStripMenuItem,
            this.printPreviewToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save as...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // saveAllStripMenuItem
            // 
            this.saveAllStripMenuItem.Name = "saveAllStripMenuItem";
            this.saveAllStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.saveAllStripMenuItem.Text = "Save all";
            this.saveAllStripMenuItem.Click += new System.EventHandler(this.saveAllStripMenuItem_Click);
            // 
            // exportToolStripSeparator
            // 
            this.exportToolStripSeparator.Name = "exportToolStripSeparator";
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printToolStripMenuItem.Text = "Print...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printPreviewToolStripMenuItem
            // 
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Text = "Print preview";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // editToolStripMenu
            // 
            this.editToolStripMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.cutToolStripSeparator,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.findAndReplaceToolStripSeparator,
            this.findAndReplaceStripMenuItem,
            this.goToToolStripMenuItem,
            this.bookmarksToolStripSeparator,
            this.bookmarksToolStripMenuItem,
            this.advancedToolStripMenuItem});
            this.editToolStripMenu.Name = "editToolStripMenu";
            this.editToolStripMenu.Text = "Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Z";
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Y";
            this.redoToolStripMenuItem.Text = "Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // cutToolStripSeparator
            // 
            this.cutToolStripSeparator.Name = "cutToolStripSeparator";
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+X";
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+C";
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+V";
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+A";
            this.selectAllToolStripMenuItem.Text = "Select all";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // findAndReplaceToolStripSeparator
            // 
            this.findAndReplaceToolStripSeparator.Name = "findAndReplaceToolStripSeparator";
            // 
            // findAndReplaceStripMenuItem
            // 
            this.findAndReplaceStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findToolStripMenuItem,
            this.replaceToolStripMenuItem});
            this.findAndReplaceStripMenuItem.Name = "findAndReplaceStripMenuItem";
            this.findAndReplaceStripMenuItem.Text = "Find and replace";
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.findToolStripMenuItem.Text = "Find...";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // replaceToolStripMenuItem
            // 
            this.replaceToolStripMenuItem.Name = "replaceToolStripMenuItem";
            this.replaceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.replaceToolStripMenuItem.Text = "Replace...";
            this.replaceToolStripMenuItem.Click += new System.EventHandler(this.replaceToolStripMenuItem_Click);
            // 
            // goToToolStripMenuItem
            // 
            this.goToToolStripMenuItem.Name = "goToToolStripMenuItem";
            this.goToToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.goToToolStripMenuItem.Text = "Go to...";
            this.goToToolStripMenuItem.Click += new System.EventHandler(this.goToToolStripMenuItem_Click);
            // 
            // bookmarksToolStripSeparator
            // 
            this.bookmarksToolStripSeparator.Name = "bookmarksToolStripSeparator";
            // 
            // bookmarksToolStripMenuItem
            // 
            this.bookmarksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toggleBookmarkToolStripMenuItem,
            this.previosBookmarkToolStripMenuItem,
            this.nextBookmarkToolStripMenuItem,
            this.clearBookmarsToolStripMenuItem});
            this.bookmarksToolStripMenuItem.Name = "bookmarksToolStripMenuItem";
            this.bookmarksToolStripMenuItem.Text = "Bookmarks";
            // 
            // toggleBookmarkToolStripMenuItem
            // 
            this.toggleBookmarkToolStripMenuItem.Name = "toggleBookmarkToolStripMenuItem";
            this.toggleBookmarkToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2)));
            this.toggleBookmarkToolStripMenuItem.Text = "Toggle bookmark";
            this.toggleBookmarkToolStripMenuItem.Click += new System.EventHandler(this.toggleBookmarkToolStripMenuItem_Click);
            // 
            // previosBookmarkToolStripMenuItem
            // 
            this.previosBookmarkToolStripMenuItem.Name = "previosBookmarkToolStripMenuItem";
            this.previosBookmarkToolStripMenuItem.Text = "Previous bookmark";
            this.previosBookmarkToolStripMenuItem.Click += new System.EventHandler(this.previosBookmarkToolStripMenuItem_Click);
            // 
            // nextBookmarkToolStripMenuItem
            // 
            this.nextBookmarkToolStripMenuItem.Name = "nextBookmarkToolStripMenuItem";
            this.nextBookmarkToolStripMenuItem.Text = "Next bookmark";
            this.nextBookmarkToolStripMenuItem.Click += new System.EventHandler(this.nextBookmarkToolStripMenuItem_Click);
            // 
            // clearBookmarsToolStripMenuItem
            // 
            this.clearBookmarsToolStripMenuItem.Name = "clearBookmarsToolStripMenuItem";
            this.clearBookmarsToolStripMenuItem.Text = "Clear bookmarks";
            this.clearBookmarsToolStripMenuItem.Click += new System.EventHandler(this.clearBookmarsToolStripMenuItem_Click);
            // 
            // advancedToolStripMenuItem
            // 
            this.advancedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.makeUpperCaseToolStripMenuItem,
            this.makeLowerCaseToolStripMenuItem,
            this.commentStreamToolStripMenuItem,
            this.commentLineToolStripMenuItem,
            this.uncommentLineToolStripMenuItem});
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            this.advancedToolStripMenuItem.Text = "Advanced";
            // 
            // makeUpperCaseToolStripMenuItem
            // 
            this.makeUpperCaseToolStripMenuItem.Name = "makeUpperCaseToolStripMenuItem";
            this.makeUpperCaseToolStripMenuItem.Text = "Make upper case";
            this.makeUpperCaseToolStripMenuItem.Click += new System.EventHandler(this.makeUpperCaseToolStripMenuItem_Click);
            // 
            // makeLowerCaseToolStripMenuItem
            // 
            this.makeLowerCaseToolStripMenuItem.Name = "makeLowerCaseToolStripMenuItem";
            this.makeLowerCaseToolStripMenuItem.Text = "Make lower case";
            this.makeLowerCaseToolStripMenuItem.Click += new System.EventHandler(this.makeLowerCaseToolStripMenuItem_Click);
            // 
            // commentStreamToolStripMenuItem
            // 
            this.commentStreamToolStripMenuItem.Name = "commentStreamToolStripMenuItem";
            this.commentStreamToolStripMenuItem.Text = "Comment (stream)";
            this.commentStreamToolStripMenuItem.Click += new System.EventHandler(this.commentStreamToolStripMenuItem_Click);
            // 
            // commentLineToolStripMenuItem
            // 
            this.commentLineToolStripMenuItem.Name = "commentLineToolStripMenuItem";
            this.commentLineToolStripMenuItem.Text = "Comment (line)";
            this.commentLineToolStripMenuItem.Click += new System.EventHandler(this.commentLineToolStripMenuItem_Click);
            // 
            // uncommentLineToolStripMenuItem
            // 
            this.uncommentLineToolStripMenuItem.Name = "uncommentLineToolStripMenuItem";
            this.uncommentLineToolStripMenuItem.Text = "Uncomment (line)";
            this.uncommentLineToolStripMenuItem.Click += new System.EventHandler(this.uncommentLineToolStripMenuItem_Click);
            // 
            // viewStripMenuItem
            // 
            this.viewStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBarToolStripMenuItem,
            this.whitespaceToolStripSeparator,
            this.wordWrapToolStripMenuItem,
            this.endOfLineToolStripMenuItem,
            this.zoomInToolStripSeparator,
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.resetZoomToolStripMenuItem,
            this.lineNumbersToolStripSeparator,
            this.lineNumbersToolStripMenuItem});
            this.viewStripMenuItem.Name = "viewStripMenuItem";
            this.viewStripMenuItem.Text = "View";
            // 
            // toolBarToolStripMenuItem
            // 
            this.toolBarToolStripMenuItem.Checked = true;
            this.toolBarToolStripMenuItem.CheckOnClick = true;
            this.toolBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
            this.toolBarToolStripMenuItem.Text = "Toolbar";
            this.toolBarToolStripMenuItem.CheckedChanged += new System.EventHandler(this.toolBarToolStripMenuItem_CheckedChanged);
            // 
            // whitespaceToolStripSeparator
            // 
            this.whitespaceToolStripSeparator.Name = "whitespaceToolStripSeparator";
            // 
            // wordWrapToolStripMenuItem
            // 
            this.wordWrapToolStripMenuItem.Name = "wordWrapToolStripMenuItem";
            this.wordWrapToolStripMenuItem.Text = "Word wrap";
            this.wordWrapToolStripMenuItem.Click += new System.EventHandler(this.wordWrapToolStripMenuItem_Click);
            // 
            // endOfLineToolStripMenuItem
            // 
            this.endOfLineToolStripMenuItem.Name = "endOfLineToolStripMenuItem";
            this.endOfLineToolStripMenuItem.Text = "End of line";
            this.endOfLineToolStripMenuItem.Click += new System.EventHandler(this.endOfLineToolStripMenuItem_Click);
            // 
            // zoomInToolStripSeparator
            // 
            this.zoomInToolStripSeparator.Name = "zoomInToolStripSeparator";
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Oemplus)));
            this.zoomInToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl++";
            this.zoomInToolStripMenuItem.Text = "Zoom in";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.OemMinus)));
            this.zoomOutToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+-";
            this.zoomOutToolStripMenuItem.Text = "Zoom out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // resetZoomToolStripMenuItem
            // 
            this.resetZoomToolStripMenuItem.Name = "resetZoomToolStripMenuItem";
            this.resetZoomToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D0)));
            this.resetZoomToolStripMenuItem.Text = "Reset zoom";
            this.resetZoomToolStripMenuItem.Click += new System.EventHandler(this.resetZoomToolStripMenuItem_Click);
            // 
            // lineNumbersToolStripSeparator
            // 
            this.lineNumbersToolStripSeparator.Name = "lineNumbersToolStripSeparator";
            // 
            // lineNumbersToolStripMenuItem
            // 
            this.lineNumbersToolStripMenuItem.Checked = true;
            this.lineNumbersToolStripMenuItem.CheckOnClick = true;
            this.lineNumbersToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lineNumbersToolStripMenuItem.Name = "lineNumbersToolStripMenuItem";
            this.lineNumbersToolStripMenuItem.Text = "Line numbers";
            this.lineNumbersToolStripMenuItem.CheckedChanged += new System.EventHandler(this.lineNumbersToolStripMenuItem_CheckedChanged);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plainTextToolStripMenuItem,
            this.cppToolStripMenuItem,
            this.csToolStripMenuItem,
            this.pythonToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // plainTextToolStripMenuItem
            // 
            this.plainTextToolStripMenuItem.Name = "plainTextToolStripMenuItem";
            this.plainTextToolStripMenuItem.Text = "Plain text";
            this.plainTextToolStripMenuItem.Click += new System.EventHandler(this.plainTextToolStripMenuItem_Click);
            // 
            // cppToolStripMenuItem
            // 
            this.cppToolStripMenuItem.Name = "cppToolStripMenuItem";
            this.cppToolStripMenuItem.Text = "C++";
            this.cppToolStripMenuItem.Click += new System.EventHandler(this.cppToolStripMenuItem_Click);
            // 
            // csToolStripMenuItem
            // 
            this.csToolStripMenuItem.Name = "csToolStripMenuItem";
            this.csToolStripMenuItem.Text = "C#";
            this.csToolStripMenuItem.Click += new System.EventHandler(this.csToolStripMenuItem_Click);
            // 
            // pythonToolStripMenuItem
            // 
            this.pythonToolStripMenuItem.Name = "pythonToolStripMenuItem";
            this.pythonToolStripMenuItem.Text = "Python";
            this.pythonToolStripMenuItem.Click += new System.EventHandler(this.pythonToolStripMenuItem_Click);
            // 
            // buildToolStripMenuItem
            // 
            this.buildToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.compileToolStripMenuItem,
            this.runToolStripMenuItem,
            this.abortProcessToolStripMenuItem});
            this.buildToolStripMenuItem.Name = "buildToolStripMenuItem";
            this.buildToolStripMenuItem.Text = "Build";
            // 
            // compileToolStripMenuItem
            // 
            this.compileToolStripMenuItem.Name = "compileToolStripMenuItem";
            this.compileToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.compileToolStripMenuItem.Text = "Compile";
            this.compileToolStripMenuItem.Click += new System.EventHandler(this.compileToolStripMenuItem_Click);
            // 
            // runToolStripMenuItem
            // 
            this.runToolStripMenuItem.Name = "runToolStripMenuItem";
            this.runToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.runToolStripMenuItem.Text = "Run";
            this.runToolStripMenuItem.Click += new System.EventHandler(this.runToolStripMenuItem_Click);
            // 
            // abortProcessToolStripMenuItem
            // 
            this.abortProcessToolStripMenuItem.Enabled = false;
            this.abortProcessToolStripMenuItem.Name = "abortProcessToolStripMenuItem";
            this.abortProcessToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F5)));
            this.abortProcessToolStripMenuItem.Text = "Abort process";
            // 
            // windowsToolStripMenuItem
            // 
            this.windowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stdinToolStripMenuItem,
            this.stdoutToolStripMenuItem,
            this.infoToolStripMenuItem});
            this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
            this.windowsToolStripMenuItem.Text = "Windows";
            // 
            // stdinToolStripMenuItem
            // 
            this.stdinToolStripMenuItem.Name = "stdinToolStripMenuItem";
            this.stdinToolStripMenuItem.Text = "STDIN";
            this.stdinToolStripMenuItem.Click += new System.EventHandler(this.stdinToolStripMenuItem_Click);
            // 
            // stdoutToolStripMenuItem
            // 
            this.stdoutToolStripMenuItem.Name = "stdoutToolStripMenuItem";
            this.stdoutToolStripMenuItem.Text = "STDOUT";
            this.stdoutToolStripMenuItem.Click += new System.EventHandler(this.stdoutToolStripMenuItem_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Text = "INFO";
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // formMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(960, 640);
            this.Name = "formMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Protest";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formMain_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuLoadCode.ResumeLayout(false);
            this.contextMenuLoadInput.ResumeLayout(false);
            this.contextMenuLoadOutput.ResumeLayout(false);
            this.contextMenuContest.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabProblemSet.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataProblems)).EndInit();
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.toolStripTools.ResumeLayout(false);
            this.toolStripTools.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panelProblem.ResumeLayout(false);
            this.panelProblem.PerformLayout();
            this.groupBoxChecker.ResumeLayout(false);
            this.groupBoxChecker.PerformLayout();
            this.toolStripTools2.ResumeLayout(false);
            this.toolStripTools2.PerformLayout();
            this.tabControlTest.ResumeLayout(false);
            this.tabSubmit.ResumeLayout(false);
            this.tabSubmit.PerformLayout();
            this.tabSubmissions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSubmissions)).EndInit();
            this.tabContests.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataContests)).EndInit();
            this.toolStripContests.ResumeLayout(false);
            this.toolStripContests.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSolutions)).EndInit();
            this.toolStripSolutions.ResumeLayout(false);
            this.toolStripSolutions.PerformLayout();
            this.tabStatistics.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart3)).EndInit();
            this.tabCodeStudio.ResumeLayout(false);
            this.tabCodeStudio.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace Protest {
	partial class formCompilers {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formCompilers));
			this.listBoxCompilers = new System.Windows.Forms.ListBox();
			this.toolStripTools = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelPath = new System.Windows.Forms.Label();
			this.labelParameters = new System.Windows.Forms.Label();
			this.textBoxParameters = new System.Windows.Forms.TextBox();
			this.panelTags = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonPath = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.toolStripTools.SuspendLayout();
			this.SuspendLayout();
			// 
			// listBoxCompilers
			// 
			this.listBoxCompilers.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listBoxCompilers.Dock = System.Windows.Forms.DockStyle.Left;
			this.listBoxCompilers.FormattingEnabled = true;
			this.listBoxCompilers.Location = new System.Drawing.Point(0, 0);
			this.listBoxCompilers.Name = "listBoxCompilers";
			this.listBoxCompilers.Size = new System.Drawing.Size(159, 195);
			this.listBoxCompilers.TabIndex = 0;
			this.listBoxCompilers.SelectedIndexChanged += new System.EventHandler(this.listBoxCompilers_SelectedIndexChanged);
			// 
			// toolStripTools
			// 
			this.toolStripTools.AllowItemReorder = true;
			this.toolStripTools.AutoSize = false;
			this.toolStripTools.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonAdd,
			this.toolStripButtonEdit,
			this.toolStripButtonDelete});
			this.toolStripTools.Location = new System.Drawing.Point(159, 0);
			this.toolStripTools.Name = "toolStripTools";
			this.toolStripTools.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.toolStripTools.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStripTools.Size = new System.Drawing.Size(256, 25);
			this.toolStripTools.Stretch = true;
			this.toolStripTools.TabIndex = 32;
			this.toolStripTools.Text = "toolStrip1";
			// 
			// toolStripButtonAdd
			// 
			this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdd.Image")));
			this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAdd.Name = "toolStripButtonAdd";
			this.toolStripButtonAdd.Size = new System.Drawing.Size(49, 22);
			this.toolStripButtonAdd.Text = "Add";
			this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
			// 
			// toolStripButtonEdit
			// 
			this.toolStripButtonEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEdit.Image")));
			this.toolStripButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonEdit.Name = "toolStripButtonEdit";
			this.toolStripButtonEdit.Size = new System.Drawing.Size(65, 22);
			this.toolStripButtonEdit.Text = "Update";
			this.toolStripButtonEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
			// 
			// toolStripButtonDelete
			// 
			this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelete.Image")));
			this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Size = new System.Drawing.Size(60, 22);
			this.toolStripButtonDelete.Text = "Delete";
			this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "Compilers (*.exe)|*.exe";
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 200;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(165, 29);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(38, 13);
			this.labelName.TabIndex = 18;
			this.labelName.Text = "Name:";
			this.labelName.UseMnemonic = false;
			// 
			// textBoxName
			// 
			this.textBoxName.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxName.Location = new System.Drawing.Point(240, 27);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(160, 20);
			this.textBoxName.TabIndex = 1;
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// labelPath
			// 
			this.labelPath.AutoSize = true;
			this.labelPath.Location = new System.Drawing.Point(165, 56);
			this.labelPath.Name = "labelPath";
			this.labelPath.Size = new System.Drawing.Size(32, 13);
			this.labelPath.TabIndex = 19;
			this.labelPath.Text = "Path:";
			this.labelPath.UseMnemonic = false;
			// 
			// labelParameters
			// 
			this.labelParameters.AutoSize = true;
			this.labelParameters.Location = new System.Drawing.Point(165, 83);
			this.labelParameters.Name = "labelParameters";
			this.labelParameters.Size = new System.Drawing.Size(63, 13);
			this.labelParameters.TabIndex = 21;
			this.labelParameters.Text = "Parameters:";
			this.labelParameters.UseMnemonic = false;
			// 
			// textBoxParameters
			// 
			this.textBoxParameters.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxParameters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxParameters.Location = new System.Drawing.Point(240, 80);
			this.textBoxParameters.Name = "textBoxParameters";
			this.textBoxParameters.Size = new System.Drawing.Size(160, 20);
			this.textBoxParameters.TabIndex = 3;
			this.textBoxParameters.TextChanged += new System.EventHandler(this.textBoxParameters_TextChanged);
			// 
			// panelTags
			// 
			this.panelTags.AutoScroll = true;
			this.panelTags.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelTags.Location = new System.Drawing.Point(159, 126);
			this.panelTags.Name = "panelTags";
			this.panelTags.Padding = new System.Windows.Forms.Padding(2);
			this.panelTags.Size = new System.Drawing.Size(247, 69);
			this.panelTags.TabIndex = 4;
			// 
			// buttonPath
			// 
			this.buttonPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPath.Location = new System.Drawing.Point(240, 52);
			this.buttonPath.Name = "buttonPath";
			this.buttonPath.Size = new System.Drawing.Size(160, 23);
			this.buttonPath.TabIndex = 2;
			this.buttonPath.Text = "Select path";
			this.buttonPath.UseVisualStyleBackColor = true;
			this.buttonPath.Click += new System.EventHandler(this.buttonPath_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(165, 110);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 13);
			this.label1.TabIndex = 33;
			this.label1.Text = "Extentions:";
			this.label1.UseMnemonic = false;
			// 
			// formCompilers
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(406, 195);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.toolStripTools);
			this.Controls.Add(this.buttonPath);
			this.Controls.Add(this.panelTags);
			this.Controls.Add(this.textBoxParameters);
			this.Controls.Add(this.labelParameters);
			this.Controls.Add(this.labelPath);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.listBoxCompilers);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "formCompilers";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Compilers";
			this.Load += new System.EventHandler(this.formCompilers_Load);
			this.toolStripTools.ResumeLayout(false);
			this.toolStripTools.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ListBox listBoxCompilers;
		private System.Windows.Forms.ToolStrip toolStripTools;
		private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
		private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
		private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Timer timer;
		public System.Windows.Forms.Label labelName;
		public System.Windows.Forms.TextBox textBoxName;
		public System.Windows.Forms.Label labelPath;
		public System.Windows.Forms.Label labelParameters;
		public System.Windows.Forms.TextBox textBoxParameters;
		private System.Windows.Forms.FlowLayoutPanel panelTags;
		private System.Windows.Forms.Button buttonPath;
		public System.Windows.Forms.Label label1;
	}
}

namespace Protest {
	partial class formUsers {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.toolStripTools = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.dataUsers = new System.Windows.Forms.DataGridView();
			this.columnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnFolder = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.toolStripTools.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataUsers)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStripTools
			// 
			this.toolStripTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonAdd,
			this.toolStripButtonDelete});
			this.toolStripTools.Location = new System.Drawing.Point(0, 0);
			this.toolStripTools.Name = "toolStripTools";
			this.toolStripTools.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.toolStripTools.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStripTools.Size = new System.Drawing.Size(344, 25);
			this.toolStripTools.TabIndex = 1;
			// 
			// toolStripButtonAdd
			// 
			this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonAdd.Name = "toolStripButtonAdd";
			this.toolStripButtonAdd.Size = new System.Drawing.Size(33, 22);
			this.toolStripButtonAdd.Text = "Add";
			this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
			// 
			// toolStripButtonDelete
			// 
			this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Size = new System.Drawing.Size(44, 22);
			this.toolStripButtonDelete.Text = "Delete";
			this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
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
			this.columnId,
			this.columnName,
			this.columnFolder});
			this.dataUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataUsers.Location = new System.Drawing.Point(0, 25);
			this.dataUsers.MultiSelect = false;
			this.dataUsers.Name = "dataUsers";
			this.dataUsers.RowHeadersVisible = false;
			this.dataUsers.Size = new System.Drawing.Size(344, 236);
			this.dataUsers.TabIndex = 0;
			this.dataUsers.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataUsers_CellEndEdit);
			// 
			// columnId
			// 
			this.columnId.HeaderText = "Id";
			this.columnId.Name = "columnId";
			this.columnId.ReadOnly = true;
			this.columnId.Visible = false;
			// 
			// columnName
			// 
			this.columnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.columnName.HeaderText = "Name";
			this.columnName.Name = "columnName";
			// 
			// columnFolder
			// 
			this.columnFolder.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.columnFolder.HeaderText = "Folder";
			this.columnFolder.Name = "columnFolder";
			// 
			// formUsers
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(344, 261);
			this.Controls.Add(this.dataUsers);
			this.Controls.Add(this.toolStripTools);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.Name = "formUsers";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Users";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formUsers_FormClosing);
			this.toolStripTools.ResumeLayout(false);
			this.toolStripTools.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataUsers)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStrip toolStripTools;
		private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
		private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
		private System.Windows.Forms.DataGridView dataUsers;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnId;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnFolder;
	}
}

namespace Protest {
	partial class formFullProtocol {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.labelSummary = new System.Windows.Forms.Label();
			this.dataTests = new System.Windows.Forms.DataGridView();
			this.columnTest = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnVerdict = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnMemory = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.textBoxOutput = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataTests)).BeginInit();
			this.SuspendLayout();
			// 
			// labelSummary
			// 
			this.labelSummary.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSummary.Location = new System.Drawing.Point(0, 0);
			this.labelSummary.Name = "labelSummary";
			this.labelSummary.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.labelSummary.Size = new System.Drawing.Size(584, 26);
			this.labelSummary.TabIndex = 2;
			this.labelSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelSummary.UseMnemonic = false;
			// 
			// dataTests
			// 
			this.dataTests.AllowUserToAddRows = false;
			this.dataTests.AllowUserToDeleteRows = false;
			this.dataTests.AllowUserToResizeRows = false;
			this.dataTests.BackgroundColor = System.Drawing.Color.White;
			this.dataTests.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataTests.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataTests.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.columnTest,
			this.columnVerdict,
			this.columnTime,
			this.columnMemory});
			this.dataTests.Dock = System.Windows.Forms.DockStyle.Left;
			this.dataTests.Location = new System.Drawing.Point(0, 26);
			this.dataTests.MultiSelect = false;
			this.dataTests.Name = "dataTests";
			this.dataTests.ReadOnly = true;
			this.dataTests.RowHeadersVisible = false;
			this.dataTests.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataTests.Size = new System.Drawing.Size(300, 335);
			this.dataTests.TabIndex = 0;
			this.dataTests.SelectionChanged += new System.EventHandler(this.dataTests_SelectionChanged);
			// 
			// columnTest
			// 
			this.columnTest.HeaderText = "Test";
			this.columnTest.Name = "columnTest";
			this.columnTest.ReadOnly = true;
			this.columnTest.Width = 45;
			// 
			// columnVerdict
			// 
			this.columnVerdict.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.columnVerdict.HeaderText = "Verdict";
			this.columnVerdict.Name = "columnVerdict";
			this.columnVerdict.ReadOnly = true;
			// 
			// columnTime
			// 
			this.columnTime.HeaderText = "Time";
			this.columnTime.Name = "columnTime";
			this.columnTime.ReadOnly = true;
			this.columnTime.Width = 65;
			// 
			// columnMemory
			// 
			this.columnMemory.HeaderText = "Memory";
			this.columnMemory.Name = "columnMemory";
			this.columnMemory.ReadOnly = true;
			this.columnMemory.Width = 65;
			// 
			// textBoxOutput
			// 
			this.textBoxOutput.BackColor = System.Drawing.Color.White;
			this.textBoxOutput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxOutput.Font = new System.Drawing.Font("Courier New", 9F);
			this.textBoxOutput.Location = new System.Drawing.Point(300, 26);
			this.textBoxOutput.Multiline = true;
			this.textBoxOutput.Name = "textBoxOutput";
			this.textBoxOutput.ReadOnly = true;
			this.textBoxOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxOutput.Size = new System.Drawing.Size(284, 335);
			this.textBoxOutput.TabIndex = 1;
			this.textBoxOutput.WordWrap = false;
			// 
			// formFullProtocol
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 361);
			this.Controls.Add(this.textBoxOutput);
			this.Controls.Add(this.dataTests);
			this.Controls.Add(this.labelSummary);
			this.DoubleBuffered = true;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 250);
			this.Name = "formFullProtocol";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Protocol";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formFullProtocol_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.dataTests)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelSummary;
		private System.Windows.Forms.DataGridView dataTests;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnTest;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnVerdict;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnMemory;
		private System.Windows.Forms.TextBox textBoxOutput;
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;
 
namespace Protest
{
    partial class formTestEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formTestEditor));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolDelete = new System.Windows.Forms.ToolStripButton();
            this.listViewTest = new System.Windows.Forms.ListView();
            this.Checked = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Tests = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.groupBoxInput = new System.Windows.Forms.GroupBox();
            this.richInput = new System.Windows.Forms.RichTextBox();
            this.contextMenuInput = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxCorrect = new System.Windows.Forms.GroupBox();
            this.richCorrect = new System.Windows.Forms.RichTextBox();
            this.contextMenuCorrect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadFileToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip.SuspendLayout();
            this.groupBoxInput.SuspendLayout();
            this.contextMenuInput.SuspendLayout();
            this.groupBoxCorrect.SuspendLayout();
            this.contextMenuCorrect.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAdd,
            this.toolDelete});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(495, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip";
            // 
            // toolAdd
            // 
            this.toolAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolAdd.Image")));
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(49, 22);
            this.toolAdd.Text = "Add";
            this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
            // 
            // toolDelete
            // 
            this.toolDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolDelete.Image")));
            this.toolDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDelete.Name = "toolDelete";
            this.toolDelete.Size = new System.Drawing.Size(60, 22);
            this.toolDelete.Text = "Delete";
            this.toolDelete.Click += new System.EventHandler(this.toolDelete_Click);
            // 
            // listViewTest
            // 
            this.listViewTest.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewTest.CheckBoxes = true;
            this.listViewTest.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Checked,
            this.Tests});
            this.listViewTest.Dock = System.Windows.Forms.DockStyle.Left;
            this.listViewTest.FullRowSelect = true;
            this.listViewTest.GridLines = true;
            this.listViewTest.HideSelection = false;
            this.listViewTest.Location = new System.Drawing.Point(0, 25);
            this.listViewTest.MultiSelect = false;
            this.listViewTest.Name = "listViewTest";
            this.listViewTest.Size = new System.Drawing.Size(84, 351);
            this.listViewTest.TabIndex = 0;
            this.listViewTest.UseCompatibleStateImageBehavior = false;
            this.listViewTest.View = System.Windows.Forms.View.Details;
            this.listViewTest.SelectedIndexChanged += new System.EventHandler(this.listViewTest_SelectedIndexChanged);
            // 
            // Checked
            // 
            this.Checked.Text = "";
            this.Checked.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Checked.Width = 22;
            // 
            // Tests
            // 
            this.Tests.Text = "Tests";
            this.Tests.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Tests.Width = 45;
            // 
            // groupBoxInput
            // 
            this.groupBoxInput.Controls.Add(this.richInput);
            this.groupBoxInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxInput.Location = new System.Drawing.Point(84, 25);
            this.groupBoxInput.Name = "groupBoxInput";
            this.groupBoxInput.Size = new System.Drawing.Size(411, 173);
            this.groupBoxInput.TabIndex = 5;
            this.groupBoxInput.TabStop = false;
            this.groupBoxInput.Text = "Input";
            // 
            // richInput
            // 
            this.richInput.BackColor = System.Drawing.Color.White;
            this.richInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richInput.ContextMenuStrip = this.contextMenuInput;
            this.richInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richInput.Location = new System.Drawing.Point(3, 16);
            this.richInput.Name = "richInput";
            this.richInput.Size = new System.Drawing.Size(405, 154);
            this.richInput.TabIndex = 1;
            this.richInput.Text = "";
            // 
            // contextMenuInput
            // 
            this.contextMenuInput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFileToolStripMenuItem});
            this.contextMenuInput.Name = "contextMenuInput";
            this.contextMenuInput.Size = new System.Drawing.Size(120, 26);
            // 
            // loadFileToolStripMenuItem
            // 
            this.loadFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadFileToolStripMenuItem.Image")));
            this.loadFileToolStripMenuItem.Name = "loadFileToolStripMenuItem";
            this.loadFileToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.loadFileToolStripMenuItem.Text = "Load file";
            this.loadFileToolStripMenuItem.Click += new System.EventHandler(this.loadFileToolStripMenuItem_Click);
            // 
            // groupBoxCorrect
            // 
            this.groupBoxCorrect.Controls.Add(this.richCorrect);
            this.groupBoxCorrect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCorrect.Location = new System.Drawing.Point(84, 198);
            this.groupBoxCorrect.Name = "groupBoxCorrect";
            this.groupBoxCorrect.Size = new System.Drawing.Size(411, 178);
            this.groupBoxCorrect.TabIndex = 7;
            this.groupBoxCorrect.TabStop = false;
            this.groupBoxCorrect.Text = "Correct";
            // 
            // richCorrect
            // 
            this.richCorrect.BackColor = System.Drawing.Color.White;
            this.richCorrect.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richCorrect.ContextMenuStrip = this.contextMenuCorrect;
            this.richCorrect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richCorrect.Location = new System.Drawing.Point(3, 16);
            this.richCorrect.Name = "richCorrect";
            this.richCorrect.Size = new System.Drawing.Size(405, 159);
            this.richCorrect.TabIndex = 2;
            this.richCorrect.Text = "";
            // 
            // contextMenuCorrect
            // 
            this.contextMenuCorrect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFileToolStripMenuItem2});
            this.contextMenuCorrect.Name = "contextMenuInput";
            this.contextMenuCorrect.Size = new System.Drawing.Size(120, 26);
            // 
            // loadFileToolStripMenuItem2
            // 
            this.loadFileToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("loadFileToolStripMenuItem2.Image")));
            this.loadFileToolStripMenuItem2.Name = "loadFileToolStripMenuItem2";
            this.loadFileToolStripMenuItem2.Size = new System.Drawing.Size(119, 22);
            this.loadFileToolStripMenuItem2.Text = "Load file";
            this.loadFileToolStripMenuItem2.Click += new System.EventHandler(this.loadFileToolStripMenuItem2_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "All files|*.*";
            // 
            // formTestEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 376);
            this.Controls.Add(this.groupBoxCorrect);
            this.Controls.Add(this.groupBoxInput);
            this.Controls.Add(this.listViewTest);
            this.Controls.Add(this.toolStrip);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "formTestEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Test editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formTestEditor_FormClosing);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBoxInput.ResumeLayout(false);
            this.contextMenuInput.ResumeLayout(false);
            this.groupBoxCorrect.ResumeLayout(false);
            this.contextMenuCorrect.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStrip toolStrip;
        private ToolStripButton toolAdd;
        private ListView listViewTest;
        private GroupBox groupBoxInput;
        private RichTextBox richInput;
        private GroupBox groupBoxCorrect;
        private RichTextBox richCorrect;
        private ColumnHeader Checked;
        private ToolStripButton toolDelete;
        private ColumnHeader Tests;
        private OpenFileDialog openFileDialog;
        private ContextMenuStrip contextMenuInput;
        private ToolStripMenuItem loadFileToolStripMenuItem;
        private ContextMenuStrip contextMenuCorrect;
        private ToolStripMenuItem loadFileToolStripMenuItem2;
    }
}

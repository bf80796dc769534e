using System;
using System.IO;
using System.Windows.Forms;
using ScintillaNET;
using WeifenLuo.WinFormsUI.Docking;

namespace Protest
{
    /// <summary>
    /// A window of the code studio: a file's editor, or one of the STDIN, STDOUT and INFO panels.
    /// Tag holds the type: "" for a file, else the panel's name.
    /// </summary>
    public class DocumentForm : DockContent
    {
        private class_Settings settings;
        private string filePath = "";

        public Scintilla Scintilla { get; private set; }

        // True while the ini lexer colours the document instead of the configuration manager.
        public bool IniLexer { get; set; }

        public DocumentForm(class_Settings settings, string type)
        {
            this.settings = settings;
            Tag = type;
            Scintilla = new Scintilla();
            Scintilla.Dock = DockStyle.Fill;
            Controls.Add(Scintilla);
            // The panels only hide when closed, so the Windows menu can bring them back.
            HideOnClose = type != "";
            FormClosing += DocumentForm_FormClosing;
            // A file asks when the main window starts closing, while that window is still there.
            if (type == "")
            {
                Program.MainForm.FormClosing += DocumentForm_FormClosing;
            }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public string getFilePath()
        {
            return filePath;
        }

        public bool IsSaved()
        {
            return filePath != "";
        }

        // Writes the file; a document without a file yet asks for one first.
        public bool Save()
        {
            if (!IsSaved())
            {
                return SaveAs();
            }
            File.WriteAllText(filePath, Scintilla.Text);
            Scintilla.Modified = false;
            return true;
        }

        public bool SaveAs()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = Text;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            filePath = dialog.FileName;
            Text = Path.GetFileName(filePath);
            return Save();
        }

        private void DocumentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono's Application.Exit closes the open forms one by one, the panels before the main
            // window, and stops at the first that cancels; the main window is closed instead, so
            // each changed file asks while nothing is closed yet. A closed file no longer asks.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                e.Cancel = true;
                Program.MainForm.Close();
                return;
            }
            if (IsDisposed || Tag.ToString() != "" || !Scintilla.Modified)
            {
                return;
            }
            DialogResult result = new formMessage("YesNoCancel", settings).ShowDialog("Protest", "Save changes?");
            if (result == DialogResult.Cancel || (result == DialogResult.Yes && !Save()))
            {
                e.Cancel = true;
            }
        }
    }
}

/*
 * Handles the main window's View, language and build menu commands, plus some statistics and
 * solution-picker events. Most view toggles flip a menu item and store the choice in CodeStudio or
 * in the persisted SettingsCodeStudio defaults. They then walk every content of dockPanel1 as a
 * DocumentForm and apply the choice to its Scintilla editor. Language and build commands act only
 * on CodeStudio.ActiveDocument and do nothing when it is null. Running saves the document,
 * compiles it and launches the executable only when compilation returns 0.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ScintillaNET;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;

namespace Protest
{
    public partial class formMain : Form
    {
        private void endOfLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item keeps no check state of its own here, so the handler flips it first
            // and then uses the new value for the shared flag and for every open editor.
            endOfLineToolStripMenuItem.Checked = !endOfLineToolStripMenuItem.Checked;
            CodeStudio.Eol = endOfLineToolStripMenuItem.Checked;

            foreach (IDockContent documentTemp in dockPanel1.Contents)
            {
                DocumentForm document = (DocumentForm)documentTemp;
                // Show/Hide EOL characters
                document.Scintilla.EndOfLine.IsVisible = endOfLineToolStripMenuItem.Checked;
            }
        }
        #region Zoom Related
        /// <summary>
        /// Every open document gets the single shared _zoomLevel, so all editors stay at the same
        /// zoom; the zoom handlers change only the field and rely on this method to apply it.
        /// </summary>
        private void UpdateAllScintillaZoom()
        {
            foreach (IDockContent documentTemp in dockPanel1.Contents)
            {
                DocumentForm document = (DocumentForm)documentTemp;
                document.Scintilla.Zoom = _zoomLevel;
            }
        }

        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // There is no upper or lower bound on the level here; each click moves it by exactly
            // one step from the current value.
            _zoomLevel++;
            UpdateAllScintillaZoom();
        }

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _zoomLevel--;
            UpdateAllScintillaZoom();
        }

        private void resetZoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Zero is the editor's unscaled zoom, so reset returns every document to its base font
            // size.
            _zoomLevel = 0;
            UpdateAllScintillaZoom();
        }
        #endregion

        /// <summary>
        /// Chooses between two highlighting paths: "ini" (compared case-insensitively) goes to the
        /// IniLexer helper and sets the document's IniLexer flag, and any other name, including the
        /// empty string used for plain text, goes to ScintillaNET's ConfigurationManager with the
        /// flag cleared.
        /// </summary>
        private void SetLanguage(String language)
        {
            
            if (CodeStudio.ActiveDocument == null)
            {
                return;
            }
            if (String.Equals("ini", language, StringComparison.OrdinalIgnoreCase))
            {
                CodeStudio.ActiveDocument.IniLexer = true;
                IniLexer.Init(CodeStudio.ActiveDocument.Scintilla);
            }
            else
            {
                CodeStudio.ActiveDocument.IniLexer = false;
                CodeStudio.ActiveDocument.Scintilla.ConfigurationManager.Language = language;
                // Only "cs" gets C-style smart indentation; every other language, such as
                // "python", turns smart indentation off.
                if (String.Equals("cs", language, StringComparison.OrdinalIgnoreCase))
                {
                    CodeStudio.ActiveDocument.Scintilla.Indentation.SmartIndentType = SmartIndent.CPP;
                }
                else
                {
                    CodeStudio.ActiveDocument.Scintilla.Indentation.SmartIndentType = SmartIndent.None;
                }
            }

        }

        private void plainTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage(String.Empty);
        }

        private void cppToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage("cs");
        }

        private void csToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage("cs");
        }

        private void pythonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetLanguage("python");
        }

        private void stdinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CodeStudio.Input.Show();
        }

        private void stdoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CodeStudio.Output.Show();
        }

        private void compileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CodeStudio.ActiveDocument==null)
            {
                return;
            }
            // Save must succeed before compiling, so the compiler always sees what is on screen; a
            // false return, for example a cancelled save, aborts the build.
            if(!CodeStudio.ActiveDocument.Save())
            {
                return;
            }
            // The language is taken from the saved file's extension, for example ".cs" for a file
            // saved as main.cs.
            CodeStudio.CompileFile(CodeStudio.ActiveDocument, Path.GetExtension(CodeStudio.ActiveDocument.getFilePath()));
        }

        private void runToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CodeStudio.ActiveDocument == null)
            {
                return;
            }
            if(!CodeStudio.ActiveDocument.Save())
            {return;}
            // A result of 0 from CompileFile is treated as success; any other value skips running.
            if (CodeStudio.CompileFile(CodeStudio.ActiveDocument, Path.GetExtension(CodeStudio.ActiveDocument.getFilePath()))==0)
            {
                String fileName = CodeStudio.ActiveDocument.Text.Substring(0, CodeStudio.ActiveDocument.Text.LastIndexOf('.'));
                CodeStudio.Run(Application.StartupPath+@"\CodeStudio\"+fileName+".exe");
            }           
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CodeStudio.Info.Show();
        }

        private void toolBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The choice is written to the settings defaults so the tool bar state can be restored
            // on the next start.
            toolStrip.Visible = (sender as ToolStripMenuItem).Checked;
            Protest.SettingsCodeStudio.Default.ToolBar = (sender as ToolStripMenuItem).Checked;
        }
       
        private void lineNumbersToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Protest.SettingsCodeStudio.Default.LineNumbers = (sender as ToolStripMenuItem).Checked;
            CodeStudio.LineNumbers = (sender as ToolStripMenuItem).Checked;
            foreach (IDockContent documentTemp in dockPanel1.Contents)
            {
                DocumentForm document = (DocumentForm)documentTemp;
                if ((sender as ToolStripMenuItem).Checked)
                {
                    // Margin 0 holds the line numbers; its full width shows them and 0 hides them.
                    document.Scintilla.Margins.Margin0.Width = class_CodeStudio.LINE_NUMBERS_MARGIN_WIDTH;
                }
                else
                {
                    document.Scintilla.Margins.Margin0.Width = 0;
                }
            }
        }

        private void splitContainer7_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The charts are redrawn for the panel width minus 10, for example 390 for a 400-pixel
            // panel, both when the splitter moves and when the user selection changes.
            Statistics.drawDiagrams(splitContainer7.Panel2.Width - 10, dataUsers, Chart1, Chart2, Chart3);
        }

        private void dataUsers_SelectionChanged(object sender, EventArgs e)
        {
            Statistics.drawDiagrams(splitContainer7.Panel2.Width - 10, dataUsers, Chart1, Chart2, Chart3);
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog gets the shared settings object and this form, and is disposed once it
            // closes because ShowDialog does not dispose it.
            formSettings settingsForm = new formSettings(settings, this);
            settingsForm.ShowDialog();
            settingsForm.Dispose();
        }

        private void checkFromCodeStudio_CheckedChanged(object sender, EventArgs e)
        {
            // Each change flips the three controls' current Enabled state instead of reading the
            // check box, so the solution button and name box are always in the opposite state to
            // the file list.
            buttonLoadSolution.Enabled = !buttonLoadSolution.Enabled;
            textBoxSolutionName.Enabled = !textBoxSolutionName.Enabled;
            comboBoxFiles.Enabled = !comboBoxFiles.Enabled;
            if (comboBoxFiles.Enabled)
            {
                // The file list is rebuilt only when it becomes enabled, so it reflects the
                // documents open at that moment.
                updateFiles();
            }
        }

        private void updateFiles()
        {
            // The list is cleared first so repeated refreshes do not add duplicate entries.
            comboBoxFiles.Items.Clear();

            foreach (IDockContent documentTemp in dockPanel1.Contents)
            {
                DocumentForm document = (DocumentForm)documentTemp; 
                // Only saved documents whose Tag text is empty are offered, listed by their tab
                // text.
                if (document.Tag.ToString() == "" && document.IsSaved())
                {
                        comboBoxFiles.Items.Add(document.Text);
                }
            }
            
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The message box is built with a single "Ok" button and the shared settings.
            formMessage infoMessage = new formMessage("Ok", settings);
            infoMessage.ShowDialog("Protest", "Protest 1.0 \n Jane Doe \n jane.doe@example.com");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call, not from the finalizer
            // path, and the base class always runs its own cleanup afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

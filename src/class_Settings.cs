using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Protest
{
    /// <summary>
    /// The interface language. The program's texts are English; each other language is a file
    /// Languages\<language>.txt next to the exe, a line per text: the English text, a tab, the
    /// translation ("\n" stands for a line break).
    /// </summary>
    public class class_Settings
    {
        Dictionary<string, string> translations = new Dictionary<string, string>();
        Dictionary<string, string> back = new Dictionary<string, string>();

        // The English text each renamed item had first, so that a form can be renamed again into
        // another language.
        ConditionalWeakTable<object, string> originals = new ConditionalWeakTable<object, string>();
        ConditionalWeakTable<object, string> toolTips = new ConditionalWeakTable<object, string>();

        public class_Settings()
        {
            Load();
        }

        public static string LanguagesFolder
        {
            get { return Path.Combine(Application.StartupPath, "Languages"); }
        }

        // Reads the data of Settings.Default.Language; English, or a language without data, keeps
        // the English texts.
        public void Load()
        {
            translations.Clear();
            back.Clear();
            string path = Path.Combine(LanguagesFolder, Settings.Default.Language + ".txt");
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] pair = line.Replace("\\n", "\n").Split('\t');
                if (pair.Length == 2)
                {
                    translations[pair[0]] = pair[1];
                    back[pair[1]] = pair[0];
                }
            }
        }

        public string translateString(string english)
        {
            string text;
            return english != null && translations.TryGetValue(english, out text) ? text : english;
        }

        public string translateStringBack(string shown)
        {
            string text;
            return shown != null && back.TryGetValue(shown, out text) ? text : shown;
        }

        string Translate(object item, string text, ConditionalWeakTable<object, string> table = null)
        {
            return translateString((table ?? originals).GetValue(item, k => text));
        }

        void RenameItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                if (item is ToolStripComboBox || item is ToolStripTextBox)
                {
                    continue;
                }
                item.Text = Translate(item, item.Text);
                item.ToolTipText = Translate(item, item.ToolTipText, toolTips);
                if (item is ToolStripDropDownItem)
                {
                    RenameItems(((ToolStripDropDownItem)item).DropDownItems);
                }
            }
        }

        void RenameControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is Label || control is ButtonBase || control is GroupBox || control is TabPage)
                {
                    control.Text = Translate(control, control.Text);
                }
                if (control is ToolStrip)
                {
                    RenameItems(((ToolStrip)control).Items);
                }
                if (control is ListView)
                {
                    foreach (ColumnHeader column in ((ListView)control).Columns)
                    {
                        column.Text = Translate(column, column.Text);
                    }
                }
                RenameControls(control.Controls);
            }
        }

        // Sets the texts of the form, its controls, menus, tool and context menu items and its
        // grid columns to the current language.
        public void Rename(Form form)
        {
            form.Text = Translate(form, form.Text);
            RenameControls(form.Controls);
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                object value = field.GetValue(form);
                if (value is ContextMenuStrip)
                {
                    RenameItems(((ContextMenuStrip)value).Items);
                }
                if (value is DataGridViewColumn)
                {
                    DataGridViewColumn column = (DataGridViewColumn)value;
                    column.HeaderText = Translate(column, column.HeaderText);
                }
            }
        }
    }
}

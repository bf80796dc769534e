// Stand-in for ScintillaNET used by Protest, with only the members the program calls:
// the helper objects hung off Scintilla (undo, clipboard, find/replace, go to, printing, margins, markers, commands).
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ScintillaNET
{
    public enum LineWrappingMode { None, Word }
    public enum SmartIndent { None, CPP }
    public enum BindableCommand { UpperCase, LowerCase, StreamComment, LineComment, LineUncomment }

    public class UndoRedo
    {
        readonly Scintilla s;
        internal UndoRedo(Scintilla s) { this.s = s; }
        public void Undo() { s.Undo(); }
        public void Redo() { s.Redo(); }
        public void EmptyUndoBuffer() { s.EmptyUndoBuffer(); }
    }

    public class Clipboard
    {
        readonly Scintilla s;
        internal Clipboard(Scintilla s) { this.s = s; }
        public void Cut() { s.Box.Cut(); }
        public void Copy() { s.Box.Copy(); }
        public void Paste() { s.Box.Paste(); }
    }

    public class Selection
    {
        readonly Scintilla s;
        internal Selection(Scintilla s) { this.s = s; }
        public void SelectAll() { s.Box.Select(0, s.Box.TextLength); }
    }

    public class FindReplace
    {
        readonly Scintilla s;
        Form form;
        TextBox what, with;
        internal FindReplace(Scintilla s) { this.s = s; }
        public void ShowFind() { Show(false); }
        public void ShowReplace() { Show(true); }

        /// <summary>
        /// Unlike ScintillaNET's find and replace dialog, this one has no match-case, whole-word or
        /// regular-expression options: every search and replacement here is case-insensitive plain
        /// text.
        /// </summary>
        void Show(bool replace)
        {
            if (form == null || form.IsDisposed)
            {
                form = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen };
                what = new TextBox { Bounds = new Rectangle(70, 8, 170, 20) };
                with = new TextBox { Bounds = new Rectangle(70, 40, 170, 20) };
                var next = new Button { Text = "Find next", Bounds = new Rectangle(250, 6, 90, 24) };
                var one = new Button { Text = "Replace", Bounds = new Rectangle(250, 38, 90, 24) };
                var all = new Button { Text = "Replace all", Bounds = new Rectangle(250, 70, 90, 24) };
                next.Click += (o, e) => FindNext();
                one.Click += (o, e) => { var b = s.Box; if (string.Equals(b.SelectedText, what.Text, StringComparison.OrdinalIgnoreCase)) b.SelectedText = with.Text; FindNext(); };
                all.Click += (o, e) => { if (what.Text != "") s.Text = Regex.Replace(s.Text, Regex.Escape(what.Text), with.Text.Replace("$", "$$"), RegexOptions.IgnoreCase); };
                form.Controls.AddRange(new Control[] { new Label { Text = "Find:", Bounds = new Rectangle(8, 11, 60, 20) }, what, next,
                    new Label { Text = "Replace:", Bounds = new Rectangle(8, 43, 60, 20) }, with, one, all });
                form.AcceptButton = next;
            }
            form.Text = replace ? "Replace" : "Find";
            form.ClientSize = new Size(350, replace ? 102 : 38);
            if (s.Box.SelectedText != "" && s.Box.SelectedText.IndexOf('\n') < 0) what.Text = s.Box.SelectedText;
            if (!form.Visible) form.Show(s.TopLevelControl as Form);
            form.Activate();
            what.Focus();
        }

        // Selects the next match after the selection (case-insensitive), wrapping to the start.
        void FindNext()
        {
            var b = s.Box;
            string t = b.Text;
            if (what.Text == "") return;
            int i = t.IndexOf(what.Text, Math.Min(b.SelectionStart + b.SelectedText.Length, t.Length), StringComparison.OrdinalIgnoreCase);
            if (i < 0) i = t.IndexOf(what.Text, StringComparison.OrdinalIgnoreCase);
            form.Text = i < 0 ? "Not found" : form.ClientSize.Height > 40 ? "Replace" : "Find";
            if (i < 0) return;
            b.Select(i, what.Text.Length);
            b.ScrollToCaret();
        }
    }

    public class GoTo
    {
        readonly Scintilla s;
        internal GoTo(Scintilla s) { this.s = s; }

        public void ShowGoToDialog()
        {
            int n = s.LineCount;
            using (var f = new Form { Text = "Go to line", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false,
                ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(240, 72) })
            {
                var num = new NumericUpDown { Minimum = 1, Maximum = n, Value = s.Lines.Current.Number + 1, Bounds = new Rectangle(120, 8, 110, 20) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(70, 40, 75, 24) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(155, 40, 75, 24) };
                f.Controls.AddRange(new Control[] { new Label { Text = "Line (1 - " + n + "):", Bounds = new Rectangle(8, 11, 110, 20) }, num, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                if (f.ShowDialog(s.TopLevelControl) == DialogResult.OK) new Line(s, (int)num.Value - 1).Goto();
            }
        }
    }

    public class Printing
    {
        readonly Scintilla s;
        internal Printing(Scintilla s) { this.s = s; }

        public void Print()
        {
            using (var doc = Document())
            using (var d = new PrintDialog { Document = doc, UseEXDialog = true })
                if (d.ShowDialog() == DialogResult.OK) doc.Print();
        }

        public void PrintPreview()
        {
            using (var doc = Document())
            using (var d = new PrintPreviewDialog { Document = doc })
                d.ShowDialog();
        }

        // Prints the text's lines top to bottom within the margins, as many pages as needed.
        PrintDocument Document()
        {
            // Pages hold plain black text in a 10-point monospace font with tabs as four spaces,
            // without the editor's styling, and long lines are not wrapped, unlike ScintillaNET's
            // printing.
            var doc = new PrintDocument();
            string[] lines = null;
            int next = 0;
            doc.BeginPrint += (o, e) => { lines = s.Text.Replace("\r\n", "\n").Split('\n'); next = 0; };
            doc.PrintPage += (o, e) =>
            {
                using (var font = new Font(FontFamily.GenericMonospace, 10))
                {
                    float h = font.GetHeight(e.Graphics), y = e.MarginBounds.Top;
                    for (; next < lines.Length && y + h <= e.MarginBounds.Bottom; y += h)
                        e.Graphics.DrawString(lines[next++].Replace("\t", "    "), font, Brushes.Black, e.MarginBounds.Left, y);
                }
                e.HasMorePages = next < lines.Length;
            };
            return doc;
        }
    }

    public class Margins
    {
        internal Margins(Scintilla s) { Margin0 = new Margin(s, 0); Margin1 = new Margin(s, 16); Margin2 = new Margin(s, 0); }
        public Margin Margin0 { get; }
        public Margin Margin1 { get; }
        public Margin Margin2 { get; }
    }

    // Margin0 shows line numbers, Margin1 bookmark markers, Margin2 is a spacer.
    public class Margin
    {
        readonly Scintilla s;
        int width;
        internal Margin(Scintilla s, int width) { this.s = s; this.width = width; }
        public int Width { get { return width; } set { width = Math.Max(0, value); s.LayoutGutter(); } }
    }

    public class LineWrapping
    {
        readonly Scintilla s;
        internal LineWrapping(Scintilla s) { this.s = s; }
        public LineWrappingMode Mode
        {
            get { return s.Box.WordWrap ? LineWrappingMode.Word : LineWrappingMode.None; }
            set { s.Box.WordWrap = value == LineWrappingMode.Word; s.Side.Invalidate(); }
        }
    }

    public class EndOfLine
    {
        readonly Scintilla s;
        internal EndOfLine(Scintilla s) { this.s = s; }
        public bool IsVisible { get { return s.Box.ShowEol; } set { s.Box.ShowEol = value; s.Box.Invalidate(); } }
    }

    public class ConfigurationManager
    {
        /// <summary>
        /// A plain stored value: setting it does nothing by itself, while in ScintillaNET it loads
        /// the language's lexer and settings; here Commands reads it to pick the comment mark.
        /// </summary>
        public string Language { get; set; } = "";
    }

    public class Indentation
    {
        /// <summary>
        /// A plain stored value; setting it does nothing by itself, unlike ScintillaNET, where it
        /// turns on automatic indentation of new lines.
        /// </summary>
        public SmartIndent SmartIndentType { get; set; }
    }

    public class Lines
    {
        readonly Scintilla s;
        internal Lines(Scintilla s) { this.s = s; }
        public Line Current { get { return new Line(s, Scintilla.LineOf(s.Box.Text, s.Box.SelectionStart)); } }
    }

    public class Line
    {
        readonly Scintilla s;
        internal readonly int Number;
        internal Line(Scintilla s, int number) { this.s = s; Number = number; }

        public void AddMarker(int marker)
        {
            int mask;
            s.Marks.TryGetValue(Number, out mask);
            s.Marks[Number] = mask | 1 << marker;
            s.Side.Invalidate();
        }

        public void DeleteMarker(int marker)
        {
            int mask;
            if (!s.Marks.TryGetValue(Number, out mask)) return;
            if ((mask &= ~(1 << marker)) == 0) s.Marks.Remove(Number); else s.Marks[Number] = mask;
            s.Side.Invalidate();
        }

        public Line FindPreviousMarker(int mask) { return Find(mask, -1); }
        public Line FindNextMarker(int mask) { return Find(mask, 1); }

        Line Find(int mask, int dir)
        {
            int best = -1;
            foreach (var m in s.Marks)
                if ((m.Value & mask) != 0 && (m.Key - Number) * dir > 0 && (best < 0 || (m.Key - best) * dir < 0)) best = m.Key;
            return best < 0 ? null : new Line(s, best);
        }

        public void Goto()
        {
            s.Box.Select(Scintilla.LineStart(s.Box.Text, Number), 0);
            s.Box.ScrollToCaret();
        }
    }

    public class Markers
    {
        readonly Scintilla s;
        internal Markers(Scintilla s) { this.s = s; }

        public int GetMarkerMask(Line line)
        {
            int mask;
            return s.Marks.TryGetValue(line.Number, out mask) ? mask : 0;
        }

        public void DeleteAll(int marker)
        {
            foreach (int line in new System.Collections.Generic.List<int>(s.Marks.Keys)) new Line(s, line).DeleteMarker(marker);
        }
    }

    public class Commands
    {
        readonly Scintilla s;
        internal Commands(Scintilla s) { this.s = s; }

        public void Execute(BindableCommand cmd)
        {
            var b = s.Box;
            // Only cs, python and ini have line comment marks here and only cs has stream
            // comments; for any other language these commands do nothing, whereas ScintillaNET
            // takes the marks from the language configuration.
            string lang = s.ConfigurationManager.Language, mark = lang == "cs" ? "//" : lang == "python" ? "#" : lang == "ini" ? ";" : null;
            int st = b.SelectionStart, len = b.SelectedText.Length; // Mono's SelectionLength is off on multi-line selections
            if (cmd == BindableCommand.UpperCase || cmd == BindableCommand.LowerCase)
            {
                if (len == 0) return;
                b.SelectedText = cmd == BindableCommand.UpperCase ? b.SelectedText.ToUpper() : b.SelectedText.ToLower();
                b.Select(st, len);
            }
            else if (cmd == BindableCommand.StreamComment)
            {
                if (lang != "cs" || len == 0) return;
                b.SelectedText = "/*" + b.SelectedText + "*/";
                b.Select(st, len + 4);
            }
            else if (mark != null)
            {
                // Whole lines from the selection's first line to its last (or the caret's line).
                string t = b.Text;
                int a = Scintilla.LineStart(t, Scintilla.LineOf(t, st));
                int z = Scintilla.LineEnd(t, Scintilla.LineStart(t, Scintilla.LineOf(t, len > 0 ? st + len - 1 : st)));
                var sb = new StringBuilder();
                foreach (string line in t.Substring(a, z - a).Split('\n'))
                {
                    int ws = line.Length - line.TrimStart(' ', '\t').Length;
                    if (cmd == BindableCommand.LineComment) sb.Append(mark).Append(line);
                    else sb.Append(string.CompareOrdinal(line, ws, mark, 0, mark.Length) == 0 ? line.Remove(ws, mark.Length) : line);
                    sb.Append('\n');
                }
                string block = sb.ToString(0, sb.Length - 1);
                b.Select(a, z - a);
                b.SelectedText = block;
                b.Select(a, block.Length);
            }
        }
    }
}

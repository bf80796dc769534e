// Stand-in for the ScintillaNET editor control used by Protest, with only the members the program calls:
// a RichTextBox with a painted gutter (line numbers, bookmarks), its own undo history, no syntax colouring.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ScintillaNET
{
    /// <summary>
    /// Imitates the editor control on a RichTextBox. Every text change moves the gutter bookmarks
    /// by the lines added or removed and records the previous text, and undo and redo put a stored
    /// text back by replacing only the part that differs.
    /// </summary>
    public class Scintilla : Control
    {
        internal readonly Editor Box = new Editor();
        internal readonly Gutter Side = new Gutter();
        internal Dictionary<int, int> Marks = new Dictionary<int, int>(); // line -> marker mask
        readonly Stack<string> undo = new Stack<string>(), redo = new Stack<string>();
        string last = "";
        bool restoring;
        int zoom;

        public Scintilla()
        {
            Box.S = this;
            Box.Dock = DockStyle.Fill;
            Box.BorderStyle = BorderStyle.None;
            Box.AcceptsTab = true;
            Box.DetectUrls = false;
            Box.HideSelection = false;
            Box.WordWrap = false;
            Box.ScrollBars = RichTextBoxScrollBars.Both;
            Side.Dock = DockStyle.Left;
            Side.Paint += PaintGutter;
            Controls.Add(Box);
            Controls.Add(Side);
            UndoRedo = new UndoRedo(this); Clipboard = new Clipboard(this); Selection = new Selection(this);
            FindReplace = new FindReplace(this); GoTo = new GoTo(this); Printing = new Printing(this);
            Margins = new Margins(this); LineWrapping = new LineWrapping(this); EndOfLine = new EndOfLine(this);
            ConfigurationManager = new ConfigurationManager(); Indentation = new Indentation();
            Lines = new Lines(this); Markers = new Markers(this); Commands = new Commands(this);
            Zoom = 0;
            LayoutGutter();
            Box.TextChanged += BoxTextChanged;
            Box.VScroll += (o, e) => Side.Invalidate();
            Box.Resize += (o, e) => Side.Invalidate();
        }

        public UndoRedo UndoRedo { get; }
        public Clipboard Clipboard { get; }
        public Selection Selection { get; }
        public FindReplace FindReplace { get; }
        public GoTo GoTo { get; }
        public Printing Printing { get; }
        public Margins Margins { get; }
        public LineWrapping LineWrapping { get; }
        public EndOfLine EndOfLine { get; }
        public ConfigurationManager ConfigurationManager { get; }
        public Indentation Indentation { get; }
        public Lines Lines { get; }
        public Markers Markers { get; }
        public Commands Commands { get; }
        public bool Modified { get; set; }

        public override string Text { get { return Box.Text; } set { Box.Text = value ?? ""; } }

        // The document's UTF-8 bytes followed by one terminating zero byte.
        public byte[] RawText { get { return Encoding.UTF8.GetBytes(Box.Text + "\0"); } }

        // 0 is the normal 10pt size; each step changes the font size by 1pt.
        public int Zoom
        {
            get { return zoom; }
            set
            {
                zoom = value;
                Box.Font = Side.Font = new Font(FontFamily.GenericMonospace, Math.Max(2, 10 + value));
                Side.Invalidate();
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Box.Focus(); }

        void BoxTextChanged(object sender, EventArgs e)
        {
            string t = Box.Text;
            if (t == last) return;
            // Markers on lines after the changed region follow the inserted/removed lines.
            int p = 0, q = 0;
            while (p < t.Length && p < last.Length && t[p] == last[p]) p++;
            while (q < t.Length - p && q < last.Length - p && t[t.Length - 1 - q] == last[last.Length - 1 - q]) q++;
            int l0 = CountLines(last, 0, p), removed = CountLines(last, p, last.Length - p - q), added = CountLines(t, p, t.Length - p - q);
            var moved = new Dictionary<int, int>();
            foreach (var m in Marks)
            {
                int line = m.Key <= l0 ? m.Key : m.Key > l0 + removed ? m.Key + added - removed : l0, mask; // removed lines merge into l0
                moved.TryGetValue(line, out mask);
                moved[line] = mask | m.Value;
            }
            Marks = moved;
            // Each TextChanged that is not a restore pushes the whole previous text as one undo
            // step, so every typed character is its own step. Scintilla itself joins consecutive
            // typing into one undo action.
            if (!restoring) { undo.Push(last); redo.Clear(); }
            last = t;
            Modified = true;
            Side.Invalidate();
            OnTextChanged(e);
        }

        internal void Undo() { Restore(undo, redo); }
        internal void Redo() { Restore(redo, undo); }
        internal void EmptyUndoBuffer() { undo.Clear(); redo.Clear(); }

        void Restore(Stack<string> from, Stack<string> to)
        {
            if (from.Count == 0) return;
            string cur = last, t = from.Pop();
            int p = 0, q = 0;
            while (p < t.Length && p < cur.Length && t[p] == cur[p]) p++;
            if (p > 0 && cur[p - 1] == '\r') p--;
            while (q < t.Length - p && q < cur.Length - p && t[t.Length - 1 - q] == cur[cur.Length - 1 - q]) q++;
            if (q > 0 && cur[cur.Length - q] == '\n' && cur.Length - q - 1 >= p && cur[cur.Length - q - 1] == '\r') q--;
            to.Push(cur);
            restoring = true;
            Box.Select(p, cur.Length - p - q);
            Box.SelectedText = t.Substring(p, t.Length - p - q);
            restoring = false;
            if (Box.Text != t) { restoring = true; Box.Text = t; restoring = false; }
            Box.ScrollToCaret();
        }

        static int CountLines(string t, int start, int length)
        {
            int n = 0;
            for (int i = start; i < start + length; i++) if (t[i] == '\n') n++;
            return n;
        }

        internal int LineCount { get { string t = Box.Text; return CountLines(t, 0, t.Length) + 1; } }
        internal static int LineOf(string t, int pos) { return CountLines(t, 0, Math.Min(pos, t.Length)); }
        internal static int LineStart(string t, int line)
        {
            int i = 0;
            for (; line > 0 && i >= 0; line--) { i = t.IndexOf('\n', i); if (i >= 0) i++; }
            return i < 0 ? t.Length : i;
        }
        internal static int LineEnd(string t, int start)
        {
            int i = t.IndexOf('\n', start);
            if (i < 0) return t.Length;
            return i > start && t[i - 1] == '\r' ? i - 1 : i;
        }

        internal void LayoutGutter()
        {
            Side.Width = Margins.Margin0.Width + Margins.Margin1.Width + Margins.Margin2.Width;
            Side.Visible = Side.Width > 0;
            Side.Invalidate();
        }

        void PaintGutter(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(SystemColors.Control);
            string t = Box.Text;
            int w0 = Margins.Margin0.Width, w1 = Margins.Margin1.Width, h = Box.Font.Height;
            int line = LineOf(t, Box.GetCharIndexFromPosition(new Point(1, 1))), start = LineStart(t, line);
            while (true)
            {
                int y = Box.GetPositionFromCharIndex(start).Y;
                if (y > Side.Height) break;
                if (w0 > 0)
                    TextRenderer.DrawText(g, (line + 1).ToString(), Side.Font, new Rectangle(0, y, w0 - 3, h), Color.DimGray,
                        TextFormatFlags.Right | TextFormatFlags.NoPadding);
                int mask;
                if (w1 > 0 && Marks.TryGetValue(line, out mask) && mask != 0)
                {
                    int d = Math.Min(w1 - 4, h - 4);
                    g.FillEllipse(Brushes.SteelBlue, w0 + (w1 - d) / 2, y + (h - d) / 2, d, d);
                }
                int next = t.IndexOf('\n', start);
                if (next < 0) break;
                start = next + 1;
                line++;
            }
        }
    }

    class Gutter : Control
    {
        public Gutter() { DoubleBuffered = true; }
    }

    class Editor : RichTextBox
    {
        internal Scintilla S;
        internal bool ShowEol;

        // Ctrl+Z / Ctrl+Y go to the control's own undo history (Mono's RichTextBox undo is unreliable).
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Control | Keys.Z)) S.Undo();
            else if (e.KeyData == (Keys.Control | Keys.Y) || e.KeyData == (Keys.Control | Keys.Shift | Keys.Z)) S.Redo();
            else { base.OnKeyDown(e); return; }
            e.Handled = e.SuppressKeyPress = true;
        }

        // CPP smart indent: Enter keeps the line's indentation and adds one level after '{'.
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && S.Indentation.SmartIndentType == SmartIndent.CPP && !ReadOnly)
            {
                string t = Text;
                int c = SelectionStart, ls = Scintilla.LineStart(t, Scintilla.LineOf(t, c));
                string before = t.Substring(ls, c - ls), indent = before.Substring(0, before.Length - before.TrimStart(' ', '\t').Length);
                if (before.TrimEnd().EndsWith("{")) indent += "\t";
                SelectedText = (t.Contains("\r\n") ? "\r\n" : "\n") + indent;
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        // End-of-line marks are drawn as a grey pilcrow over the painted text.
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg != 0x000F || !ShowEol) return;
            string t = Text;
            int h = ClientSize.Height, i = GetCharIndexFromPosition(new Point(1, 1));
            using (var g = CreateGraphics())
                while ((i = t.IndexOf('\n', i)) >= 0)
                {
                    int at = i > 0 && t[i - 1] == '\r' ? i - 1 : i;
                    var p = GetPositionFromCharIndex(at);
                    if (p.Y > h) break;
                    TextRenderer.DrawText(g, "\u00b6", Font, p, Color.DarkGray, TextFormatFlags.NoPadding);
                    i++;
                }
        }
    }
}

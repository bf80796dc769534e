// Stand-in for WeifenLuo.WinFormsUI.Docking (DockPanelSuite) used by Protest, with only the members the program calls.
// Documents are tabs filling the top; bottom contents are tabs in a strip below them.
// A tab closes on a middle click or through its right-click menu.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public interface IDockContent { }

    public enum DockState { Unknown, Document, DockBottom, DockBottomAutoHide }

    public class DockPanel : Panel
    {
        readonly List<IDockContent> contents = new List<IDockContent>();
        readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, FixedPanel = FixedPanel.Panel2 };
        readonly TabControl documentTabs = new TabControl { Dock = DockStyle.Fill };
        readonly TabControl bottomTabs = new TabControl { Dock = DockStyle.Fill };
        bool sized;

        public DockPanel()
        {
            split.Panel1.Controls.Add(documentTabs);
            split.Panel2.Controls.Add(bottomTabs);
            split.Panel2Collapsed = true;
            Controls.Add(split);
            documentTabs.MouseUp += TabMouseUp;
            bottomTabs.MouseUp += TabMouseUp;
        }

        // Every content shown in the panel, hidden ones included.
        public IReadOnlyList<IDockContent> Contents { get { return contents; } }

        public IEnumerable<IDockContent> Documents
        {
            get { return contents.Where(c => ((DockContent)c).Page.Parent == documentTabs).ToList(); }
        }

        public IDockContent ActiveDocument
        {
            get { return documentTabs.SelectedTab == null ? null : (IDockContent)documentTabs.SelectedTab.Tag; }
        }

        // Puts the content's tab page in the tab control of its DockState and selects it.
        internal void Place(DockContent content)
        {
            if (!contents.Contains(content)) contents.Add(content);
            TabControl target = content.DockState == DockState.Document ? documentTabs : bottomTabs;
            if (content.Page.Parent != target)
            {
                Unplace(content, false);
                // Tabs keep the order of Contents; the later tabs are taken off and added back
                // (Mono's TabPages.Insert loses the embedded form's window).
                int at = contents.IndexOf(content);
                TabPage[] later = target.TabPages.Cast<TabPage>().Where(p => contents.IndexOf((IDockContent)p.Tag) > at).ToArray();
                foreach (TabPage page in later) target.TabPages.Remove(page);
                target.TabPages.Add(content.Page);
                target.TabPages.AddRange(later);
            }
            target.SelectedTab = content.Page;
            split.Panel2Collapsed = bottomTabs.TabCount == 0;
        }

        internal void Unplace(DockContent content, bool remove)
        {
            TabControl tabs = content.Page.Parent as TabControl;
            if (tabs != null) tabs.TabPages.Remove(content.Page);
            if (remove) contents.Remove(content);
            split.Panel2Collapsed = bottomTabs.TabCount == 0;
        }

        // The bottom strip, once shown, starts at a third of the first real height and then keeps its size.
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (!sized && split.Height > 200 && !split.Panel2Collapsed)
            {
                sized = true;
                split.SplitterDistance = split.Height * 2 / 3;
            }
        }

        // The contents shown before the panel had a window get theirs now, inside it.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            BeginInvoke((Action)(() => { foreach (DockContent content in contents) content.CreateWindow(); }));
        }

        void TabMouseUp(object sender, MouseEventArgs e)
        {
            TabControl tabs = (TabControl)sender;
            for (int i = 0; i < tabs.TabCount; i++)
            {
                if (!tabs.GetTabRect(i).Contains(e.Location)) continue;
                DockContent content = (DockContent)tabs.TabPages[i].Tag;
                if (e.Button == MouseButtons.Middle) content.Close();
                else if (e.Button == MouseButtons.Right)
                {
                    ContextMenuStrip menu = new ContextMenuStrip();
                    menu.Items.Add("Close", null, (s, a) => content.Close());
                    menu.Show(tabs, e.Location);
                }
                return;
            }
        }
    }

    public class DockContent : Form, IDockContent
    {
        internal readonly TabPage Page = new TabPage();
        DockPanel panel;
        DockState state = DockState.Unknown;
        bool hidden;

        public DockContent() { Page.Tag = this; }

        // When true, Close only hides the content; Show brings it back.
        public bool HideOnClose { get; set; }

        public DockState DockState
        {
            get { return state; }
            set
            {
                state = value;
                if (panel != null && !hidden) panel.Place(this);
            }
        }

        // Adds the content to the panel (as a document unless it already has a DockState) and selects it.
        public void Show(DockPanel dockPanel)
        {
            if (panel == null)
            {
                TopLevel = false;
                FormBorderStyle = FormBorderStyle.None;
                Dock = DockStyle.Fill;
                Page.Controls.Add(this);
                Visible = true;
            }
            panel = dockPanel;
            hidden = false;
            if (state == DockState.Unknown) state = DockState.Document;
            panel.Place(this);
            CreateWindow();
        }

        // The window is needed for BeginInvoke even while the tab is not selected. It is made
        // inside the panel's window, so it waits until the panel has one.
        internal void CreateWindow()
        {
            Stack<Control> chain = new Stack<Control>();
            for (Control control = this; control != null && !control.IsHandleCreated; control = control.Parent) chain.Push(control);
            if (chain.Count == 0 || chain.Peek().Parent == null) return;
            while (chain.Count > 0) { IntPtr handle = chain.Pop().Handle; }
        }

        public new void Show()
        {
            if (panel == null) base.Show();
            else Show(panel);
        }

        public new void Activate()
        {
            if (panel != null && !hidden) panel.Place(this);
            else base.Activate();
        }

        public new void Select()
        {
            Activate();
        }

        public new void Close()
        {
            if (panel == null) base.Close();
            else if (HideOnClose)
            {
                hidden = true;
                panel.Unplace(this, false);
            }
            else
            {
                bool closed = false;
                FormClosedEventHandler onClosed = (s, e) => closed = true;
                FormClosed += onClosed;
                base.Close();
                FormClosed -= onClosed;
                if (!closed && !IsDisposed) return;
                panel.Unplace(this, true);
                panel = null;
                Page.Dispose();
                if (!IsDisposed) Dispose();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Page.Text = Text;
        }
    }
}

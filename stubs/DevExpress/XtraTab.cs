// Stand-in for DevExpress.XtraTab (DevExpress is not available here): XtraTabControl, a
// TabControl that raises SelectedPageChanging before the selected page changes, and
// XtraTabPage, a TabPage.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>Where the tab headers stand (same values as TabAlignment; the form uses Top).</summary>
    public enum TabHeaderLocation
    {
        Top = 0
    }

    /// <summary>Handles XtraTabControl.SelectedPageChanging.</summary>
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    /// <summary>The page about to be selected; Cancel keeps the current page.</summary>
    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; private set; }
    }

    /// <summary>A page of an XtraTabControl.</summary>
    public class XtraTabPage : TabPage
    {
    }

    /// <summary>
    /// A TabControl whose SelectedPageChanging is raised before the selected page changes, for a
    /// click on a header and for code setting SelectedTabPage or SelectedTab; setting Cancel
    /// keeps the old page. Headers have a fixed size so that pages with blank captions still
    /// have clickable headers.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private bool raisingOwnEvent;

        public XtraTabControl()
        {
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(120, 28);
        }

        /// <summary>Raised before the selected page changes; Cancel keeps the current page.</summary>
        public event TabPageChangingEventHandler SelectedPageChanging;

        public TabHeaderLocation HeaderLocation
        {
            set { Alignment = (TabAlignment)(int)value; }
        }

        /// <summary>The selected page; setting it works as SelectedTab.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return base.SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        /// <summary>
        /// Selects the page, raising SelectedPageChanging first while the old page is still
        /// selected; a page not (yet) in TabPages is ignored.
        /// </summary>
        public new TabPage SelectedTab
        {
            set
            {
                int index = TabPages.IndexOf(value);
                if (index < 0 || index == SelectedIndex || Changing(value)) return;
                // TabControl's own Selecting (see OnSelecting) is skipped for this change.
                raisingOwnEvent = true;
                try { SelectedIndex = index; }
                finally { raisingOwnEvent = false; }
            }
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Raises SelectedPageChanging; true when a handler cancelled.</summary>
        private bool Changing(TabPage page)
        {
            TabPageChangingEventArgs args = new TabPageChangingEventArgs(page as XtraTabPage);
            TabPageChangingEventHandler handler = SelectedPageChanging;
            if (handler != null) handler(this, args);
            return args.Cancel;
        }

        /// <summary>A header click (or a base-class selection) reaches here.</summary>
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (!raisingOwnEvent && e.Action == TabControlAction.Selecting && Changing(e.TabPage)) e.Cancel = true;
            base.OnSelecting(e);
        }
    }
}

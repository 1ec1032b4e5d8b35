// Stand-in for DevExpress.XtraTab (DevExpress is not available here): XtraTabControl, a
// TabControl that raises SelectedPageChanging before the selected page changes, and
// XtraTabPage, a TabPage.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>Where the tab headers stand (same values as TabAlignment).</summary>
    public enum TabHeaderLocation
    {
        Top = 0,
        Bottom = 1,
        Left = 2,
        Right = 3
    }

    /// <summary>Handles XtraTabControl.SelectedPageChanging.</summary>
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    /// <summary>The page about to be selected (Page) and the one selected now (PrevPage); Cancel keeps PrevPage.</summary>
    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage Page { get; private set; }

        public XtraTabPage PrevPage { get; private set; }
    }

    /// <summary>A page of an XtraTabControl.</summary>
    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
        }
    }

    /// <summary>
    /// A TabControl whose SelectedPageChanging is raised before the selected page changes, for a
    /// click on a header and for code setting SelectedTabPage, SelectedTab or SelectedIndex;
    /// setting Cancel keeps the old page. Headers have a fixed size so that pages with blank
    /// captions still have clickable headers. A SelectedTabPage set between BeginInit and EndInit
    /// before the page is added is selected, without the event, when the page is added.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private int initCount;
        private bool raisingOwnEvent;
        private TabPage deselecting;
        private XtraTabPage pendingPage;

        public XtraTabControl()
        {
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(120, 28);
        }

        /// <summary>Raised before the selected page changes; Cancel keeps the current page.</summary>
        public event TabPageChangingEventHandler SelectedPageChanging;

        public TabHeaderLocation HeaderLocation
        {
            get { return (TabHeaderLocation)(int)Alignment; }
            set { Alignment = (TabAlignment)(int)value; }
        }

        /// <summary>The selected page (as SelectedTab).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XtraTabPage SelectedTabPage
        {
            get { return base.SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        /// <summary>The selected page; setting it raises SelectedPageChanging first.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new TabPage SelectedTab
        {
            get { return base.SelectedTab; }
            set
            {
                int index = value == null ? -1 : TabPages.IndexOf(value);
                if (index < 0 && value != null)
                {
                    // Not added yet: the layout code selects a page before adding the pages.
                    if (initCount > 0) pendingPage = value as XtraTabPage;
                    return;
                }
                pendingPage = null;
                SelectedIndex = index;
            }
        }

        /// <summary>The index of the selected page; setting it raises SelectedPageChanging first.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                if (value == base.SelectedIndex) return;
                // Raised here, before TabControl changes anything, so handlers still see the old
                // page selected; TabControl's own Selecting (see OnSelecting) is then skipped.
                XtraTabPage page = value >= 0 && value < TabPages.Count ? TabPages[value] as XtraTabPage : null;
                TabPageChangingEventArgs args = new TabPageChangingEventArgs(base.SelectedTab as XtraTabPage, page);
                OnSelectedPageChanging(args);
                if (args.Cancel) return;
                raisingOwnEvent = true;
                try { base.SelectedIndex = value; }
                finally { raisingOwnEvent = false; }
            }
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) pendingPage = null;
        }

        protected virtual void OnSelectedPageChanging(TabPageChangingEventArgs e)
        {
            TabPageChangingEventHandler handler = SelectedPageChanging;
            if (handler != null) handler(this, e);
        }

        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            // Remembered for PrevPage: by the time Selecting is raised (under .NET and Mono
            // alike) SelectedTab already returns the new page.
            deselecting = e.TabPage;
            base.OnDeselecting(e);
        }

        /// <summary>
        /// A header click (or a base-class selection) reaches here; SelectedTab already returns
        /// the new page, so PrevPage is the page remembered from Deselecting.
        /// </summary>
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (!raisingOwnEvent && e.Action == TabControlAction.Selecting)
            {
                TabPageChangingEventArgs args = new TabPageChangingEventArgs(deselecting as XtraTabPage, e.TabPage as XtraTabPage);
                OnSelectedPageChanging(args);
                if (args.Cancel) e.Cancel = true;
            }
            deselecting = null;
            base.OnSelecting(e);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (pendingPage != null && ReferenceEquals(e.Control, pendingPage))
            {
                int index = TabPages.IndexOf(pendingPage);
                pendingPage = null;
                if (index >= 0 && index != base.SelectedIndex)
                {
                    raisingOwnEvent = true;
                    try { base.SelectedIndex = index; }
                    finally { raisingOwnEvent = false; }
                }
            }
        }
    }
}

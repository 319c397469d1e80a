// DevExpress stand-in: plain replacement of XtraTab on System.Windows.Forms (not the vendor's code).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        // Every XtraTabPage ever added, in original order, including hidden ones.
        private readonly List<XtraTabPage> _allPages = new List<XtraTabPage>();
        private bool _hiding;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PageControlCollection(this);
        }

        internal void ShowPage(XtraTabPage page)
        {
            if (page.Parent == this) return;
            int index = 0;
            foreach (XtraTabPage p in _allPages)
            {
                if (p == page) break;
                if (p.Parent == this) index++;
            }
            if (index > TabPages.Count) index = TabPages.Count;
            TabPages.Insert(index, page);
        }

        /// <summary>
        /// Hiding a page removes it from TabPages in this stub, so the indexes of the later pages
        /// shift until it is shown again. In DevExpress a page with PageVisible false stays in
        /// TabPages and only its header is hidden.
        /// </summary>
        internal void HidePage(XtraTabPage page)
        {
            if (page.Parent != this) return;
            _hiding = true;
            try { TabPages.Remove(page); }
            finally { _hiding = false; }
        }

        private class PageControlCollection : TabControl.ControlCollection
        {
            private readonly XtraTabControl _owner;

            public PageControlCollection(XtraTabControl owner) : base(owner) { _owner = owner; }

            public override void Add(Control value)
            {
                XtraTabPage page = value as XtraTabPage;
                if (page != null)
                {
                    if (!_owner._allPages.Contains(page)) _owner._allPages.Add(page);
                    page.OwnerControl = _owner;
                    if (!page.PageVisible) return;
                }
                base.Add(value);
            }

            public override void Remove(Control value)
            {
                base.Remove(value);
                XtraTabPage page = value as XtraTabPage;
                if (page != null && !_owner._hiding)
                {
                    _owner._allPages.Remove(page);
                    page.OwnerControl = null;
                }
            }
        }
    }

    public class XtraTabPage : TabPage
    {
        private bool _pageVisible = true;

        internal XtraTabControl OwnerControl;

        public bool PageVisible
        {
            get { return _pageVisible; }
            set
            {
                if (_pageVisible == value) return;
                _pageVisible = value;
                if (OwnerControl == null) return;
                if (value) OwnerControl.ShowPage(this);
                else OwnerControl.HidePage(this);
            }
        }
    }
}

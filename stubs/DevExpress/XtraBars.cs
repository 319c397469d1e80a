// DevExpress stand-in: plain replacement of XtraBars (popup menus) on System.Windows.Forms (not the vendor's code).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, PopupMenu> _popups = new Dictionary<Control, PopupMenu>();
        private readonly HashSet<Control> _hooked = new HashSet<Control>();

        public BarManager()
        {
            DockControls = new List<BarDockControl>();
            Items = new List<BarItem>();
        }

        public BarManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public List<BarDockControl> DockControls { get; private set; }
        public Control Form { get; set; }
        public List<BarItem> Items { get; private set; }
        public int MaxItemId { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        // Right-clicking the control or any of its child controls (also ones added later) shows the menu.
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (menu == null) _popups.Remove(control);
            else _popups[control] = menu;
            Hook(control, control);
        }

        private void Hook(Control c, Control root)
        {
            if (_hooked.Add(c))
            {
                c.MouseUp += delegate(object s, MouseEventArgs e)
                {
                    PopupMenu menu;
                    if (e.Button == MouseButtons.Right && _popups.TryGetValue(root, out menu))
                        menu.ShowPopup(c.PointToScreen(e.Location));
                };
                c.ControlAdded += delegate(object s, ControlEventArgs e) { Hook(e.Control, root); };
            }
            foreach (Control child in c.Controls) Hook(child, root);
        }
    }

    public class BarDockControl : Control
    {
        /// <summary>
        /// Dock controls are zero-sized and hidden in this stub, so no bars are ever shown and only
        /// popup menus do anything.
        /// </summary>
        public BarDockControl()
        {
            Size = Size.Empty;
            Visible = false;
        }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            ItemClickEventHandler h = ItemClick;
            if (h != null) h(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip _strip;

        public PopupMenu() { LinksPersistInfo = new List<LinkPersistInfo>(); }

        public PopupMenu(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public List<LinkPersistInfo> LinksPersistInfo { get; private set; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public void ShowPopup(Point screenPos)
        {
            if (_strip == null) _strip = new ContextMenuStrip();
            _strip.Items.Clear();
            foreach (LinkPersistInfo link in LinksPersistInfo)
            {
                BarItem item = link.Item;
                if (item == null) continue;
                ToolStripMenuItem mi = new ToolStripMenuItem(item.Caption);
                mi.Click += delegate { item.PerformClick(); };
                _strip.Items.Add(mi);
            }
            _strip.Show(screenPos);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _strip != null) { _strip.Dispose(); _strip = null; }
            base.Dispose(disposing);
        }
    }
}

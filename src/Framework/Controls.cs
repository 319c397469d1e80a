/*
 * Supplies a multi-select picker and a customer search box for filter screens. MultiSelect puts a
 * hidden filter panel beside a grid. SelectPropertiesClass keeps the checked keys in its own list
 * and adds a boolean Select column to the table it is given. It re-marks rows from that list when
 * the table is assigned, when rows are added, and when SetSelectData or UnSelectAll run, so
 * choices survive a reload. CustomerSelectFilter turns its text and flags into a filter set, runs
 * the customer search and publishes a three-column Customer table through DataSource and
 * DatsSourceChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Common;
using Dorvitec.Generic;
using Torvoza.Common;

namespace Torvoza.Controls
{
    /// <summary>
    /// 放在过滤面板中的控件
    /// </summary>
    public class DorvitecControl
    {
        public Control Control;
    }

    /// <summary>
    /// 多选控件：左边过滤面板，右边勾选列表；勾选的键值跨过滤保留
    /// </summary>
    public class MultiSelect : XtraUserControl
    {
        public FilterPropertiesClass FilterProperties;
        public SelectPropertiesClass SelectProperties;
        public bool IsInitControlsWhenLoad;
        public bool ReadOnly;

        public MultiSelect()
        {
            Panel filterPanel = new Panel { Dock = DockStyle.Left, Width = 220, Visible = false };
            GridControl grid = new GridControl { Dock = DockStyle.Fill };
            GridView view = new GridView();
            grid.MainView = view;
            view.GridControl = grid;
            view.OptionsView.ShowGroupPanel = false;
            // The grid goes into Controls before the panel because WinForms docks children from
            // the end of the collection backwards. The left-docked panel therefore takes its
            // 220-pixel strip first, and the Fill grid gets the rest.
            Controls.Add(grid);
            Controls.Add(filterPanel);
            FilterProperties = new FilterPropertiesClass(filterPanel);
            SelectProperties = new SelectPropertiesClass(grid, view);
        }

        public class FilterPropertiesClass
        {
            private readonly Panel _Panel;
            public List<DorvitecControl> AlFilterControls = new List<DorvitecControl>();

            public FilterPropertiesClass(Panel panel) { _Panel = panel; }

            public bool ShowFilterPanel
            {
                get { return _Panel.Visible; }
                // Filter controls are moved into the panel only in this setter, so they must be in
                // AlFilterControls before ShowFilterPanel is set. The loop runs for false as well
                // as true, and each control is docked to Fill.
                set
                {
                    _Panel.Visible = value;
                    foreach (DorvitecControl item in AlFilterControls)
                    {
                        item.Control.Dock = DockStyle.Fill;
                        _Panel.Controls.Add(item.Control);
                    }
                }
            }
        }

        public class SelectPropertiesClass
        {
            private readonly GridControl _Grid;
            private readonly GridView _View;
            private readonly List<string> _Selected = new List<string>();
            private DataTable _DataSource;
            /// <summary>
            /// Key column used to match rows against _Selected. It stays Customer_ID until
            /// SetSelectData names another, and that column must then exist in DataSource, because
            /// a missing column makes the DataRow indexer throw.
            /// </summary>
            private string _KeyField = "Customer_ID";
            /// <summary>
            /// Read only while the DataSource setter runs, so captions must be filled in before the
            /// table is assigned.
            /// </summary>
            public Dictionary<string, string> DataSourceCaptions = new Dictionary<string, string>();

            public SelectPropertiesClass(GridControl grid, GridView view) { _Grid = grid; _View = view; }

            /// <summary>
            /// 可选数据，加入“选择”栏
            /// </summary>
            public DataTable DataSource
            {
                get { return _DataSource; }
                set
                {
                    _DataSource = value;
                    // The Select column is added to the caller's own table and moved to the first
                    // position, so the grid shows it leftmost.
                    if (!value.Columns.Contains("Select")) value.Columns.Add("Select", typeof(bool)).SetOrdinal(0);
                    // Rows added to the table later are checked or cleared from _Selected as they
                    // arrive, so a key chosen before a reload stays checked.
                    value.RowChanged += delegate(object sender, DataRowChangeEventArgs e) { if (e.Action == DataRowAction.Add) Mark(e.Row); };
                    // Keeps _Selected in step with every write to Select, whether from the grid or
                    // from Mark. The key is removed and then added back only when the new value
                    // converts to true. Checking row C01 leaves a single C01 entry, and unchecking
                    // it leaves none.
                    value.ColumnChanged += delegate(object sender, DataColumnChangeEventArgs e)
                    {
                        if (e.Column.ColumnName != "Select") return;
                        string key = GenericObject.ConvertToString(e.Row[_KeyField]);
                        _Selected.Remove(key);
                        if (GenericObject.ConvertToBoolean(e.ProposedValue)) _Selected.Add(key);
                    };
                    // Marks are applied before binding, so the grid first shows the checks carried
                    // over from earlier selections.
                    RefreshSelect();
                    _Grid.DataSource = value;
                    foreach (DevExpress.XtraGrid.Columns.GridColumn col in _View.Columns)
                    {
                        string caption;
                        if (DataSourceCaptions.TryGetValue(col.FieldName, out caption)) col.Caption = caption;
                        col.OptionsColumn.AllowEdit = col.FieldName == "Select";
                    }
                }
            }

            private void Mark(DataRow dr)
            {
                bool select = _Selected.Contains(GenericObject.ConvertToString(dr[_KeyField]));
                // Writes only when the value differs. A freshly added Select column holds DBNull,
                // which never equals false, so every row gets an explicit true or false on first
                // marking. The write raises ColumnChanged, which removes and re-adds the same key
                // and leaves _Selected as it was.
                if (!Equals(dr["Select"], select)) dr["Select"] = select;
            }

            private void RefreshSelect()
            {
                if (_DataSource == null) return;
                foreach (DataRow dr in _DataSource.Select()) Mark(dr);
            }

            public void UnSelectAll()
            {
                _Selected.Clear();
                RefreshSelect();
            }

            /// <summary>
            /// 按表中的键值设定勾选
            /// </summary>
            public void SetSelectData(DataTable dt, string keyField)
            {
                _KeyField = keyField;
                _Selected.Clear();
                // The old selection is dropped entirely. Keys are read from dt under keyField and
                // need not appear in DataSource.
                foreach (DataRow dr in dt.Select()) _Selected.Add(GenericObject.ConvertToString(dr[keyField]));
                RefreshSelect();
            }

            /// <summary>
            /// 取得勾选的键值表；withData 时取可选数据中勾选的整行
            /// </summary>
            public DataTable GetSelectedDataTable(bool withData)
            {
                // Commits a pending check in the grid first, so ColumnChanged has updated
                // _Selected before it is read.
                _View.PostEditor();
                if (withData && _DataSource != null)
                {
                    // Clone copies only the schema, including Select. Rows are imported in
                    // DataSource order, and selected keys that have no row in the current
                    // DataSource are left out.
                    DataTable rows = _DataSource.Clone();
                    foreach (DataRow dr in _DataSource.Select()) if (_Selected.Contains(GenericObject.ConvertToString(dr[_KeyField]))) rows.ImportRow(dr);
                    return rows;
                }
                // Without data, the result lists every key in _Selected in the order it was added.
                // This includes keys from SetSelectData or from rows that are no longer loaded.
                DataTable dt = new DataTable();
                dt.Columns.Add(_KeyField, typeof(string));
                foreach (string key in _Selected) dt.Rows.Add(key);
                return dt;
            }
        }
    }

    /// <summary>
    /// 渠道（客户）过滤控件：按编号/名称查找客户，结果放到 DataSource
    /// </summary>
    public class CustomerSelectFilter : XtraUserControl
    {
        public enum CustomerMathodEnum { AbvId_Na_Rebate_ChannelLevel_LevelType }

        private readonly TextBox txtFilter = new TextBox { Location = new Point(8, 28), Width = 150 };
        public event EventHandler<EventArgs> DatsSourceChanged;
        public DataTable DataSource;
        public bool ShowDisabled;
        public CustomerMathodEnum CustomerMathod;
        public bool CheckAccessRight;
        public bool IsEditRight;
        public bool IsFilterOrganizationID;

        public CustomerSelectFilter()
        {
            Controls.Add(new Label { Text = "渠道编号/名称:", Location = new Point(8, 8), AutoSize = true });
            Controls.Add(txtFilter);
            Button btnFind = new Button { Text = "查找", Location = new Point(8, 58), Size = new Size(80, 28) };
            btnFind.Click += delegate { Find(); };
            Controls.Add(btnFind);
        }

        public string FilterText
        {
            get { return txtFilter.Text; }
            set { txtFilter.Text = value; }
        }

        public Dictionary<string, string> GetGridCaption()
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();
            captions.Add("Select", "选择");
            captions.Add("Customer_ID", "渠道编号");
            captions.Add("Abbrev", "渠道简称");
            captions.Add("Customer_na", "渠道名称");
            return captions;
        }

        /// <summary>
        /// An empty search result yields a Customer table with the three columns and no rows, and
        /// DatsSourceChanged still fires.
        /// </summary>
        public void CreateEmptyDataSource()
        {
            SetDataSource(new DataTable());
        }

        public void CleanFilter()
        {
            txtFilter.Text = "";
        }

        /// <summary>
        /// 按输入条件查找客户
        /// </summary>
        public void Find()
        {
            // The same trimmed text goes in as both a Customer_ID and a Customer_na filter. The
            // flags below add further entries to the same filter table before it is sent.
            DataSet ds = Utility.GetFilterDataSet();
            DataTable filter = ds.Tables[0];
            Utility.AddFilter("Customer_ID", txtFilter.Text.Trim(), filter);
            Utility.AddFilter("Customer_na", txtFilter.Text.Trim(), filter);
            if (!ShowDisabled) Utility.AddFilter("Shutout", "0", filter);
            if (CheckAccessRight) Utility.AddFilter("__Userno", GlobalObject.UserID, filter);
            else Utility.AddFilter("NotCheckRight", "1", filter);
            if (IsEditRight) Utility.AddFilter("IsEditRight", "1", filter);
            if (IsFilterOrganizationID && GlobalObject.OrganizationID != "") Utility.AddFilter("OrganizationID", GlobalObject.OrganizationID, filter);
            SetDataSource(Torvoza.Fgs.Agent.Customer.Find(ds));
        }

        /// <summary>
        /// Copies only Customer_ID, Abbrev and Customer_na into a new table named Customer, so any
        /// other columns of the search result are dropped, and each of the three must exist in
        /// found. DataSource is replaced rather than refilled, so holders of the old table keep the
        /// old rows.
        /// </summary>
        private void SetDataSource(DataTable found)
        {
            DataTable dt = new DataTable("Customer");
            foreach (string name in new[] { "Customer_ID", "Abbrev", "Customer_na" })
            {
                dt.Columns.Add(name, typeof(string));
            }
            foreach (DataRow dr in found.Rows)
                dt.Rows.Add(dr["Customer_ID"], dr["Abbrev"], dr["Customer_na"]);
            DataSource = dt;
            if (DatsSourceChanged != null) DatsSourceChanged(this, EventArgs.Empty);
        }
    }
}

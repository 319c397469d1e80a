// DevExpress stand-in: plain replacement of XtraGrid on System.Windows.Forms (not the vendor's code).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        private object _dataSource;
        private BaseView _mainView;

        public GridControl()
        {
            ViewCollection = new List<BaseView>();
            RepositoryItems = new List<RepositoryItem>();
            EmbeddedNavigator = new ControlNavigator();

            DataGridView g = new DataGridView();
            g.Dock = DockStyle.Fill;
            g.AutoGenerateColumns = false;
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.AllowUserToResizeRows = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.MultiSelect = false;
            g.RowHeadersWidth = 24;
            g.BackgroundColor = SystemColors.Window;
            g.CellFormatting += delegate(object s, DataGridViewCellFormattingEventArgs e) { ColumnView v = ActiveView; if (v != null) v.OnCellFormatting(e); };
            g.CellMouseDown += delegate(object s, DataGridViewCellMouseEventArgs e) { ColumnView v = ActiveView; if (v != null) v.OnCellMouseDown(e); };
            g.CellMouseClick += delegate(object s, DataGridViewCellMouseEventArgs e) { ColumnView v = ActiveView; if (v != null) v.OnCellMouseClick(e); };
            g.KeyDown += delegate(object s, KeyEventArgs e) { ColumnView v = ActiveView; if (v != null) v.OnGridKeyDown(e); };
            g.KeyUp += delegate(object s, KeyEventArgs e) { ColumnView v = ActiveView; if (v != null) v.OnGridKeyUp(e); };
            g.DataBindingComplete += delegate { ColumnView v = ActiveView; if (v != null) v.QueueSync(); };
            g.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            InnerGrid = g;
            Controls.Add(g);
        }

        // The System.Windows.Forms grid that displays the main view.
        public DataGridView InnerGrid { get; private set; }

        public List<BaseView> ViewCollection { get; private set; }
        public List<RepositoryItem> RepositoryItems { get; private set; }
        public ControlNavigator EmbeddedNavigator { get; private set; }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                if (_mainView == value) return;
                _mainView = value;
                if (value == null) return;
                if (value.GridControl != this) value.GridControl = this;
                else value.OnDataSourceChanged();
            }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (_mainView == null && value != null) MainView = new GridView();
                else if (_mainView != null) _mainView.OnDataSourceChanged();
            }
        }

        internal ColumnView ActiveView { get { return _mainView as ColumnView; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ControlNavigator
    {
        public string Name { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        internal ColumnView View;
        internal int OrderKey = -1;
        private string _caption;
        /// <summary>
        /// Columns made with new GridColumn() start visible in this stub. In DevExpress, a column
        /// created in code stays hidden until Visible or VisibleIndex is set.
        /// </summary>
        private bool _visible = true;
        private ColumnSortOrder _sortOrder = ColumnSortOrder.None;
        private RepositoryItem _columnEdit;

        public GridColumn() { OptionsColumn = new OptionsColumn(delegate { Changed(false); }); }

        public string FieldName { get; set; }
        public string Name { get; set; }
        public string Caption { get { return _caption; } set { _caption = value; Changed(false); } }
        public bool Visible { get { return _visible; } set { _visible = value; Changed(false); } }
        public RepositoryItem ColumnEdit { get { return _columnEdit; } set { _columnEdit = value; Changed(false); } }
        public ColumnSortOrder SortOrder { get { return _sortOrder; } set { _sortOrder = value; Changed(true); } }
        public OptionsColumn OptionsColumn { get; private set; }

        public int VisibleIndex
        {
            get { return View == null || !_visible ? (_visible ? OrderKey : -1) : View.VisibleColumns().IndexOf(this); }
            set
            {
                if (value < 0) { Visible = false; return; }
                OrderKey = value;
                _visible = true;
                Changed(false);
            }
        }

        private void Changed(bool sort)
        {
            if (View != null) View.OnColumnChanged(sort);
        }
    }

    public class OptionsColumn
    {
        private readonly Action _changed;
        private bool _allowEdit = true;

        internal OptionsColumn(Action changed) { _changed = changed; }

        public bool AllowEdit { get { return _allowEdit; } set { _allowEdit = value; _changed(); } }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> _list = new List<GridColumn>();
        private readonly ColumnView _view;

        internal GridColumnCollection(ColumnView view) { _view = view; }

        public int Count { get { return _list.Count; } }
        public GridColumn this[int index] { get { return _list[index]; } }

        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in _list)
                    if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        internal void Add(GridColumn column)
        {
            column.View = _view;
            _list.Add(column);
        }

        internal void Clear()
        {
            foreach (GridColumn c in _list) c.View = null;
            _list.Clear();
        }

        internal int IndexOf(GridColumn column) { return _list.IndexOf(column); }

        public IEnumerator<GridColumn> GetEnumerator() { return _list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;

        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                if (_gridControl == value) return;
                _gridControl = value;
                if (value != null && value.MainView == this) OnDataSourceChanged();
            }
        }

        public string Name { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        internal virtual void OnDataSourceChanged() { }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance, object cellValue)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
            CellValue = cellValue;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public object CellValue { get; private set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class ColumnView : BaseView
    {
        private DataTable _table;
        private DataView _view;
        private int _focused = GridControl.InvalidRowHandle;
        private DataRow _focusedRow;
        private int _lastCount;
        private bool _syncing, _syncQueued, _rebuilding;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new GridOptionsBehavior(RebuildDisplay);
            OptionsView = new GridOptionsView(RebuildDisplay);
            OptionsCustomization = new GridOptionsCustomization();
            FocusRectStyle = DrawFocusRectStyle.CellFocus;
        }

        public GridColumnCollection Columns { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event EventHandler RowCountChanged;

        private DataGridView Grid { get { return GridControl == null ? null : GridControl.InnerGrid; } }
        private bool IsActive { get { return GridControl != null && GridControl.MainView == this; } }

        public int RowCount { get { return _view == null ? 0 : _view.Count; } }
        public int DataRowCount { get { return RowCount; } }

        public int FocusedRowHandle
        {
            get { return _focused; }
            set
            {
                if (value < 0 || value >= RowCount) return;
                int prev = _focused;
                _focused = value;
                _focusedRow = _view[value].Row;
                SyncGridSelection();
                if (prev != value) RaiseFocusedRowChanged(prev, value);
            }
        }

        public void PopulateColumns()
        {
            CreateColumns();
            ApplySort();
            RebuildDisplay();
        }

        private void CreateColumns()
        {
            Columns.Clear();
            if (_table == null) return;
            foreach (DataColumn dc in _table.Columns)
            {
                GridColumn c = new GridColumn();
                c.FieldName = dc.ColumnName;
                c.Name = "col" + dc.ColumnName;
                c.Caption = dc.ColumnName;
                Columns.Add(c);
            }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            if (_view == null || rowHandle < 0 || rowHandle >= _view.Count) return null;
            return _view[rowHandle].Row;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row == null || !_table.Columns.Contains(fieldName)) return null;
            return row[fieldName];
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(_focused, fieldName);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row != null) row[fieldName] = value ?? DBNull.Value;
        }

        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            if (column == null || _view == null || !_table.Columns.Contains(column.FieldName)) return GridControl.InvalidRowHandle;
            for (int i = Math.Max(0, startRowHandle); i < _view.Count; i++)
            {
                object v = _view[i].Row[column.FieldName];
                if (Equals(v, value)) return i;
                if (v != null && value != null && !(v is DBNull) && string.Equals(Convert.ToString(v), Convert.ToString(value))) return i;
            }
            return GridControl.InvalidRowHandle;
        }

        public void DeleteRow(int rowHandle)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row != null) row.Delete();
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            DataRow row = GetDataRow(rowHandle);
            return row == null ? -1 : _table.Rows.IndexOf(row);
        }

        public void BestFitColumns()
        {
            DataGridView g = Grid;
            if (g == null) return;
            try { g.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }
            catch (Exception) { }
        }

        /// <summary>
        /// Besides committing the cell, this stub also ends the current row's edit on its
        /// DataRowView. DevExpress PostEditor saves only the active editor's value and leaves
        /// ending the row edit to UpdateCurrentRow.
        /// </summary>
        public void PostEditor()
        {
            DataGridView g = Grid;
            if (g == null) return;
            try
            {
                if (g.IsCurrentCellDirty) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
                g.EndEdit();
                if (g.CurrentRow != null)
                {
                    DataRowView drv = g.CurrentRow.DataBoundItem as DataRowView;
                    if (drv != null && drv.IsEdit) drv.EndEdit();
                }
            }
            catch (InvalidOperationException) { }
        }

        public void CloseEditor()
        {
            PostEditor();
        }

        // Does what a user click on a check cell does: focus the row, flip the value, write it, raise CheckedChanged.
        public void ToggleCheck(int rowHandle, string fieldName)
        {
            GridColumn col = Columns[fieldName];
            DataRow row = GetDataRow(rowHandle);
            if (col == null || row == null || !IsEditable(col)) return;
            FocusedRowHandle = rowHandle;
            object cur = row[col.FieldName];
            bool newValue = !(cur is bool && (bool)cur);
            row[col.FieldName] = newValue;
            RepositoryItemCheckEdit ri = col.ColumnEdit as RepositoryItemCheckEdit;
            if (ri != null)
            {
                CheckEdit sender = new CheckEdit();
                sender.Checked = newValue;
                ri.RaiseCheckedChanged(sender);
            }
        }

        internal override void OnDataSourceChanged()
        {
            if (!IsActive) return;
            if (_view != null) _view.ListChanged -= OnListChanged;
            object ds = GridControl.DataSource;
            _table = ds as DataTable;
            if (_table == null && ds is DataView) _table = ((DataView)ds).Table;
            // This stub builds a new DataView over the table, so a RowFilter or Sort on the
            // table's DefaultView, or on a DataView passed as DataSource, has no effect.
            // DevExpress binds a DataTable through its DefaultView and a DataView as it is.
            _view = _table == null ? null : new DataView(_table);
            if (_table != null && !ColumnsMatch()) CreateColumns();
            ApplySort();
            if (_view != null) _view.ListChanged += OnListChanged;
            RebuildDisplay();
            int prev = _focused;
            _focusedRow = null;
            _focused = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            if (_focused >= 0) _focusedRow = _view[0].Row;
            _lastCount = RowCount;
            SyncGridSelection();
            EventHandler h = RowCountChanged;
            if (h != null) h(this, EventArgs.Empty);
            if (prev != _focused) RaiseFocusedRowChanged(prev, _focused);
        }

        internal void OnColumnChanged(bool sortChanged)
        {
            if (sortChanged) ApplySort();
            RebuildDisplay();
        }

        internal List<GridColumn> VisibleColumns()
        {
            return Columns.Where(c => c.Visible)
                .OrderBy(c => c.OrderKey >= 0 ? c.OrderKey : Columns.IndexOf(c))
                .ThenBy(c => Columns.IndexOf(c)).ToList();
        }

        private bool ColumnsMatch()
        {
            if (Columns.Count == 0 || Columns.Count != _table.Columns.Count) return false;
            foreach (GridColumn c in Columns)
                if (c.FieldName == null || !_table.Columns.Contains(c.FieldName)) return false;
            return true;
        }

        private bool IsEditable(GridColumn col)
        {
            return OptionsBehavior.Editable && col.OptionsColumn.AllowEdit;
        }

        private bool IsBoolColumn(GridColumn col)
        {
            return _table != null && col.FieldName != null && _table.Columns.Contains(col.FieldName)
                && _table.Columns[col.FieldName].DataType == typeof(bool);
        }

        private void ApplySort()
        {
            if (_view == null) return;
            List<string> parts = new List<string>();
            foreach (GridColumn c in Columns)
            {
                if (c.SortOrder == ColumnSortOrder.None || c.FieldName == null || !_table.Columns.Contains(c.FieldName)) continue;
                parts.Add("[" + c.FieldName + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC"));
            }
            string sort = string.Join(", ", parts);
            if (_view.Sort != sort) _view.Sort = sort;
        }

        private void RebuildDisplay()
        {
            DataGridView g = Grid;
            if (g == null || !IsActive || _rebuilding) return;
            _rebuilding = true;
            _syncing = true;
            try
            {
                g.DataSource = null;
                g.Columns.Clear();
                foreach (GridColumn col in VisibleColumns())
                {
                    bool check = IsBoolColumn(col);
                    DataGridViewColumn dc = check ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    dc.Name = col.FieldName;
                    dc.DataPropertyName = col.FieldName;
                    dc.HeaderText = col.Caption ?? col.FieldName;
                    dc.Tag = col;
                    // Check cells are toggled by ToggleCheck, never by the DataGridView itself.
                    dc.ReadOnly = check || !IsEditable(col);
                    // Headers never sort on click in this stub; sorting comes only from
                    // GridColumn.SortOrder. DevExpress sorts a column when its header is clicked
                    // unless sorting is turned off.
                    dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    g.Columns.Add(dc);
                }
                g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                g.DataSource = _view;
            }
            finally
            {
                _syncing = false;
                _rebuilding = false;
            }
            SyncGridSelection();
        }

        private int IndexOf(DataRow row)
        {
            if (_view == null || row == null || row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached) return -1;
            for (int i = 0; i < _view.Count; i++)
                if (_view[i].Row == row) return i;
            return -1;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            int prev = _focused;
            DataRow prevRow = _focusedRow;
            int count = RowCount;
            if (count == 0)
            {
                _focused = GridControl.InvalidRowHandle;
                _focusedRow = null;
            }
            else
            {
                int i = IndexOf(_focusedRow);
                if (i < 0) i = _focused < 0 ? 0 : Math.Min(_focused, count - 1);
                _focused = i;
                _focusedRow = _view[i].Row;
            }
            if (count != _lastCount)
            {
                _lastCount = count;
                EventHandler h = RowCountChanged;
                if (h != null) h(this, EventArgs.Empty);
            }
            if (prev != _focused || prevRow != _focusedRow) RaiseFocusedRowChanged(prev, _focused);
            QueueSync();
        }

        private void RaiseFocusedRowChanged(int prev, int focused)
        {
            FocusedRowChangedEventHandler h = FocusedRowChanged;
            if (h != null) h(this, new FocusedRowChangedEventArgs(prev, focused));
        }

        internal void QueueSync()
        {
            DataGridView g = Grid;
            if (g == null || _syncQueued || !g.IsHandleCreated) return;
            _syncQueued = true;
            g.BeginInvoke((MethodInvoker)delegate { _syncQueued = false; SyncGridSelection(); });
        }

        private void SyncGridSelection()
        {
            DataGridView g = Grid;
            if (g == null || !IsActive || _focused < 0 || _focused >= g.Rows.Count || g.Columns.Count == 0) return;
            if (g.CurrentCell != null && g.CurrentCell.RowIndex == _focused) return;
            int col = g.CurrentCell != null ? g.CurrentCell.ColumnIndex : 0;
            _syncing = true;
            try { g.CurrentCell = g.Rows[_focused].Cells[col]; }
            catch (InvalidOperationException) { }
            finally { _syncing = false; }
        }

        internal void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= RowCount) return;
            DataGridViewColumn dc = Grid.Columns[e.ColumnIndex];
            GridColumn col = dc.Tag as GridColumn;
            if (dc is DataGridViewCheckBoxColumn && (e.Value == null || e.Value is DBNull))
            {
                e.Value = false;
                e.FormattingApplied = true;
            }
            RowCellCustomDrawEventHandler h = CustomDrawCell;
            if (h == null || col == null) return;
            // Handlers get a new, empty AppearanceObject, and only its ForeColor and BackColor are
            // copied back, so Font is ignored. In DevExpress, e.Appearance holds the cell's
            // current appearance, and the event fires while the cell is painted rather than
            // formatted.
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(e.RowIndex, col, new AppearanceObject(), GetRowCellValue(e.RowIndex, col.FieldName));
            h(this, args);
            if (!args.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = args.Appearance.ForeColor;
            if (!args.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = args.Appearance.BackColor;
        }

        internal void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0) FocusedRowHandle = e.RowIndex;
        }

        internal void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewColumn dc = Grid.Columns[e.ColumnIndex];
            GridColumn col = dc.Tag as GridColumn;
            if (col != null && dc is DataGridViewCheckBoxColumn) ToggleCheck(e.RowIndex, col.FieldName);
        }

        internal void OnGridKeyDown(KeyEventArgs e)
        {
            DataGridView g = Grid;
            if (e.KeyCode != Keys.Space || g.CurrentCell == null) return;
            GridColumn col = g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn;
            if (col != null && g.Columns[g.CurrentCell.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                ToggleCheck(g.CurrentCell.RowIndex, col.FieldName);
                e.Handled = true;
            }
        }

        internal void OnGridKeyUp(KeyEventArgs e)
        {
            DataGridView g = Grid;
            if (_syncing || g.CurrentCell == null) return;
            switch (e.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.PageUp: case Keys.PageDown:
                case Keys.Home: case Keys.End: case Keys.Enter: case Keys.Tab:
                    FocusedRowHandle = g.CurrentCell.RowIndex;
                    break;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
    }

    public class GridOptionsBehavior
    {
        private readonly Action _changed;
        private bool _editable = true;

        internal GridOptionsBehavior(Action changed) { _changed = changed; }

        public bool Editable { get { return _editable; } set { _editable = value; _changed(); } }
        public bool AllowIncrementalSearch { get; set; }
    }

    public class GridOptionsView
    {
        private readonly Action _changed;
        private bool _columnAutoWidth = true;

        internal GridOptionsView(Action changed) { _changed = changed; ShowGroupPanel = true; }

        public bool ColumnAutoWidth { get { return _columnAutoWidth; } set { _columnAutoWidth = value; _changed(); } }
        /// <summary>
        /// Stored only, and no group panel is drawn in this stub. In DevExpress, true shows the
        /// panel above the rows.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// Stored only and false by default in this stub. In DevExpress it defaults to true and
        /// lets users filter from column headers.
        /// </summary>
        public bool AllowFilter { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
    }
}

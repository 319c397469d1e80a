// DevExpress stand-in: plain replacement of XtraTreeList on System.Windows.Forms (not the vendor's code).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value)
        {
            Node = node;
            Column = column;
            Value = value;
        }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class ValidateNodeEventArgs : EventArgs
    {
        public ValidateNodeEventArgs(TreeListNode node) { Node = node; Valid = true; }
        public TreeListNode Node { get; private set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void ValidateNodeEventHandler(object sender, ValidateNodeEventArgs e);

    public class TreeListOptionsBehavior
    {
        public TreeListOptionsBehavior() { Editable = true; }
        public bool Editable { get; set; }
        /// <summary>
        /// This flag is stored but never read by the stub, so Enter does not move focus to the next
        /// column as it does in DevExpress.
        /// </summary>
        public bool EnterMovesNextColumn { get; set; }
    }

    public class TreeListOptionsView
    {
        private readonly Action _changed;
        private bool _showIndicator = true;

        internal TreeListOptionsView(Action changed) { _changed = changed; }

        public bool ShowIndicator { get { return _showIndicator; } set { _showIndicator = value; _changed(); } }
    }

    public class TreeList : UserControl, ISupportInitialize
    {
        private const string Expander = "- ", Collapser = "+ ", NoExpander = "  ";

        private readonly DataGridView _grid;
        private readonly TreeListNodes _nodes = new TreeListNodes();
        private readonly List<TreeListNode> _shown = new List<TreeListNode>();
        private object _dataSource;
        private DataTable _table;
        private TreeListNode _focusedNode;
        private TreeListColumn _focusedColumn;
        private int _updateCount, _generation;
        private bool _refreshPending, _refreshQueued, _nodesDirty, _columnsDirty, _hideEditorCalled, _syncing;

        public TreeList()
        {
            KeyFieldName = "ID";
            ParentFieldName = "ParentID";
            Columns = new TreeListColumnCollection(this);
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsView = new TreeListOptionsView(delegate { _grid.RowHeadersVisible = OptionsView.ShowIndicator; });

            _grid = new DataGridView();
            _grid.Dock = DockStyle.Fill;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.AllowUserToResizeRows = false;
            // The grid stays read-only: only check cells can change, through ToggleCheck. A
            // DevExpress TreeList opens in-place editors for any editable column.
            _grid.ReadOnly = true;
            _grid.MultiSelect = false;
            _grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _grid.RowHeadersWidth = 24;
            _grid.BackgroundColor = SystemColors.Window;
            _grid.CellMouseDown += OnGridCellMouseDown;
            _grid.CellMouseClick += OnGridCellMouseClick;
            _grid.CellDoubleClick += OnGridCellDoubleClick;
            _grid.KeyDown += OnGridKeyDown;
            _grid.KeyUp += OnGridKeyUp;
            _grid.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            Controls.Add(_grid);
        }

        // The System.Windows.Forms grid that displays the visible nodes (pending display changes are applied first).
        public DataGridView InnerGrid
        {
            get
            {
                if (_refreshPending && _updateCount == 0) RefreshDisplay();
                return _grid;
            }
        }

        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get { return _nodes; } }
        public TreeListOptionsBehavior OptionsBehavior { get; private set; }
        public TreeListOptionsView OptionsView { get; private set; }

        public event CellValueChangedEventHandler CellValueChanged;
        public event ValidateNodeEventHandler ValidateNode;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_table != null)
                {
                    _table.RowChanged -= OnTableRowChanged;
                    _table.RowDeleted -= OnTableRowChanged;
                    _table.TableCleared -= OnTableCleared;
                }
                _dataSource = value;
                _table = value as DataTable;
                if (_table == null && value is DataView) _table = ((DataView)value).Table;
                if (_table != null)
                {
                    _table.RowChanged += OnTableRowChanged;
                    _table.RowDeleted += OnTableRowChanged;
                    _table.TableCleared += OnTableCleared;
                }
                if (!ColumnsMatch()) CreateColumns();
                BuildNodes(false);
                if (_focusedNode == null && _nodes.Count > 0) _focusedNode = _nodes[0];
                _columnsDirty = true;
                RefreshDisplay();
            }
        }

        public TreeListNode FocusedNode
        {
            get { return _focusedNode; }
            set
            {
                TreeListNode n = value;
                if (n != null && (n.TreeList != this || n.Generation != _generation)) n = FindByKey(n.Key);
                _focusedNode = n;
                SyncSelection();
            }
        }

        public TreeListColumn FocusedColumn
        {
            get { return _focusedColumn; }
            set { _focusedColumn = value; SyncSelection(); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        public void BeginUpdate() { _updateCount++; }

        public void EndUpdate()
        {
            if (_updateCount > 0) _updateCount--;
            if (_updateCount == 0) RefreshDisplay();
        }

        public void ExpandAll() { SetExpanded(_nodes, true); RefreshDisplay(); }
        public void CollapseAll() { SetExpanded(_nodes, false); RefreshDisplay(); }

        /// <summary>
        /// HideEditor only sets a flag that ToggleCheck reads after ValidatingEditor, and the new
        /// value is dropped if it is set. DevExpress closes the active editor and discards its
        /// changes.
        /// </summary>
        public void HideEditor() { _hideEditorCalled = true; }
        /// <summary>
        /// PostEditor and EndCurrentEdit do nothing in this stub, since no in-place editor is ever
        /// open. In DevExpress, PostEditor saves the active editor's value to the data source.
        /// </summary>
        public void PostEditor() { }
        public void EndCurrentEdit() { }

        public void RefreshDataSource()
        {
            _nodesDirty = true;
            RefreshDisplay();
        }

        // Does what a user click on a check cell does (see the check-cell rules of the stand-in).
        public void ToggleCheck(TreeListNode node, string fieldName)
        {
            TreeListColumn col = Columns[fieldName];
            if (node == null || col == null || !OptionsBehavior.Editable || !col.OptionsColumn.AllowEdit) return;
            FocusedNode = node;
            FocusedColumn = col;
            object cur = node.GetValue(col.FieldName);
            bool newValue = !(cur is bool && (bool)cur);

            RepositoryItemCheckEdit ri = col.ColumnEdit as RepositoryItemCheckEdit;
            if (ri != null)
            {
                CheckEdit sender = new CheckEdit();
                sender.Checked = newValue;
                ri.RaiseCheckedChanged(sender);
            }

            _hideEditorCalled = false;
            BaseContainerValidateEditorEventArgs ve = new BaseContainerValidateEditorEventArgs(newValue);
            BaseContainerValidateEditorEventHandler vh = ValidatingEditor;
            if (vh != null) vh(this, ve);
            bool hidden = _hideEditorCalled;
            _hideEditorCalled = false;

            if (!hidden)
            {
                if (!ve.Valid || ve.Cancel)
                {
                    InvalidValueExceptionEventArgs ie = new InvalidValueExceptionEventArgs(ve.ErrorText, null);
                    InvalidValueExceptionEventHandler ih = InvalidValueException;
                    if (ih != null) ih(this, ie);
                    // Only DisplayError and Default show a message here. ThrowException neither
                    // shows a message nor throws, unlike DevExpress, which throws the exception in
                    // that mode.
                    if (ie.ExceptionMode == ExceptionMode.DisplayError || ie.ExceptionMode == ExceptionMode.Default)
                        XtraMessageBox.Show(ie.ErrorText ?? "Invalid value", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    object value = ve.Value ?? newValue;
                    node.SetValue(col.FieldName, value);
                    CellValueChangedEventHandler ch = CellValueChanged;
                    if (ch != null) ch(this, new CellValueChangedEventArgs(node, col, value));
                    // ValidateNode is raised right after each checked value is written, and its
                    // Valid result is ignored. In DevExpress it is raised when focus leaves a
                    // changed node, and Valid set to false keeps the focus on that node.
                    ValidateNodeEventHandler nh = ValidateNode;
                    if (nh != null) nh(this, new ValidateNodeEventArgs(node));
                }
            }
            RefreshDisplay();
        }

        internal void OnColumnChanged()
        {
            _columnsDirty = true;
            RequestRefresh();
        }

        internal void RequestRefresh()
        {
            _refreshPending = true;
            if (_updateCount > 0 || _refreshQueued || !IsHandleCreated) return;
            _refreshQueued = true;
            BeginInvoke((MethodInvoker)delegate
            {
                _refreshQueued = false;
                if (_refreshPending && _updateCount == 0) RefreshDisplay();
            });
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_refreshPending) RequestRefresh();
        }

        private void OnTableRowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Delete) _nodesDirty = true;
            RequestRefresh();
        }

        private void OnTableCleared(object sender, DataTableClearEventArgs e)
        {
            _nodesDirty = true;
            RequestRefresh();
        }

        private bool ColumnsMatch()
        {
            if (_table == null) return true;
            int n = 0;
            foreach (DataColumn dc in _table.Columns)
            {
                if (IsKeyColumn(dc.ColumnName)) continue;
                if (Columns[dc.ColumnName] == null) return false;
                n++;
            }
            return n == Columns.Count && n > 0;
        }

        private bool IsKeyColumn(string name)
        {
            return string.Equals(name, KeyFieldName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(name, ParentFieldName, StringComparison.OrdinalIgnoreCase);
        }

        private void CreateColumns()
        {
            Columns.Clear();
            if (_table == null) return;
            foreach (DataColumn dc in _table.Columns)
            {
                if (IsKeyColumn(dc.ColumnName)) continue;
                TreeListColumn c = new TreeListColumn();
                c.FieldName = dc.ColumnName;
                c.Name = "col" + dc.ColumnName;
                c.Caption = dc.ColumnName;
                Columns.Add(c);
            }
        }

        private static string KeyText(object key)
        {
            return key == null || key is DBNull ? null : Convert.ToString(key);
        }

        private void BuildNodes(bool keepState)
        {
            Dictionary<string, TreeListNode> old = new Dictionary<string, TreeListNode>();
            if (keepState) CollectByKey(_nodes, old);
            object focusedKey = _focusedNode == null ? null : _focusedNode.Key;

            _generation++;
            _nodes.List.Clear();
            _nodesDirty = false;
            if (_table == null) { _focusedNode = null; return; }

            bool hasKey = _table.Columns.Contains(KeyFieldName);
            bool hasParent = _table.Columns.Contains(ParentFieldName);
            List<TreeListNode> all = new List<TreeListNode>();
            Dictionary<string, TreeListNode> byKey = new Dictionary<string, TreeListNode>();
            foreach (DataRow row in _table.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached) continue;
                TreeListNode node = new TreeListNode(this, row, hasKey ? row[KeyFieldName] : all.Count, _generation);
                string k = KeyText(node.Key);
                TreeListNode prev;
                if (k != null && keepState && old.TryGetValue(k, out prev))
                {
                    node.VisibleField = prev.VisibleField;
                    node.ExpandedField = prev.ExpandedField;
                }
                if (k != null && !byKey.ContainsKey(k)) byKey[k] = node;
                all.Add(node);
            }
            foreach (TreeListNode node in all)
            {
                TreeListNode parent = null;
                string pk = hasParent ? KeyText(node.Row[ParentFieldName]) : null;
                if (pk != null && byKey.TryGetValue(pk, out parent))
                {
                    for (TreeListNode a = parent; a != null; a = a.ParentNode)
                        if (a == node) { parent = null; break; }
                }
                if (parent == null) _nodes.List.Add(node);
                else
                {
                    node.ParentNode = parent;
                    parent.Nodes.List.Add(node);
                }
            }
            _focusedNode = FindByKey(focusedKey);
        }

        private static void CollectByKey(TreeListNodes nodes, Dictionary<string, TreeListNode> into)
        {
            foreach (TreeListNode n in nodes)
            {
                string k = KeyText(n.Key);
                if (k != null && !into.ContainsKey(k)) into[k] = n;
                CollectByKey(n.Nodes, into);
            }
        }

        private TreeListNode FindByKey(object key)
        {
            string k = KeyText(key);
            return k == null ? null : FindByKey(_nodes, k);
        }

        private static TreeListNode FindByKey(TreeListNodes nodes, string key)
        {
            foreach (TreeListNode n in nodes)
            {
                if (KeyText(n.Key) == key) return n;
                TreeListNode f = FindByKey(n.Nodes, key);
                if (f != null) return f;
            }
            return null;
        }

        private static void SetExpanded(TreeListNodes nodes, bool expanded)
        {
            foreach (TreeListNode n in nodes)
            {
                n.ExpandedField = expanded;
                SetExpanded(n.Nodes, expanded);
            }
        }

        private bool IsBoolColumn(TreeListColumn col)
        {
            return _table != null && col.FieldName != null && _table.Columns.Contains(col.FieldName)
                && _table.Columns[col.FieldName].DataType == typeof(bool);
        }

        private TreeListColumn TreeColumn()
        {
            foreach (DataGridViewColumn dc in _grid.Columns)
                if (!(dc is DataGridViewCheckBoxColumn)) return dc.Tag as TreeListColumn;
            return null;
        }

        /// <summary>
        /// Indentation and expand buttons are drawn as text in this stub. The text is four spaces
        /// per level plus a "-", "+" or blank marker, placed in front of the value in the first
        /// non-check column. DevExpress draws real indents and expand buttons.
        /// </summary>
        private static string Prefix(TreeListNode node)
        {
            bool expandable = false;
            foreach (TreeListNode c in node.Nodes) if (c.VisibleField) { expandable = true; break; }
            return new string(' ', node.Level * 4) + (expandable ? (node.ExpandedField ? Expander : Collapser) : NoExpander);
        }

        private void RefreshDisplay()
        {
            if (_updateCount > 0) { _refreshPending = true; return; }
            _refreshPending = false;
            if (_nodesDirty) BuildNodes(true);

            if (_columnsDirty)
            {
                _columnsDirty = false;
                _grid.Rows.Clear();
                _grid.Columns.Clear();
                foreach (TreeListColumn col in Columns)
                {
                    if (!col.Visible) continue;
                    DataGridViewColumn dc = IsBoolColumn(col) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    dc.Name = col.Name;
                    dc.HeaderText = col.Caption ?? col.FieldName;
                    dc.Tag = col;
                    dc.ReadOnly = true;
                    dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (!(dc is DataGridViewCheckBoxColumn)) dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    _grid.Columns.Add(dc);
                }
            }

            _shown.Clear();
            CollectShown(_nodes);
            TreeListColumn treeCol = TreeColumn();
            int first = _grid.Rows.Count > 0 ? _grid.FirstDisplayedScrollingRowIndex : -1;
            _syncing = true;
            try
            {
                _grid.Rows.Clear();
                if (_grid.Columns.Count > 0 && _shown.Count > 0)
                {
                    DataGridViewRow[] rows = new DataGridViewRow[_shown.Count];
                    for (int i = 0; i < _shown.Count; i++)
                    {
                        TreeListNode node = _shown[i];
                        DataGridViewRow r = new DataGridViewRow();
                        r.CreateCells(_grid);
                        for (int c = 0; c < _grid.Columns.Count; c++)
                        {
                            TreeListColumn col = (TreeListColumn)_grid.Columns[c].Tag;
                            object v = node.GetValue(col.FieldName);
                            if (_grid.Columns[c] is DataGridViewCheckBoxColumn) v = v is bool && (bool)v;
                            else if (col == treeCol) v = Prefix(node) + Convert.ToString(v);
                            r.Cells[c].Value = v;
                        }
                        r.Tag = node;
                        rows[i] = r;
                    }
                    _grid.Rows.AddRange(rows);
                    if (first >= 0 && first < _grid.Rows.Count)
                    {
                        try { _grid.FirstDisplayedScrollingRowIndex = first; }
                        catch (InvalidOperationException) { }
                    }
                }
            }
            finally { _syncing = false; }
            SyncSelection();
        }

        private void CollectShown(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                if (!n.VisibleField) continue;
                _shown.Add(n);
                if (n.ExpandedField) CollectShown(n.Nodes);
            }
        }

        private void SyncSelection()
        {
            if (_syncing) return;
            int row = _focusedNode == null ? -1 : _shown.IndexOf(_focusedNode);
            if (row < 0 || row >= _grid.Rows.Count || _grid.Columns.Count == 0) return;
            int col = 0;
            if (_focusedColumn != null)
            {
                for (int i = 0; i < _grid.Columns.Count; i++)
                    if (_grid.Columns[i].Tag == _focusedColumn) col = i;
            }
            else if (_grid.CurrentCell != null) col = _grid.CurrentCell.ColumnIndex;
            DataGridViewCell cell = _grid.Rows[row].Cells[col];
            if (_grid.CurrentCell == cell) return;
            _syncing = true;
            try { _grid.CurrentCell = cell; }
            catch (InvalidOperationException) { }
            finally { _syncing = false; }
        }

        private TreeListNode NodeAt(int row)
        {
            return row >= 0 && row < _grid.Rows.Count ? _grid.Rows[row].Tag as TreeListNode : null;
        }

        private void ToggleExpanded(TreeListNode node)
        {
            if (node == null || !node.HasChildren) return;
            node.ExpandedField = !node.ExpandedField;
            RefreshDisplay();
        }

        private void OnGridCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            TreeListNode node = NodeAt(e.RowIndex);
            if (node == null) return;
            _focusedNode = node;
            if (e.ColumnIndex >= 0) _focusedColumn = _grid.Columns[e.ColumnIndex].Tag as TreeListColumn;
        }

        private void OnGridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0) return;
            TreeListNode node = NodeAt(e.RowIndex);
            if (node == null) return;
            DataGridViewColumn dc = _grid.Columns[e.ColumnIndex];
            TreeListColumn col = dc.Tag as TreeListColumn;
            if (dc is DataGridViewCheckBoxColumn)
            {
                ToggleCheck(node, col.FieldName);
            }
            else if (col == TreeColumn())
            {
                int width = TextRenderer.MeasureText(Prefix(node), _grid.Font).Width + 4;
                if (e.X <= width) ToggleExpanded(node);
            }
        }

        private void OnGridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || _grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
            if (_grid.Columns[e.ColumnIndex].Tag == TreeColumn()) ToggleExpanded(NodeAt(e.RowIndex));
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewCell cell = _grid.CurrentCell;
            if (cell == null) return;
            TreeListNode node = NodeAt(cell.RowIndex);
            if (e.KeyCode == Keys.Space && _grid.Columns[cell.ColumnIndex] is DataGridViewCheckBoxColumn && node != null)
            {
                ToggleCheck(node, ((TreeListColumn)_grid.Columns[cell.ColumnIndex].Tag).FieldName);
                e.Handled = true;
            }
        }

        private void OnGridKeyUp(object sender, KeyEventArgs e)
        {
            DataGridViewCell cell = _grid.CurrentCell;
            if (_syncing || cell == null) return;
            TreeListNode node = NodeAt(cell.RowIndex);
            if (node == null) return;
            _focusedNode = node;
            _focusedColumn = _grid.Columns[cell.ColumnIndex].Tag as TreeListColumn;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal bool VisibleField = true;
        internal bool ExpandedField = true;
        internal readonly object Key;
        internal readonly int Generation;

        internal TreeListNode(TreeList tree, DataRow row, object key, int generation)
        {
            TreeList = tree;
            Row = row;
            Key = key;
            Generation = generation;
            Nodes = new TreeListNodes();
        }

        public TreeList TreeList { get; private set; }
        public DataRow Row { get; private set; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; private set; }
        public bool HasChildren { get { return Nodes.Count > 0; } }

        public int Level
        {
            get
            {
                int level = 0;
                for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) level++;
                return level;
            }
        }

        public bool Visible
        {
            get { return VisibleField; }
            set { if (VisibleField == value) return; VisibleField = value; TreeList.RequestRefresh(); }
        }

        public bool Expanded
        {
            get { return ExpandedField; }
            set { if (ExpandedField == value) return; ExpandedField = value; TreeList.RequestRefresh(); }
        }

        public object GetValue(string fieldName)
        {
            if (fieldName == null || Row.RowState == DataRowState.Deleted || Row.RowState == DataRowState.Detached
                || !Row.Table.Columns.Contains(fieldName)) return null;
            return Row[fieldName];
        }

        public object GetValue(TreeListColumn column)
        {
            return column == null ? null : GetValue(column.FieldName);
        }

        public void SetValue(string fieldName, object value)
        {
            Row[fieldName] = value ?? DBNull.Value;
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        internal readonly List<TreeListNode> List = new List<TreeListNode>();

        public int Count { get { return List.Count; } }
        public TreeListNode this[int index] { get { return List[index]; } }

        public IEnumerator<TreeListNode> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public TreeListOptionsColumn() { AllowEdit = true; }
        public bool AllowEdit { get; set; }
    }

    public class TreeListColumn
    {
        internal TreeList Tree;
        private string _caption;
        private bool _visible = true;

        public TreeListColumn() { OptionsColumn = new TreeListOptionsColumn(); }

        public string FieldName { get; set; }
        public string Name { get; set; }
        public string Caption { get { return _caption; } set { _caption = value; if (Tree != null) Tree.OnColumnChanged(); } }
        public bool Visible { get { return _visible; } set { _visible = value; if (Tree != null) Tree.OnColumnChanged(); } }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; private set; }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly List<TreeListColumn> _list = new List<TreeListColumn>();
        private readonly TreeList _tree;

        internal TreeListColumnCollection(TreeList tree) { _tree = tree; }

        public int Count { get { return _list.Count; } }
        public TreeListColumn this[int index] { get { return _list[index]; } }

        public TreeListColumn this[string fieldName]
        {
            get
            {
                foreach (TreeListColumn c in _list)
                    if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        internal void Add(TreeListColumn column)
        {
            column.Tree = _tree;
            _list.Add(column);
        }

        internal void Clear()
        {
            foreach (TreeListColumn c in _list) c.Tree = null;
            _list.Clear();
        }

        public IEnumerator<TreeListColumn> GetEnumerator() { return _list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
    }
}

/*
 * A two-grid picker control. The left grid shows List1Table, and the right grid shows List2Table,
 * an empty copy of the same schema. Four buttons copy rows right or remove them from the right
 * grid. The left table is never changed. List1Table must be set and InitData called before the
 * buttons are used, because AddRow reads _List2Table, which stays null until then. The first
 * column of List1Table serves as the key that keeps duplicates out of the right list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 双列表选择控件：左边为可选项目（List1Table），右边为已选项目（List2Table）
    /// </summary>
    public class GrivColor : XtraUserControl
    {
        public GridView gridView1 = new GridView();
        public GridView gridView2 = new GridView();
        private readonly GridControl _Grid1 = new GridControl();
        private readonly GridControl _Grid2 = new GridControl();
        private DataTable _List2Table;

        public DataTable List1Table { get; set; }

        public DataTable List2Table { get { return _List2Table; } }

        public GrivColor()
        {
            TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            // The middle column is a fixed 60 pixels for the buttons; the two grids share the
            // remaining width equally.
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            // GetDataRow gives null when no row is focused, and AddRow ignores null.
            AddButton(buttons, ">", delegate { AddRow(gridView1.GetDataRow(gridView1.FocusedRowHandle)); });
            // Select() with no arguments returns every row; each still passes the duplicate check,
            // so rows already chosen are skipped.
            AddButton(buttons, ">>", delegate { foreach (DataRow dr in List1Table.Select()) AddRow(dr); });
            // Removes only from the right list; the left list keeps all its rows.
            AddButton(buttons, "<", delegate { DataRow dr = gridView2.GetDataRow(gridView2.FocusedRowHandle); if (dr != null) _List2Table.Rows.Remove(dr); });
            AddButton(buttons, "<<", delegate { Reset(); });
            foreach (GridControl grid in new[] { _Grid1, _Grid2 })
            {
                // Pairs each grid with its own view so both get the same read-only settings.
                GridView view = grid == _Grid1 ? gridView1 : gridView2;
                grid.Dock = DockStyle.Fill;
                grid.MainView = view;
                view.GridControl = grid;
                view.OptionsBehavior.Editable = false;
                view.OptionsView.ShowGroupPanel = false;
            }
            panel.Controls.Add(_Grid1, 0, 0);
            panel.Controls.Add(buttons, 1, 0);
            panel.Controls.Add(_Grid2, 2, 0);
            Controls.Add(panel);
        }

        private static void AddButton(Control parent, string text, EventHandler click)
        {
            Button btn = new Button { Text = text, Width = 50 };
            btn.Click += click;
            parent.Controls.Add(btn);
        }

        /// <summary>
        /// 以可选项目初始化两个列表，已选项目清空
        /// </summary>
        public void InitData()
        {
            // Clone copies the columns but no rows, so the right list starts empty with a matching
            // schema.
            _List2Table = List1Table.Clone();
            _Grid1.DataSource = List1Table;
            _Grid2.DataSource = _List2Table;
        }

        /// <summary>
        /// 清空已选项目
        /// </summary>
        public void Reset()
        {
            // The null check lets Reset run before InitData.
            if (_List2Table != null) _List2Table.Rows.Clear();
        }

        private void AddRow(DataRow dr)
        {
            if (dr == null) return;
            // The first column is the key: if "Red" is already on the right, choosing "Red" again
            // adds nothing.
            string key = List1Table.Columns[0].ColumnName;
            foreach (DataRow row in _List2Table.Select())
                if (Equals(row[key], dr[key])) return;
            DataRow newRow = _List2Table.NewRow();
            foreach (DataColumn col in _List2Table.Columns)
                if (List1Table.Columns.Contains(col.ColumnName)) newRow[col] = dr[col.ColumnName];
            _List2Table.Rows.Add(newRow);
        }
    }
}

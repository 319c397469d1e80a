/*
 * Toolbar buttons and dialogs for document screens. BvipShopButtonTools forwards each click to its
 * work area's ButtonsClick. Only when that returns true does it switch between browse state
 * ("NormalState") and edit state, re-evaluating which buttons are enabled from the login user's
 * rights in the module. FormFilterTable is the base selection dialog: setting FilterTable or
 * typing text refilters the rows on FilterFieldID, and OK or a double-click stores the focused row
 * in DataRowReturn. FindRight gathers a user number and name into a Filter data set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Windows;

namespace Dorvitec.Pos
{
    /// <summary>
    /// 单据操作按钮条：新增、修改、删除、保存、撤消、复制、关闭
    /// </summary>
    public class BvipShopButtonTools : AreaToolsBase
    {
        private readonly Dictionary<string, ButtonDorvitec> _Buttons = new Dictionary<string, ButtonDorvitec>();
        private readonly FlowLayoutPanel _Panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
        /// <summary>
        /// Starts in browse state; the Load handler applies it once the toolbar is shown.
        /// </summary>
        private string _State = "NormalState";
        private readonly string _ModuleID;
        public bool ShowCopyButton;
        public bool ShowCopyButtonAtEdit;
        public bool ShowCopyButtonAtEditAll;
        public bool IsReset;

        public BvipShopButtonTools(AreaWorkBase awb, string moduleId)
        {
            ToolsWork = awb;
            _ModuleID = moduleId;
            Size = new Size(96, 40);
            Controls.Add(_Panel);
            LoadCaptionsProperty("BvipShopButtonTools");
            // Each name is both the dictionary key and ButtonName, and its caption is looked up
            // under form ID "BvipShopButtonTools".
            foreach (string name in new[] { "Add", "Modify", "Delete", "Save", "Reset", "Copy", "Close" })
            {
                ButtonDorvitec btn = new ButtonDorvitec { ButtonName = name, Text = GetCaption(name), Size = new Size(80, 30) };
                btn.Click += Button_Click;
                _Buttons[name] = btn;
                _Panel.Controls.Add(btn);
            }
            Load += delegate
            {
                // Buttons stack vertically when the toolbar is docked left or right, horizontally
                // otherwise; Dock is read at Load because it is set once the toolbar is placed.
                _Panel.FlowDirection = Dock == DockStyle.Left || Dock == DockStyle.Right ? FlowDirection.TopDown : FlowDirection.LeftToRight;
                SetButtons(_State);
            };
        }

        /// <summary>
        /// 按状态与登录用户在本模块的权限设置按钮可用：NormalState 浏览状态，其它为编辑状态
        /// </summary>
        public void SetButtons(string state)
        {
            _State = state;
            bool normal = state == "NormalState";
            // The right names differ in form ("AddNew", "MODIFY", "DeleteRec") and are passed
            // exactly as written.
            bool addNew = normal && Torvoza.Eip.AccessRightManager.IsHaveRight(_ModuleID, "AddNew");
            _Buttons["Add"].Enabled = addNew;
            _Buttons["Modify"].Enabled = normal && Torvoza.Eip.AccessRightManager.IsHaveRight(_ModuleID, "MODIFY");
            _Buttons["Delete"].Enabled = normal && Torvoza.Eip.AccessRightManager.IsHaveRight(_ModuleID, "DeleteRec");
            // Save and Reset are usable only in edit state; Close is never touched here and keeps
            // its state.
            _Buttons["Save"].Enabled = !normal;
            _Buttons["Reset"].Enabled = !normal;
            _Buttons["Copy"].Visible = ShowCopyButton;
            // In browse state Copy needs ShowCopyButtonAtEditAll and the AddNew right; in edit
            // state either flag suffices. E.g. browse, AtEditAll true, no AddNew gives (true) &&
            // (false) = disabled.
            _Buttons["Copy"].Enabled = (ShowCopyButtonAtEditAll || (!normal && ShowCopyButtonAtEdit)) && (addNew || !normal);
        }

        private void Button_Click(object sender, EventArgs e)
        {
            ButtonDorvitec btn = (ButtonDorvitec)sender;
            // Only Delete gets a BillOperateEventArgs, which the work area can fill and which is
            // then passed on to OnDelete.
            EventArgs args = btn.ButtonName == "Delete" ? new BillOperateEventArgs() : EventArgs.Empty;
            // A false return from the work area cancels the state change.
            if (!ToolsWork.ButtonsClick(btn, args)) return;
            switch (btn.ButtonName)
            {
                case "Add":
                case "Modify":
                    SetButtons("EditState");
                    break;
                case "Save":
                    SetButtons("NormalState");
                    break;
                case "Reset":
                    // Reset returns to browse state only when IsReset is set; otherwise the
                    // toolbar stays in edit state.
                    if (IsReset) SetButtons("NormalState");
                    break;
                case "Delete":
                    // Delete raises the work area's Delete event only when IsReset is set, and
                    // never changes state; Copy and Close change nothing here.
                    if (IsReset) ToolsWork.OnDelete((BillOperateEventArgs)args);
                    break;
            }
        }
    }

    /// <summary>
    /// 数据选择窗口：按输入的编号过滤 FilterTable，返回所选行
    /// </summary>
    public class FormFilterTable : Form
    {
        protected readonly TextBox txtFilter = new TextBox { Dock = DockStyle.Top };
        protected readonly GridControl gridControl = new GridControl { Dock = DockStyle.Fill };
        protected readonly GridView gridView = new GridView();
        protected readonly FlowLayoutPanel panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        private DataTable _FilterTable;
        public string Language = "CHS";
        public string FormID = "";
        public string FilterFieldID = "";
        /// <summary>
        /// Null until a row is accepted; it comes from the filtered copy bound to the grid, not
        /// from FilterTable itself.
        /// </summary>
        public DataRow DataRowReturn;

        public FormFilterTable()
        {
            Size = new Size(520, 420);
            StartPosition = FormStartPosition.CenterParent;
            gridControl.MainView = gridView;
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.Editable = false;
            Button btnOK = new Button { Text = "确定" };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            // OK and double-click both go through the virtual Accept, so subclasses can refuse.
            btnOK.Click += delegate { Accept(); };
            gridControl.DoubleClick += delegate { Accept(); };
            txtFilter.TextChanged += delegate { ApplyFilter(); };
            // With right-to-left flow, Cancel added first sits at the far right and OK to its
            // left.
            panelButtons.Controls.Add(btnCancel);
            panelButtons.Controls.Add(btnOK);
            // The fill grid is added before the docked text box and buttons, so it is docked last
            // and takes only the space they leave.
            Controls.Add(gridControl);
            Controls.Add(txtFilter);
            Controls.Add(panelButtons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public DataTable FilterTable
        {
            get { return _FilterTable; }
            // Setting the table refilters at once, so FilterFieldID must already be set, as the
            // subclass constructors do.
            set { _FilterTable = value; ApplyFilter(); }
        }

        /// <summary>
        /// 输入的过滤文字
        /// </summary>
        public string FilterText
        {
            get { return txtFilter.Text; }
            set { txtFilter.Text = value; }
        }

        private void ApplyFilter()
        {
            if (_FilterTable == null) return;
            DataView view = new DataView(_FilterTable);
            // The column is converted to string so numeric values match too; brackets, * and % are
            // stripped and quotes doubled, so typing A'1% yields LIKE '%A''1%'.
            if (FilterFieldID != "") view.RowFilter = string.Format("Convert([{0}], 'System.String') LIKE '%{1}%'", FilterFieldID,
                System.Text.RegularExpressions.Regex.Replace(txtFilter.Text.Trim(), @"[\[\]*%]", "").Replace("'", "''"));
            // ToTable binds the grid to a copy of the matching rows.
            gridControl.DataSource = view.ToTable();
        }

        protected virtual void Accept()
        {
            // With no focused row the dialog stays open and DataRowReturn stays null.
            DataRowReturn = gridView.GetDataRow(gridView.FocusedRowHandle);
            if (DataRowReturn == null) return;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 用户查找条件窗口
    /// </summary>
    public class FindRight : Form
    {
        private readonly TextBox txtUserNo = new TextBox { Location = new Point(90, 15), Width = 160 };
        private readonly TextBox txtUserName = new TextBox { Location = new Point(90, 45), Width = 160 };
        private readonly GlobalDorvitec _Global;

        public FindRight(GlobalDorvitec global)
        {
            _Global = global;
            Text = "查找用户";
            Size = new Size(290, 160);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "用户编号:", Location = new Point(15, 18), AutoSize = true });
            Controls.Add(new Label { Text = "用户名:", Location = new Point(15, 48), AutoSize = true });
            Controls.Add(txtUserNo);
            Controls.Add(txtUserName);
            Button btnOK = new Button { Text = "确定", Location = new Point(90, 80), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "取消", Location = new Point(175, 80), DialogResult = DialogResult.Cancel };
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 查找条件
        /// </summary>
        public DataSet FilterDataSet
        {
            // A new data set is built on each read: the global user under "__UserNo", then the
            // trimmed boxes, added even when empty.
            get
            {
                DataSet ds = Utility.GetFilterDataSet();
                Utility.AddFilter("__UserNo", _Global.UserID, ds.Tables[0]);
                Utility.AddFilter("UserNo", txtUserNo.Text.Trim(), ds.Tables[0]);
                Utility.AddFilter("UserName", txtUserName.Text.Trim(), ds.Tables[0]);
                return ds;
            }
        }
    }
}

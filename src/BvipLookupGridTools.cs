/*
 * A tool panel that lists records of one kind and sends the ID of the focused row to a work area
 * for display. The kind is chosen by the WorkType string: system users, channel groups or right
 * groups. On Load, ClearUI binds an empty table whose columns depend on WorkType, so WorkType and
 * ToolsWork must be set before the control loads. Each search refills that same table, focuses the
 * first row and calls GetBillToDisplay, which fires a "Display" command on ToolsWork. The work
 * area's Delete event removes the matching row and then shows whichever row is focused next.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Dorvitec.Generic;
using Dorvitec.Common;
using Dorvitec.Windows;
namespace Dorvitec.AccessRight
{
    public class BvipLookupGridTools : AreaToolsBase
    {
        /// <summary>
        /// Expected values are "Right", "ChannelGroup" or "GroupRight"; any other value gives a
        /// table with no columns and makes every search a no-op.
        /// </summary>
        public string WorkType;

        private DataGridViewDorvitec gridControlData;
        private GridView gridViewData;
        private ButtonDorvitec btnFind;
        private ImageList imageList1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private LabelDorvitec lblRowsCount;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created lazily by the properties below on first access, then shared by every instance of
        /// this class because the fields are static.
        /// </summary>
        private static Dorvitec.Generic.WebServiceDorvitecGeneric _DorvitecGeneric = null;
        private static Dorvitec.Generic.WebServiceDorvitecModule _DorvitecModule = null;

        //服务器端WebService的名称
        private static Dorvitec.Generic.WebServiceDorvitecGeneric wsDorvitecGeneric
        {
            get
            {
                if (_DorvitecGeneric == null)
                    _DorvitecGeneric = new Generic.WebServiceDorvitecGeneric();
                return _DorvitecGeneric;
            }
        }
        private static Dorvitec.Generic.WebServiceDorvitecModule wsDorvitecModule
        {
            get
            {
                if (_DorvitecModule == null)
                    _DorvitecModule = new Generic.WebServiceDorvitecModule();
                return _DorvitecModule;
            }
        }

        //单据号
        private string _AcceptID = "";
        private string _moduleId = string.Empty;
        public string ModuleId
        {
            get
            {
                return _moduleId;
            }
            set
            {
                _moduleId = value;
            }
        }

        public BvipLookupGridTools()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ToolsWork must be assigned here, since Load reads ToolsWork.MainConsole and subscribes
        /// to ToolsWork.Delete; the parameterless constructor does not assign it in this class.
        /// </summary>
        public BvipLookupGridTools(AreaWorkBase awb, string moduleId)
        {
            InitializeComponent();
            ModuleId = moduleId;
            ToolsWork = awb;
        }
        #region 单元工具条的装入与初始化
        private void BvipLookupGridTools_Load(object sender, EventArgs e)
        {
            this.Language = ToolsWork.MainConsole.globalDorvitec.LanguageID;

            //装入单元工具条的多语言资源
            LoadCaptionsProperty("BvipLookupGridTools");
             
            // Must run before any search, because the Get methods cast gridControlData.DataSource
            // to DataTable and write into the column names created there.
            ClearUI();

            gridViewData.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gridViewData.OptionsBehavior.Editable = false;
            gridViewData.OptionsCustomization.AllowFilter = false;
            gridViewData.OptionsView.ShowGroupPanel = false;

            this.btnFind.Text = GetCaption("btnFind");

            // Group lists need no user input, so they load at once; the user list waits for the
            // Find button because it opens a filter dialog.
            if (WorkType == "GroupRight" || WorkType == "ChannelGroup")
            {
                this.btnFind_Click(null, null);
            }

            //订阅工作区事件(删除即登账事件)
            ToolsWork.Delete += new EventHandler<BillOperateEventArgs>(ToolsWork_Delete);
        }

        void ToolsWork_Delete(object sender, BillOperateEventArgs e)
        {
            // LocateByValue searches from row 0 in the column named by e.BillIDFieldName and
            // returns a negative handle when nothing matches, in which case no row is removed.
            int iFocus = gridViewData.LocateByValue(0, gridViewData.Columns[e.BillIDFieldName], e.BillID);
            if (iFocus >= 0) gridViewData.DeleteRow(iFocus);

            //单据丢失焦点时，取单据到工作区显示
            this.GetBillToDisplay();
        }

        private void ClearUI()
        {
            DataTable dt = new DataTable();
            if (WorkType == "ChannelGroup")
            {
                dt.Columns.Add(new DataColumn("GroupID", typeof(string)));
                dt.Columns.Add(new DataColumn("GroupName", typeof(string)));
            }
            else if (WorkType == "Right")
            {
                dt.Columns.Add(new DataColumn("UserNo", typeof(string)));
                dt.Columns.Add(new DataColumn("UserName", typeof(string)));
                dt.Columns.Add(new DataColumn("IsAdmin", typeof(bool)));
            }
            else if (WorkType == "GroupRight")
            {
                dt.Columns.Add(new DataColumn("GroupID", typeof(string)));
                dt.Columns.Add(new DataColumn("GroupName", typeof(string)));
            }

            gridControlData.DataSource = dt;
            Utility.BestFitAllColumns(gridViewData);
            SetGridViewCaptions(gridViewData);
            // Only the Right layout has IsAdmin; its caption is set after SetGridViewCaptions so
            // this fixed text overrides whatever that call assigned.
            if (dt.Columns.Contains("IsAdmin"))
            {
                gridViewData.Columns["IsAdmin"].Caption = "管理员";
            }
            lblRowsCount.Text = "0";
        }
        #endregion 单元工具条的装入与初始化窗体

        /// <summary>
        /// 按指定条件查询
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            // Unhooked while the table is cleared and refilled so that intermediate focus changes
            // do not each send a Display command. After the handler is reattached, the explicit
            // call below still shows row 0 when focus was already there and no change event fires.
            gridViewData.FocusedRowChanged -= new FocusedRowChangedEventHandler(gridViewData_FocusedRowChanged);

            if (WorkType == "Right")
            {
                GetRight();
            }
            else if (WorkType == "ChannelGroup")
            {
                GetChannelGroup();
            }
            else if (WorkType == "GroupRight")
            {
                GetGroupRight();
            }

            gridViewData.FocusedRowChanged += new FocusedRowChangedEventHandler(gridViewData_FocusedRowChanged);
            gridViewData.FocusedRowHandle = 0;

            this.GetBillToDisplay();
        }

        /// <summary>
        /// 获取系统用户
        /// </summary>
        /// <returns></returns>
        private bool GetRight()
        {
            // On Cancel the existing rows stay as they are and false is returned; the dialog is
            // disposed on both paths.
            Dorvitec.Pos.FindRight FrForm = new Dorvitec.Pos.FindRight(ToolsWork.MainConsole.globalDorvitec);
            if (FrForm.ShowDialog() == DialogResult.OK)
            {
                // The dialog's FilterDataSet drives the query; each result row is copied into the
                // bound table, converting UserNo and UserName to string and IsAdmin to bool.
                DataTable selectTable = Torvoza.Fgs.Agent.Right.Find(FrForm.FilterDataSet);
                DataTable dt = (DataTable)gridControlData.DataSource;
                dt.Rows.Clear();
                for (int i = 0; i < selectTable.Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["UserNo"] = GenericObject.ConvertToString(selectTable.Rows[i]["UserNo"]);
                    dr["UserName"] = GenericObject.ConvertToString(selectTable.Rows[i]["UserName"]);
                    dr["IsAdmin"] = GenericObject.ConvertToBoolean(selectTable.Rows[i]["IsAdmin"]);
                    dt.Rows.Add(dr);
                }

                // Counts the source rows; RowCountChanged later overwrites this with the view's
                // own row count whenever that changes.
                lblRowsCount.Text = selectTable.Rows.Count.ToString();

                gridViewData.BestFitColumns();

                FrForm.Dispose();
                return true;
            }
            FrForm.Dispose();
            return false;
        }

        /// <summary>
        /// 获取渠道组
        /// </summary>
        private void GetChannelGroup()
        {
            DataSet ds = Utility.GetFilterDataSet();
            // The only filter added is __UserNo carrying GlobalDorvitec.StaticUserID;
            // GetGroupRight builds the same filter but queries RightGroup instead of ChannelGroup.
            Utility.AddFilter("__UserNo", GlobalDorvitec.StaticUserID, ds.Tables[0]);
            DataTable selectTable = Torvoza.Fgs.Agent.ChannelGroup.Find(ds);
            DataTable dt = (DataTable)gridControlData.DataSource;
            dt.Rows.Clear();
            for (int i = 0; i < selectTable.Rows.Count; i++)
            {
                DataRow dr = dt.NewRow();
                dr["GroupID"] = GenericObject.ConvertToString(selectTable.Rows[i]["GroupID"]);
                dr["GroupName"] = GenericObject.ConvertToString(selectTable.Rows[i]["GroupName"]);
                dt.Rows.Add(dr);
            }

            lblRowsCount.Text = selectTable.Rows.Count.ToString();

            gridViewData.BestFitColumns();
        }

        /// <summary>
        /// 获取用户权限组
        /// </summary>
        private void GetGroupRight()
        {
            DataSet ds = Utility.GetFilterDataSet();
            Utility.AddFilter("__UserNo", GlobalDorvitec.StaticUserID, ds.Tables[0]);
            DataTable selectTable = Torvoza.Fgs.Agent.RightGroup.Find(ds);
            DataTable dt = (DataTable)gridControlData.DataSource;
            dt.Rows.Clear();
            for (int i = 0; i < selectTable.Rows.Count; i++)
            {
                DataRow dr = dt.NewRow();
                dr["GroupID"] = GenericObject.ConvertToString(selectTable.Rows[i]["GroupID"]);
                dr["GroupName"] = GenericObject.ConvertToString(selectTable.Rows[i]["GroupName"]);

                dt.Rows.Add(dr);
            }

            lblRowsCount.Text = selectTable.Rows.Count.ToString();

            gridViewData.BestFitColumns();
        }

        #region 焦点行发生变化操作
        private void gridViewData_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Coloring applies only when a Posted column exists. The focused row keeps its default
            // colors, and other rows are red when Posted is true and blue otherwise.
            if (gridViewData.Columns["Posted"] != null)
            {
                int iRow = e.RowHandle;
                if (iRow == gridViewData.FocusedRowHandle) return;

                bool bPosted = System.Convert.ToBoolean(gridViewData.GetDataRow(iRow)["Posted"]);
                if (bPosted) e.Appearance.ForeColor = Color.Red;
                else e.Appearance.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent, and temporarily removed and re-added by btnFind_Click, so
        /// each focus move sends the newly focused ID to the work area.
        /// </summary>
        private void gridViewData_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) { GetBillToDisplay(); }

        /// <summary>
        /// 取单据，并送到工作区显示
        /// </summary>
        private void GetBillToDisplay()
        {
            // A throwaway ButtonDorvitec named "Display" carries the command, and the ID travels
            // as ObjectDorvitec in the arguments. Nothing is sent when the grid has no rows.
            if (GetIDValue())
            {
                ButtonDorvitec btn = new ButtonDorvitec();
                btn.ButtonName = "Display";

                ObjectEventArgs args = new ObjectEventArgs();
                args.ObjectDorvitec = _AcceptID;

                ToolsWork.ButtonsClick(btn, args);
            }
        }

        /// <summary>
        /// 获取订单的ID值
        /// </summary>
        /// <returns></returns>
        private bool GetIDValue()
        {
            // Returns true whenever the view has data rows. The ID column follows WorkType: for
            // "Right" with user U01 focused, _AcceptID becomes "U01". For an unknown WorkType it
            // still returns true, but _AcceptID keeps its previous value.
            if (gridViewData.DataRowCount > 0)
            {
                if (WorkType == "ChannelGroup")
                {
                    _AcceptID = (string)gridViewData.GetFocusedRowCellValue("GroupID");
                }
                else if (WorkType == "Right")
                {
                    _AcceptID = (string)gridViewData.GetFocusedRowCellValue("UserNo");
                }
                else if (WorkType == "GroupRight")
                {
                    _AcceptID = (string)gridViewData.GetFocusedRowCellValue("GroupID");
                }
                return true;
            }
            else return false;
        }

        private void gridViewData_RowCountChanged(object sender, EventArgs e)
        {
            // Keeps the label matched to the view after changes such as the DeleteRow in
            // ToolsWork_Delete.
            lblRowsCount.Text = gridViewData.RowCount.ToString();
        }
        #endregion 焦点行发生变化操作

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components such as imageList1, which is registered with
            // the components container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid fills most of the panel below the Find button, and the
        /// row-count label sits at the bottom left. The three grid event handlers are attached
        /// here, which is why btnFind_Click can detach and reattach FocusedRowChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BvipLookupGridTools));
            this.gridControlData = new DataGridViewDorvitec();
            this.gridViewData = new GridView();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.btnFind = new ButtonDorvitec();
            this.imageList1 = new ImageList(this.components);
            this.lblRowsCount = new LabelDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlData
            // 
            this.gridControlData.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.gridControlData.EmbeddedNavigator.Name = "";
            this.gridControlData.Location = new Point(3, 46);
            this.gridControlData.MainView = this.gridViewData;
            this.gridControlData.Name = "gridControlData";
            this.gridControlData.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControlData.Size = new Size(247, 295);
            this.gridControlData.TabIndex = 0;
            this.gridControlData.ViewCollection.AddRange(new BaseView[] {
            this.gridViewData});
            // 
            // gridViewData
            // 
            this.gridViewData.GridControl = this.gridControlData;
            this.gridViewData.Name = "gridViewData";
            this.gridViewData.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewData.OptionsView.ColumnAutoWidth = false;
            this.gridViewData.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridViewData_FocusedRowChanged);
            this.gridViewData.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gridViewData_CustomDrawCell);
            this.gridViewData.RowCountChanged += new EventHandler(this.gridViewData_RowCountChanged);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // btnFind
            // 
            this.btnFind.Anchor = AnchorStyles.Top;
            this.btnFind.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.btnFind.Appearance.Options.UseForeColor = true;
            this.btnFind.ButtonName = "";
            this.btnFind.ImageIndex = 0;
            this.btnFind.ImageList = this.imageList1;
            this.btnFind.Location = new Point(76, 10);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(100, 30);
            this.btnFind.TabIndex = 1;
            this.btnFind.Tag = "查找";
            this.btnFind.Text = "查找";
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "011.gif");
            // 
            // lblRowsCount
            // 
            this.lblRowsCount.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblRowsCount.AutoSize = true;
            this.lblRowsCount.BackColor = Color.Transparent;
            this.lblRowsCount.Location = new Point(20, 349);
            this.lblRowsCount.Name = "lblRowsCount";
            this.lblRowsCount.Size = new Size(80, 14);
            this.lblRowsCount.TabIndex = 2;
            this.lblRowsCount.Text = "lblRowsCount";
            // 
            // BvipLookupGridTools
            // 
            this.Controls.Add(this.lblRowsCount);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.gridControlData);
            this.Name = "BvipLookupGridTools";
            this.Size = new Size(253, 371);
            this.Load += new EventHandler(this.BvipLookupGridTools_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Edits one user's account and access rights in a tabbed work area: the account fields, membership
 * in permission groups and channel-scope groups, and allow lists for companies, brands,
 * warehouses, customers, suppliers and cost accounts. Toolbar buttons arrive in ButtonsClick,
 * which sets _BillState and then calls DisplayData, SetControl, ButtonSaveMethod or
 * ButtonDeleteMethod. DisplayData loads the user's DataSet into _DsMain and copies it into the
 * controls, and SetBillData copies the controls back into _DsMain before Right.Save sends it. The
 * Load handler fills the candidate lists and grids that DisplayData later marks, and it loads
 * _DtHaveAllRight first because the Init methods and the customer filter handlers read it. Ticking
 * any channel-scope group disables every allow list; isEnabledBasisChannelGroup records this and
 * SetControl honours it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Windows;
using DevExpress.XtraEditors;
using Dorvitec.Common;
using Dorvitec.Generic.WsDorvitecModule;
using Dorvitec.Generic.WsDorvitecGeneric;
using Dorvitec.Pos;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Dorvitec.Generic;
using DevExpress.XtraGrid.Columns;
using Torvoza.Controls;
using Torvoza.Eip;
using DevExpress.Data;
using Torvoza.Fgs.Agent;
using Torvoza.Com.Agent;
using Torvoza.Common;

namespace Dorvitec.AccessRight
{
	public partial class RightForm : AreaWorkBase
	{
		/// <summary>
		/// Module key passed to both tool panels built in LoadThisWorkToFrame.
		/// </summary>
		private const string ModuleID = "SRight";
		/// <summary>
		/// Set only by SetControlEnabledBasisChannelGroup: true when no channel-scope group is
		/// ticked. SetControl enables the allow lists only when this is true, so they stay disabled
		/// until BinderChannelGroup has run once.
		/// </summary>
		private bool isEnabledBasisChannelGroup=false;
	

		private Dorvitec.Generic.WsDorvitecGeneric.Customer[] _Customers;
		/// <summary>
		/// Number of the user whose rights are loaded. The constructor and the Add button set it to
		/// the logged-in user, Display sets it from the event argument and Copy sets it to the
		/// chosen source user. GetAgentNoControlEnable reads it, and it is written into each
		/// RightChannelGroup row.
		/// </summary>
		private string _UserNo = "";
		/// <summary>
		/// Copy stores the shown number and name here so they can be put back after the source
		/// user's rights are loaded.
		/// </summary>
		private string _OldUserNo = "";
		private string _OldUserName = "";

        /// <summary>
        /// Search panels for the two customer lists. Each raises DatsSourceChanged into its own
        /// handler, which swaps that list's data source.
        /// </summary>
        private CustomerSelectFilter Cusfilter;
        private CustomerSelectFilter Cusfilter2; 

        private BvipLookupGridTools _FindTools;
        /// <summary>
        /// Rights DataSet from Right.SelectByUserNo, holding the Right row plus one table per right
        /// category. DisplayData replaces it, SetBillData rewrites it, and ButtonSaveMethod sends
        /// it, so a record must have been displayed before Save or Add can use it.
        /// </summary>
        private System.Data.DataSet _DsMain;

        public static AreaWorkBase MyAreaWorkBase = null;      

		/// <summary>
		/// Used for the table-existence check in the constructor and for the brand list, where
		/// ReturnID and ReturnMessage carry the call's status.
		/// </summary>
		Dorvitec.Generic.WebServiceDorvitecGeneric wsDorvitecGeneric = new Dorvitec.Generic.WebServiceDorvitecGeneric();
		Dorvitec.Common.Dictionary dictionary = new Dorvitec.Common.Dictionary();
		/// <summary>
		/// Current mode: View, Add or Edit. SetControl uses Edit, SetBillData uses Edit to keep the
		/// stored row's columns, and the Binder methods skip re-ticking saved groups in Add.
		/// </summary>
		Dorvitec.Generic.WsDorvitecModule.ObjectState _BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.View;
		/// <summary>
		/// Lookup table for the agent picker and for the agent name check in bteAgentNo_Validated.
		/// </summary>
		private System.Data.DataTable _DtCustomer = null;
		/// <summary>
		/// Company list without the 全部 row, copied in InitCompany, used by the company picker and
		/// its validation.
		/// </summary>
		private System.Data.DataTable _DtCompany = null;
		/// <summary>
		///允许编辑 
		/// </summary>
		bool IsEdit = true;
		/// <summary>
		/// 渠道的默认权限
		/// </summary>
		private DataTable _DtHaveAllRight = null;
		/// <summary>
		/// Runs the designer setup, attaches the work area to its console and builds the tool
		/// panels. It then starts with the logged-in user as _UserNo and every input disabled.
		/// </summary>
		public RightForm(FormConsoleBase parentForm)
		{
			InitializeComponent();
			MainConsole = parentForm;
			LoadThisWorkToFrame();
			_UserNo = MainConsole.globalDorvitec.UserID;
			SetControl(false);

            // The channel-scope tab is shown only when both the RightChannelGroup table exists and
            // the logged-in user has the ChannelGroupRight module right; if either check fails,
            // the tab is hidden.
            if (!this.wsDorvitecGeneric.IsExistObject("RightChannelGroup", "IsUserTable") || !MainConsole.globalDorvitec.RightListObject.IsHaveModuleRight("ChannelGroupRight"))
            {
                tpChannelGroup.PageVisible = false;
            }
		}

		/// <summary>
		/// Replaces the frame's tool panels with a lookup grid on the left and a button bar on the
		/// top. Both are keyed by ModuleID, and the button bar shows Copy in both view and edit
		/// states.
		/// </summary>
		private void LoadThisWorkToFrame()
		{
			try
			{
				Language = MainConsole.globalDorvitec.LanguageID;
				ClearWorkTools();
				// WorkType "Right" is set on the lookup tools before the panel is placed.
				_FindTools = new BvipLookupGridTools(this, ModuleID);
				_FindTools.WorkType = "Right";
				this[ToolsPosition.Left] = _FindTools;
				this[ToolsPosition.Top] = new BvipShopButtonTools(this, ModuleID);
				BvipShopButtonTools btnTools = (BvipShopButtonTools)this[ToolsPosition.Top];
				btnTools.ShowCopyButton = true;
				btnTools.ShowCopyButtonAtEdit = true;
				LoadWorkTools();

			}
			catch (Exception error)
			{
				// Any failure while building the tools is shown to the user and swallowed, so the
				// form still opens.
				ExceptionManager.ShowMessage(error.Message, this.Text, error.ToString());
			}
		}
		/// <summary>
		/// Clears and locks the form, then fills every candidate list. The order matters:
		/// _DtHaveAllRight must be loaded before InitCompany, InitSupplier, InitWarehouse and the
		/// customer filter handlers, which look up rows in it. The grids must also exist before
		/// DisplayData's Binder methods mark them.
		/// </summary>
		private void RightForm_Load(object sender, System.EventArgs e)
		{
			ClearUI();
			SetControl(false);
			
			//初始化区域信息
            DataTable dt = Torvoza.Fgs.Agent.Generic.GetTableData("DictRegion");
            // Region choices come from the DictRegion table.
            Utility.InitCombobox(this.cboRegion, dt, "");
			// Per-category flags for the logged-in user. Each row's TableName (RightCompany,
			// RightCust, RightSupply and so on) with HaveAllRight true means the 全部 row may be
			// offered in that list.
			_DtHaveAllRight = Torvoza.Fgs.Agent.Right.GetUserAllRight(GlobalObject.UserID).Tables[0];            

			//公司权限
			InitCompany();
			//品牌权限
			InitBrand();
			//渠道权限（客户：由于GrivColor控件MsTable属性没有做好，所以不得不采用这种方式解决问题）
			InitCustomer();	
			//供应商权限
			InitSupplier();
			//仓库权限
			InitWarehouse();
            //成本户口权限
            InitCostAccount();
			//所属组
			InitGroup();
            //渠道组
            InitChannelGroup();


            // The company tab is filled like the other lists but hidden after loading.
            this.tpCompany.PageVisible = false;
		}
        #region 初始化渠道组织权限页
        /// <summary>
        /// 初始化渠道组权限页
        /// </summary>
        private void InitChannelGroup()
        {
            // A super administrator gets every channel-scope group (an empty user number is
            // passed). Other users get only the groups found by filtering on their own number.
            DataTable dtGroup = null;
            if (BusinessCommon.IsSuperAdministrator(GlobalObject.UserID))//是：超级管理员
            {
                dtGroup = Torvoza.Fgs.Agent.Right.GetChannelGroupByUserNo("");
            }
            else
            {
                DataSet dsParam = Utility.GetFilterDataSet();
                Utility.AddFilter("__UserNo",Dorvitec.Generic.GlobalDorvitec.StaticUserID, dsParam.Tables[0]);
                dtGroup = Torvoza.Fgs.Agent.ChannelGroup.Find(dsParam);
            }
            // A bool Select column is added and moved to the first position. It is the tick box
            // the user edits; SetBillDataOfChannelGroup and SetControlEnabledBasisChannelGroup
            // read it back with Select = 1.
            dtGroup.Columns.Add("Select", typeof(bool));
            dtGroup.Columns["Select"].SetOrdinal(0);

            // A fresh check editor is attached to Select rather than the designer's
            // repositoryItemCheckEdit1, so only this instance raises the handler below.
            RepositoryItemCheckEdit repositoryCheckEdit = new RepositoryItemCheckEdit();

            this.dgvChannelGroup.DataSource = dtGroup;
            this.gvChannelGroup.PopulateColumns();
            this.gvChannelGroup.Columns["Select"].ColumnEdit = repositoryCheckEdit;
            // Each tick or untick re-evaluates whether the allow lists may be edited.
            repositoryCheckEdit.CheckedChanged += new EventHandler(repositoryCheckEdit_CheckedChanged);
            this.gvChannelGroup.OptionsView.ColumnAutoWidth = false;
            this.gvChannelGroup.BestFitColumns();
            this.gvChannelGroup.Columns["GroupID"].OptionsColumn.AllowEdit = false;
            this.gvChannelGroup.Columns["GroupName"].OptionsColumn.AllowEdit = false;

            this.gvChannelGroup.Columns["GroupID"].Caption = "渠道范围组编号"; 
            this.gvChannelGroup.Columns["GroupName"].Caption = "渠道范围组名称"; 
            this.gvChannelGroup.Columns["Select"].Caption = "选择";
            // ChannelID and OrganizationID stay in the table but are hidden; BinderChannelGroup
            // reads OrganizationID to drop rows.
            this.gvChannelGroup.Columns["ChannelID"].Visible = false;
            this.gvChannelGroup.Columns["OrganizationID"].Visible = false;

        }

        private void repositoryCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Posts the editor value into the DataTable first, so the table already holds the new
            // tick state of the focused row.
            this.gvChannelGroup.PostEditor();

            DataTable dtChannelGroup = (DataTable)this.dgvChannelGroup.DataSource;
            // The focused row handle is converted to a data-source index so that the same row can
            // be removed from a copy of the table.
            bool currentSelect = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;

            //判断gvChannelGroup里面是否有选择
            SetControlEnabledBasisChannelGroup(dtChannelGroup, this.gvChannelGroup.GetDataSourceRowIndex(this.gvChannelGroup.FocusedRowHandle), currentSelect);   

        }
        #endregion
		#region 初始化组权限页
		/// <summary>
		/// 初始组权限页
		/// </summary>
		private void InitGroup()
		{
			//权限组
			DataTable dtGroup = null;
			// Builds the permission-group grid the same way as the channel-scope grid: all groups
			// for a super administrator, otherwise only the groups found for the logged-in user.
			if (BusinessCommon.IsSuperAdministrator(GlobalObject.UserID))//是：超级管理员
			{
                dtGroup = Torvoza.Fgs.Agent.Right.GetGroupRightByUserNo("");
			}
			else
			{
				DataSet dsParam = Utility.GetFilterDataSet();
                Utility.AddFilter("__UserNo", Dorvitec.Generic.GlobalDorvitec.StaticUserID, dsParam.Tables[0]);
                dtGroup = Torvoza.Fgs.Agent.RightGroup.Find(dsParam);              
			}
			dtGroup.Columns.Add("Select", typeof(bool));
			dtGroup.Columns["Select"].SetOrdinal(0);
			this.dgGroup.DataSource = dtGroup;
			// Sorting Select descending keeps ticked groups at the top of the grid.
			this.gvGroup.Columns["Select"].SortOrder = ColumnSortOrder.Descending;
			this.gvGroup.OptionsView.ColumnAutoWidth = false;
			this.gvGroup.BestFitColumns();
			this.gvGroup.Columns["GroupID"].OptionsColumn.AllowEdit = false;
			this.gvGroup.Columns["GroupName"].OptionsColumn.AllowEdit = false;

			this.gvGroup.Columns["GroupID"].Caption = "权限组编号";
			this.gvGroup.Columns["GroupName"].Caption = "权限组名称";
			this.gvGroup.Columns["Select"].Caption = "选择";
			this.gvGroup.Columns["ChannelID"].Visible = false;
			this.gvGroup.Columns["OrganizationID"].Visible = false;
		}
		#endregion
		#region 初始化公司
		/// <summary>
		/// 公司
		/// </summary>
		private void InitCompany()
		{
            // Companies visible to the logged-in user. The renames below only change the case of
            // Company_Abv to Company_abv; the other two names stay the same.
            DataTable dt = BusinessCommon.GetCompanyList(GlobalObject.UserID, null, true);
            #region 对列名进行处理
            dt.Columns["Company_ID"].ColumnName = "Company_ID";
            dt.Columns["Company_Abv"].ColumnName = "Company_abv";
			dt.Columns["Company_Na"].ColumnName = "Company_Na";
            #endregion
			// The copy is taken before 全部 is added, so the company picker and its validation never
			// see that row.
			_DtCompany = dt.Copy();
			// 全部 is offered only when no ChannelID is set and the logged-in user has the all-right
			// flag for RightCompany.
			if (string.IsNullOrEmpty(Dorvitec.Generic.GlobalDorvitec.ChannelID))//安装模式才加『全部』
			{
				DataRow dr = GenericCommon.GetDataRowByDataTableSelect(_DtHaveAllRight, "TableName ='RightCompany'");
				if (GenericObject.ConvertToBoolean(dr["HaveAllRight"])) AddAllItem(dt, "Company_ID");
			}
			mslCompany.List1Table = dt;
			mslCompany.InitData();
			this.mslCompany.gridView1.Columns["Company_ID"].Caption = "公司编号";
			this.mslCompany.gridView1.Columns["Company_abv"].Caption = "公司简称";
			this.mslCompany.gridView1.Columns["Company_Na"].Caption = "公司名称";
			this.mslCompany.gridView2.Columns["Company_ID"].Caption = "公司编号";
			this.mslCompany.gridView2.Columns["Company_abv"].Caption = "公司简称";
			this.mslCompany.gridView2.Columns["Company_Na"].Caption = "公司名称";
			
		}
		#endregion
		#region 初始化渠道
		/// <summary>
		/// 客户
		/// </summary>
		private void InitCustomer()
		{					
            // Sets up two independent customer lists: the plain access list and the edit-right
            // list, which is marked with IsEditRight true. Each has its own filter and handler.
            Cusfilter = new CustomerSelectFilter();
            Cusfilter.DatsSourceChanged += new EventHandler<EventArgs>(CustomerFilter_DatsSourceChanged);            
			SetCustomerControl(Cusfilter,mslCustomer,false);

            Cusfilter2 = new CustomerSelectFilter();            
            Cusfilter2.DatsSourceChanged += new EventHandler<EventArgs>(CustomerFilter_DatsSourceChanged2);
            SetCustomerControl(Cusfilter2, mslCustomerEdit, true);          
        }

		/// <summary>
		/// The parameter mslCustomer hides the field of the same name, so everything here acts on
		/// the control passed in. Either list can be configured through this method.
		/// </summary>
		private void SetCustomerControl(CustomerSelectFilter filter,MultiSelect mslCustomer,bool IsEditRight)
		{            
			
            //-- create search controls and add to left panel of control and set grid columns--
            DorvitecControl dorvitecControl1 = new DorvitecControl() { Control = filter };
            mslCustomer.FilterProperties.AlFilterControls.Add(dorvitecControl1);
            mslCustomer.SelectProperties.DataSourceCaptions = filter.GetGridCaption();
            filter.ShowDisabled = true;
            filter.CustomerMathod = CustomerSelectFilter.CustomerMathodEnum.AbvId_Na_Rebate_ChannelLevel_LevelType;
            filter.CheckAccessRight = true;
            filter.IsEditRight = IsEditRight;
            filter.IsFilterOrganizationID = true;  
            // Called after the filter options are set, so the empty data source is created with
            // the final settings.
            filter.CreateEmptyDataSource();
            mslCustomer.FilterProperties.ShowFilterPanel = true;
		}

        //Cusfilter用来筛选渠道范围里列出渠道所使用的数据源
        void CustomerFilter_DatsSourceChanged(object sender, EventArgs e)
        {
            // Makes the filter's new result the list's data source. It then appends a 全部 row when
            // the logged-in user has the RightCust all-right flag, first checking that such a row
            // is not already there so repeated refreshes add it only once.
            CustomerSelectFilter cusFilter = (CustomerSelectFilter)sender;            
            mslCustomer.SelectProperties.DataSource = cusFilter.DataSource;

            DataRow dr = GenericCommon.GetDataRowByDataTableSelect(_DtHaveAllRight, "TableName ='RightCust'");
            if (GenericObject.ConvertToBoolean(dr["HaveAllRight"]))
            {
                // Example: after two refreshes of the same table, the second Select finds the
                // existing 全部 row and nothing more is added.
                if (mslCustomer.SelectProperties.DataSource.Select("Customer_ID = '全部'").Length == 0)
                {
                    DataRow dr1 = mslCustomer.SelectProperties.DataSource.NewRow();
                    dr1["Customer_ID"] = "全部";
                    mslCustomer.SelectProperties.DataSource.Rows.Add(dr1);

                }
            }
        }

        //Cusfilter2用来筛选渠道权限编辑里列出渠道所使用的数据源
        void CustomerFilter_DatsSourceChanged2(object sender, EventArgs e)
        {
            CustomerSelectFilter cusFilter = (CustomerSelectFilter)sender;
            mslCustomerEdit.SelectProperties.DataSource = cusFilter.DataSource;


            // Same as the handler above, but for the edit-right list and the RightCustEdit flag.
            DataRow dr = GenericCommon.GetDataRowByDataTableSelect(_DtHaveAllRight, "TableName ='RightCustEdit'");
            if (GenericObject.ConvertToBoolean(dr["HaveAllRight"]))
            {
                if (mslCustomerEdit.SelectProperties.DataSource.Select("Customer_ID = '全部'").Length == 0)
                {
                    DataRow dr1 = mslCustomerEdit.SelectProperties.DataSource.NewRow();
                    dr1["Customer_ID"] = "全部";
                    mslCustomerEdit.SelectProperties.DataSource.Rows.Add(dr1);

                }
            }
        }        

		#endregion
        #region 初始化成本户口

        /// <summary>
        /// 成本户口
        /// </summary>
        private void InitCostAccount()
        {
            // Copies each cost account into a two-column table, renaming Abbrev to
            // CostAccountAbbrev, and skips the copy loop when the lookup returns null.
            DataTable dt = new DataTable();
            dt.Columns.Add("CostAccountNo", typeof(string));

            dt.Columns.Add("CostAccountAbbrev", typeof(string));

            DataTable costAccount = Torvoza.Fgs.Agent.Generic.GetTableData("CostAccount");
            if (costAccount != null)
            {
                foreach (DataRow dr in costAccount.Rows)
                {
                    DataRow newdr = dt.NewRow();
                    newdr["CostAccountNo"] = dr["CostAccountNo"];
                    newdr["CostAccountAbbrev"] = dr["Abbrev"];

                    dt.Rows.Add(newdr);
                }
            }

            // Unlike the other categories, 全部 is added here with no all-right or mode check.
            AddAllItem(dt, "CostAccountNo");

            mslCostAccount.List1Table = dt;
            mslCostAccount.InitData();

            // The edit list receives its own copy, so the two controls do not share one table.
            mslCostAccountEdit.List1Table = dt.Copy();
            mslCostAccountEdit.InitData();

            this.mslCostAccount.gridView1.Columns["CostAccountNo"].Caption = "成本户口编号";
            this.mslCostAccount.gridView1.Columns["CostAccountAbbrev"].Caption = "简称";

            this.mslCostAccount.gridView2.Columns["CostAccountNo"].Caption = "成本户口编号";
            this.mslCostAccount.gridView2.Columns["CostAccountAbbrev"].Caption = "简称";

            this.mslCostAccountEdit.gridView1.Columns["CostAccountNo"].Caption = "成本户口编号";
            this.mslCostAccountEdit.gridView1.Columns["CostAccountAbbrev"].Caption = "简称";

            this.mslCostAccountEdit.gridView2.Columns["CostAccountNo"].Caption = "成本户口编号";
            this.mslCostAccountEdit.gridView2.Columns["CostAccountAbbrev"].Caption = "简称";
        }

        #endregion
        #region 初始化品牌
        /// <summary>
		/// 品牌
		/// </summary>
		private void InitBrand()
		{
			// An empty user number asks for every brand, which is used only for a super
			// administrator; anyone else sees just their own brands.
			string UserNo = "";
			if (!BusinessCommon.IsSuperAdministrator(GlobalObject.UserID))//否：非超级管理员
			{
				UserNo = GlobalObject.UserID;
			}
			string[] brands = wsDorvitecGeneric.GetBrandListByUser(UserNo);
			// A negative ReturnID shows the service message and stops, leaving the brand list
			// uninitialised.
			if (this.wsDorvitecGeneric.ReturnID < 0)
			{
				XtraMessageBox.Show(this.wsDorvitecGeneric.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DataRow dr = null;
            DataTable dt = new DataTable();
            dt.Columns.Add("Brand", typeof(string));
            if (brands != null)
            {
                foreach (string brand in brands)
                {
                    dr = dt.NewRow();
                    dt.Rows.Add(dr);

                    dr["Brand"] = brand;
                }
            }
			// 全部 depends only on the empty ChannelID here; there is no all-right flag check for
			// brands.
			if (string.IsNullOrEmpty(Dorvitec.Generic.GlobalDorvitec.ChannelID))//安装模式才加『全部』
			{
				AddAllItem(dt, "Brand");
			}
			mslBrand.List1Table = dt;
			mslBrand.InitData();

			this.mslBrand.gridView1.Columns["Brand"].Caption = "品牌";
			this.mslBrand.gridView2.Columns["Brand"].Caption = "品牌";
		}
		#endregion
		#region 初始化供应商
		/// <summary>
		/// 供应商
		/// </summary>
		private void InitSupplier()
		{
            // Only number, name and abbreviation are copied into a fresh table, so the list shows
            // just these three columns.
            DataTable dtTemp = new DataTable("Supply");
            dtTemp.Columns.Add("Supply_No", typeof(string));
            dtTemp.Columns.Add("Supply_Na", typeof(string));
            dtTemp.Columns.Add("Supply_Abv", typeof(string));

            DataTable dtTemp1 = BusinessCommon.GetSupplierList(GlobalObject.UserID, false, null, true);           	

			if (dtTemp1 != null)
			{
				foreach (DataRow dr in dtTemp1.Rows)
				{
					DataRow dr1 = dtTemp.NewRow();
					dr1["Supply_No"] = dr["Supply_No"];
					dr1["Supply_Na"] = dr["Supply_Na"];
					dr1["Supply_Abv"] = dr["Supply_Abv"];
					dtTemp.Rows.Add(dr1);
				}
			}

			// 全部 needs both an empty ChannelID and the RightSupply all-right flag.
			if (string.IsNullOrEmpty(Dorvitec.Generic.GlobalDorvitec.ChannelID))//安装模式才加『全部』
			{
				DataRow dr1 = GenericCommon.GetDataRowByDataTableSelect(_DtHaveAllRight, "TableName = 'RightSupply' ");
				//使渠道默认无权限
				if (GenericObject.ConvertToBoolean(dr1["HaveAllRight"]))
					AddAllItem(dtTemp, "Supply_No");
			}
			mslSupplier.List1Table = dtTemp;
			mslSupplier.InitData();

			this.mslSupplier.gridView1.Columns["Supply_No"].Caption = "供应商编号";
			this.mslSupplier.gridView1.Columns["Supply_Abv"].Caption = "供应商简称";
			this.mslSupplier.gridView1.Columns["Supply_Na"].Caption = "供应商名称";
			this.mslSupplier.gridView2.Columns["Supply_No"].Caption = "供应商编号";
			this.mslSupplier.gridView2.Columns["Supply_Abv"].Caption = "供应商简称";
			this.mslSupplier.gridView2.Columns["Supply_Na"].Caption = "供应商名称";
		}
		#endregion
		#region 初始化仓库
		/// <summary>
		/// 仓库
		/// </summary>
		private void InitWarehouse()
		{
			// Builds the view and edit warehouse lists from two lookups that differ only in
			// IsEditRight. It runs at load time and again from BinderWarehouseAndCustomer on every
			// display, so both candidate lists are rebuilt each time.
			DataTable _Warehouse = new DataTable("Warehouse");
			_Warehouse.Columns.Add("Warehouse_No", typeof(string));
			_Warehouse.Columns.Add("Warehouse_Na", typeof(string));
			DataTable _WarehouseEdit = _Warehouse.Clone();
			DataTable _NormalWarehouse = GetWarehouseList(GlobalObject.UserID, false);
			DataTable _EditWarehouse = GetWarehouseList(GlobalObject.UserID, true);
			DataRow dr;
			foreach (DataRow dr1 in _NormalWarehouse.Rows)
			{
				dr = _Warehouse.NewRow();
				// Warehouse_no and Warehouse_na differ in case from the declared columns. They
				// still resolve because DataColumnCollection falls back to a case-insensitive
				// match. Values are trimmed.
				dr["Warehouse_no"] = dr1["Warehouse_no"].ToString().Trim();
				dr["Warehouse_na"] = dr1["Warehouse_Na"].ToString().Trim();
				_Warehouse.Rows.Add(dr);
			}
			foreach (DataRow dr2 in _EditWarehouse.Rows)
			{
				dr = _WarehouseEdit.NewRow();
				dr["Warehouse_no"] = dr2["Warehouse_no"].ToString().Trim();
				dr["Warehouse_na"] = dr2["Warehouse_Na"].ToString().Trim();
				_WarehouseEdit.Rows.Add(dr);
			}
			// Outside agent mode, each list gets 全部 only if the matching flag (RightWare or
			// RightWareEdit) is set.
			if (!Dorvitec.Generic.GlobalDorvitec.IsAgentMode)
			{
				dr = GenericCommon.GetDataRowByDataTableSelect(_DtHaveAllRight, "TableName = 'RightWare' ");
				//使渠道默认无权限
				if (GenericObject.ConvertToBoolean(dr["HaveAllRight"]))
					AddAllItem(_Warehouse, "Warehouse_No");
				dr = GenericCommon.GetDataRowByDataTableSelect(_DtHaveAllRight, "TableName = 'RightWareEdit' ");
				//使渠道默认无权限
				if (GenericObject.ConvertToBoolean(dr["HaveAllRight"]))
					AddAllItem(_WarehouseEdit, "Warehouse_No");

			}
			mslWarehouse.List1Table = _Warehouse;
			mslWarehouse.InitData();
			mslWarehouseEdit.List1Table = _WarehouseEdit;
			mslWarehouseEdit.InitData();
			this.mslWarehouse.gridView1.Columns["Warehouse_No"].Caption = "仓库编号";
			this.mslWarehouse.gridView1.Columns["Warehouse_Na"].Caption = "仓库名称";
			this.mslWarehouse.gridView2.Columns["Warehouse_No"].Caption = "仓库编号";
			this.mslWarehouse.gridView2.Columns["Warehouse_Na"].Caption = "仓库名称";
			this.mslWarehouseEdit.gridView1.Columns["Warehouse_No"].Caption = "仓库编号";
			this.mslWarehouseEdit.gridView1.Columns["Warehouse_Na"].Caption = "仓库名称";
			this.mslWarehouseEdit.gridView2.Columns["Warehouse_No"].Caption = "仓库编号";
			this.mslWarehouseEdit.gridView2.Columns["Warehouse_Na"].Caption = "仓库名称";
		}

		/// <summary>
		/// Builds a filter set for Warehouse.Find: the user number, an OrganizationID filter when
		/// the logged-in user is not a super administrator, and IsEditRight = 1 for the edit list.
		/// </summary>
		public static DataTable GetWarehouseList(string userNo, bool isEdit)
		{
			DataSet dsFilter = BusinessCommon.GetFilterDataSet();
			BusinessCommon.AddFilter("__Userno", userNo, dsFilter.Tables[0]);

			// This test checks the logged-in user, not the userNo argument.
			if (!BusinessCommon.IsSuperAdministrator(GlobalObject.UserID))
				BusinessCommon.AddFilter("OrganizationID", GlobalObject.OrganizationID, dsFilter.Tables[0]);

			if (isEdit)
			{
				BusinessCommon.AddFilter("IsEditRight", "1", dsFilter.Tables[0]);
			}

			DataTable dt = Warehouse.Find(dsFilter);
			// ToTable with distinct true keeps one row per number-name pair. For example, two
			// found rows for W01/Main yield one row.
			DataTable dtTemp = dt.DefaultView.ToTable(true, new string[] { "Warehouse_No", "Warehouse_Na" });
			dtTemp.TableName = "Warehouse";
			return dtTemp;
		}
		#endregion

		#region 清空数据
		/// <summary>
		/// 清空数据数据
		/// </summary>
		private void ClearUI()
		{
			// Blanks the account fields and unticks most flags. The type combo goes back to its
			// first item and region to no selection. Every allow list is reset or unselected.
			txtDescription.Text = "";
			txtMobileTel.Text = "";
			txtPassword.Text = "";
			txtPassword2.Text = "";
			txtUserName.Text = "";
			txtUserNo.Text = "";
			chkLock.Checked = false;
			chkOverCredit.Checked = false;
			chkSuperPower.Checked = false;
			chkTranSet.Checked = false;
			chkUnPosted.Checked = false;
			chkIsAdmin.Checked = false;
			cboMobileTelType.SelectedIndex = 0;
			cboRegion.SelectedIndex = -1;
			deLockDate.Text = "";
			txtRebate.Text = "";
			bteCustomer_ID.Text = "";
			bteAgentNo.Text = "";
			bteCompany.Text = "";
			bteOrganizationID.Text = "";
			mslCompany.Reset();
			mslBrand.Reset();
			// The customer lists are MultiSelect controls, so they are cleared by unselecting all
			// items rather than with Reset.
			mslCustomer.SelectProperties.UnSelectAll();            
			mslSupplier.Reset();
			mslWarehouse.Reset();
			mslWarehouseEdit.Reset();
			mslCustomerEdit.SelectProperties.UnSelectAll();
            mslCostAccount.Reset();
            mslCostAccountEdit.Reset();
		}
		#endregion
		#region 设置控件的激活状态
		/// <summary>
		/// 设置控件的激活状态
		/// </summary>
		/// <param name="enabled"></param>
		private void SetControl(bool enabled)
		{
			// The first five fields follow enabled directly, so they stay editable even when
			// editing a protected user.
			txtMobileTel.Enabled = enabled;
			txtPassword.Enabled = enabled;
			txtPassword2.Enabled = enabled;
			txtUserName.Enabled = enabled;
			cboMobileTelType.Enabled = enabled;
			// When editing a user that DisplayData marked not editable (IsEdit false), every
			// remaining control is forced off.
			if (_BillState == ObjectState.Edit && !this.IsEdit)
			{
				enabled = false;
			}
			txtDescription.Enabled = enabled;
			txtUserNo.Enabled = enabled;
			txtRebate.Enabled = enabled;
			chkLock.Enabled = enabled;
			chkOverCredit.Enabled = enabled;
			chkIsAdmin.Enabled = enabled;
			chkSuperPower.Enabled = enabled;
			chkTranSet.Enabled = enabled;
			chkUnPosted.Enabled = enabled;
			cboRegion.Enabled = enabled;
			// The lock date is editable only when the lock box is ticked. chkLock_CheckedChanged
			// keeps the same rule when the box changes.
			deLockDate.Enabled = enabled && chkLock.Checked;
			bteCustomer_ID.Enabled = enabled;
			bteOrganizationID.Enabled = enabled;
			// GetAgentNoControlEnable calls the service, so it only runs when the controls are
			// being enabled.
			bteAgentNo.Enabled = enabled ? GetAgentNoControlEnable() : false;
			bteCompany.Enabled = enabled;
			this.gvGroup.OptionsBehavior.Editable = enabled;
            this.gvChannelGroup.OptionsBehavior.Editable = enabled; 
            // The allow lists need both enabled and no ticked channel-scope group. Example: in
            // Modify with one group ticked, isEnabledBasisChannelGroup is false and all nine lists
            // stay disabled.
            if (!this.isEnabledBasisChannelGroup || !enabled)
            {
                mslBrand.Enabled = false;
                mslCompany.Enabled = false;
                mslCustomer.Enabled = false;
                mslSupplier.Enabled = false;
                mslWarehouse.Enabled = false;
                mslCustomerEdit.Enabled = false;
                mslWarehouseEdit.Enabled = false;
                mslCostAccount.Enabled = false;
                mslCostAccountEdit.Enabled = false;
                
            }
            else
            {
                mslBrand.Enabled = true;
                mslCompany.Enabled = true;
                mslCustomer.Enabled = true;
                mslSupplier.Enabled = true;
                mslWarehouse.Enabled = true;
                mslCustomerEdit.Enabled = true;
                mslWarehouseEdit.Enabled = true;
                mslCostAccount.Enabled = true;
                mslCostAccountEdit.Enabled = true;
            }
		}

		/// <summary>
		/// Looks up the channel of _UserNo. With no channel row the agent field is editable.
		/// Otherwise it is editable only when that channel's own ID appears in the customer list
		/// returned for the channel.
		/// </summary>
		private bool GetAgentNoControlEnable()
		{
			DataTable dtUserNo = Torvoza.Fgs.Agent.Right.GetChannelInfoByUserNo(_UserNo);
			if (dtUserNo.Rows.Count == 0)
			{
				return true;
			}
            string channelNO = GenericObject.ConvertToString(dtUserNo.Rows[0]["Customer_Id"]).Trim();
            DataTable dt = Torvoza.Fgs.Agent.Right.GetAllCustListByChannel(channelNO);
            if (dt.Select("Customer_ID = '" + channelNO + "'").Length < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
		}
		#endregion
		#region 保存的操作
		/// <summary>
		/// 按保存相应操作
		/// </summary>
		/// <returns></returns>
		private bool ButtonSaveMethod()
		{
			//assert user input validation
			if (String.IsNullOrEmpty(txtUserNo.Text.Trim()))
			{
				// Checks run in order and stop at the first failure. Each failure shows a message,
				// focuses the field and returns false without saving.
				XtraMessageBox.Show("用户编号不能不空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtUserNo.Focus();
				return false;
			}
			//assert user input validation
			if (!ValidateAgentNo())
			{
				XtraMessageBox.Show("代理编号不能不空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				bteAgentNo.Focus();
				return false;
			}
            // A non-super-administrator user must have an organization, and the super
            // administrator must not have one; Modify already disables the field for the latter.
            if ((!BusinessCommon.IsSuperAdministrator(txtUserNo.Text)) && (String.IsNullOrEmpty(bteOrganizationID.Text.Trim())))
            {
                XtraMessageBox.Show("组织编号不能不空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                bteOrganizationID.Focus();
                return false;
            }
            if ((BusinessCommon.IsSuperAdministrator(txtUserNo.Text)) && (!String.IsNullOrEmpty(bteOrganizationID.Text.Trim())))
            {
                XtraMessageBox.Show("SYSTEM不能设置组织", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                bteOrganizationID.Focus();
                return false;
            }
			// Field lengths are checked against the Right table's column limits.
			if (!CheckMaxLength())
			{
                BusinessCommon.ShowMessage("该栏位超出了最大长度", "提示");
				return false;
			}
			// The form is written into _DsMain and row states are committed to Unchanged before
			// the whole set and user number are passed to Right.Save.
			SetBillData(_DsMain);
            _DsMain.AcceptChanges();
            Torvoza.Fgs.Agent.Right.Save(_DsMain, txtUserNo.Text);

			return true;
		}
		#endregion

        #region 验证栏位值是否符合要求
        /// <summary>
		/// 检查栏位是否过长
		/// </summary>
		/// <returns></returns>
		private bool CheckMaxLength()
		{
			// Compares each non-empty text with MaxLength of its column in _DsMain's Right table
			// and focuses the first field that is too long. The repeated password is checked
			// against the Password column.
			DataTable dt = _DsMain.Tables["Right"];
			if (txtUserNo.Text != "")
			{
				if (txtUserNo.Text.Length > dt.Columns["UserNo"].MaxLength)
				{
					txtUserNo.Focus();
					return false;
				}
			}
			if (txtUserName.Text != "")
			{
				if (txtUserName.Text.Length > dt.Columns["UserName"].MaxLength)
				{
					txtUserName.Focus();
					return false;
				}
			}
			if (txtPassword.Text != "")
			{
				if (txtPassword.Text.Length > dt.Columns["Password"].MaxLength)
				{
					txtPassword.Focus();
					return false;
				}
			}
			if (txtPassword2.Text != "")
			{
				if (txtPassword2.Text.Length > dt.Columns["Password"].MaxLength)
				{
					txtPassword2.Focus();
					return false;
				}
			}
			if (txtDescription.Text != "")
			{
				if (txtDescription.Text.Length > dt.Columns["Description"].MaxLength)
				{
					txtDescription.Focus();
					return false;
				}
			}
			if (txtMobileTel.Text != "")
			{
				if (txtMobileTel.Text.Length > dt.Columns["MobileTel"].MaxLength)
				{
					txtMobileTel.Focus();
					return false;
				}
			}
			if (cboMobileTelType.Text != "")
			{
				if (cboMobileTelType.Text.Length > dt.Columns["MobileTelType"].MaxLength)
				{
					cboMobileTelType.Focus();
					return false;
				}
			}
			if (cboRegion.Text != "")
			{
				if (cboRegion.Text.Length > dt.Columns["Region"].MaxLength)
				{
					cboRegion.Focus();
					return false;
				}
			}
			return true;
		}

		#region 验证代理编号是否正确
		/// <summary>
		/// 验证代理编号是否正确
		/// </summary>
		///<returns></returns>
		private bool ValidateAgentNo()
		{
			// Always passes outside agent mode. In agent mode the agent number must appear in the
			// customer list of the logged-in user's channel.
			if (!Dorvitec.Generic.GlobalDorvitec.IsAgentMode)
			{
				return true;
			}
			// bteAgentNo holds "ID/abbreviation" text built by this form; SplitID is given that
			// text and the "/" separator to get the number.
			string AgentNo = GenericObject.SplitID(bteAgentNo.Text.Trim(), "/");//取出渠道编号;            

			string channelID = Torvoza.Fgs.Agent.Right.GetChannelByUserNo(GlobalDorvitec.StaticUserID);
            DataTable dt = Torvoza.Fgs.Agent.Right.GetAllCustListByChannel(channelID);
            if (dt.Select("Customer_ID = '" + AgentNo + "'").Length > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		#endregion
		#endregion
		#region 设置激活数据集数据
		/// <summary>
		/// 设置激活数据集数据
		/// </summary>
		/// <param name="ds"></param>
		private void SetBillData(DataSet ds)
		{
			// Rebuilds the Right table as exactly one row. In Edit mode the old row's values are
			// copied in first, so columns that the form does not show keep their stored values; in
			// Add mode they start empty.
			DataSet dsTemp = ds.Copy();
			ds.Tables["Right"].Rows.Clear();
			DataRow dr = ds.Tables["Right"].NewRow();
			ds.Tables["Right"].Rows.Add(dr);
			if (_BillState == Dorvitec.Generic.WsDorvitecModule.ObjectState.Edit)
			{
				if (GenericObject.IsHasRow(dsTemp.Tables["Right"]))
					dr.ItemArray = dsTemp.Tables["Right"].Rows[0].ItemArray;
			}
			dr["Description"] = txtDescription.Text;
			dr["MobileTel"] = txtMobileTel.Text;
			dr["Password"] = txtPassword.Text;
			dr["UserName"] = txtUserName.Text;
			dr["UserNo"] = txtUserNo.Text;
			dr["Lock"] = chkLock.Checked;
			dr["OverCredit"] = chkOverCredit.Checked;
			dr["ShutOut"] = chkShutOut.Checked;
			dr["SuperPower"] = chkSuperPower.Checked;
			dr["TranSet"] = chkTranSet.Checked;
			dr["UnPosted"] = chkUnPosted.Checked;
			dr["IsAdmin"] = chkIsAdmin.Checked;
            dr["MobileTelType"] = this.cboMobileTelType.Text;
            dr["Region"] = this.cboRegion.Text;
			decimal Rebate = 0;
			// A failed parse leaves Rebate at 0. For example, an empty box or "abc" saves 0.
			decimal.TryParse(txtRebate.Text, out Rebate);
			dr["Rebate"] = Rebate;
			dr["CustomerID"] = bteCustomer_ID.Text;
			// The agent and company fields store "ID/abbreviation"; only the part SplitID returns
			// is saved.
			dr["ChannelID"] = GenericObject.SplitID(bteAgentNo.Text, "/");
			dr["Company_ID"] = GenericObject.SplitID(bteCompany.Text, "/");
			dr["Organization"] = bteOrganizationID.Text;
            // OrganizationID comes from the OrganizationID field, which the organization picker or
            // DisplayData sets. It is null whenever the organization box is empty.
            if (bteOrganizationID.Text!="")
                dr["OrganizationID"] = OrganizationID;
            else dr["OrganizationID"] = DBNull.Value;

            // LockDate is written only when a date is chosen. With the box empty in Edit mode, the
            // value copied from the stored row is kept.
            if (deLockDate.DateTime != DateTime.MinValue)
            {
                dr["LockDate"] = deLockDate.DateTime.Date;
            }

			//公司权限
			_DsMain.Tables["RightCompany"].Rows.Clear();
			// Each category table is emptied and refilled from the list's chosen side
			// (List2Table). The rows carry no UserNo because DisplayData removed that column.
			_DsMain.Tables["RightCompany"].Merge(mslCompany.List2Table);
			//品牌权限
			_DsMain.Tables["RightBrand"].Rows.Clear();
			_DsMain.Tables["RightBrand"].Merge(mslBrand.List2Table);

			//客户权限
			_DsMain.Tables["RightCust"].Rows.Clear();
			// GetSelectedDataTable can return null, in which case RightCust stays empty.
			DataTable dtTemp = mslCustomer.SelectProperties.GetSelectedDataTable(false);
            if (dtTemp != null)
            {
                _DsMain.Tables["RightCust"].Merge(dtTemp);
            }

			//供应商权限
			_DsMain.Tables["RightSupply"].Rows.Clear();
			_DsMain.Tables["RightSupply"].Merge(mslSupplier.List2Table);

			//仓库权限
			_DsMain.Tables["RightWare"].Rows.Clear();
			_DsMain.Tables["RightWare"].Merge(mslWarehouse.List2Table);

            //成本户口权限
            _DsMain.Tables["RightCostAccount"].Rows.Clear();
            _DsMain.Tables["RightCostAccount"].Merge(mslCostAccount.List2Table);

            //成本户口权限（编辑）
            _DsMain.Tables["RightCostAccountEdit"].Rows.Clear();
            _DsMain.Tables["RightCostAccountEdit"].Merge(mslCostAccountEdit.List2Table);


			//编辑的权限
			if (_DsMain.Tables.Contains("RightCustEdit"))
			{
				// The edit-right customer and warehouse tables are written only when the loaded
				// DataSet contains them.
				_DsMain.Tables["RightCustEdit"].Rows.Clear();
				dtTemp = mslCustomerEdit.SelectProperties.GetSelectedDataTable(false);
                if (dtTemp != null)
                {
				_DsMain.Tables["RightCustEdit"].Merge(dtTemp);
			}
			}

			if (_DsMain.Tables.Contains("RightWareEdit"))
			{
				_DsMain.Tables["RightWareEdit"].Rows.Clear();
				_DsMain.Tables["RightWareEdit"].Merge(mslWarehouseEdit.List2Table);
			}
			//所属组
			DataTable dt = (DataTable)this.dgGroup.DataSource;
			DataRow dr1 = null;
			// Only ticked permission groups become RightGroup rows, holding just GroupID. Rows
			// that BinderGroup deleted are excluded by Select.
			DataRow[] drs = dt.Select("Select = 1");
			_DsMain.Tables["RightGroup"].Rows.Clear();
			foreach (DataRow dr2 in drs)
			{
				dr1 = _DsMain.Tables["RightGroup"].NewRow();
				_DsMain.Tables["RightGroup"].Rows.Add(dr1);
				dr1["GroupID"] = dr2["GroupID"];
			}

            // Channel-scope rows are rebuilt last.
            SetBillDataOfChannelGroup();
		}

        //生成一个新的rightchannelgroup的数据集
        private void SetBillDataOfChannelGroup()
        {            
            // Posts any pending tick before reading the grid's table.
            this.gvChannelGroup.PostEditor();

            DataTable dtChannelGroup = (DataTable)this.dgvChannelGroup.DataSource;

            // The table is cleared before the null check, so a grid without a data source saves no
            // channel-scope rows.
            this._DsMain.Tables["RightChannelGroup"].Rows.Clear();

            if (dtChannelGroup == null) return;

            DataRow[] drs = dtChannelGroup.Select("Select = 1");
            foreach (DataRow dr in drs)
            {
                DataRow newdr = this._DsMain.Tables["RightChannelGroup"].NewRow();
                this._DsMain.Tables["RightChannelGroup"].Rows.Add(newdr);

                newdr["GroupID"] = dr["GroupID"];
                // Each row gets _UserNo, not the text in txtUserNo.
                newdr["UserNo"] = this._UserNo;
            }
        }

        /// <summary>
        /// Decides whether the allow lists may be edited: only when no channel-scope group is
        /// ticked. The current row is removed from a copy and its state is taken from currentSelect
        /// instead. BinderChannelGroup passes -1 and false to count the table as it is.
        /// </summary>
        private void SetControlEnabledBasisChannelGroup(DataTable dtChannelGroup, int currentIndex,bool currentSelect)
        {
            if (dtChannelGroup == null) return;

            DataTable dt = dtChannelGroup.Copy();
            if (currentIndex != -1)
            {
                // Example: rows A unticked, B unticked, C just ticked (index 2). The copy without
                // C has no ticked rows, but currentSelect is true, so currentEnabled is false and
                // every list is disabled.
                dt.Rows.RemoveAt(currentIndex); 
            }
            DataRow[] drs = dt.Select("Select = 1");                       

            // Enabled only if the current row is unticked and no other row is ticked. Both
            // branches below apply the same value to all nine lists.
            bool currentEnabled = (!currentSelect) && (!(drs.Length > 0));
            if (currentEnabled)
            {
                this.mslBrand.Enabled = currentEnabled;
                this.mslCompany.Enabled = currentEnabled;
                this.mslCustomer.Enabled = currentEnabled;
                this.mslCustomerEdit.Enabled = currentEnabled;
                this.mslWarehouse.Enabled = currentEnabled;
                this.mslWarehouseEdit.Enabled = currentEnabled; 
                this.mslSupplier.Enabled = currentEnabled;
                this.mslCostAccount.Enabled = currentEnabled;
                this.mslCostAccountEdit.Enabled = currentEnabled;                
                
            }
            else
            {
                this.mslBrand.Enabled = currentEnabled;
                this.mslCompany.Enabled = currentEnabled;
                this.mslCustomer.Enabled = currentEnabled;
                this.mslCustomerEdit.Enabled = currentEnabled;
                this.mslWarehouse.Enabled = currentEnabled;
                this.mslWarehouseEdit.Enabled = currentEnabled;
                this.mslSupplier.Enabled = currentEnabled;
                this.mslCostAccountEdit.Enabled = currentEnabled;
                this.mslCostAccount.Enabled = currentEnabled;                              
            }
            // Stored so that SetControl keeps the same decision later.
            this.isEnabledBasisChannelGroup = currentEnabled;
        }
		#endregion
		#region 刷新数据
		/// <summary>
		/// 刷新数据
		/// </summary>
		/// <param name="id"></param>
		public void DisplayData(string id)
		{
			// Loads the user's rights. If there is no Right row, the form is cleared and _DsMain
			// stays as the empty set, which Add relies on for its table layout.
			_DsMain = Torvoza.Fgs.Agent.Right.SelectByUserNo(id);
			// Constraint checks are turned off so the merges and edits below do not fail on keys
			// or required columns.
			_DsMain.EnforceConstraints = false;
			DataRow dr;
			if (_DsMain.Tables[0].Rows.Count > 0)
			{
				dr = _DsMain.Tables[0].Rows[0];
			}
			else
			{
				// With no user row, the group grids and lists keep whatever they showed before
				// ClearUI.
				ClearUI();
				return;
			}
			txtDescription.Text = GenericObject.ConvertToString(dr["Description"]);
			txtMobileTel.Text = GenericObject.ConvertToString(dr["MobileTel"]);
			txtPassword.Text = GenericObject.ConvertToString(dr["Password"]);
			txtPassword2.Text = GenericObject.ConvertToString(dr["Password"]);
			txtUserName.Text = GenericObject.ConvertToString(dr["UserName"]);
			txtUserNo.Text = GenericObject.ConvertToString(dr["UserNo"]);
			chkLock.Checked = GenericObject.ConvertToBoolean(dr["Lock"]);
			chkOverCredit.Checked = GenericObject.ConvertToBoolean(dr["OverCredit"]);
			chkIsAdmin.Checked = GenericObject.ConvertToBoolean(dr["IsAdmin"]);
			chkShutOut.Checked = GenericObject.ConvertToBoolean(dr["ShutOut"]);
			chkSuperPower.Checked = GenericObject.ConvertToBoolean(dr["SuperPower"]);
			chkTranSet.Checked = GenericObject.ConvertToBoolean(dr["TranSet"]);
			chkUnPosted.Checked = GenericObject.ConvertToBoolean(dr["UnPosted"]);
			cboMobileTelType.Text = GenericObject.ConvertToString(dr["MobileTelType"]);
            this.cboRegion.Text = GenericObject.ConvertToString(dr["Region"]);
			txtRebate.Text = GenericObject.ConvertToString(dr["Rebate"]);
			bteCustomer_ID.Text = GenericObject.ConvertToString(dr["CustomerID"]);
			// Agent and company are shown as "ID/abbreviation", or blank when the ID is empty.
			bteAgentNo.Text = GenericObject.ConvertToString(dr["ChannelID"]) == "" ? "" : GenericObject.ConvertToString(dr["ChannelID"]) + "/" + GenericObject.ConvertToString(dr["ChannelAbv"]);
			bteCompany.Text = GenericObject.ConvertToString(dr["Company_ID"]) == "" ? "" : GenericObject.ConvertToString(dr["Company_ID"]) + "/" + GenericObject.ConvertToString(dr["CompanyAbv"]);
			bteOrganizationID.Text = GenericObject.ConvertToString(dr["OrganizationID"]) == "" ? "" : GenericObject.ConvertToString(dr["Organization"]);
            // The organization GUID is kept in the OrganizationID field for SetBillData and the
            // IsEdit test below. Guid.Empty means none.
            if (GenericObject.ConvertToString(dr["OrganizationID"]) != "")
                OrganizationID = new Guid(dr["OrganizationID"].ToString());
            else
            {
                OrganizationID = Guid.Empty;
            }
			if (dr["LockDate"] != DBNull.Value)
			{
				deLockDate.DateTime = Convert.ToDateTime(dr["LockDate"]);
			}
			else
			{
				deLockDate.Text = "";
			}

			// The group grids are marked before the lists. BinderChannelGroup also sets
			// isEnabledBasisChannelGroup, and the SetControl call that follows in ButtonsClick
			// then relies on it.
			BinderGroup();

            BinderChannelGroup();

			//仓库与渠道权限
			BinderWarehouseAndCustomer();
			//公司权限
			mslCompany.Reset();

			mslCompany.List2Table.Rows.Clear();
			mslCompany.List2Table.Merge(_DsMain.Tables["RightCompany"]);
			// Merge adds the source's UserNo column to List2Table because the missing schema is
			// added by default; that column is removed again here. The same pattern is repeated
			// for each list below.
			mslCompany.List2Table.Columns.Remove("UserNo");

			//品牌权限
			mslBrand.Reset();

			mslBrand.List2Table.Rows.Clear();
			mslBrand.List2Table.Merge(_DsMain.Tables["RightBrand"]);
			mslBrand.List2Table.Columns.Remove("UserNo");

			//供应商权限
			mslSupplier.Reset();
			mslSupplier.List2Table.Rows.Clear();
			mslSupplier.List2Table.Merge(_DsMain.Tables["RightSupply"]);
			mslSupplier.List2Table.Columns.Remove("UserNo");


            //成本户口权限
            mslCostAccount.Reset();
            mslCostAccount.List2Table.Rows.Clear();
            mslCostAccount.List2Table.Merge(_DsMain.Tables["RightCostAccount"]);
            mslCostAccount.List2Table.Columns.Remove("UserNo");

            //成本户口权限（编辑）
            mslCostAccountEdit.Reset();
            mslCostAccountEdit.List2Table.Rows.Clear();
            mslCostAccountEdit.List2Table.Merge(_DsMain.Tables["RightCostAccountEdit"]);
            mslCostAccountEdit.List2Table.Columns.Remove("UserNo");

			// For a non-super-administrator, an admin user in the same organization as the
			// logged-in user becomes not editable. The test compares the organization string with
			// the GUID's default text form. For a super administrator IsEdit is left unchanged.
			if (!BusinessCommon.IsSuperAdministrator(GlobalObject.UserID))
			{
				if (chkIsAdmin.Checked && GlobalObject.OrganizationID.Equals(OrganizationID.ToString()))
				{
					this.IsEdit = false;
				}
				else
				{
					this.IsEdit = true;
				}
			}
		}
		/// <summary>
		/// 绑定客户与仓库
		/// </summary>
		private void BinderWarehouseAndCustomer()
		{
			// Rebuilds both warehouse candidate lists, then places the saved rights on their
			// chosen side.
			InitWarehouse();

			mslWarehouse.Reset();
			mslWarehouse.List2Table.Rows.Clear();
			mslWarehouse.List2Table.Merge(_DsMain.Tables["RightWare"]);
			mslWarehouse.List2Table.Columns.Remove("UserNo");
			if (_DsMain.Tables.Contains("RightWareEdit"))
			{
				mslWarehouseEdit.Reset();
				mslWarehouseEdit.List2Table.Rows.Clear();
				mslWarehouseEdit.List2Table.Merge(_DsMain.Tables["RightWareEdit"]);
				mslWarehouseEdit.List2Table.Columns.Remove("UserNo");
			}
			else
			{
				// Without RightWareEdit in the loaded set, the edit tab is hidden. The same
				// applies to RightCustEdit below.
				tpWarehouseEdit.PageVisible = false;
			}

			#region 初始化渠道
            Cusfilter.CleanFilter();
            mslCustomer.SelectProperties.UnSelectAll();            
            // The filter is cleared and all items unselected before the saved rows are selected by
            // Customer_ID.
            mslCustomer.SelectProperties.SetSelectData(_DsMain.Tables["RightCust"], "Customer_ID");           

			if (_DsMain.Tables.Contains("RightCustEdit"))
			{
                Cusfilter2.CleanFilter();
                mslCustomerEdit.SelectProperties.UnSelectAll();
				mslCustomerEdit.SelectProperties.SetSelectData(_DsMain.Tables["RightCustEdit"], "Customer_ID");
			}
			else
			{
				tpCustomerEdit.PageVisible = false;
			}

			#endregion
		}

		/// <summary>
		/// Ticks the permission groups the displayed user belongs to. A super administrator sees
		/// every group and only the ticks change.
		/// </summary>
		private void BinderGroup()
		{
			DataTable dt = (DataTable)this.dgGroup.DataSource;
			DataRow dr = null;
			if (BusinessCommon.IsSuperAdministrator(GlobalObject.UserID))//是：超级管理员
			{
				if (dt != null)
				{
					foreach (DataRow drRight in dt.Rows)
					{
						dr = GenericObject.GetDataRowByDataTableSelect(_DsMain.Tables["RightGroup"],
							string.Format("GroupID = '{0}'", GenericObject.ConvertToString(drRight["GroupID"])));
						if (dr != null)
						{
							drRight["Select"] = true;
						}
						else
						{
							drRight["Select"] = false;
						}
					}
				}
			}
			else//否：非超级管理员
			{
				//说明登入人员没有权限组
				for (int i = dt.Rows.Count - 1; i >= 0; i--)
				{
					// Runs backwards because deleting a row that was added in this session removes
					// it from the collection, and deleting a loaded row only marks it Deleted;
					// both are skipped safely.
					if (dt.Rows[i].RowState == DataRowState.Deleted)
						continue;
					// For non-super-administrators, groups without an OrganizationID are removed
					// and the others are unticked.
					if (GenericObject.ConvertToString(dt.Rows[i]["OrganizationID"]) == "")
					{
						dt.Rows[i].Delete();
						continue;
					}
					dt.Rows[i]["Select"] = false;
				}
				// In Add mode no saved groups are re-ticked.
				if (_BillState != ObjectState.Add)
				{
					foreach (DataRow drR in _DsMain.Tables["RightGroup"].Rows)
					{
						DataRow drRow=GenericCommon.GetDataRowByDataTableSelect(dt,string.Format("GroupID = '{0}'", drR["GroupID"]));
						if (drRow == null)
						{
							// A saved group missing from the logged-in user's list is appended and
							// ticked. Without this, SetBillData, which rebuilds RightGroup from
							// ticked rows, would drop that membership on save.
							dr = dt.NewRow();
							dt.Rows.Add(dr);
							dr["GroupID"] = GenericObject.ConvertToString(drR["GroupID"]);
							dr["GroupName"] = GenericObject.ConvertToString(drR["GroupName"]);
							dr["Select"] = true;
						}
						else
						{
							drRow["Select"] = true;
						}
					}
				}
			}
		}

        /// <summary>
        /// Marks channel-scope groups with the same rules as BinderGroup, then recomputes whether
        /// the allow lists may be edited.
        /// </summary>
        private void BinderChannelGroup()
        {            
            DataTable dt = (DataTable)this.dgvChannelGroup.DataSource;
            DataRow dr = null;
            if (BusinessCommon.IsSuperAdministrator(GlobalObject.UserID))//是：超级管理员
            {
                if (dt != null)
                {
                    foreach (DataRow drChannelGroup in dt.Rows)
                    {
                        dr = GenericObject.GetDataRowByDataTableSelect(_DsMain.Tables["RightChannelGroup"],
                            string.Format("GroupID = '{0}'", GenericObject.ConvertToString(drChannelGroup["GroupID"])));
                        if (dr != null)// 如果存在，则对勾勾进行选择
                        {
                            drChannelGroup["Select"] = true;
                        }
                        else    // 如果不存在，则对勾勾清除
                        {
                            drChannelGroup["Select"] = false;
                        }
                    }
                }
            }
            else//否：非超级管理员
            {
                //说明登入人员没有权限组
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {                    
                    if (dt.Rows[i].RowState == DataRowState.Deleted)
                        continue;
                    if (GenericObject.ConvertToString(dt.Rows[i]["OrganizationID"]) == "")
                    {
                        dt.Rows[i].Delete();
                        continue;
                    }                   
                    dt.Rows[i]["Select"] = false;
                }
                if (_BillState != ObjectState.Add)
                {
                    foreach (DataRow drRightChannelGroup in _DsMain.Tables["RightChannelGroup"].Rows)
                    {
                        dr = GenericCommon.GetDataRowByDataTableSelect(dt, string.Format("GroupID = '{0}'", drRightChannelGroup["GroupID"]));
                        if (dr != null)
                            dr["Select"] = true;
                        else
                        {
                            dr = dt.NewRow();
                            dt.Rows.Add(dr);
                            dr["GroupID"] = GenericObject.ConvertToString(drRightChannelGroup["GroupID"]);
                            dr["GroupName"] = GenericObject.ConvertToString(drRightChannelGroup["GroupName"]);
                            dr["Select"] = true;
                        }
                    }
                }
            }

            // With index -1 every ticked row counts. For example, one saved group ticked means the
            // lists are disabled.
            this.SetControlEnabledBasisChannelGroup(dt, -1, false);
        }
		#endregion

		#region 删除
		/// <summary>
		/// 删除方法
		/// </summary>
		private void ButtonDeleteMethod()
		{
            // Deletes by the trimmed user number shown.
            Torvoza.Fgs.Agent.Right.Delete(txtUserNo.Text.Trim());
		}
		#endregion

		#region 处理按键相应操作
		//处理按键相应操作
		/// <summary>
		/// 处理数据条件查找面板上的各按钮
		/// </summary>
		/// <param name="button"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
		{
			bool bolResult = true;
			// The base handler runs before this form's handling of the button.
			base.ButtonsClick(button, e);

			switch (button.ButtonName)
			{
				case "Display":
					// The user number arrives in ObjectEventArgs. Controls are locked after
					// display, which also overrides any enabling done by BinderChannelGroup.
					_BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.View;
					_UserNo = (string)((ObjectEventArgs)e).ObjectDorvitec;
					DisplayData(_UserNo);
					((BvipShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
					SetControl(false);
					break;
				case "Add":
					// The mode is set to Add before DisplayData so that the Binder methods skip
					// re-ticking saved groups.
					_BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Add;
					((BvipShopButtonTools)this[ToolsPosition.Top]).IsReset = false;
					// The logged-in user's record is loaded only to get a DataSet with the right
					// tables. ClearUI and the table clears below then empty it.
					_UserNo = Dorvitec.Generic.GlobalDorvitec.StaticUserID;
					if (_DsMain != null)
					{
						_DsMain.Tables["RightGroup"].Clear();
                        _DsMain.Tables["RightChannelGroup"].Clear();						
					}
					DisplayData(_UserNo);
					SetControl(true);
					ClearUI();
					// The right tables are emptied so that a save starts from the chosen lists
					// only.
					_DsMain.Tables["RightCompany"].Clear();
					_DsMain.Tables["RightCust"].Clear();
					_DsMain.Tables["RightBrand"].Clear();
					_DsMain.Tables["RightWare"].Clear();
					_DsMain.Tables["RightSupply"].Clear();
					foreach (DataRow dr in ((DataTable)this.dgGroup.DataSource).Rows)
					{
						dr["Select"] = false;
					}
					cboMobileTelType.SelectedIndex = 0;
					// A new user defaults to a rebate of 1.
					txtRebate.Text = "1";
					txtUserNo.Focus();
					// In agent mode the agent field is prefilled with the current channel as
					// "ID/abbreviation" when the lookup returns a row.
					if (Dorvitec.Generic.GlobalDorvitec.IsAgentMode)
					{
						DataTable dtTemp = Torvoza.Fgs.Agent.Customer.SelectData(Dorvitec.Generic.GlobalDorvitec.ChannelID, "Abbrev");
						if(dtTemp != null && dtTemp.Rows.Count > 0)
						{
						bteAgentNo.Text = Dorvitec.Generic.GlobalDorvitec.ChannelID + "/" + GenericObject.ConvertToString(dtTemp.Rows[0][0]);
						}
					}
					break;
				case "Modify":
					// SetControl sees Edit here, so a protected user keeps only the five basic
					// fields editable.
					_BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Edit;
					SetControl(true);
					// The user number is the key, so it cannot change while editing.
					this.txtUserNo.Enabled = false;
                    // The super administrator cannot have an organization, matching the save
                    // check.
                    if (Torvoza.Eip.BusinessCommon.IsSuperAdministrator(this.txtUserNo.Text.Trim()))
                    {
                        this.bteOrganizationID.Enabled = false;
                    }
					((BvipShopButtonTools)this[ToolsPosition.Top]).IsReset = false;
					break;
				case "Delete":
					// Deleting asks for confirmation. On Yes the trimmed user number and its field
					// name are put into BillOperateEventArgs, and the form is cleared. On No the
					// handler returns false.
					if (Utility.ShowMessage("请确认是否删除", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
						== DialogResult.Yes)
					{
						((BvipShopButtonTools)this[ToolsPosition.Top]).IsReset = true;
						((BillOperateEventArgs)e).BillID = txtUserNo.Text.Trim();
						((BillOperateEventArgs)e).BillIDFieldName = "UserNo";
						ButtonDeleteMethod();
						ClearUI();
					}
					else
					{
						bolResult = false;
					}
					break;
				case "Save":
					// Controls are locked only after a successful save; a failed validation
					// returns false and leaves them editable.
					bolResult = ButtonSaveMethod();
					if (bolResult)
					{
						Utility.ShowMessage("保存成功", "提示信息");
						SetControl(false);
					}
					else
					{
						bolResult = false;
					}
					break;
				case "Reset":
					// After confirmation, the mode goes back to View and the record named in the
					// number box is reloaded, discarding edits.
					if (Utility.ShowMessage("请确认是否撤消", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
						== DialogResult.Yes)
					{
						((BvipShopButtonTools)this[ToolsPosition.Top]).IsReset = true;
						_BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.View;
						DisplayData(txtUserNo.Text);
						SetControl(false);
					}
					else
					{
						bolResult = false;
					}
					break;
				case "RightSetting":
                    ShowSettingForm();
					break;
				case "Copy":
					// Loads the rights of the user chosen in the dialog, then restores the number
					// and name that were shown. A later save writes those rights with the original
					// number.
					_OldUserNo = txtUserNo.Text;
					_OldUserName = txtUserName.Text;
					RightCopyForm f = new RightCopyForm();
					if (f.ShowDialog() == DialogResult.OK)
					{
						_UserNo = f.NewUserNo;
						// _UserNo now names the source user, so channel-scope rows built on save
						// carry that number.
						DisplayData(_UserNo);
						txtUserName.Text = _OldUserName;
						txtUserNo.Text = _OldUserNo;
					}
					f.Dispose();
					break;
				case "Close":
					MainConsole.Close();
					break;
				default:

					break;
			}

			return bolResult;
		}
		#endregion

		#region KeyDown
		public override void KeyDownFromConsole(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keys from the console are left unhandled by this form.
			e.Handled = false;
		}
		#endregion

		/// <summary>
		/// Keeps the lock date in step with the lock box and its enabled state.
		/// </summary>
		private void chkLock_CheckedChanged(object sender, System.EventArgs e)
		{
			deLockDate.Enabled = chkLock.Enabled && chkLock.Checked;
		}
		#region 弹出用户权限
		private void ShowSettingForm()
		{
		}

		#endregion

		/// <summary>
		/// Appends a row whose fieldName column holds 全部; every other column is left null.
		/// </summary>
		private void AddAllItem(DataTable dt, string fieldName)
		{
			DataRow dr = dt.NewRow();
			dt.Rows.Add(dr);
			dr[fieldName] = "全部";
		}

		/// <summary>
		/// An empty number is ignored. An existing number shows a message and takes focus back, but
		/// e.Cancel is not set.
		/// </summary>
		private void txtUserNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//validates
			if (String.IsNullOrEmpty(txtUserNo.Text.Trim()))
			{
				return;
			}
            if (Torvoza.Fgs.Agent.Right.Exists(txtUserNo.Text.Trim()))
			{
				XtraMessageBox.Show("该编号已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtUserNo.Focus();
			}

		}

		/// <summary>
		/// Opens the customer dialog with the current value and writes back its Customer_ID
		/// whatever the dialog result.
		/// </summary>
		private void bteCustomer_ID_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			FromCustomer f = new FromCustomer();
			f.Customer_ID = bteCustomer_ID.Text;
			f.ShowDialog();
			bteCustomer_ID.Text = f.Customer_ID;
			f.Dispose();
		}

		/// <summary>
		/// Shows _DtCustomer in a filter dialog. On OK it stores the chosen row as
		/// "ID/abbreviation".
		/// </summary>
		private void bteAgentNo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			FormFilterTable f = new FormFilterTable();
			f.Language = Language;
			f.FormID = "SelectCustomerAgent";
			f.Text = "请选择一行数据";
			f.FilterFieldID = "Customer_ID";
			// Abbrev is renamed to Customer_Abv on the shared table itself, so later clicks skip
			// the rename and the read below finds the column.
			if (_DtCustomer.Columns.Contains("Abbrev"))
			{
				_DtCustomer.Columns["Abbrev"].ColumnName = "Customer_Abv";
			}
			f.FilterTable = _DtCustomer;
			if (f.ShowDialog() == DialogResult.OK)
			{
				DataRow dr = f.DataRowReturn;
				bteAgentNo.Text = dr["Customer_ID"].ToString().Trim() + "/" + dr["Customer_Abv"].ToString().Trim();
			}
            f.Close();
            f.Dispose();
		}

        /// <summary>
        /// A blank value is allowed. Otherwise the text is looked up in _DtCustomer; an unknown
        /// value shows a message and keeps focus, and a known one is replaced by the lookup result.
        /// </summary>
        private void bteAgentNo_Validated(object sender, System.EventArgs e)
        {
            if (bteAgentNo.Text.Trim() == "") return;

            string strName = GenericObject.GetTheName(_DtCustomer, bteAgentNo.Text);
            if (strName.Trim() == "")
            {
                Dorvitec.Common.Utility.ShowMessage(Dorvitec.Common.LanguageManager.GetLanguage("Common", "CtIDNotExists", Language), "");
                bteAgentNo.Focus();
                return;
            }
            bteAgentNo.Text = strName;
        }

		private void bteAgentNo_EditValueChanged(object sender, EventArgs e)
		{
			if (Dorvitec.Generic.GlobalDorvitec.IsAgentMode)//渠道模式Abv为bteAgentNo显示为编辑，不能设置EditValue属性
			{
			}
		}

		/// <summary>
		/// Shows the company list without 全部 and, on OK, stores "ID/abbreviation".
		/// </summary>
		private void bteCompany_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			FormFilterTable f = new FormFilterTable();
			f.Language = Language;
			f.FormID = "FtCompany";
			f.Text = GetCaption("Title1");
			f.FilterFieldID = "Company_ID";
			f.FilterTable = _DtCompany;
			if (f.ShowDialog() == DialogResult.OK)
			{
				DataRow dr = f.DataRowReturn;
				// Company_Abv resolves to the Company_abv column through the case-insensitive
				// fallback.
				bteCompany.Text = dr["Company_ID"].ToString().Trim() + "/" + dr["Company_Abv"].ToString().Trim();
			}
			f.Close();
			f.Dispose();
		}

        /// <summary>
        /// Same check as for the agent field, against _DtCompany.
        /// </summary>
        private void bteCompany_Validated(object sender, System.EventArgs e)
        {
            if (bteCompany.Text.Trim() == "") return;
            string strName = GenericObject.GetTheName(_DtCompany, bteCompany.Text);
            if (strName.Trim() == "")
            {
                Dorvitec.Common.Utility.ShowMessage("该公司编号不存在", "");
                bteCompany.Focus();
                return;
            }
            bteCompany.Text = strName;
        }

        /// <summary>
        /// GUID of the displayed user's organization. DisplayData and the picker set it,
        /// SetBillData saves it, and the IsEdit test compares it.
        /// </summary>
        Guid OrganizationID;
        private void bteOrganizationID_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            RightOrganizationForm f = new RightOrganizationForm(true);
            // When the logged-in user has an organization, the picker starts from it and this
            // replaces the displayed user's value even if the dialog is cancelled.
            if (!GlobalObject.OrganizationID.Equals(""))
            {
                OrganizationID = new Guid(GlobalObject.OrganizationID);
            }
            f.OrganizationID = OrganizationID;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // On OK both the GUID and the shown organization text are taken from the dialog.
                OrganizationID = f.OrganizationID;
                bteOrganizationID.Text = GenericObject.ConvertToString(f.Organization);
            }
            f.Dispose();
        }
	}
}

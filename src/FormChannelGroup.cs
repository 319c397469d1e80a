/*
 * Implements the editor screen for channel groups. It has a header with group number, name, agent
 * and organization, and a set of two-list picker controls for companies, brands, warehouses,
 * customers, suppliers, rep offices and cost accounts. On Load it reads the user's all-rights
 * table and fills each picker's source list (List1Table), sometimes with an extra 全部 row. It also
 * loads an empty dataset, which gives _DsMain the table schema that later steps need. Toolbar
 * clicks arrive in ButtonsClick: Display fills the pickers' List2Table through DisplayData, Add
 * and Modify unlock the editors, Save checks the input, copies the lists back in SetBillData and
 * calls ChannelGroup.Save, and Delete refuses a group that users still hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dorvitec.Windows;
using Dorvitec.Generic;
using Dorvitec.Common;
using Torvoza.Eip;
using Torvoza.Common;
using DevExpress.XtraEditors;
using Torvoza.Fgs.Agent;

namespace Dorvitec.AccessRight
{
    /// <summary>
    /// Hosted in a FormConsoleBase console, which supplies the language, the user and the Close
    /// that the Close button calls.
    /// </summary>
    public class FormChannelGroup : AreaWorkBase
    {
        /// <summary>
        /// ModuleID keys both the left lookup tool and the button toolbar, while ModuleName and
        /// FileName are written only into the operation log on Save and Delete.
        /// </summary>
        const string ModuleID = "ChannelGroupRight";
        const string ModuleName = "渠道范围组";
        const string FileName = "DorvitecAccessRight.dll";
        public static AreaWorkBase MyAreaWorkBase = null;
        BvipLookupGridTools _FindTools;


        /// <summary>
        /// The record shown or edited. Every DisplayData call replaces it, and SetBillData rewrites
        /// all of its tables before each save, so Add, CheckMaxLength and SetBillData expect its
        /// tables to exist.
        /// </summary>
        DataSet _DsMain;
        /// <summary>
        /// The group last chosen through Display. Add empties it, and the Delete branch re-reads
        /// with it after removing a record.
        /// </summary>
        string _GroupID = "";

        private Dorvitec.Windows.TabControlDorvitec tabControlDorvitec1;
        private DevExpress.XtraTab.XtraTabPage tpCompany;
        private GrivColor mslCompany;
        private DevExpress.XtraTab.XtraTabPage tpBrand;
        private GrivColor mslBrand;
        private DevExpress.XtraTab.XtraTabPage tpWarehouse;
        private GrivColor mslWarehouse;
        private DevExpress.XtraTab.XtraTabPage tpCustomer;
        private GrivColor mslCustomer;
        private DevExpress.XtraTab.XtraTabPage tpSupply;
        private GrivColor mslSupplier;
        private DevExpress.XtraTab.XtraTabPage tpWarehouseEdit;
        private DevExpress.XtraTab.XtraTabPage tpCustomerEdit;
        private GrivColor mslWarehouseEdit;
        private GrivColor mslCustomerEdit;
        private DevExpress.XtraTab.XtraTabPage tpChannelGroupInfo;
        private TextEdit txtChannelGroupName;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblNo;
        private TextEdit txtNo;
        private DevExpress.XtraTab.XtraTabPage tpRepOffice;
        private GrivColor mslRepOffice;
        private DevExpress.XtraEditors.ButtonEdit bteAgentNo;
        private DevExpress.XtraTab.XtraTabPage tpCostAccount;
        private GrivColor mslCostAccount;
        private DevExpress.XtraTab.XtraTabPage tpCostAccountEdit;
        private GrivColor mslCostAccountEdit;
        WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();

        WebServiceDorvitecModule wsDorvitecModule = new WebServiceDorvitecModule();
        Dictionary dictionary = new Dictionary();
        private LabelDorvitec labelDorvitec11;
        private TextEdit txtOrganizationID;
        /// <summary>
        /// Set to ReadyToDisplay, New or Edit by the Display, Add and Modify buttons.
        /// </summary>
        Dorvitec.Generic.WsDorvitecModule.ObjectState _BillState =
            Dorvitec.Generic.WsDorvitecModule.ObjectState.ReadyToDisplay;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters: the controls must exist before tools are registered, and MainConsole must
        /// be set before LoadThisWorkToFrame reads its language. SetControl(false) keeps the screen
        /// read-only until Add or Modify.
        /// </summary>
        public FormChannelGroup(FormConsoleBase parentForm)
        {
            InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControl(false);
        }

        /// <summary>
        /// 窗口初始化，需要登记到母窗口
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            // Any failure while registering tools is shown to the user and swallowed, so the form
            // still opens, possibly without its toolbars.
            try
            {
                this.Language = MainConsole.globalDorvitec.LanguageID;
               
                // Old tools are cleared first, so the lookup and button bar registered below
                // replace what the frame held instead of adding to it.
                this.ClearWorkTools();
                //资料锁定和解锁
                _FindTools = new BvipLookupGridTools(this, ModuleID);
                // WorkType ChannelGroup selects which kind of record the left lookup lists.
                _FindTools.WorkType = "ChannelGroup";
                this[ToolsPosition.Left] = _FindTools;

                //添加按钮时, 必须先清空原来定义的按钮
                this[ToolsPosition.Button] = new Dorvitec.Pos.BvipShopButtonTools(this, ModuleID);
                this.LoadWorkTools();
            }
            catch (Exception ex)
            {
                ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
        }

        private void FormChannelGroup_Load(object sender, EventArgs e)
        {
            // On first load _GroupID is still empty, so this reads a dataset with no header row.
            // DisplayData then only clears the UI, but _DsMain gains the schema that Add,
            // CheckMaxLength and SetBillData use.
            if (_DsMain == null)
            {
                DisplayData(_GroupID);
            }

            // ClearUI runs after DisplayData, so anything the first display wrote into the editors
            // is wiped before the source lists are filled.
            ClearUI();
            SetControl(false);
            // Must be read before the Init calls below, because most of them look up a row here by
            // TableName to decide whether to append the 全部 entry.
            _DtHaveAllRight = Torvoza.Fgs.Agent.Right.GetUserAllRight(GlobalObject.UserID).Tables[0];
            
            InitCompany();
            InitBrand();
            InitCustomer();
            InitSupplier();
            InitWarehouse();
            InitRepOffice();

            // Fills the _DtCustomer cache now, so bteAgentNo_Validated has a list to match against
            // even before the picker dialog is opened.
            InitAgentCustomer();
            InitCostAccount();
            // Both pages are hidden unconditionally after their pickers were filled. DisplayData
            // may also hide the rep-office page when the dataset has no rep-office table.
            tpRepOffice.PageVisible = false;
            this.tpCompany.PageVisible = false;
        }

        //初始化公司窗体
        private void InitCompany()
        {
            // The company list arrives with more columns than needed; the loop below keeps only
            // ID, abbreviation and name.
            DataTable dt = BusinessCommon.GetCompanyList(GlobalObject.UserID, null, true);
            if (wsDorvitecModule.ReturnID < 0)
            {
                XtraMessageBox.Show(wsDorvitecModule.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Walks backwards so a removal does not shift the columns still to be checked.
            // Example: with columns A, Company_ID, B, removing B at index 2 leaves indexes 0 and 1
            // unchanged for the next steps.
            for (int i = dt.Columns.Count - 1; i >= 0; i--)
            {
                DataColumn dc = dt.Columns[i];
                if (dc.ColumnName.Trim().Equals("Company_ID", StringComparison.OrdinalIgnoreCase) ||
                    dc.ColumnName.Trim().Equals("Company_Abv", StringComparison.OrdinalIgnoreCase) ||
                    dc.ColumnName.Trim().Equals("Company_Na", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                dt.Columns.Remove(dc);
            }
            dt.Columns["Company_ID"].ColumnName = "Company_ID";
            // The abbreviation column is renamed to Company_abv, the spelling the caption lines
            // below use.
            dt.Columns["Company_Abv"].ColumnName = "Company_abv";
            dt.Columns["Company_Na"].ColumnName = "Company_Na";

            // The 全部 row is offered only when no channel ID is set for the session and the user
            // holds the RightCompany all-right.
            if (string.IsNullOrEmpty(GlobalDorvitec.ChannelID))
            {
                DataRow dr = GenericCommon.GetDataRowByDataTableSelect(_DtHaveAllRight, "TableName ='RightCompany'");
                if (GenericObject.ConvertToBoolean(dr["HaveAllRight"]))  AddAllItem(dt, "Company_ID");
            }

            mslCompany.List1Table = dt;
            mslCompany.InitData();

            mslCompany.gridView1.Columns["Company_ID"].Caption = "公司编号";
            mslCompany.gridView1.Columns["Company_abv"].Caption = "公司简称";
            mslCompany.gridView1.Columns["Company_Na"].Caption = "公司名称";
            mslCompany.gridView2.Columns["Company_ID"].Caption = "公司编号";
            mslCompany.gridView2.Columns["Company_abv"].Caption = "公司简称";
            mslCompany.gridView2.Columns["Company_Na"].Caption = "公司名称";
        }


        //初始化客户窗体
        private void InitCustomer()
        {
            // Two lists are read: with false as the second argument for the plain customer page,
            // and with true for the edit page.
            DataTable dt = BusinessCommon.GetCustomerList(GlobalObject.UserID, false, null, true);

            DataTable dtChannel = BusinessCommon.GetCustomerList(GlobalObject.UserID, true, null, true);

            // Both lists are copied into fresh three-column tables so the two pickers get the same
            // schema whatever else the source returns. Clone copies the columns without any rows.
            DataTable dtTmp = new DataTable();
            dtTmp.Columns.Add("Customer_ID", typeof(string));
            dtTmp.Columns.Add("Abbrev", typeof(string));
            dtTmp.Columns.Add("Customer_na", typeof(string));

            DataTable dtChannelTmp = dtTmp.Clone();

            DataRow dr,drNew,drChannelNew;

            foreach (DataRow row in dt.Rows)
            {
                dr = row;
                drNew = dtTmp.NewRow();
                dtTmp.Rows.Add(drNew);
                // Each row is added first and then filled. Writing Customer_Na reaches the
                // Customer_na column because DataTable column lookup falls back to a
                // case-insensitive match.
                drNew["Customer_ID"] = dr["Customer_ID"];
                drNew["Customer_Na"] = dr["Customer_Na"];
                drNew["Abbrev"] = dr["Abbrev"];
            }

            foreach (DataRow row in dtChannel.Rows)
            {
                dr = row;
                drChannelNew = dtChannelTmp.NewRow();
                dtChannelTmp.Rows.Add(drChannelNew);
                drChannelNew["Customer_ID"] = dr["Customer_ID"];
                drChannelNew["Customer_Na"] = dr["Customer_Na"];
                drChannelNew["Abbrev"] = dr["Abbrev"];
            }

            // In agent mode neither customer list gets 全部. Otherwise each list checks its own
            // right: RightCust for the plain list and RightCustEdit for the edit list.
            if (!GlobalDorvitec.IsAgentMode)
            {
                dr = GenericCommon.GetDataRowByDataTableSelect(_DtHaveAllRight, "TableName = 'RightCust' ");
                if (GenericObject.ConvertToBoolean(dr["HaveAllRight"]))  AddAllItem(dtTmp, "Customer_ID");

                dr = GenericCommon.GetDataRowByDataTableSelect(_DtHaveAllRight, "TableName = 'RightCustEdit' ");
                if (GenericObject.ConvertToBoolean(dr["HaveAllRight"]))  AddAllItem(dtChannelTmp, "Customer_ID");

            }
            
            mslCustomer.List1Table = dtTmp;
            mslCustomer.InitData();

            mslCustomerEdit.List1Table = dtChannelTmp;
            mslCustomerEdit.InitData();

            mslCustomer.gridView1.Columns["Customer_ID"].Caption = "渠道编号";
            mslCustomer.gridView1.Columns["Customer_na"].Caption = "渠道名称";
            mslCustomer.gridView1.Columns["Abbrev"].Caption = "渠道简称";

            mslCustomer.gridView2.Columns["Customer_ID"].Caption = "渠道编号";
            mslCustomer.gridView2.Columns["Customer_na"].Caption = "渠道名称";
            mslCustomer.gridView2.Columns["Abbrev"].Caption = "渠道简称";

            mslCustomerEdit.gridView1.Columns["Customer_ID"].Caption = "渠道编号";
            mslCustomerEdit.gridView1.Columns["Customer_na"].Caption = "渠道名称";
            mslCustomerEdit.gridView1.Columns["Abbrev"].Caption = "渠道简称";

            mslCustomerEdit.gridView2.Columns["Customer_ID"].Caption = "渠道编号";
            mslCustomerEdit.gridView2.Columns["Customer_na"].Caption = "渠道名称";
            mslCustomerEdit.gridView2.Columns["Abbrev"].Caption = "渠道简称";
        }

        //初始化品牌窗体
        private void InitBrand()
        {
            // Brands arrive as a string array from the web service. A negative ReturnID shows a
            // warning and leaves the brand picker unfilled.
            string[] brands = wsDorvitecGeneric.GetBrandListByUser(GlobalObject.UserID);
            if (wsDorvitecGeneric.ReturnID < 0)
            {
                XtraMessageBox.Show(wsDorvitecGeneric.ReturnMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataRow dr = null;
            DataTable dt = new DataTable();
            dt.Columns.Add("Brand", typeof(string));
            // A null array yields an empty table, which still receives the 全部 row below.
            if (brands != null)
            {
                foreach (string brand in brands)
                {
                    dr = dt.NewRow();
                    dt.Rows.Add(dr);
                    dr["Brand"] = brand;
                }
            }

            // Unlike the other lists, brands always get 全部, with no all-rights lookup.
            AddAllItem(dt, "Brand");

            mslBrand.List1Table = dt;
            mslBrand.InitData();
            this.mslBrand.gridView1.Columns["Brand"].Caption = "品牌";
            this.mslBrand.gridView2.Columns["Brand"].Caption = "品牌";
        }
       
        //初始化供应商窗体
        private void InitSupplier()
        {
            DataTable dtSupply = new DataTable("Supply");
            dtSupply.Columns.Add("Supply_No", typeof(string));
            dtSupply.Columns.Add("Supply_Na", typeof(string));
            dtSupply.Columns.Add("Supply_Abv", typeof(string));

            DataTable dt = BusinessCommon.GetSupplierList(GlobalObject.UserID, false, null, true);
            // A null supplier list leaves a table holding at most the optional 全部 row.
            if (dt != null)
            {
                DataRow drSupply;
                foreach (DataRow dr in dt.Rows)
                {
                    drSupply = dtSupply.NewRow();
                    dtSupply.Rows.Add(drSupply);
                    drSupply["Supply_No"] = dr["Supply_No"];
                    drSupply["Supply_na"] = dr["Supply_Na"];
                    drSupply["Supply_Abv"] = dr["Supply_Abv"];
                }
            }

            // RightSupply is checked in agent mode as well, unlike the customer and warehouse
            // lists.
            DataRow dr2 = GenericCommon.GetDataRowByDataTableSelect(_DtHaveAllRight, "TableName = 'RightSupply' ");
            if (GenericObject.ConvertToBoolean(dr2["HaveAllRight"]))  AddAllItem(dtSupply, "Supply_No");

            mslSupplier.List1Table = dtSupply;
            mslSupplier.InitData();

            mslSupplier.gridView1.Columns["Supply_No"].Caption = "供应商编号";
            mslSupplier.gridView1.Columns["Supply_Abv"].Caption = "供应商简称";
            mslSupplier.gridView1.Columns["Supply_Na"].Caption = "供应商名称";
            mslSupplier.gridView2.Columns["Supply_No"].Caption = "供应商编号";
            mslSupplier.gridView2.Columns["Supply_Abv"].Caption = "供应商简称";
            mslSupplier.gridView2.Columns["Supply_Na"].Caption = "供应商名称";
        }
        

        //初始化仓库窗体
        private void InitWarehouse()
        {
            DataTable dtWareTmp = new DataTable("Warehouse");
            dtWareTmp.Columns.Add("Warehouse_No", typeof(string));
            dtWareTmp.Columns.Add("Warehouse_Na", typeof(string));

            DataTable dtWareEditTmp = dtWareTmp.Clone();

            DataTable dt = BusinessCommon.GetWarehouseList(GlobalObject.UserID, false, null, true);
            DataTable dtAgent = BusinessCommon.GetWarehouseList(GlobalObject.UserID, true, null, true);

            DataRow drWare;

            // Surrounding spaces are trimmed from IDs and names as they are copied, so they reach
            // neither the picker nor, through SetBillData, the saved rows.
            foreach (DataRow dr in dt.Rows)
            {
                // Here each row is filled before it is added, the reverse of the customer loop;
                // either order works for a new row.
                drWare = dtWareTmp.NewRow();

                drWare["Warehouse_no"] = dr["Warehouse_no"].ToString().Trim();
                drWare["Warehouse_na"] = dr["Warehouse_Na"].ToString().Trim();
                dtWareTmp.Rows.Add(drWare);
            }


            foreach (DataRow dr in dtAgent.Rows)
            {
                drWare = dtWareEditTmp.NewRow();

                drWare["Warehouse_no"] = dr["Warehouse_no"].ToString().Trim();
                drWare["Warehouse_na"] = dr["Warehouse_Na"].ToString().Trim();
                dtWareEditTmp.Rows.Add(drWare);
            }

            // Same rule as the customers: no 全部 in agent mode, otherwise RightWare and
            // RightWareEdit are checked separately for the two lists.
            if (!GlobalDorvitec.IsAgentMode)
            {
                DataRow dr2 = GenericCommon.GetDataRowByDataTableSelect(_DtHaveAllRight, "TableName = 'RightWare' ");
                if (GenericObject.ConvertToBoolean(dr2["HaveAllRight"]))  AddAllItem(dtWareTmp, "Warehouse_No");

                dr2 = GenericCommon.GetDataRowByDataTableSelect(_DtHaveAllRight, "TableName = 'RightWareEdit' ");
                if (GenericObject.ConvertToBoolean(dr2["HaveAllRight"]))  AddAllItem(dtWareEditTmp, "Warehouse_No");
            }

            mslWarehouse.List1Table = dtWareTmp;
            mslWarehouse.InitData();

            mslWarehouseEdit.List1Table = dtWareEditTmp;
            mslWarehouseEdit.InitData();

            mslWarehouse.gridView1.Columns["Warehouse_No"].Caption = "仓库编号";
            mslWarehouse.gridView1.Columns["Warehouse_Na"].Caption = "仓库名称";
            mslWarehouse.gridView2.Columns["Warehouse_No"].Caption = "仓库编号";
            mslWarehouse.gridView2.Columns["Warehouse_Na"].Caption = "仓库名称";

            mslWarehouseEdit.gridView1.Columns["Warehouse_No"].Caption = "仓库编号";
            mslWarehouseEdit.gridView1.Columns["Warehouse_Na"].Caption = "仓库名称";
            mslWarehouseEdit.gridView2.Columns["Warehouse_No"].Caption = "仓库编号";
            mslWarehouseEdit.gridView2.Columns["Warehouse_Na"].Caption = "仓库名称";
        }

        //初始化办事处窗体
        private void InitRepOffice()
        {
            // The returned table is bound as it is, so it must already contain RepOffice_ID and
            // RepOffice_Abv for the captions below.
            DataTable dt = BusinessCommon.GetRepOfficeList(GlobalObject.UserID, null, true);
            DataRow dr = GenericCommon.GetDataRowByDataTableSelect(_DtHaveAllRight, "TableName = 'RightRepOffice' ");
            if (GenericObject.ConvertToBoolean(dr["HaveAllRight"]))  AddAllItem(dt, "RepOffice_ID");

            mslRepOffice.List1Table = dt;
            mslRepOffice.InitData();

            mslRepOffice.gridView1.Columns["RepOffice_ID"].Caption = "办事处编号";
            mslRepOffice.gridView1.Columns["RepOffice_Abv"].Caption = "办事处简称";
            mslRepOffice.gridView2.Columns["RepOffice_ID"].Caption = "办事处编号";
            mslRepOffice.gridView2.Columns["RepOffice_Abv"].Caption = "办事处简称";
        }
        

        #region "窗口控制逻辑"
        /// <summary>
        /// 清空窗口
        /// </summary>
        private void ClearUI()
        {
            // Blanks the header boxes and resets every picker except mslRepOffice, which
            // DisplayData resets itself when it has rep-office data.
            txtNo.Text = "";
            txtChannelGroupName.Text = "";
            bteAgentNo.Text = "";
            txtOrganizationID.Text = "";

            mslCompany.Reset();
            mslBrand.Reset();
            mslCustomer.Reset();
            mslSupplier.Reset();
            mslWarehouse.Reset();
            mslWarehouseEdit.Reset();
            mslCustomerEdit.Reset();
            mslCostAccount.Reset();
            mslCostAccountEdit.Reset();
        }

        /// <summary>
        /// 控制窗口中控件的可用状态
        /// </summary>
        private void SetControl(bool enabled)
        {
            // txtOrganizationID is never toggled here, so it stays disabled as InitializeComponent
            // set it. The Modify branch disables txtNo again right after calling this.
            txtNo.Enabled = enabled;
            txtChannelGroupName.Enabled = enabled;
            bteAgentNo.Enabled = enabled;
            mslBrand.Enabled = enabled;
            mslCompany.Enabled = enabled;
            mslCustomer.Enabled = enabled;
            mslSupplier.Enabled = enabled;
            mslWarehouse.Enabled = enabled;
            mslCustomerEdit.Enabled = enabled;
            mslWarehouseEdit.Enabled = enabled;

            mslRepOffice.Enabled = enabled;
            mslCostAccount.Enabled = enabled;
            mslCostAccountEdit.Enabled = enabled;
        }
        #endregion

        #region "按钮"
        /// <summary>
        /// 保存按钮事件
        /// </summary>
        private bool ButtonSaveMethod()
        {
            // Checks run in order: group number, then agent number, then byte lengths. The first
            // failure focuses the offending box and returns false, so ButtonsClick skips the log
            // and the success message.
            if (string.IsNullOrEmpty(txtNo.Text.Trim()))
            {
                XtraMessageBox.Show("渠道组编号不能不空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNo.Focus();
                return false;
            }
            // The agent number is required only when the session has a channel ID.
            if (!string.IsNullOrEmpty(GlobalDorvitec.ChannelID) && string.IsNullOrEmpty(bteAgentNo.Text.Trim()))
            {
                XtraMessageBox.Show("代理编号不能不空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                bteAgentNo.Focus();
                return false;
            }

            if (!CheckMaxLength()) return false;

            // SetBillData must run before Save because it rebuilds every table of _DsMain from the
            // editors. Save receives the trimmed number as the group key.
            SetBillData(_DsMain);
            ChannelGroup.Save(_DsMain,txtNo.Text.Trim());
            return true;
        }

        //检核栏位超过设定值
        private bool CheckMaxLength()
        {
            // Lengths are counted in bytes under Encoding.Default, the system ANSI code page, not
            // in characters. Example: on a code page with two-byte Chinese characters, a
            // six-character Chinese number takes 12 bytes and fails a MaxLength of 10.
            if (Encoding.Default.GetByteCount(txtNo.Text) > _DsMain.Tables["ChannelGroup"].Columns["GroupID"].MaxLength)
            {
                // On failure the editor's own MaxLength is set to the column limit, so from then
                // on it also caps typing by character count.
                txtNo.Properties.MaxLength = _DsMain.Tables["ChannelGroup"].Columns["GroupID"].MaxLength;
                txtNo.Focus();
                XtraMessageBox.Show("该栏位超出了最大长度", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (Encoding.Default.GetByteCount(txtChannelGroupName.Text) > _DsMain.Tables["ChannelGroup"].Columns["GroupName"].MaxLength)
            {
                txtChannelGroupName.Properties.MaxLength = _DsMain.Tables["ChannelGroup"].Columns["GroupName"].MaxLength;
                txtChannelGroupName.Focus();
                XtraMessageBox.Show("该栏位超出了最大长度", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Only the ID before the '/' in the 'ID/abbrev' display text is measured, which is the
            // part SetBillData stores.
            if (Encoding.Default.GetByteCount(GenericObject.SplitID(bteAgentNo.Text, "/")) > _DsMain.Tables["ChannelGroup"].Columns["ChannelID"].MaxLength)
            {
                bteAgentNo.Properties.MaxLength = _DsMain.Tables["ChannelGroup"].Columns["ChannelID"].MaxLength;
                bteAgentNo.Focus();
                XtraMessageBox.Show("该栏位超出了最大长度", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        
        /// <summary>
        /// 设定资料表的各栏位资料
        /// </summary>
        /// <param name="ds">资料源</param>
        private void SetBillData(DataSet ds)
        {
            // The header table always ends with exactly one row built from the editors; any
            // earlier row is dropped, not updated.
            ds.Tables["ChannelGroup"].Rows.Clear();

            DataRow drGroup = ds.Tables["ChannelGroup"].NewRow();
            ds.Tables["ChannelGroup"].Rows.Add(drGroup);
            drGroup["GroupID"] = txtNo.Text;
            drGroup["GroupName"] = txtChannelGroupName.Text;
            drGroup["ChannelID"] = GenericObject.SplitID(bteAgentNo.Text, "/");

            // Organization columns are filled only when the session has an organization ID;
            // otherwise they keep the new row's defaults.
            if (!string.IsNullOrEmpty(GlobalObject.OrganizationID))
            {
                drGroup["OrganizationID"] = GlobalObject.OrganizationID;
                drGroup["Organization"] = GlobalObject.Organization;
            }

            //将下面表格更改过的数据，重新加入资料表
            //公司
            _DsMain.Tables["ChannelGroupCompany"].Rows.Clear();
            // Each child table is emptied and refilled with the picker's chosen rows, so the saved
            // set is exactly what the picker shows. Merge matches columns by name, which is why
            // DisplayData renames Abbrev and drops GroupID.
            _DsMain.Tables["ChannelGroupCompany"].Merge(mslCompany.List2Table);

            _DsMain.Tables["ChannelGroupBrand"].Rows.Clear();
            _DsMain.Tables["ChannelGroupBrand"].Merge(mslBrand.List2Table);

            //客户
            _DsMain.Tables["ChannelGroupCust"].Rows.Clear();
            _DsMain.Tables["ChannelGroupCust"].Merge(mslCustomer.List2Table);

            //供应商
            _DsMain.Tables["ChannelGroupSupply"].Rows.Clear();
            _DsMain.Tables["ChannelGroupSupply"].Merge(mslSupplier.List2Table);

            //仓库
            _DsMain.Tables["ChannelGroupWare"].Rows.Clear();
            _DsMain.Tables["ChannelGroupWare"].Merge(mslWarehouse.List2Table);

            _DsMain.Tables["ChannelGroupCustEdit"].Rows.Clear();
            _DsMain.Tables["ChannelGroupCustEdit"].Merge(mslCustomerEdit.List2Table);

            _DsMain.Tables["ChannelGroupWareEdit"].Rows.Clear();
            _DsMain.Tables["ChannelGroupWareEdit"].Merge(mslWarehouseEdit.List2Table);

            _DsMain.Tables["ChannelGroupCostAccount"].Rows.Clear();
            _DsMain.Tables["ChannelGroupCostAccount"].Merge(mslCostAccount.List2Table);

            _DsMain.Tables["ChannelGroupCostAccountEdit"].Rows.Clear();
            _DsMain.Tables["ChannelGroupCostAccountEdit"].Merge(mslCostAccountEdit.List2Table);
        }

        /// <summary>
        /// 从数据库显示资料的主方法,所有显示资料的地方均需统一调用此方法
        /// </summary>
        /// <param name="id">资料的唯一ID</param>
        private void DisplayData(string id)
        {
            // Whatever _DsMain held before is discarded and replaced by the dataset for this ID.
            _DsMain = ChannelGroup.SelectByGroupID(id);

            // Stored cost-account rows use Abbrev while the pickers' source lists use
            // CostAccountAbbrev. Renaming here lets chosen rows line up with those columns in both
            // directions.
            if (_DsMain.Tables["ChannelGroupCostAccount"] != null)
            {
                if (_DsMain.Tables["ChannelGroupCostAccount"].Columns.Contains("Abbrev"))
                {
                    _DsMain.Tables["ChannelGroupCostAccount"].Columns["Abbrev"].ColumnName = "CostAccountAbbrev";
                }
            }

            if (_DsMain.Tables["ChannelGroupCostAccountEdit"] != null)
            {
                if (_DsMain.Tables["ChannelGroupCostAccountEdit"].Columns.Contains("Abbrev"))
                {
                    _DsMain.Tables["ChannelGroupCostAccountEdit"].Columns["Abbrev"].ColumnName = "CostAccountAbbrev";
                }
            }

            DataRow r;
            // Table 0 is the header. With no row, as for the empty ID used on Load, the UI is
            // cleared and everything below, including the column removals, is skipped.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                r = _DsMain.Tables[0].Rows[0];
            }
            else
            {
                ClearUI();
                return;
            }

            //显示资料管理表的资料,主画面
            txtNo.Text = GenericObject.ConvertToString(r["GroupID"]);
            txtChannelGroupName.Text = GenericObject.ConvertToString(r["GroupName"]);
            // The agent box shows 'ID/abbrev', the same form the picker dialog writes and SplitID
            // cuts at the '/'; an empty ID shows nothing. Example: ChannelID C01 with abbrev North
            // gives 'C01/North'.
            bteAgentNo.Text = (GenericObject.ConvertToString(r["ChannelID"]) == "") ? "" : GenericObject.ConvertToString(r["ChannelID"]) + "/" + GenericObject.ConvertToString(r["ChannelAbbrev"]);
            // Shows the organization name, not its ID, and only when an ID is stored.
            txtOrganizationID.Text = (GenericObject.ConvertToString(r["OrganizationID"]) == "") ? "" : GenericObject.ConvertToString(r["Organization"]);
            
            // The rep-office picker is refilled only if the dataset carries that table; otherwise
            // its page is hidden.
            if (_DsMain.Tables.Contains("ChannelGroupRepOffice"))
            {
                mslRepOffice.Reset();
                mslRepOffice.List2Table.Rows.Clear();
                mslRepOffice.List2Table.Merge(_DsMain.Tables["ChannelGroupRepOffice"]);
                mslRepOffice.List2Table.Columns.Remove("GroupID");
            }
            else
            {
                tpRepOffice.PageVisible = false;
            }
            

            //显示公司窗体的资料
            mslCompany.Reset();
            // Each picker follows the same steps: reset, empty the chosen list, merge the stored
            // rows, then drop GroupID, a column the source lists do not have.
            mslCompany.List2Table.Rows.Clear();
            mslCompany.List2Table.Merge(_DsMain.Tables["ChannelGroupCompany"]);
            mslCompany.List2Table.Columns.Remove("GroupID");

            //显示品牌窗体的资料
            mslBrand.Reset();
            mslBrand.List2Table.Rows.Clear();
            mslBrand.List2Table.Merge(_DsMain.Tables["ChannelGroupBrand"]);
            mslBrand.List2Table.Columns.Remove("GroupID");

            //显示仓库窗体的资料
            mslWarehouse.Reset();
            mslWarehouse.List2Table.Rows.Clear();
            // For the warehouse, customer and cost-account tables, GroupID is removed from the
            // _DsMain table itself before the merge, after RemoveDataTableKey. Later SetBillData
            // merges therefore go into tables without that column.
            GenericCommon.RemoveDataTableKey(_DsMain.Tables["ChannelGroupWare"]);
            _DsMain.Tables["ChannelGroupWare"].Columns.Remove("GroupID");
            mslWarehouse.List2Table.Merge(_DsMain.Tables["ChannelGroupWare"]);
            //客户
            mslCustomer.Reset();
            mslCustomer.List2Table.Rows.Clear();
            GenericCommon.RemoveDataTableKey(_DsMain.Tables["ChannelGroupCust"]);
            _DsMain.Tables["ChannelGroupCust"].Columns.Remove("GroupID");
            mslCustomer.List2Table.Merge(_DsMain.Tables["ChannelGroupCust"]);

            mslWarehouseEdit.Reset();
            mslWarehouseEdit.List2Table.Rows.Clear();
            GenericCommon.RemoveDataTableKey( _DsMain.Tables["ChannelGroupWareEdit"]);
            _DsMain.Tables["ChannelGroupWareEdit"].Columns.Remove("GroupID");
            mslWarehouseEdit.List2Table.Merge(_DsMain.Tables["ChannelGroupWareEdit"]);
            //客户
            mslCustomerEdit.Reset();
            mslCustomerEdit.List2Table.Rows.Clear();
            GenericCommon.RemoveDataTableKey(_DsMain.Tables["ChannelGroupCustEdit"]);
            _DsMain.Tables["ChannelGroupCustEdit"].Columns.Remove("GroupID");
            mslCustomerEdit.List2Table.Merge(_DsMain.Tables["ChannelGroupCustEdit"]);


            //供应商
            mslSupplier.Reset();
            mslSupplier.List2Table.Rows.Clear();
            mslSupplier.List2Table.Merge(_DsMain.Tables["ChannelGroupSupply"]);
            mslSupplier.List2Table.Columns.Remove("GroupID");

            mslCostAccount.Reset();
            mslCostAccount.List2Table.Rows.Clear();
            GenericCommon.RemoveDataTableKey(_DsMain.Tables["ChannelGroupCostAccount"]);
            _DsMain.Tables["ChannelGroupCostAccount"].Columns.Remove("GroupID");
            mslCostAccount.List2Table.Merge(_DsMain.Tables["ChannelGroupCostAccount"]);

            mslCostAccountEdit.Reset();
            mslCostAccountEdit.List2Table.Rows.Clear();
            GenericCommon.RemoveDataTableKey(_DsMain.Tables["ChannelGroupCostAccountEdit"]);
            _DsMain.Tables["ChannelGroupCostAccountEdit"].Columns.Remove("GroupID");
            mslCostAccountEdit.List2Table.Merge(_DsMain.Tables["ChannelGroupCostAccountEdit"]);
        }

        /// <summary>
        /// 窗口中「删除」按钮的点击事件
        /// </summary>
        private bool ButtonDeleteMethod()
        {
            // A group still assigned to a user is kept. Returning false makes ButtonsClick stop
            // before reloading the screen.
            if (ChannelGroup.IsContainsUser(txtNo.Text.Trim()) == true)
            {
                XtraMessageBox.Show("该权限组已有用户使用，不能删除。","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                return false;
            }
            else
            {
                ChannelGroup.Delete(txtNo.Text.Trim());
                return true;
            }
        }

        /// <summary>
        /// 按钮事件
        /// </summary>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            // The console receives this value; false marks an action that was cancelled or
            // refused.
            bool result = true;
            // The base handler runs first for every button, before the switch.
            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                case "Display":
                    _BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.ReadyToDisplay;
                    // Display requires ObjectEventArgs whose ObjectDorvitec holds the chosen group
                    // ID as a string.
                    _GroupID = (string)((ObjectEventArgs)e).ObjectDorvitec;
                    DisplayData(_GroupID);
                    ((Dorvitec.Pos.BvipShopButtonTools)this[ToolsPosition.Button]).SetButtons("NormalState");
                    SetControl(false);
                    break;
                case "Add" :
                    _BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.New;
                    ((Dorvitec.Pos.BvipShopButtonTools)this[ToolsPosition.Button]).IsReset = false;
                    // Add keeps _DsMain and only clears its header and several child tables.
                    // SetBillData rewrites every table on Save anyway, so the schema loaded
                    // earlier is all that is needed.
                    _GroupID = "";
                    SetControl(true);
                    ClearUI();
                    _DsMain.Tables["ChannelGroup"].Clear();
                    _DsMain.Tables["ChannelGroupCompany"].Clear();
                    _DsMain.Tables["ChannelGroupCust"].Clear();
                    _DsMain.Tables["ChannelGroupBrand"].Clear();
                    _DsMain.Tables["ChannelGroupWare"].Clear();
                    _DsMain.Tables["ChannelGroupSupply"].Clear();
                    txtNo.Focus();

                    // In agent mode the agent box is prefilled as 'ChannelID/abbrev', with the
                    // abbrev taken from the first column of the first returned row.
                    if (GlobalDorvitec.IsAgentMode)
                    {
                        DataTable dtCustomer = Customer.SelectData(GlobalDorvitec.ChannelID, "Abbrev");
                        if (dtCustomer != null && dtCustomer.Rows.Count > 0)
                        {
                            bteAgentNo.Text = GlobalDorvitec.ChannelID + "/" + GenericObject.ConvertToString(dtCustomer.Rows[0][0]);
                        }
                    }
                    txtOrganizationID.Text = GlobalObject.Organization;
                    break;
                case "Modify":
                    _BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Edit;
                    SetControl(true);
                    // The number stays locked during Modify because it is the key passed to Save.
                    txtNo.Enabled = false;
                    ((Dorvitec.Pos.BvipShopButtonTools)this[ToolsPosition.Button]).IsReset = false;
                    break;
                case "Delete":
                    if (Utility.ShowMessage("请确认是否删除", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ((Dorvitec.Pos.BvipShopButtonTools)this[ToolsPosition.Button]).IsReset = true;

                        ((BillOperateEventArgs)e).BillID = txtNo.Text.Trim();
                        ((BillOperateEventArgs)e).BillIDFieldName = "GroupID";

                        // The log entry is written before ButtonDeleteMethod runs, so a delete
                        // refused because users hold the group is still logged.
                        BusinessCommon.RecordOperateLogData(0, FileName, ModuleName, "删除", txtNo.Text.Trim(),"");
                        result = ButtonDeleteMethod();
                        if (!result) break;
                        // After a delete the screen re-reads _GroupID and then clears, so the
                        // editors end up empty whether or not a row was found.
                        DisplayData(_GroupID);
                        ClearUI();
                    }
                    else
					{
                        result = false;
                    }
                    break;
                case "Save":
                    result = ButtonSaveMethod();
                    if (result)
                    {
                        // Logging, the success message and locking the editors happen only after
                        // Save returned true.
                        BusinessCommon.RecordOperateLogData(0, FileName, ModuleName, "保存", txtNo.Text.Trim(),"");
                        Utility.ShowMessage("保存成功", "");
                        SetControl(false);
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case "Reset":
                    if (Utility.ShowMessage("请确认是否撤消", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ((Dorvitec.Pos.BvipShopButtonTools)this[ToolsPosition.Button]).IsReset = true;
                        // Reloads by the number currently in the box, discarding unsaved header
                        // and picker edits. For a new group that was never saved no row exists, so
                        // the screen is simply cleared.
                        DisplayData(txtNo.Text);
                        SetControl(false);
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case "RightSetting":
                    ShowSettingForm();
                    break;
                case "Close":
                    // Closes the whole hosting console, not just this form.
                    MainConsole.Close();
                    break;
                default:
                    break;
            }

            return result;
        }

        
        /// <summary>
        /// Marks every console key as unhandled, so the console's own key processing continues.
        /// </summary>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            e.Handled = false;
        }

        private void ShowSettingForm()
        {
        }

        /// <summary>
        /// 向dataGridView添加全部
        /// </summary>
        /// <param name="dt"></param>
        private void AddAllItem(DataTable dt, string fieldName)
        {
            // Appends one row whose key field is the literal 全部 and whose other columns keep their
            // defaults. It always lands last; for example, a brand list [A, B] becomes [A, B, 全部].
            DataRow dr = dt.NewRow();
            dt.Rows.Add(dr);
            dr[fieldName] = "全部";
        }
        #endregion

        private void txtNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty number is skipped. A number that Right.Exists reports shows a message and
            // moves focus back to the box.
            if (string.IsNullOrEmpty(txtNo.Text.Trim())) return;
            if (Torvoza.Fgs.Agent.Right.Exists(txtNo.Text.Trim()))
            {
                XtraMessageBox.Show("该编号已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNo.Focus();
            }
        }

        private void bteAgentNo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            
            // The dialog shows _DtCustomer and filters on Customer_ID.
            Dorvitec.Pos.FormFilterTable mySelectDataFilterForm = new Dorvitec.Pos.FormFilterTable();

            //设置窗体的基本信息
            mySelectDataFilterForm.Language = this.Language; 
            mySelectDataFilterForm.FormID = "SelectCustomerAgent";
            mySelectDataFilterForm.Text = "请选择一行数据";
            mySelectDataFilterForm.FilterFieldID ="Customer_ID";
            // InitAgentCustomer returns at once when the cache is already filled, so the dialog
            // always shows the list loaded first.
            InitAgentCustomer();
            // The cache is already built with Customer_Abv, so this rename only takes effect when
            // an Abbrev column is present.
            if (_DtCustomer.Columns.Contains("Abbrev"))
            {
                _DtCustomer.Columns["Abbrev"].ColumnName = "Customer_Abv";
            }
            mySelectDataFilterForm.FilterTable = _DtCustomer;
            if (mySelectDataFilterForm.ShowDialog() == DialogResult.OK)
            {
                // A chosen row is written back as 'ID/abbrev'; any other dialog result leaves the
                // box unchanged.
                DataRow r = mySelectDataFilterForm.DataRowReturn;
                //返回数据
                bteAgentNo.Text = r["Customer_ID"].ToString().Trim() + "/" + r["Customer_Abv"].ToString().Trim();
            }
                //关闭窗体
            mySelectDataFilterForm.Close();
            // The dialog is closed and disposed whatever the user chose.
            mySelectDataFilterForm.Dispose();
        }

        private void bteAgentNo_Validated(object sender, EventArgs e)
        {
            //判断是否为空
            if (bteAgentNo.Text.Trim() == "") return;

            //判断是否输入编号和名称或两者之一
            string strName = GenericObject.GetTheName(_DtCustomer, bteAgentNo.Text);

            // GetTheName resolves the text against _DtCustomer. An empty result counts as no match
            // and refocuses the box with a message; a match replaces the text with the returned
            // value.
            if (strName.Trim() == "")
            {
                //提示用户输入的编号或名称已经不存在
                Utility.ShowMessage(LanguageManager.GetLanguage("Common", "CtIDNotExists", this.Language), "");
                bteAgentNo.Focus();
            }
            else
            {
                bteAgentNo.Text = strName;
            }
        }

        private void bteAgentNo_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Agent customers with the columns Customer_ID, Customer_Abv and Customer_na, filled once
        /// by InitAgentCustomer and reused by the dialog and validation.
        /// </summary>
        private DataTable _DtCustomer = null;
        /// <summary>
        /// All-rights rows keyed by TableName, read once on Load and looked up by the Init methods.
        /// </summary>
        private DataTable _DtHaveAllRight = null;

        //初始化客户窗体，新增时使用
        private void InitAgentCustomer()
        {
            // Returns immediately once the cache exists, so customers added later appear only in a
            // new instance of this form.
            if (_DtCustomer != null) return;

            DataTable dtTmp = new DataTable();
            dtTmp.Columns.Add("Customer_ID", typeof(string));
            dtTmp.Columns.Add("Customer_Abv", typeof(string));
            dtTmp.Columns.Add("Customer_na", typeof(string));


            // Filter values are passed as strings: the agent flag from the session mode, the
            // console user, Shutout 0 and NotCheckRight 1.
            System.Data.DataSet dsFilter = Utility.GetFilterDataSet();
            Utility.AddFilter("IsAgent", GlobalDorvitec.IsAgentMode ? "1" : "0", dsFilter.Tables[0]);
            Utility.AddFilter("__Userno", this.MainConsole.globalDorvitec.UserID, dsFilter.Tables[0]);
            Utility.AddFilter("Shutout", "0", dsFilter.Tables[0]);
            Utility.AddFilter("NotCheckRight", "1", dsFilter.Tables[0]);

            DataTable dt = Customer.Find(dsFilter);

            DataRow dr;

            foreach (DataRow dr1 in dt.Rows)
            {
                dr = dtTmp.NewRow();
                dr["Customer_ID"] = dr1["Customer_Id"].ToString();

                dr["Customer_Abv"] = dr1["Abbrev"].ToString();
                dr["Customer_na"] = dr1["Customer_na"].ToString();
                dtTmp.Rows.Add(dr);
            }
            _DtCustomer = dtTmp;

        }

        /// <summary>
        /// There is no all-rights lookup and no agent-mode switch here, so both cost-account
        /// pickers always get 全部.
        /// </summary>
        private void InitCostAccount()
        {
            DataTable dtTmp = new DataTable();
            dtTmp.Columns.Add("CostAccountNo", typeof(string));
            dtTmp.Columns.Add("CostAccountAbbrev", typeof(string));

            // A null result from the table reader leaves only the 全部 row.
            DataTable dt = Torvoza.Fgs.Agent.Generic.GetTableData("CostAccount");

            if (dt != null)
            {
                DataRow dr;
                foreach (DataRow dr1 in dt.Rows)
                {
                    dr = dtTmp.NewRow();
                    dr["CostAccountNo"] = dr1["CostAccountNo"];
                    dr["CostAccountAbbrev"] = dr1["Abbrev"];
                    dtTmp.Rows.Add(dr);
                }
            }

            AddAllItem(dtTmp, "CostAccountNo");

            mslCostAccount.List1Table = dtTmp;
            mslCostAccount.InitData();

            // The edit picker gets its own copy, so the two pickers never share one DataTable and
            // its rows.
            mslCostAccountEdit.List1Table = dtTmp.Copy();
            mslCostAccountEdit.InitData();

            mslCostAccount.gridView1.Columns["CostAccountNo"].Caption = "成本户口编号";
            mslCostAccount.gridView1.Columns["CostAccountAbbrev"].Caption = "简称";

            mslCostAccount.gridView2.Columns["CostAccountNo"].Caption = "成本户口编号";
            mslCostAccount.gridView2.Columns["CostAccountAbbrev"].Caption = "简称";

            mslCostAccountEdit.gridView1.Columns["CostAccountNo"].Caption = "成本户口编号";
            mslCostAccountEdit.gridView1.Columns["CostAccountAbbrev"].Caption = "简称";

            mslCostAccountEdit.gridView2.Columns["CostAccountNo"].Caption = "成本户口编号";
            mslCostAccountEdit.gridView2.Columns["CostAccountAbbrev"].Caption = "简称";
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true, then passes the call on to
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗口组件代码
        /// <summary>
        /// Builds the tab control with the info page and one page per picker, and wires the Load
        /// handler that fills the form. bteAgentNo starts hidden with its text editor disabled, so
        /// its value comes only from the picker dialog or code. txtNo forces upper case, and
        /// txtOrganizationID starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlDorvitec1 = new Dorvitec.Windows.TabControlDorvitec();
            this.tpChannelGroupInfo = new DevExpress.XtraTab.XtraTabPage();
            this.txtOrganizationID = new DevExpress.XtraEditors.TextEdit();
            this.bteAgentNo = new DevExpress.XtraEditors.ButtonEdit();
            this.labelDorvitec11 = new Dorvitec.Windows.LabelDorvitec();
            this.lblNo = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtNo = new DevExpress.XtraEditors.TextEdit();
            this.txtChannelGroupName = new DevExpress.XtraEditors.TextEdit();
            this.tpRepOffice = new DevExpress.XtraTab.XtraTabPage();
            this.mslRepOffice = new Dorvitec.Windows.GrivColor();
            this.tpCompany = new DevExpress.XtraTab.XtraTabPage();
            this.mslCompany = new Dorvitec.Windows.GrivColor();
            this.tpBrand = new DevExpress.XtraTab.XtraTabPage();
            this.mslBrand = new Dorvitec.Windows.GrivColor();
            this.tpWarehouse = new DevExpress.XtraTab.XtraTabPage();
            this.mslWarehouse = new Dorvitec.Windows.GrivColor();
            this.tpWarehouseEdit = new DevExpress.XtraTab.XtraTabPage();
            this.mslWarehouseEdit = new Dorvitec.Windows.GrivColor();
            this.tpCustomer = new DevExpress.XtraTab.XtraTabPage();
            this.mslCustomer = new Dorvitec.Windows.GrivColor();
            this.tpCustomerEdit = new DevExpress.XtraTab.XtraTabPage();
            this.mslCustomerEdit = new Dorvitec.Windows.GrivColor();
            this.tpSupply = new DevExpress.XtraTab.XtraTabPage();
            this.mslSupplier = new Dorvitec.Windows.GrivColor();
            this.tpCostAccount = new DevExpress.XtraTab.XtraTabPage();
            this.mslCostAccount = new Dorvitec.Windows.GrivColor();
            this.tpCostAccountEdit = new DevExpress.XtraTab.XtraTabPage();
            this.mslCostAccountEdit = new Dorvitec.Windows.GrivColor();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).BeginInit();
            this.tabControlDorvitec1.SuspendLayout();
            this.tpChannelGroupInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrganizationID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteAgentNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChannelGroupName.Properties)).BeginInit();
            this.tpRepOffice.SuspendLayout();
            this.tpCompany.SuspendLayout();
            this.tpBrand.SuspendLayout();
            this.tpWarehouse.SuspendLayout();
            this.tpWarehouseEdit.SuspendLayout();
            this.tpCustomer.SuspendLayout();
            this.tpCustomerEdit.SuspendLayout();
            this.tpSupply.SuspendLayout();
            this.tpCostAccount.SuspendLayout();
            this.tpCostAccountEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlDorvitec1
            // 
            this.tabControlDorvitec1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDorvitec1.Location = new System.Drawing.Point(0, 0);
            this.tabControlDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.tabControlDorvitec1.Name = "tabControlDorvitec1";
            this.tabControlDorvitec1.SelectedTabPage = this.tpChannelGroupInfo;
            this.tabControlDorvitec1.Size = new System.Drawing.Size(691, 494);
            this.tabControlDorvitec1.TabIndex = 14;
            this.tabControlDorvitec1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpChannelGroupInfo,
            this.tpRepOffice,
            this.tpCompany,
            this.tpBrand,
            this.tpWarehouse,
            this.tpWarehouseEdit,
            this.tpCustomer,
            this.tpCustomerEdit,
            this.tpSupply,
            this.tpCostAccount,
            this.tpCostAccountEdit});
            // 
            // tpChannelGroupInfo
            // 
            this.tpChannelGroupInfo.Controls.Add(this.txtOrganizationID);
            this.tpChannelGroupInfo.Controls.Add(this.bteAgentNo);
            this.tpChannelGroupInfo.Controls.Add(this.labelDorvitec11);
            this.tpChannelGroupInfo.Controls.Add(this.lblNo);
            this.tpChannelGroupInfo.Controls.Add(this.lblName);
            this.tpChannelGroupInfo.Controls.Add(this.txtNo);
            this.tpChannelGroupInfo.Controls.Add(this.txtChannelGroupName);
            this.tpChannelGroupInfo.Name = "tpChannelGroupInfo";
            this.tpChannelGroupInfo.Size = new System.Drawing.Size(685, 465);
            this.tpChannelGroupInfo.Text = "1.渠道范围组信息";
            // 
            // txtOrganizationID
            // 
            this.txtOrganizationID.Enabled = false;
            this.txtOrganizationID.Location = new System.Drawing.Point(453, 22);
            this.txtOrganizationID.Name = "txtOrganizationID";
            this.txtOrganizationID.Size = new System.Drawing.Size(100, 20);
            this.txtOrganizationID.TabIndex = 40;
            // 
            // bteAgentNo
            // 
            this.bteAgentNo.Location = new System.Drawing.Point(453, 49);
            this.bteAgentNo.Name = "bteAgentNo";
            this.bteAgentNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bteAgentNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bteAgentNo.Size = new System.Drawing.Size(116, 20);
            this.bteAgentNo.TabIndex = 39;
            this.bteAgentNo.Visible = false;
            this.bteAgentNo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteAgentNo_ButtonClick);
            this.bteAgentNo.EditValueChanged += new System.EventHandler(this.bteAgentNo_EditValueChanged);
            this.bteAgentNo.Validated += new System.EventHandler(this.bteAgentNo_Validated);
            // 
            // labelDorvitec11
            // 
            this.labelDorvitec11.AutoSize = true;
            this.labelDorvitec11.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec11.Location = new System.Drawing.Point(393, 25);
            this.labelDorvitec11.Name = "labelDorvitec11";
            this.labelDorvitec11.Size = new System.Drawing.Size(59, 12);
            this.labelDorvitec11.TabIndex = 38;
            this.labelDorvitec11.Text = "组织编号:";
            // 
            // lblNo
            // 
            this.lblNo.Location = new System.Drawing.Point(8, 24);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(60, 14);
            this.lblNo.TabIndex = 1;
            this.lblNo.Text = "渠道组编号";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(188, 24);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(60, 14);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "渠道组名称";
            // 
            // txtNo
            // 
            this.txtNo.Location = new System.Drawing.Point(74, 21);
            this.txtNo.Name = "txtNo";
            this.txtNo.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNo.Size = new System.Drawing.Size(100, 20);
            this.txtNo.TabIndex = 0;
            // 
            // txtChannelGroupName
            // 
            this.txtChannelGroupName.Location = new System.Drawing.Point(263, 21);
            this.txtChannelGroupName.Name = "txtChannelGroupName";
            this.txtChannelGroupName.Size = new System.Drawing.Size(100, 20);
            this.txtChannelGroupName.TabIndex = 0;
            // 
            // tpRepOffice
            // 
            this.tpRepOffice.Controls.Add(this.mslRepOffice);
            this.tpRepOffice.Name = "tpRepOffice";
            this.tpRepOffice.Size = new System.Drawing.Size(685, 465);
            this.tpRepOffice.Text = "2.办事处";
            // 
            // mslRepOffice
            // 
            this.mslRepOffice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mslRepOffice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mslRepOffice.List1Table = null;
            this.mslRepOffice.Location = new System.Drawing.Point(0, 0);
            this.mslRepOffice.Name = "mslRepOffice";
            this.mslRepOffice.Size = new System.Drawing.Size(685, 465);
            this.mslRepOffice.TabIndex = 1;
            // 
            // tpCompany
            // 
            this.tpCompany.Controls.Add(this.mslCompany);
            this.tpCompany.Name = "tpCompany";
            this.tpCompany.Size = new System.Drawing.Size(685, 465);
            this.tpCompany.Text = "3.公司";
            // 
            // mslCompany
            // 
            this.mslCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mslCompany.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mslCompany.List1Table = null;
            this.mslCompany.Location = new System.Drawing.Point(0, 0);
            this.mslCompany.Name = "mslCompany";
            this.mslCompany.Size = new System.Drawing.Size(685, 465);
            this.mslCompany.TabIndex = 0;
            // 
            // tpBrand
            // 
            this.tpBrand.Controls.Add(this.mslBrand);
            this.tpBrand.Name = "tpBrand";
            this.tpBrand.Size = new System.Drawing.Size(685, 465);
            this.tpBrand.Text = "2.品牌";
            // 
            // mslBrand
            // 
            this.mslBrand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mslBrand.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mslBrand.List1Table = null;
            this.mslBrand.Location = new System.Drawing.Point(0, 0);
            this.mslBrand.Name = "mslBrand";
            this.mslBrand.Size = new System.Drawing.Size(685, 465);
            this.mslBrand.TabIndex = 0;
            // 
            // tpWarehouse
            // 
            this.tpWarehouse.Controls.Add(this.mslWarehouse);
            this.tpWarehouse.Name = "tpWarehouse";
            this.tpWarehouse.Size = new System.Drawing.Size(685, 465);
            this.tpWarehouse.Text = "3.仓库";
            // 
            // mslWarehouse
            // 
            this.mslWarehouse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mslWarehouse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mslWarehouse.List1Table = null;
            this.mslWarehouse.Location = new System.Drawing.Point(0, 0);
            this.mslWarehouse.Name = "mslWarehouse";
            this.mslWarehouse.Size = new System.Drawing.Size(685, 465);
            this.mslWarehouse.TabIndex = 1;
            // 
            // tpWarehouseEdit
            // 
            this.tpWarehouseEdit.Controls.Add(this.mslWarehouseEdit);
            this.tpWarehouseEdit.Name = "tpWarehouseEdit";
            this.tpWarehouseEdit.Size = new System.Drawing.Size(685, 465);
            this.tpWarehouseEdit.Text = "4.仓库(编辑)";
            // 
            // mslWarehouseEdit
            // 
            this.mslWarehouseEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mslWarehouseEdit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mslWarehouseEdit.List1Table = null;
            this.mslWarehouseEdit.Location = new System.Drawing.Point(0, 0);
            this.mslWarehouseEdit.Name = "mslWarehouseEdit";
            this.mslWarehouseEdit.Size = new System.Drawing.Size(685, 465);
            this.mslWarehouseEdit.TabIndex = 2;
            // 
            // tpCustomer
            // 
            this.tpCustomer.Controls.Add(this.mslCustomer);
            this.tpCustomer.Name = "tpCustomer";
            this.tpCustomer.Size = new System.Drawing.Size(685, 465);
            this.tpCustomer.Text = "5.渠道";
            // 
            // mslCustomer
            // 
            this.mslCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mslCustomer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mslCustomer.List1Table = null;
            this.mslCustomer.Location = new System.Drawing.Point(0, 0);
            this.mslCustomer.Name = "mslCustomer";
            this.mslCustomer.Size = new System.Drawing.Size(685, 465);
            this.mslCustomer.TabIndex = 1;
            // 
            // tpCustomerEdit
            // 
            this.tpCustomerEdit.Controls.Add(this.mslCustomerEdit);
            this.tpCustomerEdit.Name = "tpCustomerEdit";
            this.tpCustomerEdit.Size = new System.Drawing.Size(685, 465);
            this.tpCustomerEdit.Text = "6.渠道(编辑)";
            // 
            // mslCustomerEdit
            // 
            this.mslCustomerEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mslCustomerEdit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mslCustomerEdit.List1Table = null;
            this.mslCustomerEdit.Location = new System.Drawing.Point(0, 0);
            this.mslCustomerEdit.Name = "mslCustomerEdit";
            this.mslCustomerEdit.Size = new System.Drawing.Size(685, 465);
            this.mslCustomerEdit.TabIndex = 2;
            // 
            // tpSupply
            // 
            this.tpSupply.Controls.Add(this.mslSupplier);
            this.tpSupply.Name = "tpSupply";
            this.tpSupply.Size = new System.Drawing.Size(685, 465);
            this.tpSupply.Text = "7.供应商";
            // 
            // mslSupplier
            // 
            this.mslSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mslSupplier.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mslSupplier.List1Table = null;
            this.mslSupplier.Location = new System.Drawing.Point(0, 0);
            this.mslSupplier.Name = "mslSupplier";
            this.mslSupplier.Size = new System.Drawing.Size(685, 465);
            this.mslSupplier.TabIndex = 1;
            // 
            // tpCostAccount
            // 
            this.tpCostAccount.Controls.Add(this.mslCostAccount);
            this.tpCostAccount.Name = "tpCostAccount";
            this.tpCostAccount.Size = new System.Drawing.Size(685, 465);
            this.tpCostAccount.Text = "成本户口";
            // 
            // mslCostAccount
            // 
            this.mslCostAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mslCostAccount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mslCostAccount.List1Table = null;
            this.mslCostAccount.Location = new System.Drawing.Point(0, 0);
            this.mslCostAccount.Name = "mslCostAccount";
            this.mslCostAccount.Size = new System.Drawing.Size(685, 465);
            this.mslCostAccount.TabIndex = 3;
            // 
            // tpCostAccountEdit
            // 
            this.tpCostAccountEdit.Controls.Add(this.mslCostAccountEdit);
            this.tpCostAccountEdit.Name = "tpCostAccountEdit";
            this.tpCostAccountEdit.Size = new System.Drawing.Size(685, 465);
            this.tpCostAccountEdit.Text = "成本户口（编辑）";
            // 
            // mslCostAccountEdit
            // 
            this.mslCostAccountEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mslCostAccountEdit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mslCostAccountEdit.List1Table = null;
            this.mslCostAccountEdit.Location = new System.Drawing.Point(0, 0);
            this.mslCostAccountEdit.Name = "mslCostAccountEdit";
            this.mslCostAccountEdit.Size = new System.Drawing.Size(685, 465);
            this.mslCostAccountEdit.TabIndex = 3;
            // 
            // FormChannelGroup
            // 
            this.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.Controls.Add(this.tabControlDorvitec1);
            this.Name = "FormChannelGroup";
            this.Size = new System.Drawing.Size(691, 494);
            this.Load += new System.EventHandler(this.FormChannelGroup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).EndInit();
            this.tabControlDorvitec1.ResumeLayout(false);
            this.tpChannelGroupInfo.ResumeLayout(false);
            this.tpChannelGroupInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrganizationID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteAgentNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChannelGroupName.Properties)).EndInit();
            this.tpRepOffice.ResumeLayout(false);
            this.tpCompany.ResumeLayout(false);
            this.tpBrand.ResumeLayout(false);
            this.tpWarehouse.ResumeLayout(false);
            this.tpWarehouseEdit.ResumeLayout(false);
            this.tpCustomer.ResumeLayout(false);
            this.tpCustomerEdit.ResumeLayout(false);
            this.tpSupply.ResumeLayout(false);
            this.tpCostAccount.ResumeLayout(false);
            this.tpCostAccountEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Provides the editor for access-right groups: a header with the group ID, name, agent and
 * organization, above a tree of rights loaded from the service. The console's toolbar buttons
 * arrive through ButtonsClick, which sets the edit state, enables or disables the controls, and
 * calls DisplayData, ButtonSaveMethod or ButtonDeleteMethod. _DtMain carries the single header row
 * between loading and saving, and the tree's DataSource carries the rights. The agent box holds
 * text of the form "ID/abbrev", built either from the loaded row or from a pick in the customer
 * list that InitCustomer fetches once and caches in _DtCustomer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Pos;
using Dorvitec.Windows;
using Torvoza.Fgs.Agent;
using Torvoza.Com.Agent;
using WsDorvitecModule = Dorvitec.Generic.WsDorvitecModule;



namespace Dorvitec.AccessRight
{
    /// <summary>
    /// dorvitecWin 操作权限设置
    /// </summary>
    public class GroupRightForm :  AreaWorkBase
    {
        #region 基础属性

        WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();

        WebServiceDorvitecModule wsDorvitecModule = new WebServiceDorvitecModule();//客户网站基础模块
        // 模块ID 
        private const string ModuleID = "GroupRight";

        //定义查找的工具栏

        BvipLookupGridTools _FindTools = null;

        //定义单据操作状态
        private WsDorvitecModule.ObjectState _BillState = WsDorvitecModule.ObjectState.display;

        // 单据DataTable
        private DataTable _DtMain = null;

        /// <summary>
        /// Customer list for the agent picker. It is built once by InitCustomer and reused by
        /// bteAgentNo_ButtonClick and bteAgentNo_Validated.
        /// </summary>
        private DataTable _DtCustomer = null;

        public static AreaWorkBase MyAreaWorkBase = null;

        #endregion


        #region 基础方法

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parentForm">父窗口</param>
        public GroupRightForm(FormConsoleBase parentForm)
        {
            // The console must be assigned before LoadThisWorkToFrame runs, because that method
            // reads the language from MainConsole.globalDorvitec.
            InitializeComponent();

            MainConsole = parentForm;  

            LoadThisWorkToFrame();

        }




        /// <summary>
        /// 加载工具栏
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            // Any exception raised while the tools are built is reported in a message box rather
            // than thrown out of the constructor.
            try
            {
                //清除WorkTools，这样可以重新构造WorkTools。
                Language = MainConsole.globalDorvitec.LanguageID;

                // The old tools are cleared first so that the lookup tools and the button tools
                // can be installed fresh in their positions.
                ClearWorkTools();

                //WorkTools（0号）- 查找功能
                _FindTools = new BvipLookupGridTools(this, ModuleID);
                _FindTools.WorkType = ModuleID;
                base[ToolsPosition.BCT] = _FindTools;

                // The button tools at RCT are the ones that ButtonsClick later casts back to set
                // IsReset and the button states.
                base[ToolsPosition.RCT] = new BvipShopButtonTools(this, ModuleID);

                BvipShopButtonTools myTools = (BvipShopButtonTools)base[ToolsPosition.RCT];

                myTools.ShowCopyButton = true;

                // The copy button stays visible in the edit-all state as well as in the normal
                // state.
                myTools.ShowCopyButtonAtEditAll = true;

                //将WorkTools安置到框架窗口
                LoadWorkTools();
            }
            catch (Exception E)
            {
                Dorvitec.Common.ExceptionManager.ShowMessage(E.Message, Text, E.ToString());
            }
        }
        #endregion

        #region 业务逻辑

        private void GroupRightForm_Load(object sender, EventArgs e)
        {
            // The customer cache is filled at load, so bteAgentNo_Validated has a table to look
            // names up in.
            InitCustomer();

            //数据初始化
            ClearUI();
            //组件控制
            SetControl(false);

        }
        /// <summary>
        /// 清空文本框
        /// </summary>
        private void ClearUI()
        {
            txtGroupName.Text = "";
            txtGroupID.Text = "";
            bteAgentNo.Text = "";
            txtOrganizationID.Text = "";
        }
        /// <summary>
        /// 组件可用状态
        /// </summary>
        private void SetControl(bool enabled)
        {
            txtGroupName.Enabled = enabled;
            txtGroupID.Enabled = enabled;
            // The tree receives the inverse of the flag, unlike the header controls.
            accessRightTree1.SetControl(!enabled);
            bteAgentNo.Enabled = enabled;
        }

        /// <summary>
        /// 点击保存按钮执行的函数
        /// </summary>
        private bool ButtonSaveMethod()
        {
            // Called before any check, so it runs even when validation then fails; the tree's
            // DataSource is read afterwards for the save.
            accessRightTree1.PostEditData();


            if (string.IsNullOrEmpty(txtGroupID.Text.Trim()))
            {
                Dorvitec.Common.Utility.ShowMessage("权限组编号不能不空", "");
                txtGroupID.Focus();
                return false;
            }
            // An agent number is required only when the global ChannelID is non-empty.
            if (!string.IsNullOrEmpty(GlobalDorvitec.ChannelID) && string.IsNullOrEmpty(bteAgentNo.Text.Trim()))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("代理编号不能不空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                bteAgentNo.Focus();
                return false;
            }
            // SetBillData clears all rows, so when no group has been loaded yet, only the column
            // layout of the table returned for "" is used.
            if (_DtMain == null) _DtMain = RightGroup.SelectByGroupID("");
            SetBillData();
            DataTable dt = accessRightTree1.DataSource;
            // The header table, the tree's rights table and the trimmed group ID go to the save
            // together.
            RightGroup.Save(_DtMain, dt, txtGroupID.Text.Trim());
            return true;
        }

        /// <summary>
        /// Replaces the contents of _DtMain with one new row built from the text boxes. _DtMain
        /// must not be null here.
        /// </summary>
        private void SetBillData()
        {
            _DtMain.Rows.Clear();

            DataRow dr = _DtMain.NewRow();
            _DtMain.Rows.Add(dr);

            dr["GroupName"] = txtGroupName.Text;
            dr["GroupID"] = txtGroupID.Text;
            // The agent text is "ID/abbrev" (for example "C01/North"), and it is split on "/"
            // before being stored as ChannelID.
            dr["ChannelID"] = GenericObject.SplitID(bteAgentNo.Text, "/");
                        // When the global OrganizationID is empty, both organization columns are
                        // left at the new row's defaults.
                        if (!string.IsNullOrEmpty(Torvoza.Common.GlobalObject.OrganizationID))
            {
                dr["OrganizationID"] = Torvoza.Common.GlobalObject.OrganizationID;
                 dr["Organization"] = Torvoza.Common.GlobalObject.Organization;
            }
            

        }

        /// <summary>
        /// Loads the header row for id into the text boxes and then loads the rights for whatever
        /// group ID the box holds. For an unknown id the box is cleared, so the rights are
        /// requested for "".
        /// </summary>
        private void DisplayData(string id)
        {
            _DtMain = RightGroup.SelectByGroupID(id);
            if (_DtMain.Rows.Count > 0)
            {
                DataRow dr=_DtMain.Rows[0];
                txtGroupName.Text = GenericObject.ConvertToString(dr["GroupName"]);
                txtGroupID.Text = GenericObject.ConvertToString(dr["GroupID"]);
                // An empty ChannelID gives empty agent text; otherwise the text is ChannelID and
                // ChannelAbbrev joined by "/".
                bteAgentNo.Text = GenericObject.ConvertToString(dr["ChannelID"])==""?"":GenericObject.ConvertToString(dr["ChannelID"]) + "/" + GenericObject.ConvertToString(dr["ChannelAbbrev"]);
                // The organization name is shown only when the row has an OrganizationID.
                txtOrganizationID.Text = GenericObject.ConvertToString(dr["OrganizationID"])==""?"":GenericObject.ConvertToString(dr["Organization"]);
            }
            else
            {
                ClearUI();
            }

                // The user ID and the trimmed group ID select the rights, and the first table of
                // the result is used.
                DataTable dt = Torvoza.Com.Agent.Right.SelectGroupRightByGroupID(Torvoza.Common.GlobalObject.UserID, txtGroupID.Text.Trim()).Tables[0];

                // If no column matches "id" (an exact match is tried first, then one that ignores
                // case), the indexer returns null and this line throws.
                dt.Columns["id"].ColumnName = "ID";
                accessRightTree1.DataSource = dt;
                // BeginUpdate and EndUpdate on the tree's view bracket the SetVersion call on the
                // bound table.
                accessRightTree1.treeViewDorvitec1.BeginUpdate();

                Torvoza.Eip.AccessRightManager.SetVersion(dt);

                accessRightTree1.treeViewDorvitec1.EndUpdate();
                accessRightTree1.InVisibleParentofNoChild();
           

        }

        private bool ButtonDeleteMethod()
        {
            // A group that still has users is kept and false is returned, so no delete is sent to
            // the service.
            if(RightGroup.IsContainsUser(txtGroupID.Text.Trim()))
            {
                Dorvitec.Common.Utility.ShowMessage("该权限组已有用户使用，不能删除。","提示");
                return false;
            }

        
            
            RightGroup.Delete(txtGroupID.Text.Trim());
            return true;
        }

        
        

        /// <summary>
        /// Dispatches on the button name after the base handler has run. The return value reports
        /// whether the action went through: false after a cancelled prompt, a failed check or a
        /// refused delete.
        /// </summary>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            bool Result = true;
            base.ButtonsClick(button, e);

            string GroupID;


            switch (button.ButtonName)
            {
                case "Display":
                    _BillState = WsDorvitecModule.ObjectState.display;
                    // For Display, the event args must be ObjectEventArgs whose ObjectDorvitec
                    // holds the group ID as a string; any other type makes the cast throw.
                    GroupID = (string)((ObjectEventArgs)e).ObjectDorvitec;

                    //显示数据
                    DisplayData(GroupID);
                    //按钮可用设置
                    ((BvipShopButtonTools)base[ToolsPosition.RCT]).SetButtons("NormalState");
                    //组件控制
                    SetControl(false);
                    break;


                case "Add":
                    _BillState = WsDorvitecModule.ObjectState.append;
                    ((BvipShopButtonTools)base[ToolsPosition.RCT]).IsReset = false;
                    //设置组件可用
                    SetControl(true);
                    ClearUI();
                    // The first Add loads the rights for group "" and keeps a copy as
                    // DataSourceOriginal. Later Adds reset the tree instead of calling the service
                    // again.
                    if (accessRightTree1.DataSourceOriginal == null)
                    {
                        DisplayData("");
                        accessRightTree1.DataSourceOriginal = accessRightTree1.DataSource.Copy();
                    }
                    else
                    {
                        accessRightTree1.Reset();
                        accessRightTree1.InVisibleParentofNoChild();
                    }
                
                    txtGroupID.Focus();

                    if(GlobalDorvitec.IsAgentMode)
                    {
                        // In agent mode the agent text is prefilled as "ChannelID/abbrev", with
                        // the abbreviation taken from the first column of the first returned row.
                        DataTable dtAgent = Torvoza.Fgs.Agent.Customer.SelectData(GlobalDorvitec.ChannelID, "Abbrev");
                        if (dtAgent != null && dtAgent.Rows.Count>0)
                        {
                            bteAgentNo.Text = GlobalDorvitec.ChannelID + "/" + GenericObject.ConvertToString(dtAgent.Rows[0][0]);
                        }
                    }
                        txtOrganizationID.Text = Torvoza.Common.GlobalObject.Organization;

                    break;

                case "Modify":
                    _BillState = WsDorvitecModule.ObjectState.modify;
                    //设置可用
                    SetControl(true);
                    // Set after SetControl(true), which would otherwise enable the ID again; the
                    // key of an existing group stays fixed while it is modified.
                    txtGroupID.Enabled = false;
                    ((BvipShopButtonTools)base[ToolsPosition.RCT]).IsReset = false;
                    break;


                case "Delete":
                    // The event args are cast to BillOperateEventArgs and given the bill ID and
                    // the field name before the delete. The header is cleared only when the delete
                    // succeeds.
                    if (Dorvitec.Common.Utility.ShowMessage("请确认是否删除", "提示信息",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        ((BvipShopButtonTools)base[ToolsPosition.RCT])
                            .IsReset = true;
                        ((BillOperateEventArgs)e).BillID = txtGroupID.Text.Trim();
                        ((BillOperateEventArgs)e).BillIDFieldName = "GroupID";
                        Result = ButtonDeleteMethod();

                        if (Result) ClearUI();
                    }
                    else
                        Result = false;
                    break;

                case "Save":
                    Result = ButtonSaveMethod();
                    if (Result)
                    {
                        Dorvitec.Common.Utility.ShowMessage("保存成功", "");
                        SetControl(false);
                    }
                    else
                        Result = false;
                    break;

                case "Reset":
                    if (Dorvitec.Common.Utility.ShowMessage("请确认是否撤消", "",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ((BvipShopButtonTools)base[ToolsPosition.RCT]).IsReset = true;
                        // Undo reloads the group whose ID is in the box, which discards both the
                        // header edits and the tree edits.
                        DisplayData(txtGroupID.Text);
                        SetControl(false);
                    }
                    else
                        Result = false;
                    break;

                case "Copy":
                    GroupRightCopyForm frm = new GroupRightCopyForm();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The rights and header of the source group are loaded first; the save
                        // below then writes them under the pasted ID.
                        string temGroupID = GenericObject.SplitID(frm.CopyGroupID, ":");
                        DisplayData(temGroupID);

                        txtGroupID.Text = GenericObject.SplitID(frm.PasteGroupID, ":");
                        // The text after the last ':' becomes the group name. For example, "A:B:C"
                        // gives LastIndexOf 3 and the name "C". Without a ':' the name of the
                        // source group is kept.
                        if(frm.PasteGroupID.IndexOf(':')!=-1)
                        {
                            int n = frm.PasteGroupID.LastIndexOf(":");
                            txtGroupName.Text = frm.PasteGroupID.Substring(n+1);      
                        }
                        // The save runs whatever the current edit state, through the same checks
                        // as the Save button.
                        Result = ButtonSaveMethod();
                        if (Result)
                        {
                            Dorvitec.Common.Utility.ShowMessage("复制成功", "提示信息");
                            SetControl(false);
                        }
                        else
                            Result = false;
                    }
                    // The dialog is disposed whether or not OK was chosen.
                    frm.Dispose();
                    break;

                 case "Close":
                    MainConsole.Close();

                    break;

                default:
                    break;

            }

            return Result;
        }

        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Keys passed down from the console are left unhandled here.
            e.Handled = false;
        }
        #endregion

        private void txtGroupID_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(txtGroupID.Text.Trim()))
            {
                return;
            }
            // Only an ID that is new to the service passes without a message; for an existing ID
            // the message is shown and focus returns to the box.
            if (RightGroup.Exists(txtGroupID.Text.Trim()))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("该编号已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtGroupID.Focus();
                return;
            }
        }


        /// <summary>
        /// Returns at once when the cache is already filled. Otherwise it asks the service for
        /// customers with the filters below and copies the ID, abbreviation and name into a
        /// three-column table.
        /// </summary>
        private void InitCustomer()
        {
            if (_DtCustomer != null)
                return;
            DataTable dt = new DataTable();

            dt.Columns.Add("Customer_ID", typeof(string));
            dt.Columns.Add("Customer_Abv", typeof(string));
            dt.Columns.Add("Customer_na", typeof(string));


            //传来过滤条件,搜索符合条件的客户数据.
            System.Data.DataSet myDataSet = Dorvitec.Common.Utility.GetFilterDataSet();

            Utility.AddFilter("IsAgent", GlobalDorvitec.IsAgentMode ? "1" : "0", myDataSet.Tables[0]);
            Utility.AddFilter("__Userno", MainConsole.globalDorvitec.UserID, myDataSet.Tables[0]);
            Utility.AddFilter("Shutout", "0", myDataSet.Tables[0]);
            Utility.AddFilter("NotCheckRight", "1", myDataSet.Tables[0]);

            //取客户数据,返回记录集DATATABLE
            DataTable dtSource = Customer.Find(myDataSet);

            foreach (DataRow dr in dtSource.Rows)
            {
                DataRow dri = dt.NewRow();
                // Source columns Customer_Id and Abbrev are renamed to Customer_ID and
                // Customer_Abv, the names the picker and the later lookups use.
                dri["Customer_ID"] = dr["Customer_Id"].ToString();
                dri["Customer_Abv"] = dr["Abbrev"].ToString();
                dri["Customer_na"] = dr["Customer_na"].ToString();
                dt.Rows.Add(dri);
            }
            _DtCustomer = dt;

        }

        private void bteAgentNo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
           

            // Opens a picker over the cached customers, filtered on Customer_ID. A chosen row is
            // written back as "ID/abbrev", the same form that DisplayData builds.
            FormFilterTable form = new FormFilterTable();
            form.Language = Language;
            form.FormID = @"SelectCustomerAgent";
            form.Text = "请选择一行数据";
            form.FilterFieldID = "Customer_ID";

            InitCustomer();
            form.FilterTable = _DtCustomer;

            if (form.ShowDialog() == DialogResult.OK)
            {
                DataRow dr = form.DataRowReturn;
                bteAgentNo.Text = dr["Customer_ID"].ToString().Trim() + "/" + dr["Customer_Abv"].ToString().Trim();
            }
            form.Close();
            form.Dispose();
        }

        private void bteAgentNo_Validated(object sender, EventArgs e)
        {
            if (bteAgentNo.Text.Trim() == "") return;
            // Empty agent text is skipped. Otherwise the text is looked up in the cache: an empty
            // result shows a "not exists" message and refocuses the box, and any other result
            // replaces the text.
            string agentName = GenericObject.GetTheName(_DtCustomer, bteAgentNo.Text);
            if (agentName.Trim() == "")
            {
                Utility.ShowMessage(LanguageManager.GetLanguage("Common", "CtIDNotExists", Language), "");
                bteAgentNo.Focus();
                return;
            }
            else
            {
                bteAgentNo.Text = agentName;
            }
        }

        private void bteAgentNo_EditValueChanged(object sender, EventArgs e)
        {
            if (GlobalDorvitec.IsAgentMode)
            {
            
            }
        }


        #region 窗口 Designer generated code

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only created by the designer when needed, so the null check guards the
            // dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private IContainer components = null;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxDorvitec1 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.bteAgentNo = new DevExpress.XtraEditors.ButtonEdit();
            this.labelDorvitec11 = new Dorvitec.Windows.LabelDorvitec();
            this.txtGroupName = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelDorvitec2 = new Dorvitec.Windows.LabelDorvitec();
            this.txtGroupID = new Dorvitec.Windows.TextBoxDorvitec();
            this.labelDorvitec1 = new Dorvitec.Windows.LabelDorvitec();
            this.accessRightTree1 = new Dorvitec.AccessRight.AccessRightTree();
            this.txtOrganizationID = new Dorvitec.Windows.TextBoxDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).BeginInit();
            this.groupBoxDorvitec1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bteAgentNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrganizationID.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDorvitec1
            // 
            this.groupBoxDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDorvitec1.Controls.Add(this.txtOrganizationID);
            this.groupBoxDorvitec1.Controls.Add(this.bteAgentNo);
            this.groupBoxDorvitec1.Controls.Add(this.labelDorvitec11);
            this.groupBoxDorvitec1.Controls.Add(this.txtGroupName);
            this.groupBoxDorvitec1.Controls.Add(this.labelDorvitec2);
            this.groupBoxDorvitec1.Controls.Add(this.txtGroupID);
            this.groupBoxDorvitec1.Controls.Add(this.labelDorvitec1);
            this.groupBoxDorvitec1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDorvitec1.Name = "groupBoxDorvitec1";
            this.groupBoxDorvitec1.Size = new System.Drawing.Size(685, 58);
            this.groupBoxDorvitec1.TabIndex = 3;
            this.groupBoxDorvitec1.Text = "用户信息";
            // 
            // bteAgentNo
            // 
            this.bteAgentNo.Location = new System.Drawing.Point(564, 27);
            this.bteAgentNo.Name = "bteAgentNo";
            this.bteAgentNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bteAgentNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bteAgentNo.Size = new System.Drawing.Size(116, 21);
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
            this.labelDorvitec11.Location = new System.Drawing.Point(396, 32);
            this.labelDorvitec11.Name = "labelDorvitec11";
            this.labelDorvitec11.Size = new System.Drawing.Size(59, 12);
            this.labelDorvitec11.TabIndex = 38;
            this.labelDorvitec11.Text = "组织编号:";
            // 
            // txtGroupName
            // 
            this.txtGroupName.EnterMoveNextControl = true;
            this.txtGroupName.Location = new System.Drawing.Point(270, 28);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(100, 21);
            this.txtGroupName.TabIndex = 1;
            // 
            // labelDorvitec2
            // 
            this.labelDorvitec2.AutoSize = true;
            this.labelDorvitec2.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec2.Location = new System.Drawing.Point(200, 32);
            this.labelDorvitec2.Name = "labelDorvitec2";
            this.labelDorvitec2.Size = new System.Drawing.Size(71, 12);
            this.labelDorvitec2.TabIndex = 0;
            this.labelDorvitec2.Text = "用户组名称:";
            // 
            // txtGroupID
            // 
            this.txtGroupID.EnterMoveNextControl = true;
            this.txtGroupID.Location = new System.Drawing.Point(77, 28);
            this.txtGroupID.Name = "txtGroupID";
            this.txtGroupID.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGroupID.Size = new System.Drawing.Size(100, 21);
            this.txtGroupID.TabIndex = 0;
            this.txtGroupID.Validating += new System.ComponentModel.CancelEventHandler(this.txtGroupID_Validating);
            // 
            // labelDorvitec1
            // 
            this.labelDorvitec1.AutoSize = true;
            this.labelDorvitec1.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec1.Location = new System.Drawing.Point(9, 32);
            this.labelDorvitec1.Name = "labelDorvitec1";
            this.labelDorvitec1.Size = new System.Drawing.Size(71, 12);
            this.labelDorvitec1.TabIndex = 0;
            this.labelDorvitec1.Text = "用户组编号:";
            // 
            // accessRightTree1
            // 
            this.accessRightTree1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.accessRightTree1.DataSource = null;
            this.accessRightTree1.DataSourceOriginal = null;
            this.accessRightTree1.Language = "A";
            this.accessRightTree1.Location = new System.Drawing.Point(2, 62);
            this.accessRightTree1.Name = "accessRightTree1";
            this.accessRightTree1.ReturnID = 0;
            this.accessRightTree1.ReturnMessage = "没有数据";
            this.accessRightTree1.Size = new System.Drawing.Size(689, 429);
            this.accessRightTree1.TabIndex = 2;
            // 
            // txtOrganizationID
            // 
            this.txtOrganizationID.Enabled = false;
            this.txtOrganizationID.EnterMoveNextControl = true;
            this.txtOrganizationID.Location = new System.Drawing.Point(461, 27);
            this.txtOrganizationID.Name = "txtOrganizationID";
            this.txtOrganizationID.Size = new System.Drawing.Size(100, 21);
            this.txtOrganizationID.TabIndex = 40;
            // 
            // GroupRightForm
            // 
            this.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.accessRightTree1);
            this.Controls.Add(this.groupBoxDorvitec1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "GroupRightForm";
            this.Size = new System.Drawing.Size(691, 494);
            this.Load += new System.EventHandler(this.GroupRightForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).EndInit();
            this.groupBoxDorvitec1.ResumeLayout(false);
            this.groupBoxDorvitec1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bteAgentNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrganizationID.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
        private GroupBoxDorvitec groupBoxDorvitec1;
        private TextBoxDorvitec txtGroupName;
        private LabelDorvitec labelDorvitec2;
        private TextBoxDorvitec txtGroupID;
        private LabelDorvitec labelDorvitec1;
        private AccessRightTree accessRightTree1;
        /// <summary>
        /// Holds the agent as "ID/abbrev" text. The designer sets typing to disabled, so it is
        /// filled only by code or by the picker.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit bteAgentNo;
        private LabelDorvitec labelDorvitec11;
        private TextBoxDorvitec txtOrganizationID;
    }
}

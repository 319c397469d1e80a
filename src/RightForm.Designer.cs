using Dorvitec.Windows;
namespace Dorvitec.AccessRight
{
	partial class RightForm
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControlDorvitec1 = new Dorvitec.Windows.TabControlDorvitec();
			this.tpUserInfo = new DevExpress.XtraTab.XtraTabPage();
			this.bteOrganizationID = new DevExpress.XtraEditors.ButtonEdit();
			this.chkIsAdmin = new Dorvitec.Windows.CheckBoxDorvitec();
			this.bteCompany = new DevExpress.XtraEditors.ButtonEdit();
			this.labelDorvitec12 = new Dorvitec.Windows.LabelDorvitec();
			this.labelDorvitec13 = new Dorvitec.Windows.LabelDorvitec();
			this.bteAgentNo = new DevExpress.XtraEditors.ButtonEdit();
			this.labelDorvitec11 = new Dorvitec.Windows.LabelDorvitec();
			this.bteCustomer_ID = new DevExpress.XtraEditors.ButtonEdit();
			this.lblCustomer_ID = new Dorvitec.Windows.LabelDorvitec();
			this.deLockDate = new Dorvitec.Windows.DateEditDorvitec();
			this.cboMobileTelType = new Dorvitec.Windows.ComboBoxEditDorvitec();
			
			this.cboRegion = new Dorvitec.Windows.ComboBoxEditDorvitec();
			this.chkOverCredit = new Dorvitec.Windows.CheckBoxDorvitec();
			this.chkUnPosted = new Dorvitec.Windows.CheckBoxDorvitec();
			this.chkSuperPower = new Dorvitec.Windows.CheckBoxDorvitec();
			this.chkLock = new Dorvitec.Windows.CheckBoxDorvitec();
			this.chkTranSet = new Dorvitec.Windows.CheckBoxDorvitec();
			this.chkShutOut = new Dorvitec.Windows.CheckBoxDorvitec();
			this.txtPassword2 = new Dorvitec.Windows.TextBoxDorvitec();
			this.labelDorvitec4 = new Dorvitec.Windows.LabelDorvitec();
			this.txtDescription = new Dorvitec.Windows.TextBoxDorvitec();
			this.txtMobileTel = new Dorvitec.Windows.TextBoxDorvitec();
			this.txtRebate = new Dorvitec.Windows.TextBoxDorvitec();
			this.txtUserName = new Dorvitec.Windows.TextBoxDorvitec();
			this.txtPassword = new Dorvitec.Windows.TextBoxDorvitec();
			this.labelDorvitec9 = new Dorvitec.Windows.LabelDorvitec();
			this.labelDorvitec8 = new Dorvitec.Windows.LabelDorvitec();
			this.labelDorvitec7 = new Dorvitec.Windows.LabelDorvitec();
			this.labelDorvitec10 = new Dorvitec.Windows.LabelDorvitec();
			this.labelDorvitec6 = new Dorvitec.Windows.LabelDorvitec();
			this.labelDorvitec2 = new Dorvitec.Windows.LabelDorvitec();
			this.labelDorvitec5 = new Dorvitec.Windows.LabelDorvitec();
			this.labelDorvitec3 = new Dorvitec.Windows.LabelDorvitec();
			this.txtUserNo = new Dorvitec.Windows.TextBoxDorvitec();
			this.labelDorvitec1 = new Dorvitec.Windows.LabelDorvitec();
			this.tpChannelGroup = new DevExpress.XtraTab.XtraTabPage();
			this.dgvChannelGroup = new Dorvitec.Windows.DataGridViewDorvitec();
			this.gvChannelGroup = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.tpGroup = new DevExpress.XtraTab.XtraTabPage();
			this.dgGroup = new Dorvitec.Windows.DataGridViewDorvitec();
			this.gvGroup = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.tpCompany = new DevExpress.XtraTab.XtraTabPage();
			this.mslCompany = new Dorvitec.Windows.GrivColor();
			this.tpBrand = new DevExpress.XtraTab.XtraTabPage();
			this.mslBrand = new Dorvitec.Windows.GrivColor();
			this.tpWarehouse = new DevExpress.XtraTab.XtraTabPage();
			this.mslWarehouse = new Dorvitec.Windows.GrivColor();

			this.tpWarehouseEdit = new DevExpress.XtraTab.XtraTabPage();
			this.mslWarehouseEdit = new Dorvitec.Windows.GrivColor();
			this.tpCustomer = new DevExpress.XtraTab.XtraTabPage();
            this.mslCustomer = new Torvoza.Controls.MultiSelect();
			this.tpCustomerEdit = new DevExpress.XtraTab.XtraTabPage();
            this.mslCustomerEdit = new Torvoza.Controls.MultiSelect();
			this.tpSupply = new DevExpress.XtraTab.XtraTabPage();
			this.mslSupplier = new Dorvitec.Windows.GrivColor();
			this.tpCostAccount = new DevExpress.XtraTab.XtraTabPage();
			this.mslCostAccount = new Dorvitec.Windows.GrivColor();
			this.tpCostAccountEdit = new DevExpress.XtraTab.XtraTabPage();
            this.mslCostAccountEdit = new Dorvitec.Windows.GrivColor();             
			((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).BeginInit();
			this.tabControlDorvitec1.SuspendLayout();
			this.tpUserInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bteOrganizationID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsAdmin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bteCompany.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bteAgentNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bteCustomer_ID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deLockDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deLockDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboMobileTelType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboRegion.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOverCredit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUnPosted.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSuperPower.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkLock.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkTranSet.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkShutOut.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMobileTel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRebate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserNo.Properties)).BeginInit();
			this.tpChannelGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvChannelGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvChannelGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			this.tpGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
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
			this.tabControlDorvitec1.SelectedTabPage = this.tpUserInfo;
			this.tabControlDorvitec1.Size = new System.Drawing.Size(835, 494);
			this.tabControlDorvitec1.TabIndex = 14;
			this.tabControlDorvitec1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																							   this.tpUserInfo,
																							   this.tpChannelGroup,
																							   this.tpGroup, this.tpCompany, this.tpBrand,
																							   this.tpWarehouse,
																							   this.tpWarehouseEdit,
																							   this.tpCustomer,
																							   this.tpCustomerEdit,
																							   this.tpSupply,
                                                                                               this.tpCostAccount,
                                                                                               this.tpCostAccountEdit});

			this.tpUserInfo.Controls.Add(this.bteOrganizationID);
			this.tpUserInfo.Controls.Add(this.chkIsAdmin);
			this.tpUserInfo.Controls.Add(this.bteCompany);
			this.tpUserInfo.Controls.Add(this.labelDorvitec12);
			this.tpUserInfo.Controls.Add(this.labelDorvitec13);
			this.tpUserInfo.Controls.Add(this.bteAgentNo);
			this.tpUserInfo.Controls.Add(this.labelDorvitec11);
			this.tpUserInfo.Controls.Add(this.bteCustomer_ID);
			this.tpUserInfo.Controls.Add(this.lblCustomer_ID);
			this.tpUserInfo.Controls.Add(this.deLockDate);
			this.tpUserInfo.Controls.Add(this.cboMobileTelType);
			this.tpUserInfo.Controls.Add(this.cboRegion);
			this.tpUserInfo.Controls.Add(this.chkOverCredit);
			this.tpUserInfo.Controls.Add(this.chkUnPosted);
			this.tpUserInfo.Controls.Add(this.chkSuperPower);
			this.tpUserInfo.Controls.Add(this.chkLock);
			this.tpUserInfo.Controls.Add(this.chkTranSet);
			this.tpUserInfo.Controls.Add(this.chkShutOut);
			this.tpUserInfo.Controls.Add(this.txtPassword2);
			this.tpUserInfo.Controls.Add(this.labelDorvitec4);
			this.tpUserInfo.Controls.Add(this.txtDescription);
			this.tpUserInfo.Controls.Add(this.txtMobileTel);
			this.tpUserInfo.Controls.Add(this.txtRebate);
			this.tpUserInfo.Controls.Add(this.txtUserName);
			this.tpUserInfo.Controls.Add(this.txtPassword);
			this.tpUserInfo.Controls.Add(this.labelDorvitec9);
			this.tpUserInfo.Controls.Add(this.labelDorvitec8);
			this.tpUserInfo.Controls.Add(this.labelDorvitec7);
			this.tpUserInfo.Controls.Add(this.labelDorvitec10);
			this.tpUserInfo.Controls.Add(this.labelDorvitec6);
			this.tpUserInfo.Controls.Add(this.labelDorvitec2);
			this.tpUserInfo.Controls.Add(this.labelDorvitec5);
			this.tpUserInfo.Controls.Add(this.labelDorvitec3);
			this.tpUserInfo.Controls.Add(this.txtUserNo);
			this.tpUserInfo.Controls.Add(this.labelDorvitec1);
			this.tpUserInfo.Name = "tpUserInfo";
			this.tpUserInfo.Size = new System.Drawing.Size(829, 465);
			this.tpUserInfo.Text = "1.用户信息";
			// 
			// bteOrganizationID
			// 
			this.bteOrganizationID.Location = new System.Drawing.Point(438, 196);
			this.bteOrganizationID.Name = "bteOrganizationID";
			this.bteOrganizationID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.bteOrganizationID.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.bteOrganizationID.Size = new System.Drawing.Size(130, 20);
			this.bteOrganizationID.TabIndex = 21;
			this.bteOrganizationID.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteOrganizationID_ButtonClick);
			// 
			// chkIsAdmin
			// 
			this.chkIsAdmin.Location = new System.Drawing.Point(69, 219);
			this.chkIsAdmin.Name = "chkIsAdmin";
			this.chkIsAdmin.Properties.AutoWidth = true;
			this.chkIsAdmin.Properties.Caption = "管理员";
			this.chkIsAdmin.Size = new System.Drawing.Size(58, 19);
			this.chkIsAdmin.TabIndex = 22;
			// 
			// bteCompany
			// 
            this.bteCompany.Location = new System.Drawing.Point(72, 141);
            this.bteCompany.Name = "bteCompany";
            this.bteCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bteCompany.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.bteCompany.Size = new System.Drawing.Size(116, 20);
			this.bteCompany.TabIndex = 11;
			this.bteCompany.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteCompany_ButtonClick);
            this.bteCompany.Validated += new System.EventHandler(bteCompany_Validated);
			// 
			// labelDorvitec12
			// 
			this.labelDorvitec12.AutoSize = true;
			this.labelDorvitec12.BackColor = System.Drawing.Color.Transparent;
			this.labelDorvitec12.Location = new System.Drawing.Point(13, 145);
			this.labelDorvitec12.Name = "labelDorvitec12";
			this.labelDorvitec12.Size = new System.Drawing.Size(59, 12);
			this.labelDorvitec12.TabIndex = 36;
			this.labelDorvitec12.Text = "公司编号:";
			// 
			// bteCustomer_ID
			// 
			this.bteCustomer_ID.Location = new System.Drawing.Point(71, 114);
			this.bteCustomer_ID.Name = "bteCustomer_ID";
			this.bteCustomer_ID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													new DevExpress.XtraEditors.Controls.EditorButton()});
			this.bteCustomer_ID.Size = new System.Drawing.Size(503, 20);
			this.bteCustomer_ID.TabIndex = 10;
			this.bteCustomer_ID.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteCustomer_ID_ButtonClick);
			// 
			// lblCustomer_ID
			// 
			this.lblCustomer_ID.AutoSize = true;
			this.lblCustomer_ID.BackColor = System.Drawing.Color.Transparent;
			this.lblCustomer_ID.Location = new System.Drawing.Point(13, 119);
			this.lblCustomer_ID.Name = "lblCustomer_ID";
			this.lblCustomer_ID.Size = new System.Drawing.Size(59, 12);
			this.lblCustomer_ID.TabIndex = 36;
			this.lblCustomer_ID.Text = "代理设置:";
			// 
			// labelDorvitec13
			// 
			this.labelDorvitec13.AutoSize = true;
			this.labelDorvitec13.BackColor = System.Drawing.Color.Transparent;
			this.labelDorvitec13.Location = new System.Drawing.Point(373, 199);
			this.labelDorvitec13.Name = "labelDorvitec13";
			this.labelDorvitec13.Size = new System.Drawing.Size(59, 12);
			this.labelDorvitec13.TabIndex = 20;
			this.labelDorvitec13.Text = "组织编号:";
			// 
			// bteAgentNo
			// 
			this.bteAgentNo.Location = new System.Drawing.Point(281, 142);
			this.bteAgentNo.Name = "bteAgentNo";
			this.bteAgentNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												new DevExpress.XtraEditors.Controls.EditorButton()});
			this.bteAgentNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.bteAgentNo.Size = new System.Drawing.Size(116, 20);
			this.bteAgentNo.TabIndex = 12;
			this.bteAgentNo.Visible = false;
			this.bteAgentNo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteAgentNo_ButtonClick);
			this.bteAgentNo.EditValueChanged += new System.EventHandler(this.bteAgentNo_EditValueChanged);
			this.bteAgentNo.Validated += new System.EventHandler(bteAgentNo_Validated);
			// 
			// labelDorvitec11
			// 
			this.labelDorvitec11.AutoSize = true;
			this.labelDorvitec11.BackColor = System.Drawing.Color.Transparent;
			this.labelDorvitec11.Location = new System.Drawing.Point(223, 147);
			this.labelDorvitec11.Name = "labelDorvitec11";
			this.labelDorvitec11.Size = new System.Drawing.Size(59, 12);
			this.labelDorvitec11.TabIndex = 36;
			this.labelDorvitec11.Text = "代理编号:";
			this.labelDorvitec11.Visible = false;
			// 
			// deLockDate
			// 
			this.deLockDate.EditValue = null;
			this.deLockDate.EnterMoveNextControl = true;
			this.deLockDate.Location = new System.Drawing.Point(199, 193);
			this.deLockDate.Name = "deLockDate";
			this.deLockDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.deLockDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																																	  new DevExpress.XtraEditors.Controls.EditorButton()});
			this.deLockDate.Size = new System.Drawing.Size(116, 20);
			this.deLockDate.TabIndex = 19;
			// 
			// cboMobileTelType
			// 
			this.cboMobileTelType.dictSel = false;
			this.cboMobileTelType.dictType = Dorvitec.Generic.WsDorvitecGeneric.DictType.Skip;
			this.cboMobileTelType.EditValue = "手机";
			this.cboMobileTelType.EnterMoveNextControl = true;
			this.cboMobileTelType.IsInited = false;
			this.cboMobileTelType.Location = new System.Drawing.Point(71, 60);
			this.cboMobileTelType.Name = "cboMobileTelType";
			this.cboMobileTelType.OnlyInitOneTime = true;
			this.cboMobileTelType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboMobileTelType.Properties.Items.AddRange(new object[] {
																			 "手机",
																			 "小灵通"});
			this.cboMobileTelType.Size = new System.Drawing.Size(116, 20);
			this.cboMobileTelType.TabIndex = 6;
			// 
			// cboRegion
			// 
			this.cboRegion.dictSel = false;
			this.cboRegion.dictType = Dorvitec.Generic.WsDorvitecGeneric.DictType.Skip;
			this.cboRegion.EnterMoveNextControl = true;
			this.cboRegion.IsInited = false;
			this.cboRegion.Location = new System.Drawing.Point(458, 33);
			this.cboRegion.Name = "cboRegion";
			this.cboRegion.OnlyInitOneTime = true;
			this.cboRegion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboRegion.Size = new System.Drawing.Size(116, 20);
			this.cboRegion.TabIndex = 5;
			// 
			// chkOverCredit
			// 
			this.chkOverCredit.Location = new System.Drawing.Point(372, 168);
			this.chkOverCredit.Name = "chkOverCredit";
			this.chkOverCredit.Properties.AutoWidth = true;
			this.chkOverCredit.Properties.Caption = "超信用权限";
			this.chkOverCredit.Size = new System.Drawing.Size(82, 19);
			this.chkOverCredit.TabIndex = 15;
			// 
			// chkUnPosted
			// 
			this.chkUnPosted.Location = new System.Drawing.Point(232, 168);
			this.chkUnPosted.Name = "chkUnPosted";
			this.chkUnPosted.Properties.AutoWidth = true;
			this.chkUnPosted.Properties.Caption = "反审核权限";
			this.chkUnPosted.Size = new System.Drawing.Size(82, 19);
			this.chkUnPosted.TabIndex = 14;
			// 
			// chkSuperPower
			// 
			this.chkSuperPower.Location = new System.Drawing.Point(69, 168);
			this.chkSuperPower.Name = "chkSuperPower";
			this.chkSuperPower.Properties.AutoWidth = true;
			this.chkSuperPower.Properties.Caption = "超级审核权限";
			this.chkSuperPower.Size = new System.Drawing.Size(94, 19);
			this.chkSuperPower.TabIndex = 13;
			// 
			// chkLock
			// 
			this.chkLock.Location = new System.Drawing.Point(69, 194);
			this.chkLock.Name = "chkLock";
			this.chkLock.Properties.AutoWidth = true;
			this.chkLock.Properties.Caption = "锁定";
			this.chkLock.Size = new System.Drawing.Size(46, 19);
			this.chkLock.TabIndex = 17;
			this.chkLock.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
			// 
			// chkTranSet
			// 
			this.chkTranSet.Location = new System.Drawing.Point(497, 168);
			this.chkTranSet.Name = "chkTranSet";
			this.chkTranSet.Properties.AutoWidth = true;
			this.chkTranSet.Properties.Caption = "传送设置";
			this.chkTranSet.Size = new System.Drawing.Size(70, 19);
			this.chkTranSet.TabIndex = 16;
			// 
			// chkShutOut
			// 
			this.chkShutOut.Location = new System.Drawing.Point(458, 7);
			this.chkShutOut.Name = "chkShutOut";
			this.chkShutOut.Properties.AutoWidth = true;
			this.chkShutOut.Properties.Caption = "停用";
			this.chkShutOut.Size = new System.Drawing.Size(46, 19);
			this.chkShutOut.TabIndex = 2;
			// 
			// txtPassword2
			// 
			this.txtPassword2.EditValue = "";
			this.txtPassword2.EnterMoveNextControl = true;
			this.txtPassword2.Location = new System.Drawing.Point(281, 33);
			this.txtPassword2.Name = "txtPassword2";
			this.txtPassword2.Properties.PasswordChar = '*';
			this.txtPassword2.Size = new System.Drawing.Size(116, 20);
			this.txtPassword2.TabIndex = 4;
			// 
			// labelDorvitec4
			// 
			this.labelDorvitec4.AutoSize = true;
			this.labelDorvitec4.BackColor = System.Drawing.Color.Transparent;
			this.labelDorvitec4.Location = new System.Drawing.Point(222, 37);
			this.labelDorvitec4.Name = "labelDorvitec4";
			this.labelDorvitec4.Size = new System.Drawing.Size(59, 12);
			this.labelDorvitec4.TabIndex = 34;
			this.labelDorvitec4.Text = "重复口令:";
			// 
			// txtDescription
			// 
			this.txtDescription.EditValue = "";
			this.txtDescription.EnterMoveNextControl = true;
			this.txtDescription.Location = new System.Drawing.Point(71, 87);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(503, 20);
			this.txtDescription.TabIndex = 9;
			// 
			// txtMobileTel
			// 
			this.txtMobileTel.EditValue = "";
			this.txtMobileTel.EnterMoveNextControl = true;
			this.txtMobileTel.Location = new System.Drawing.Point(281, 60);
			this.txtMobileTel.Name = "txtMobileTel";
			this.txtMobileTel.Size = new System.Drawing.Size(116, 20);
			this.txtMobileTel.TabIndex = 7;
			// 
			// txtRebate
			// 
			this.txtRebate.EditValue = "";
			this.txtRebate.EnterMoveNextControl = true;
			this.txtRebate.Location = new System.Drawing.Point(458, 60);
			this.txtRebate.Name = "txtRebate";
			this.txtRebate.Properties.Mask.EditMask = "\\d*\\.?\\d*";
			this.txtRebate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtRebate.Size = new System.Drawing.Size(116, 20);
			this.txtRebate.TabIndex = 8;
			// 
			// txtUserName
			// 
			this.txtUserName.EditValue = "";
			this.txtUserName.EnterMoveNextControl = true;
			this.txtUserName.Location = new System.Drawing.Point(281, 6);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(116, 20);
			this.txtUserName.TabIndex = 1;
			// 
			// txtPassword
			// 
			this.txtPassword.EditValue = "";
			this.txtPassword.EnterMoveNextControl = true;
			this.txtPassword.Location = new System.Drawing.Point(71, 33);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Properties.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(116, 20);
			this.txtPassword.TabIndex = 3;
			// 
			// labelDorvitec9
			// 
			this.labelDorvitec9.AutoSize = true;
			this.labelDorvitec9.BackColor = System.Drawing.Color.Transparent;
			this.labelDorvitec9.Location = new System.Drawing.Point(37, 90);
			this.labelDorvitec9.Name = "labelDorvitec9";
			this.labelDorvitec9.Size = new System.Drawing.Size(35, 12);
			this.labelDorvitec9.TabIndex = 34;
			this.labelDorvitec9.Text = "描述:";
			// 
			// labelDorvitec8
			// 
			this.labelDorvitec8.AutoSize = true;
			this.labelDorvitec8.BackColor = System.Drawing.Color.Transparent;
			this.labelDorvitec8.Location = new System.Drawing.Point(141, 197);
			this.labelDorvitec8.Name = "labelDorvitec8";
			this.labelDorvitec8.Size = new System.Drawing.Size(59, 12);
			this.labelDorvitec8.TabIndex = 18;
			this.labelDorvitec8.Text = "锁定日期:";
			// 
			// labelDorvitec7
			// 
			this.labelDorvitec7.AutoSize = true;
			this.labelDorvitec7.BackColor = System.Drawing.Color.Transparent;
			this.labelDorvitec7.Location = new System.Drawing.Point(222, 64);
			this.labelDorvitec7.Name = "labelDorvitec7";
			this.labelDorvitec7.Size = new System.Drawing.Size(59, 12);
			this.labelDorvitec7.TabIndex = 34;
			this.labelDorvitec7.Text = "通讯号码:";
			// 
			// labelDorvitec10
			// 
			this.labelDorvitec10.AutoSize = true;
			this.labelDorvitec10.BackColor = System.Drawing.Color.Transparent;
			this.labelDorvitec10.Location = new System.Drawing.Point(424, 64);
			this.labelDorvitec10.Name = "labelDorvitec10";
			this.labelDorvitec10.Size = new System.Drawing.Size(35, 12);
			this.labelDorvitec10.TabIndex = 34;
			this.labelDorvitec10.Text = "折扣:";
			// 
			// labelDorvitec6
			// 
			this.labelDorvitec6.AutoSize = true;
			this.labelDorvitec6.BackColor = System.Drawing.Color.Transparent;
			this.labelDorvitec6.Location = new System.Drawing.Point(13, 64);
			this.labelDorvitec6.Name = "labelDorvitec6";
			this.labelDorvitec6.Size = new System.Drawing.Size(59, 12);
			this.labelDorvitec6.TabIndex = 34;
			this.labelDorvitec6.Text = "通讯类型:";
			// 
			// labelDorvitec2
			// 
			this.labelDorvitec2.AutoSize = true;
			this.labelDorvitec2.BackColor = System.Drawing.Color.Transparent;
			this.labelDorvitec2.Location = new System.Drawing.Point(234, 10);
			this.labelDorvitec2.Name = "labelDorvitec2";
			this.labelDorvitec2.Size = new System.Drawing.Size(47, 12);
			this.labelDorvitec2.TabIndex = 34;
			this.labelDorvitec2.Text = "用户名:";
			// 
			// labelDorvitec5
			// 
			this.labelDorvitec5.AutoSize = true;
			this.labelDorvitec5.BackColor = System.Drawing.Color.Transparent;
			this.labelDorvitec5.Location = new System.Drawing.Point(424, 37);
			this.labelDorvitec5.Name = "labelDorvitec5";
			this.labelDorvitec5.Size = new System.Drawing.Size(35, 12);
			this.labelDorvitec5.TabIndex = 34;
			this.labelDorvitec5.Text = "区域:";
			// 
			// labelDorvitec3
			// 
			this.labelDorvitec3.AutoSize = true;
			this.labelDorvitec3.BackColor = System.Drawing.Color.Transparent;
			this.labelDorvitec3.Location = new System.Drawing.Point(37, 37);
			this.labelDorvitec3.Name = "labelDorvitec3";
			this.labelDorvitec3.Size = new System.Drawing.Size(35, 12);
			this.labelDorvitec3.TabIndex = 34;
			this.labelDorvitec3.Text = "口令:";
			// 
			// txtUserNo
			// 
			this.txtUserNo.EditValue = "";
			this.txtUserNo.EnterMoveNextControl = true;
			this.txtUserNo.Location = new System.Drawing.Point(71, 6);
			this.txtUserNo.Name = "txtUserNo";
			this.txtUserNo.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtUserNo.Size = new System.Drawing.Size(116, 20);
			this.txtUserNo.TabIndex = 0;
			this.txtUserNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtUserNo_Validating);
			// 
			// labelDorvitec1
			// 
			this.labelDorvitec1.AutoSize = true;
			this.labelDorvitec1.BackColor = System.Drawing.Color.Transparent;
			this.labelDorvitec1.Location = new System.Drawing.Point(13, 10);
			this.labelDorvitec1.Name = "labelDorvitec1";
			this.labelDorvitec1.Size = new System.Drawing.Size(59, 12);
			this.labelDorvitec1.TabIndex = 34;
			this.labelDorvitec1.Text = "用户编号:";
			// 
			// tpChannelGroup
			// 
			this.tpChannelGroup.Controls.Add(this.dgvChannelGroup);
			this.tpChannelGroup.Name = "tpChannelGroup";
			this.tpChannelGroup.Size = new System.Drawing.Size(829, 465);
			this.tpChannelGroup.Text = "2.渠道范围组";
			// 
			// dgvChannelGroup
			// 
			this.dgvChannelGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvChannelGroup.Location = new System.Drawing.Point(0, 0);
			this.dgvChannelGroup.MainView = this.gvChannelGroup;
			this.dgvChannelGroup.Name = "dgvChannelGroup";
			this.dgvChannelGroup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																													this.repositoryItemCheckEdit1});
			this.dgvChannelGroup.Size = new System.Drawing.Size(829, 465);
			this.dgvChannelGroup.TabIndex = 6;
			this.dgvChannelGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										   this.gvChannelGroup});
			// 
			// gvChannelGroup
			// 
			this.gvChannelGroup.GridControl = this.dgvChannelGroup;
			this.gvChannelGroup.Name = "gvChannelGroup";
			this.gvChannelGroup.OptionsView.ShowGroupPanel = false;
			// 
			// repositoryItemCheckEdit1
			// 
            this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// tpGroup
			// 
			this.tpGroup.Controls.Add(this.dgGroup);
			this.tpGroup.Name = "tpGroup";
			this.tpGroup.Size = new System.Drawing.Size(829, 465);
			this.tpGroup.Text = "3.所属组";
			// 
			// dgGroup
			// 
			this.dgGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgGroup.Location = new System.Drawing.Point(0, 0);
			this.dgGroup.MainView = this.gvGroup;
			this.dgGroup.Name = "dgGroup";
			this.dgGroup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																											this.repositoryItemCheckEdit2});
			this.dgGroup.Size = new System.Drawing.Size(829, 465);
			this.dgGroup.TabIndex = 5;
			this.dgGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																								   this.gvGroup});
			// 
			// gvGroup
			// 
			this.gvGroup.GridControl = this.dgGroup;
			this.gvGroup.Name = "gvGroup";
			this.gvGroup.OptionsView.ShowGroupPanel = false;
			// 
			// repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
			this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
			// 
			// tpCompany
			// 
			this.tpCompany.Controls.Add(this.mslCompany);
			this.tpCompany.Name = "tpCompany";
			this.tpCompany.Size = new System.Drawing.Size(829, 465);
			this.tpCompany.Text = "4.公司";
			// 
			// mslCompany
			// 
			this.mslCompany.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mslCompany.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.mslCompany.List1Table = null;
			this.mslCompany.Location = new System.Drawing.Point(0, 0);
			this.mslCompany.Name = "mslCompany";
			this.mslCompany.Size = new System.Drawing.Size(829, 465);
			this.mslCompany.TabIndex = 0;
			// 
			// tpBrand
			// 
			this.tpBrand.Controls.Add(this.mslBrand);
			this.tpBrand.Name = "tpBrand";
			this.tpBrand.Size = new System.Drawing.Size(829, 465);
			this.tpBrand.Text = "4.品牌";
			// 
			// mslBrand
			// 
			this.mslBrand.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mslBrand.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.mslBrand.List1Table = null;
			this.mslBrand.Location = new System.Drawing.Point(0, 0);
			this.mslBrand.Name = "mslBrand";
			this.mslBrand.Size = new System.Drawing.Size(829, 465);
			this.mslBrand.TabIndex = 0;
			// 
			// tpWarehouse
			// 
			this.tpWarehouse.Controls.Add(this.mslWarehouse);
			this.tpWarehouse.Name = "tpWarehouse";
			this.tpWarehouse.Size = new System.Drawing.Size(829, 465);
			this.tpWarehouse.Text = "5.仓库";
			// 
			// mslWarehouse
			// 
			this.mslWarehouse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mslWarehouse.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.mslWarehouse.List1Table = null;
			this.mslWarehouse.Location = new System.Drawing.Point(0, 0);
			this.mslWarehouse.Name = "mslWarehouse";
			this.mslWarehouse.Size = new System.Drawing.Size(829, 465);
			this.mslWarehouse.TabIndex = 1;
			// 
			// tpWarehouseEdit
			// 
			this.tpWarehouseEdit.Controls.Add(this.mslWarehouseEdit);
			this.tpWarehouseEdit.Name = "tpWarehouseEdit";
			this.tpWarehouseEdit.Size = new System.Drawing.Size(829, 465);
			this.tpWarehouseEdit.Text = "6.仓库(编辑)";
            // 
            // mslWarehouseEdit
            // 
            this.mslWarehouseEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mslWarehouseEdit.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.mslWarehouseEdit.List1Table = null;
            this.mslWarehouseEdit.Location = new System.Drawing.Point(0, 0);
            this.mslWarehouseEdit.Name = "mslWarehouseEdit";
            this.mslWarehouseEdit.Size = new System.Drawing.Size(829, 465);
            this.mslWarehouseEdit.TabIndex = 2;
            // 
            // tpCustomer
            // 
            this.tpCustomer.Controls.Add(this.mslCustomer);
            this.tpCustomer.Name = "tpCustomer";
            this.tpCustomer.Size = new System.Drawing.Size(829, 465);
            this.tpCustomer.Text = "7.渠道";
            // 
            // mslCustomer
            // 
            this.mslCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mslCustomer.IsInitControlsWhenLoad = true;
            this.mslCustomer.Location = new System.Drawing.Point(0, 0);
            this.mslCustomer.Name = "mslCustomer";
            this.mslCustomer.ReadOnly = false;
            this.mslCustomer.Size = new System.Drawing.Size(829, 465);
            this.mslCustomer.TabIndex = 2;            
            // 
            // tpCustomerEdit
            // 
            this.tpCustomerEdit.Controls.Add(this.mslCustomerEdit);
            this.tpCustomerEdit.Name = "tpCustomerEdit";
            this.tpCustomerEdit.Size = new System.Drawing.Size(829, 465);
            this.tpCustomerEdit.Text = "8.渠道(编辑)";
            // 
            // mslCustomerEdit
            // 
            this.mslCustomerEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mslCustomerEdit.IsInitControlsWhenLoad = true;
            this.mslCustomerEdit.Location = new System.Drawing.Point(0, 0);
            this.mslCustomerEdit.Name = "mslCustomerEdit";
            this.mslCustomerEdit.ReadOnly = false;
            this.mslCustomerEdit.Size = new System.Drawing.Size(829, 465);
            this.mslCustomerEdit.TabIndex = 2;            
			// 
			// tpSupply
			// 
			this.tpSupply.Controls.Add(this.mslSupplier);
			this.tpSupply.Name = "tpSupply";
			this.tpSupply.Size = new System.Drawing.Size(829, 465);
			this.tpSupply.Text = "9.供应商";
			// 
			// mslSupplier
			// 
			this.mslSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mslSupplier.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.mslSupplier.List1Table = null;
			this.mslSupplier.Location = new System.Drawing.Point(0, 0);
			this.mslSupplier.Name = "mslSupplier";
			this.mslSupplier.Size = new System.Drawing.Size(829, 465);
			this.mslSupplier.TabIndex = 1;
			// 
			// tpCostAccount
			// 
			this.tpCostAccount.Controls.Add(this.mslCostAccount);
			this.tpCostAccount.Name = "tpCostAccount";
			this.tpCostAccount.Size = new System.Drawing.Size(829, 465);
			this.tpCostAccount.Text = "成本户口";
			// 
			// mslCostAccount
			// 
			this.mslCostAccount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mslCostAccount.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.mslCostAccount.List1Table = null;
			this.mslCostAccount.Location = new System.Drawing.Point(0, 0);
			this.mslCostAccount.Name = "mslCostAccount";
			this.mslCostAccount.Size = new System.Drawing.Size(829, 465);
			this.mslCostAccount.TabIndex = 2;
			// 
			// tpCostAccountEdit
			// 
			this.tpCostAccountEdit.Controls.Add(this.mslCostAccountEdit);
			this.tpCostAccountEdit.Name = "tpCostAccountEdit";
			this.tpCostAccountEdit.Size = new System.Drawing.Size(829, 465);
			this.tpCostAccountEdit.Text = "成本户口（编辑）";
			// 
			// mslCostAccountEdit
			// 
			this.mslCostAccountEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mslCostAccountEdit.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.mslCostAccountEdit.List1Table = null;
			this.mslCostAccountEdit.Location = new System.Drawing.Point(0, 0);
			this.mslCostAccountEdit.Name = "mslCostAccountEdit";
			this.mslCostAccountEdit.Size = new System.Drawing.Size(829, 465);
			this.mslCostAccountEdit.TabIndex = 2;
			// 
			// RightForm
			// 
			this.Appearance.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.Controls.Add(this.tabControlDorvitec1);
			this.Name = "RightForm";
			this.Size = new System.Drawing.Size(835, 494);
			this.Load += new System.EventHandler(this.RightForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).EndInit();
			this.tabControlDorvitec1.ResumeLayout(false);
			this.tpUserInfo.ResumeLayout(false);
			this.tpUserInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bteOrganizationID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsAdmin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bteCompany.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bteAgentNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bteCustomer_ID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deLockDate.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deLockDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboMobileTelType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboRegion.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOverCredit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUnPosted.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSuperPower.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkLock.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkTranSet.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkShutOut.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMobileTel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRebate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUserNo.Properties)).EndInit();
			this.tpChannelGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvChannelGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvChannelGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			this.tpGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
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

		TabControlDorvitec tabControlDorvitec1;
		private Dorvitec.Windows.TextBoxDorvitec txtUserNo;
		private Dorvitec.Windows.LabelDorvitec labelDorvitec1;
		private Dorvitec.Windows.TextBoxDorvitec txtPassword2;
		private Dorvitec.Windows.LabelDorvitec labelDorvitec4;
		private Dorvitec.Windows.TextBoxDorvitec txtPassword;
		private Dorvitec.Windows.LabelDorvitec labelDorvitec3;
		private Dorvitec.Windows.ComboBoxEditDorvitec cboMobileTelType;
		private Dorvitec.Windows.LabelDorvitec labelDorvitec6;
		private Dorvitec.Windows.TextBoxDorvitec txtMobileTel;
		private Dorvitec.Windows.LabelDorvitec labelDorvitec7;
		private Dorvitec.Windows.TextBoxDorvitec txtUserName;
		private Dorvitec.Windows.LabelDorvitec labelDorvitec2;
		private Dorvitec.Windows.TextBoxDorvitec txtDescription;
		private Dorvitec.Windows.LabelDorvitec labelDorvitec9;
		private Dorvitec.Windows.LabelDorvitec labelDorvitec8;
		private Dorvitec.Windows.DateEditDorvitec deLockDate;
		private Dorvitec.Windows.CheckBoxDorvitec chkIsAdmin;
		private Dorvitec.Windows.CheckBoxDorvitec chkShutOut;
		private Dorvitec.Windows.CheckBoxDorvitec chkTranSet;
		private Dorvitec.Windows.CheckBoxDorvitec chkLock;
		private Dorvitec.Windows.CheckBoxDorvitec chkSuperPower;
		private Dorvitec.Windows.CheckBoxDorvitec chkUnPosted;
		private Dorvitec.Windows.CheckBoxDorvitec chkOverCredit;
		private DevExpress.XtraTab.XtraTabPage tpUserInfo;
		private DevExpress.XtraTab.XtraTabPage tpGroup;
		private DevExpress.XtraGrid.Views.Grid.GridView gvGroup;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
		private DevExpress.XtraTab.XtraTabPage tpCompany;
		private DevExpress.XtraTab.XtraTabPage tpBrand;
		private DevExpress.XtraTab.XtraTabPage tpWarehouse;
		private DevExpress.XtraTab.XtraTabPage tpCustomer;
		private DevExpress.XtraTab.XtraTabPage tpSupply;
		private Dorvitec.Windows.DataGridViewDorvitec dgGroup;
		private Dorvitec.Windows.GrivColor mslCompany;
        private Dorvitec.Windows.GrivColor mslBrand;
        private Torvoza.Controls.MultiSelect mslCustomer;
        private Torvoza.Controls.MultiSelect mslCustomerEdit;  
		private Dorvitec.Windows.GrivColor mslSupplier;
		private Dorvitec.Windows.GrivColor mslWarehouse;
		private Dorvitec.Windows.TextBoxDorvitec txtRebate;
		private Dorvitec.Windows.LabelDorvitec labelDorvitec10;
		private Dorvitec.Windows.ComboBoxEditDorvitec cboRegion;
		private Dorvitec.Windows.LabelDorvitec labelDorvitec5;
		private DevExpress.XtraTab.XtraTabPage tpWarehouseEdit;
		private DevExpress.XtraTab.XtraTabPage tpCustomerEdit;
		private Dorvitec.Windows.GrivColor mslWarehouseEdit;
		private DevExpress.XtraTab.XtraTabPage tpChannelGroup;
		private Dorvitec.Windows.DataGridViewDorvitec dgvChannelGroup;
		private DevExpress.XtraGrid.Views.Grid.GridView gvChannelGroup;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private Dorvitec.Windows.LabelDorvitec lblCustomer_ID;
		private DevExpress.XtraEditors.ButtonEdit bteCustomer_ID;
		private DevExpress.XtraEditors.ButtonEdit bteAgentNo;
		private Dorvitec.Windows.LabelDorvitec labelDorvitec11;
		private DevExpress.XtraEditors.ButtonEdit bteCompany;
		private Dorvitec.Windows.LabelDorvitec labelDorvitec12;
		private DevExpress.XtraTab.XtraTabPage tpCostAccount;
        private Dorvitec.Windows.GrivColor mslCostAccount;
        private DevExpress.XtraTab.XtraTabPage tpCostAccountEdit;
        private Dorvitec.Windows.GrivColor mslCostAccountEdit;        
		private DevExpress.XtraEditors.ButtonEdit bteOrganizationID;
		private Dorvitec.Windows.LabelDorvitec labelDorvitec13;
	}
}

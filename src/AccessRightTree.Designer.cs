namespace Dorvitec.AccessRight
{
    partial class AccessRightTree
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
            this.components = new System.ComponentModel.Container();
            this.groupBoxDorvitec1 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.chkPost = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkRead = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkDelete = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkModify = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkAdd = new Dorvitec.Windows.CheckBoxDorvitec();
            this.treeViewDorvitec1 = new Dorvitec.Windows.TreeViewDorvitec();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).BeginInit();
            this.groupBoxDorvitec1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDelete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkModify.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAdd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeViewDorvitec1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDorvitec1
            // 
            this.groupBoxDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDorvitec1.Controls.Add(this.chkPost);
            this.groupBoxDorvitec1.Controls.Add(this.chkRead);
            this.groupBoxDorvitec1.Controls.Add(this.chkDelete);
            this.groupBoxDorvitec1.Controls.Add(this.chkModify);
            this.groupBoxDorvitec1.Controls.Add(this.chkAdd);
            this.groupBoxDorvitec1.Location = new System.Drawing.Point(0, 3);
            this.groupBoxDorvitec1.Name = "groupBoxDorvitec1";
            this.groupBoxDorvitec1.Size = new System.Drawing.Size(558, 66);
            this.groupBoxDorvitec1.TabIndex = 0;
            this.groupBoxDorvitec1.Text = "选择/取消所有";
            // 
            // chkPost
            // 
            this.chkPost.Location = new System.Drawing.Point(345, 33);
            this.chkPost.Name = "chkPost";
            this.chkPost.Properties.Caption = "&P 审核";
            this.chkPost.Size = new System.Drawing.Size(76, 19);
            this.chkPost.TabIndex = 4;
            this.chkPost.CheckedChanged += new System.EventHandler(this.chkPost_CheckedChanged);
            // 
            // chkRead
            // 
            this.chkRead.Location = new System.Drawing.Point(262, 33);
            this.chkRead.Name = "chkRead";
            this.chkRead.Properties.Caption = "&R 浏览";
            this.chkRead.Size = new System.Drawing.Size(76, 19);
            this.chkRead.TabIndex = 3;
            this.chkRead.CheckedChanged += new System.EventHandler(this.chkRead_CheckedChanged);
            // 
            // chkDelete
            // 
            this.chkDelete.Location = new System.Drawing.Point(180, 33);
            this.chkDelete.Name = "chkDelete";
            this.chkDelete.Properties.Caption = "&D 删除";
            this.chkDelete.Size = new System.Drawing.Size(76, 19);
            this.chkDelete.TabIndex = 2;
            this.chkDelete.CheckedChanged += new System.EventHandler(this.chkDelete_CheckedChanged);
            // 
            // chkModify
            // 
            this.chkModify.Location = new System.Drawing.Point(97, 33);
            this.chkModify.Name = "chkModify";
            this.chkModify.Properties.Caption = "&M 修改";
            this.chkModify.Size = new System.Drawing.Size(76, 19);
            this.chkModify.TabIndex = 1;
            this.chkModify.CheckedChanged += new System.EventHandler(this.chkModify_CheckedChanged);
            // 
            // chkAdd
            // 
            this.chkAdd.Location = new System.Drawing.Point(14, 33);
            this.chkAdd.Name = "chkAdd";
            this.chkAdd.Properties.Caption = "&A 新增";
            this.chkAdd.Size = new System.Drawing.Size(76, 19);
            this.chkAdd.TabIndex = 0;
            this.chkAdd.CheckedChanged += new System.EventHandler(this.chkAdd_CheckedChanged);
            // 
            // treeViewDorvitec1
            // 
            this.treeViewDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewDorvitec1.Location = new System.Drawing.Point(0, 65);
            this.treeViewDorvitec1.Name = "treeViewDorvitec1";
            this.treeViewDorvitec1.OptionsBehavior.EnterMovesNextColumn = true;
            this.treeViewDorvitec1.OptionsView.ShowIndicator = false;
            this.treeViewDorvitec1.Size = new System.Drawing.Size(558, 425);
            this.treeViewDorvitec1.TabIndex = 1;
            this.treeViewDorvitec1.ValidateNode += new DevExpress.XtraTreeList.ValidateNodeEventHandler(this.treeViewDorvitec1_ValidateNode);
            this.treeViewDorvitec1.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.treeViewDorvitec1_InvalidValueException);
            this.treeViewDorvitec1.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeViewDorvitec1_CellValueChanged);
            this.treeViewDorvitec1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.treeViewDorvitec1_ValidatingEditor);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonExpandAll,
            this.barButtonCollapseAll});
            this.barManager1.MaxItemId = 2;
            // 
            // barButtonExpandAll
            // 
            this.barButtonExpandAll.Caption = "展开全部";
            this.barButtonExpandAll.Id = 0;
            this.barButtonExpandAll.Name = "barButtonExpandAll";
            this.barButtonExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExpandAll_ItemClick);
            // 
            // barButtonCollapseAll
            // 
            this.barButtonCollapseAll.Caption = "折叠全部";
            this.barButtonCollapseAll.Id = 1;
            this.barButtonCollapseAll.Name = "barButtonCollapseAll";
            this.barButtonCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCollapseAll_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonExpandAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCollapseAll)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // AccessRightTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewDorvitec1);
            this.Controls.Add(this.groupBoxDorvitec1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AccessRightTree";
            this.barManager1.SetPopupContextMenu(this, this.popupMenu1);
            this.Size = new System.Drawing.Size(561, 493);
            this.Load += new System.EventHandler(this.AccessRightTree_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).EndInit();
            this.groupBoxDorvitec1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDelete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkModify.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAdd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeViewDorvitec1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec1;
        private Dorvitec.Windows.CheckBoxDorvitec chkPost;
        private Dorvitec.Windows.CheckBoxDorvitec chkRead;
        private Dorvitec.Windows.CheckBoxDorvitec chkDelete;
        private Dorvitec.Windows.CheckBoxDorvitec chkModify;
        private Dorvitec.Windows.CheckBoxDorvitec chkAdd;
        public Dorvitec.Windows.TreeViewDorvitec treeViewDorvitec1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonExpandAll;
        private DevExpress.XtraBars.BarButtonItem barButtonCollapseAll;
    }
}

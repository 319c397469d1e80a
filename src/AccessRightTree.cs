/*
 * Shows a permission table as a tree with five check columns (add, modify, delete, read, post) and
 * lets them be set per node or for every row at once. Assigning DataSource binds the table, hides
 * the bookkeeping columns and gives each permission column its own check editor. Ticking a cell
 * pushes the value down through the focused node's whole subtree, while the five checkboxes above
 * the tree write one value into every row of the bound table. Every path first lets a super
 * administrator through and otherwise checks the matching right under "GroupRight". Reset rebinds
 * to a copy of DataSourceOriginal and then hides group nodes that have no visible children.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorvitec.Windows;
using System.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
namespace Dorvitec.AccessRight
{
    /// <summary>
    /// 权限设定树，DataSource中应包括ModuleID,ModuleName,isModule三个字段
    /// </summary>
    public partial class AccessRightTree : UserControlDorvitec
    {
        
        /// <summary>
        /// The table currently bound to the tree; cell edits, cascades and SetColumnValue all
        /// change the rows of this table.
        /// </summary>
        private DataTable _DataSource = null;
        /// <summary>
        /// Baseline that Reset copies from; it is never bound itself, so edits made in the tree do
        /// not reach it through Reset.
        /// </summary>
        private DataTable _DataSourceOriginal = null;
        /// <summary>
        /// 设定权限数据绑定源，DataSource中应包括ModuleID,ModuleName,isModule三个字段
        /// </summary>
        public System.Data.DataTable DataSource
        {
            get
            {
                return _DataSource;
            }
            set
            {
                _DataSource = value;
                // The focused node is captured before rebinding and assigned back afterwards, so a
                // rebind does not simply drop the user's position.
                TreeListNode saveFcnode = this.treeViewDorvitec1.FocusedNode;
                this.treeViewDorvitec1.DataSource = _DataSource;
                this.treeViewDorvitec1.FocusedNode = saveFcnode;
                // The bound table must contain every column named below, not only the three in the
                // summary; a column the lookup cannot find makes the property access on it fail.
                if (this.treeViewDorvitec1.DataSource != null)
                {
                    // These columns stay in the data and can still be read or set; they are only
                    // hidden from view.
                    this.treeViewDorvitec1.Columns["Depth"].Visible = false;
                    this.treeViewDorvitec1.Columns["ModuleID"].Visible = false;
                    this.treeViewDorvitec1.Columns["isModule"].Visible = false;
                    this.treeViewDorvitec1.Columns["isReport"].Visible = false;
                    this.treeViewDorvitec1.Columns["AddIn"].Visible = false;
                    this.treeViewDorvitec1.Columns["VersionType"].Visible = false;
                    // The module name is display-only; only the five permission columns are meant
                    // to be edited.
                    this.treeViewDorvitec1.Columns["ModuleName"].OptionsColumn.AllowEdit = false;
                    this.treeViewDorvitec1.Columns["ModuleName"].Caption = "模块名称";
                    this.treeViewDorvitec1.Columns["AddNew"].Caption = "新增";
                    this.treeViewDorvitec1.Columns["MODIFY"].Caption = "修改";
                    this.treeViewDorvitec1.Columns["DeleteRec"].Caption = "删除";
                    this.treeViewDorvitec1.Columns["ReadRec"].Caption = "浏览";
                    this.treeViewDorvitec1.Columns["Post"].Caption = "审核";

                    // Each permission column gets a separate check editor, and every one of them
                    // is wired to chk_CheckedChanged, so a click in any of these cells goes
                    // through the same rights check and cascade. Every assignment of DataSource
                    // creates five new editors.
                    RepositoryItemCheckEdit repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
                    repositoryItemCheckEdit1.CheckedChanged += new EventHandler(chk_CheckedChanged);
                    this.treeViewDorvitec1.Columns["AddNew"].ColumnEdit = repositoryItemCheckEdit1;

                    repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
                    repositoryItemCheckEdit1.CheckedChanged += new EventHandler(chk_CheckedChanged);
                    this.treeViewDorvitec1.Columns["MODIFY"].ColumnEdit = repositoryItemCheckEdit1;

                    repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
                    repositoryItemCheckEdit1.CheckedChanged += new EventHandler(chk_CheckedChanged);
                    this.treeViewDorvitec1.Columns["DeleteRec"].ColumnEdit = repositoryItemCheckEdit1;

                    repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
                    repositoryItemCheckEdit1.CheckedChanged += new EventHandler(chk_CheckedChanged);
                    this.treeViewDorvitec1.Columns["ReadRec"].ColumnEdit = repositoryItemCheckEdit1;

                    repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
                    repositoryItemCheckEdit1.CheckedChanged += new EventHandler(chk_CheckedChanged);
                    this.treeViewDorvitec1.Columns["Post"].ColumnEdit = repositoryItemCheckEdit1;
                   
                    
                }
            }
        }
     
        /// <summary>
        /// 设定树节点是否能显示
        /// </summary>
        private void SetNodeVisible()
        {
            // Only delegates, so Reset's hiding of empty groups is defined in
            // InVisibleParentofNoChild.
            InVisibleParentofNoChild();
        }
        private void chk_EditValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 设置树节点的值，并且级联设值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            // A super administrator skips all checks. For anyone else the focused column's
            // FieldName chooses the right to test, and a missing right returns silently with no
            // message. A column outside the five names falls through and is still cascaded.
            if (!Torvoza.Eip.BusinessCommon.IsSuperAdministrator(Torvoza.Common.GlobalObject.UserID))
            {
                if (this.treeViewDorvitec1.FocusedColumn.FieldName == "AddNew")
                {
                    if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "AddNew") == false)
                    {
                        return;
                    }
                }
                else if (this.treeViewDorvitec1.FocusedColumn.FieldName == "MODIFY")
                {
                    if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "MODIFY") == false)
                    {
                        return;
                    }
                }
                else if (this.treeViewDorvitec1.FocusedColumn.FieldName == "DeleteRec")
                {
                    if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "DeleteRec") == false)
                    {
                        return;
                    }
                }
                else if (this.treeViewDorvitec1.FocusedColumn.FieldName == "ReadRec")
                {
                    if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "ReadRec") == false)
                    {
                        return;
                    }
                }
                else if (this.treeViewDorvitec1.FocusedColumn.FieldName == "Post")
                {
                    if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "Post") == false)
                    {
                        return;
                    }
                }
            }
            // The update is wrapped so the tree repaints once after the recursion. For example,
            // ticking AddNew on a group with 3 children that each have 2 leaves sets 1 + 3 + 6 =
            // 10 nodes and then redraws once.
            this.treeViewDorvitec1.BeginUpdate();
            // The sender is the in-place check editor created from the repository item, and its
            // Checked holds the state after the click.
            DevExpress.XtraEditors.CheckEdit chk = (DevExpress.XtraEditors.CheckEdit)sender;
            UpdateNodeValue(this.treeViewDorvitec1.FocusedNode, this.treeViewDorvitec1.FocusedColumn.FieldName,  chk.Checked);
            this.treeViewDorvitec1.EndUpdate();
        }
        /// <summary>
        /// 保存原始权限设定
        /// </summary>
        public System.Data.DataTable DataSourceOriginal
        {
            get
            {
                return _DataSourceOriginal;
            }
            set
            {
                _DataSourceOriginal = value;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public AccessRightTree()
        {

            InitializeComponent();
        }
        /// <summary>
        /// 设置权限树
        /// </summary>
        public void Reset()
        {
            // The handlers are detached before the boxes are cleared. Otherwise setting Checked to
            // false would fire SetColumnValue and overwrite that column in every row, and could
            // also show rights messages.
            this.chkAdd.CheckedChanged -= new EventHandler(chkAdd_CheckedChanged);
            this.chkModify.CheckedChanged -= new EventHandler(chkModify_CheckedChanged);
            this.chkDelete.CheckedChanged -= new EventHandler(chkDelete_CheckedChanged);
            this.chkRead.CheckedChanged -= new EventHandler(chkRead_CheckedChanged);
            this.chkPost.CheckedChanged -= new EventHandler(chkPost_CheckedChanged);
            this.chkAdd.Checked = false;
            this.chkModify.Checked = false;
            this.chkDelete.Checked = false;
            this.chkRead.Checked = false;
            this.chkPost.Checked = false;
            // The handlers are attached again, so only later user clicks on the boxes change whole
            // columns.
            this.chkAdd.CheckedChanged += new EventHandler(chkAdd_CheckedChanged);
            this.chkModify.CheckedChanged += new EventHandler(chkModify_CheckedChanged);
            this.chkDelete.CheckedChanged += new EventHandler(chkDelete_CheckedChanged);
            this.chkRead.CheckedChanged += new EventHandler(chkRead_CheckedChanged);
            this.chkPost.CheckedChanged += new EventHandler(chkPost_CheckedChanged);
            // Copy gives a new table with the same schema and rows, so edits leave the baseline as
            // it was. If DataSourceOriginal is null, this call throws.
            this.DataSource = _DataSourceOriginal.Copy();
            // This runs only after binding, because it walks the nodes that the new table
            // produced.
            SetNodeVisible();
        }
        /// <summary>
        /// 设定权限树中的Check标识是否可修改
        /// </summary>
        /// <param name="readOnly"></param>
        public void SetControl(bool readOnly)
        {
            // Passing true locks both the five checkboxes and the tree cells together; passing
            // false unlocks both.
            this.chkAdd.Properties.ReadOnly = readOnly;
            this.chkModify.Properties.ReadOnly = readOnly;
            this.chkDelete.Properties.ReadOnly = readOnly;
            this.chkPost.Properties.ReadOnly = readOnly;
            this.chkRead.Properties.ReadOnly = readOnly;
            // This switches editing for the whole tree, so one call covers every permission
            // column.
            this.treeViewDorvitec1.OptionsBehavior.Editable = (readOnly == false);
        }

        /// <summary>
        /// 设置Tree column的值
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        private void SetColumnValue(string fieldName, object value)
        {
            // Writes go straight to the DataTable rows rather than to nodes, so every row changes,
            // including those whose nodes are hidden. The tree must be bound to a DataTable, or
            // the cast or the Rows access fails.
            this.treeViewDorvitec1.BeginUpdate();
            System.Data.DataTable dataSource = (System.Data.DataTable)this.treeViewDorvitec1.DataSource;
            foreach (DataRow dr in dataSource.Rows)
            {
                dr[fieldName] = value;
            }
            this.treeViewDorvitec1.EndUpdate();
        }

        /// <summary>
        /// Each checkbox handler follows the same pattern. Unlike cell edits, a denied right shows
        /// a message before returning, and when the right is present the box's new state is copied
        /// into one column of every row.
        /// </summary>
        private void chkAdd_CheckedChanged(object sender, EventArgs e)
        {
            if (!Torvoza.Eip.BusinessCommon.IsSuperAdministrator(Torvoza.Common.GlobalObject.UserID))
            {
                if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "AddNew") == false)
                {
                    Torvoza.Eip.BusinessCommon.ShowMessage("该用户没有此操作权限", "");
                    return;
                }
            }
            SetColumnValue("AddNew", this.chkAdd.Checked);
        }

        /// <summary>
        /// The right name and the field name passed here are both "Modify".
        /// </summary>
        private void chkModify_CheckedChanged(object sender, EventArgs e)
        {
            if (!Torvoza.Eip.BusinessCommon.IsSuperAdministrator(Torvoza.Common.GlobalObject.UserID))
            {
                if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "Modify") == false)
                {
                    Torvoza.Eip.BusinessCommon.ShowMessage("该用户没有此操作权限", "");
                    return;
                }
            }
            SetColumnValue("Modify", this.chkModify.Checked);
        }

        private void chkDelete_CheckedChanged(object sender, EventArgs e)
        {
            if (!Torvoza.Eip.BusinessCommon.IsSuperAdministrator(Torvoza.Common.GlobalObject.UserID))
            {
                if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "DeleteRec") == false)
                {
                    Torvoza.Eip.BusinessCommon.ShowMessage("该用户没有此操作权限", "");
                    return;
                }
            }
            SetColumnValue("DeleteRec", this.chkDelete.Checked);
        }

        private void chkRead_CheckedChanged(object sender, EventArgs e)
        {
            if (!Torvoza.Eip.BusinessCommon.IsSuperAdministrator(Torvoza.Common.GlobalObject.UserID))
            {
                if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "ReadRec") == false)
                {
                    Torvoza.Eip.BusinessCommon.ShowMessage("该用户没有此操作权限", "");
                    return;
                }
            }
            SetColumnValue("ReadRec", this.chkRead.Checked);
        }

        /// <summary>
        /// Post is handled like the other four: a rights check for non-administrators, then a
        /// whole-column write.
        /// </summary>
        private void chkPost_CheckedChanged(object sender, EventArgs e)
        {
            if (!Torvoza.Eip.BusinessCommon.IsSuperAdministrator(Torvoza.Common.GlobalObject.UserID))
            {
                if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "Post") == false)
                {
                    Torvoza.Eip.BusinessCommon.ShowMessage("该用户没有此操作权限", "");
                    return;
                }
            }
            
            SetColumnValue("Post", this.chkPost.Checked);
        }

        private void treeViewDorvitec1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
        }
        /// <summary>
        /// Recurses depth first: the node is set before each of its child subtrees, and a leaf ends
        /// the recursion because its Nodes collection is empty. The recursion depth equals the
        /// depth of the tree. The value goes through SetValue to the bound row.
        /// </summary>
        private void UpdateNodeValue(TreeListNode updateNode, string fieldName, object value)
        {
            updateNode.SetValue(fieldName, value);
            foreach (TreeListNode node in updateNode.Nodes)
            {
                UpdateNodeValue(node, fieldName, value);
            }
        }

        /// <summary>
        /// The designer attaches this menu as the control's popup context menu, so these commands
        /// come from a right-click.
        /// </summary>
        private void barButtonExpandAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            treeViewDorvitec1.ExpandAll();
        }

        private void barButtonCollapseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            treeViewDorvitec1.CollapseAll();
        }

        private void AccessRightTree_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs when an edited cell value is about to be committed. Columns are matched by Name
        /// (for example "colAddNew") here, while chk_CheckedChanged matches FieldName. On a denied
        /// right a message is shown and the active editor is closed, and e is left untouched.
        /// </summary>
        private void treeViewDorvitec1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (!Torvoza.Eip.BusinessCommon.IsSuperAdministrator(Torvoza.Common.GlobalObject.UserID))
            {
                if (this.treeViewDorvitec1.FocusedColumn.Name == "colAddNew")
                {
                    if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "AddNew") == false)
                    {
                        Torvoza.Eip.BusinessCommon.ShowMessage("该用户没有此操作权限", "");
                        this.treeViewDorvitec1.HideEditor();
                        return;
                    }
                }
                if (this.treeViewDorvitec1.FocusedColumn.Name == "colMODIFY")
                {
                    if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "Modify") == false)
                    {
                        Torvoza.Eip.BusinessCommon.ShowMessage("该用户没有此操作权限", "");
                        this.treeViewDorvitec1.HideEditor();
                        return;
                    }
                }
                if (this.treeViewDorvitec1.FocusedColumn.Name == "colDeleteRec")
                {
                    if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "DeleteRec") == false)
                    {
                        Torvoza.Eip.BusinessCommon.ShowMessage("该用户没有此操作权限", "");
                        this.treeViewDorvitec1.HideEditor();
                        return;
                    }
                }
                if (this.treeViewDorvitec1.FocusedColumn.Name == "colReadRec")
                {
                    if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "ReadRec") == false)
                    {
                        Torvoza.Eip.BusinessCommon.ShowMessage("该用户没有此操作权限", "");
                        this.treeViewDorvitec1.HideEditor();
                        return;
                    }
                }
                if (this.treeViewDorvitec1.FocusedColumn.Name == "colPost")
                {
                    if (Torvoza.Eip.AccessRightManager.IsHaveRight("GroupRight", "Post") == false)
                    {
                        Torvoza.Eip.BusinessCommon.ShowMessage("该用户没有此操作权限", "");
                        this.treeViewDorvitec1.HideEditor(); 
                    }
                }
            }
            
            
        }

        /// <summary>
        /// NoAction makes the tree take no action of its own when an editor value is rejected.
        /// </summary>
        private void treeViewDorvitec1_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }

        private void treeViewDorvitec1_ValidateNode(object sender, ValidateNodeEventArgs e)
        {
        }
        /// <summary>
        /// 保存所有修改
        /// </summary>
        public void PostEditData()
        {
            // PostEditor first pushes any open editor's value into its node, and EndCurrentEdit
            // then ends the edit of the current row. Callers should call this before reading
            // DataSource, or the last cell changed may not be in the table yet.
            this.treeViewDorvitec1.PostEditor();
            this.treeViewDorvitec1.EndCurrentEdit();
        }
        /// <summary>
        /// 将没有子节点的父节点不可见
        /// </summary>
        public void InVisibleParentofNoChild()
        {
            // Starts at the root level and recurses through group nodes.
            InVisibleParentofNoChild(this.treeViewDorvitec1.Nodes);
        }
        /// <summary>
        /// 将没有子节点的父节点不可见
        /// </summary>
        public void InVisibleParentofNoChild(TreeListNodes nodes)
        {
            TreeListNode node = null;
            // A node whose ModuleID starts with "_" is treated as a group. Its children are
            // handled first, so a group's visibility is decided only after its subgroups have been
            // settled. Nodes without the prefix keep their visibility, and their children are not
            // visited.
            for (int k = nodes.Count - 1; k >= 0; k--)
            {
                node = nodes[k];
                string moduleID =  Dorvitec.Generic.GenericObject.ConvertToString(node.GetValue("ModuleID"));
                if (moduleID.StartsWith("_"))
                {
                    this.InVisibleParentofNoChild(node.Nodes);
                    // Example: if group "_A" holds only group "_B", and "_B" has no visible
                    // children, "_B" is hidden first and "_A" is then hidden because none of its
                    // children are visible.
                    node.Visible = Torvoza.Common.GenericCommon.IsNodeHasVisibleChildren(node);
                }

                
            }
        }
    }
}

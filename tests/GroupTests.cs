/*
 * Exercises the rights-group work area and its rights tree, mostly as SYSTEM, with one test as a
 * restricted user U14. Node finds a tree row by module, and Detail reads a single boolean right
 * back from GroupRightDetail. Together they let each test tick rights in the tree, save, and then
 * compare the stored flags. The tests cover listing, adding with cascading and select-all ticks,
 * Modify, Reset and a refused Delete on G01, copying G01, the popup expand/collapse, and the
 * refusals shown to a user without rights.
 */
using System.ComponentModel;
using System.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Dorvitec.Windows;
using Torvoza.Fgs.Agent;
using Xunit;
using static Dorvitec.AccessRight.Tests.Harness;

namespace Dorvitec.AccessRight.Tests
{
    /// <summary>
    /// GroupRight: rights groups and the rights tree.
    /// </summary>
    public class GroupTests
    {
        /// <summary>
        /// This form keeps its action buttons in the toolbar at the RCT position.
        /// </summary>
        private const ToolsPosition Bar = ToolsPosition.RCT;

        private static GroupRightForm OpenGroups(string userNo = "SYSTEM") { return Open(userNo, c => new GroupRightForm(c)); }

        /// <summary>
        /// The rights tree is a user control; the TreeList the tests tick sits in its
        /// treeViewDorvitec1 field.
        /// </summary>
        private static TreeList Tree(GroupRightForm form) { return Get<AccessRightTree>(form, "accessRightTree1").treeViewDorvitec1; }

        /// <summary>
        /// Searches depth-first, parent before children, and returns the first node whose ModuleID
        /// equals moduleID, or null when no node matches. The value is cast to string, so ModuleID
        /// values must be strings or null.
        /// </summary>
        private static TreeListNode Node(TreeListNodes nodes, string moduleID)
        {
            foreach (TreeListNode node in nodes)
            {
                if ((string)node.GetValue("ModuleID") == moduleID) return node;
                TreeListNode found = Node(node.Nodes, moduleID);
                if (found != null) return found;
            }
            return null;
        }

        private static bool Detail(string groupID, string moduleID, string right)
        {
            // The right name becomes a quoted column name and the IDs become string literals. The
            // result is unboxed to bool, so the column must be boolean and the row must exist; a
            // missing row fails the cast.
            return (bool)DbHelper.Scalar(string.Format("SELECT \"{0}\" FROM \"GroupRightDetail\" WHERE \"GroupID\" = '{1}' AND \"ModuleID\" = '{2}'", right, groupID, moduleID));
        }

        [Fact]
        public void GroupsAreListedOnOpenAndShowingOneFillsItsTree()
        {
            GroupRightForm form = OpenGroups();
            GridView view = Get<GridView>(form[ToolsPosition.BCT], "gridViewData");
            // The group list sits at the BCT position; focusing G01 fills the ID, the name and the
            // tree.
            view.FocusedRowHandle = view.LocateByValue(0, view.Columns["GroupID"], "G01");
            Assert.Equal("G01", Get<TextBoxDorvitec>(form, "txtGroupID").Text);
            Assert.Equal("管理组", Get<TextBoxDorvitec>(form, "txtGroupName").Text);
            TreeList tree = Tree(form);
            // G01 allows AddNew on GroupRight but only ReadRec on SRight, so the tree must show
            // each module's own flags.
            Assert.Equal(true, Node(tree.Nodes, "GroupRight").GetValue("AddNew"));
            Assert.Equal(false, Node(tree.Nodes, "SRight").GetValue("AddNew"));
            Assert.Equal(true, Node(tree.Nodes, "SRight").GetValue("ReadRec"));
            // The tree root stays visible while the _Report branch is hidden.
            Assert.True(Node(tree.Nodes, "_AccessRight").Visible);
            Assert.False(Node(tree.Nodes, "_Report").Visible);
        }

        [Fact]
        public void AddTicksRightsCascadingAndSelectAllThenSaves()
        {
            GroupRightForm form = OpenGroups();
            Press(form, Bar, "Add");
            Get<TextBoxDorvitec>(form, "txtGroupID").Text = "G10";
            Get<TextBoxDorvitec>(form, "txtGroupName").Text = "浏览组";
            TreeList tree = Tree(form);
            // Ticking ReadRec on the root must cascade down to every module, and ChannelGroupRight
            // stands as the checked example.
            tree.ToggleCheck(Node(tree.Nodes, "_AccessRight"), "ReadRec");
            Assert.Equal(true, Node(tree.Nodes, "ChannelGroupRight").GetValue("ReadRec"));
            // Find searches all nested controls and takes the first match. Ticking chkPost then
            // sets Post on every module, which the saved ChannelGroupRight row confirms.
            Get<CheckEdit>(form.Controls.Find("accessRightTree1", true)[0], "chkPost").Checked = true;
            Press(form, Bar, "Save");
            Assert.Contains("保存成功", Messages);
            Assert.True(Detail("G10", "SRight", "ReadRec"));
            Assert.True(Detail("G10", "ChannelGroupRight", "Post"));
            // AddNew was never ticked, so it must be stored as false.
            Assert.False(Detail("G10", "SRight", "AddNew"));
            Assert.Equal("浏览组", RightGroup.SelectByGroupID("G10").Rows[0]["GroupName"]);
        }

        [Fact]
        public void ModifyResetAndDeleteRefusedWhileAUserBelongs()
        {
            GroupRightForm form = OpenGroups();
            Show(form, "G01");
            Press(form, Bar, "Modify");
            // Modify leaves the group ID disabled, so the key of an existing group cannot be
            // edited.
            Assert.False(Get<TextBoxDorvitec>(form, "txtGroupID").Enabled);
            Get<TextBoxDorvitec>(form, "txtGroupName").Text = "改名";
            Press(form, Bar, "Reset");
            Assert.Equal("管理组", Get<TextBoxDorvitec>(form, "txtGroupName").Text);
            Press(form, Bar, "Delete");
            // The seeded data links a user to G01, so the confirmed Delete is refused and both the
            // database row and the grid row remain.
            Assert.Contains("该权限组已有用户使用，不能删除。", Messages);
            Assert.True(RightGroup.Exists("G01"));
            Assert.Equal("G01", Get<TextBoxDorvitec>(form, "txtGroupID").Text);
            GridView view = Get<GridView>(form[ToolsPosition.BCT], "gridViewData");
            Assert.True(view.LocateByValue(0, view.Columns["GroupID"], "G01") >= 0);
        }

        [Fact]
        public void CopySavesANewGroupWithTheCopiedRights()
        {
            GroupRightForm form = OpenGroups();
            // The dialog answer is armed before Copy because the dialog blocks Press until it
            // closes. PasteGroupID carries the new ID and name split by ":", as the name asserted
            // below shows.
            OnDialog<GroupRightCopyForm>(f => { f.FilterText = "G01"; f.PasteGroupID = "G12:复制组"; Call(f, "Accept"); });
            Press(form, Bar, "Copy");
            Assert.Contains("复制成功", Messages);
            Assert.Equal("复制组", RightGroup.SelectByGroupID("G12").Rows[0]["GroupName"]);
            // The copy takes G01's flags as they are: DeleteRec on GroupRight stays true and Post
            // on SRight stays false.
            Assert.True(Detail("G12", "GroupRight", "DeleteRec"));
            Assert.False(Detail("G12", "SRight", "Post"));
        }

        [Fact]
        public void PopupMenuExpandsAndCollapsesAll()
        {
            GroupRightForm form = OpenGroups();
            AccessRightTree rights = Get<AccessRightTree>(form, "accessRightTree1");
            TreeListNode root = Node(rights.treeViewDorvitec1.Nodes, "_AccessRight");
            // The collapse runs first, so the expand check below shows a real change of state.
            Get<BarButtonItem>(rights, "barButtonCollapseAll").PerformClick();
            Assert.False(root.Expanded);
            Get<BarButtonItem>(rights, "barButtonExpandAll").PerformClick();
            Assert.True(root.Expanded);
        }

        [Fact]
        public void TakenGroupIDIsReportedAndAUserWithoutARightCannotTickIt()
        {
            // The seed creates user U14 whose only group, GU, grants nothing but AddNew on
            // GroupRight. The rows stay in the database for the rest of the run.
            DbHelper.Execute("INSERT INTO \"Right\" (\"UserNo\", \"UserName\", \"OrganizationID\", \"Organization\") VALUES ('U14', '无权', '6f1c2e3a-0b5d-4a7e-9c11-2d3b4a5c6e7f', '总部');"
                + "INSERT INTO \"GroupRightDetail\" (\"GroupID\", \"ModuleID\", \"AddNew\") VALUES ('GU', 'GroupRight', true); INSERT INTO \"RightGroup\" VALUES ('U14', 'GU')");
            GroupRightForm form = OpenGroups("U14");
            Press(form, Bar, "Add");
            Get<TextBoxDorvitec>(form, "txtGroupID").Text = "G01";
            // The validating handler is private, so it is called directly with a null sender; G01
            // already exists, so the handler reports it.
            Call(form, "txtGroupID_Validating", null, new CancelEventArgs());
            Assert.Contains("该编号已经存在", Messages);
            TreeList tree = Tree(form);
            // U14 has no MODIFY right on SRight, so the tick is rejected, the cell stays false and
            // a message says so.
            tree.ToggleCheck(Node(tree.Nodes, "SRight"), "MODIFY");
            Assert.Equal(false, Node(tree.Nodes, "SRight").GetValue("MODIFY"));
            Assert.Contains("该用户没有此操作权限", Messages);
        }
    }
}

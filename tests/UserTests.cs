/*
 * Drives the user form as SYSTEM through find, add, modify, reset, delete, copy, the pickers and
 * the save checks. It also checks how a channel group tick locks the scope pickers. Pickers and
 * the find dialog are driven by arming OnDialog first and then calling the private click handler
 * by reflection, so the modal dialog is answered from within its own loop. Each test that saves
 * uses a user number of its own, because the database keeps rows across the whole run.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Pos;
using Dorvitec.Windows;
using Torvoza.Controls;
using Torvoza.Fgs.Agent;
using Xunit;
using static Dorvitec.AccessRight.Tests.Harness;

namespace Dorvitec.AccessRight.Tests
{
    /// <summary>
    /// SRight: users, their groups and scopes.
    /// </summary>
    public class UserTests
    {
        /// <summary>
        /// The user form's action buttons sit in the toolbar at the Top position.
        /// </summary>
        private const ToolsPosition Bar = ToolsPosition.Top;

        private static RightForm OpenRight() { return Open("SYSTEM", c => new RightForm(c)); }

        private static string Text(RightForm form, string name) { return Get<Control>(form, name).Text; }

        private static void SetText(RightForm form, string name, string text) { Get<Control>(form, name).Text = text; }

        private static int Row(GridView view, string field, string value)
        {
            // A negative handle means no row holds the value.
            return view.LocateByValue(0, view.Columns[field], value);
        }

        /// <summary>Picks the organization 总部 through its dialog.</summary>
        private static void PickOrganization(RightForm form)
        {
            // The filter narrows the organization dialog to 总部 before Accept closes it with that
            // choice.
            OnDialog<RightOrganizationForm>(f => { f.FilterText = "总部"; Call(f, "Accept"); });
            // The button handler is private and is called with null sender and arguments; it opens
            // the dialog answered above.
            Call(form, "bteOrganizationID_ButtonClick", null, null);
        }

        [Fact]
        public void FindListsUsersAndFocusingOneShowsIt()
        {
            RightForm form = OpenRight();
            // Answering the find dialog with OK and no filter text lists all users.
            OnDialog<FindRight>(f => f.DialogResult = DialogResult.OK);
            Call(form[ToolsPosition.Left], "btnFind_Click", null, null);
            GridView view = Get<GridView>(form[ToolsPosition.Left], "gridViewData");
            Assert.True(view.DataRowCount >= 2);
            view.FocusedRowHandle = Row(view, "UserNo", "USER01");
            Assert.Equal("USER01", Text(form, "txtUserNo"));
            Assert.Equal("张三", Text(form, "txtUserName"));
            // The company box shows the ID and name joined by "/".
            Assert.Equal("C01/东部", Text(form, "bteCompany"));
        }

        [Fact]
        public void AddSavesUserWithGroupsChannelGroupsAndScopes()
        {
            RightForm form = OpenRight();
            // A record is shown before Add, so Add starts from a loaded form and not from a blank
            // one.
            Show(form, "USER01");
            Press(form, Bar, "Add");
            SetText(form, "txtUserNo", "U2");
            SetText(form, "txtUserName", "李四");
            PickOrganization(form);
            GridView groups = Get<GridView>(form, "gvGroup");
            groups.ToggleCheck(Row(groups, "GroupID", "G01"), "Select");
            GrivColor brand = Get<GrivColor>(form, "mslBrand");
            Call(brand, "AddRow", brand.List1Table.Select("Brand = 'TZ'")[0]);
            MultiSelect customers = Get<MultiSelect>(form, "mslCustomer");
            // The customer list is empty until the filter runs Find, so the K001 row only exists
            // after this call.
            Get<CustomerSelectFilter>(form, "Cusfilter").Find();
            customers.SelectProperties.DataSource.Select("Customer_ID = 'K001'")[0]["Select"] = true;
            GridView channelGroups = Get<GridView>(form, "gvChannelGroup");
            // C01 is ticked after the brand and customer choices; the ticking test below shows
            // that a tick disables those pickers.
            channelGroups.ToggleCheck(Row(channelGroups, "GroupID", "C01"), "Select");
            Press(form, Bar, "Save");
            Assert.Contains("保存成功", Messages);

            DataSet ds = Right.SelectByUserNo("U2");
            Assert.Equal("李四", ds.Tables["Right"].Rows[0]["UserName"]);
            Assert.Equal("总部", ds.Tables["Right"].Rows[0]["Organization"]);
            // MobileTelType is stored as 手机 although the test never sets it.
            Assert.Equal("手机", ds.Tables["Right"].Rows[0]["MobileTelType"]);
            Assert.Equal("G01", ds.Tables["RightGroup"].Rows[0]["GroupID"]);
            Assert.Equal("C01", ds.Tables["RightChannelGroup"].Rows[0]["GroupID"]);
            Assert.Equal("TZ", ds.Tables["RightBrand"].Rows[0]["Brand"]);
            Assert.Equal("K001", ds.Tables["RightCust"].Rows[0]["Customer_ID"]);
        }

        [Fact]
        public void ModifySavesAndResetUndoesAnUnsavedEdit()
        {
            RightForm form = OpenRight();
            Show(form, "USER01");
            Press(form, Bar, "Modify");
            SetText(form, "txtDescription", "已修改");
            Press(form, Bar, "Save");
            DataSet ds = Right.SelectByUserNo("USER01");
            Assert.Equal("已修改", ds.Tables["Right"].Rows[0]["Description"]);
            // The Modify save keeps USER01's two customer and two brand rows.
            Assert.Equal(2, ds.Tables["RightCust"].Rows.Count);
            Assert.Equal(2, ds.Tables["RightBrand"].Rows.Count);

            Press(form, Bar, "Modify");
            SetText(form, "txtDescription", "未保存");
            Press(form, Bar, "Reset");
            Assert.Equal("已修改", Text(form, "txtDescription"));
            // Reset restores the saved text and leaves edit mode, so the field is disabled again.
            Assert.False(Get<Control>(form, "txtDescription").Enabled);
        }

        [Fact]
        public void DeleteRemovesTheUserAndItsRowInTheFindPanel()
        {
            DbHelper.Execute("INSERT INTO \"Right\" (\"UserNo\", \"UserName\") VALUES ('U4', '王五'); INSERT INTO \"RightBrand\" VALUES ('U4', 'DV')");
            RightForm form = OpenRight();
            OnDialog<FindRight>(f => f.DialogResult = DialogResult.OK);
            Call(form[ToolsPosition.Left], "btnFind_Click", null, null);
            GridView view = Get<GridView>(form[ToolsPosition.Left], "gridViewData");
            view.FocusedRowHandle = Row(view, "UserNo", "U4");
            // The confirmation box is answered Yes by the harness, so the delete goes ahead.
            Press(form, Bar, "Delete");
            Assert.False(Right.Exists("U4"));
            Assert.Equal(0, Right.SelectByUserNo("U4").Tables["RightBrand"].Rows.Count);
            // The deleted user must also drop out of the find grid, not only out of the database.
            Assert.True(Row(view, "UserNo", "U4") < 0);
        }

        [Fact]
        public void CopyTakesAnotherUsersRights()
        {
            RightForm form = OpenRight();
            Press(form, Bar, "Add");
            SetText(form, "txtUserNo", "U5");
            SetText(form, "txtUserName", "赵六");
            OnDialog<RightCopyForm>(f => { f.FilterText = "USER01"; Call(f, "Accept"); });
            // The copy takes USER01's organization and scopes but keeps the number and name typed
            // above.
            Press(form, Bar, "Copy");
            Assert.Equal("U5", Text(form, "txtUserNo"));
            Assert.Equal("总部", Text(form, "bteOrganizationID"));
            Press(form, Bar, "Save");
            DataSet ds = Right.SelectByUserNo("U5");
            Assert.Equal("赵六", ds.Tables["Right"].Rows[0]["UserName"]);
            // U5 ends up with USER01's two brands, warehouse W01 and group G01.
            Assert.Equal(2, ds.Tables["RightBrand"].Rows.Count);
            Assert.Equal("W01", ds.Tables["RightWare"].Rows[0]["Warehouse_No"]);
            Assert.Equal("G01", ds.Tables["RightGroup"].Rows[0]["GroupID"]);
        }

        [Fact]
        public void PickersFillTheirFieldsAndAWrongCompanyIsRefused()
        {
            RightForm form = OpenRight();
            Press(form, Bar, "Add");
            PickOrganization(form);
            Assert.Equal("总部", Text(form, "bteOrganizationID"));
            OnDialog<FormFilterTable>(f => { f.FilterText = "C02"; Call(f, "Accept"); });
            Call(form, "bteCompany_ButtonClick", null, null);
            Assert.Equal("C02/西部", Text(form, "bteCompany"));
            OnDialog<FromCustomer>(f => { f.FilterText = "K001"; Call(f, "Accept"); });
            Call(form, "bteCustomer_ID_ButtonClick", null, null);
            Assert.Equal("K001", Text(form, "bteCustomer_ID"));
            CustomerSelectFilter filter = Get<CustomerSelectFilter>(form, "Cusfilter");
            // Each pair is filter text and the customer list it must produce. For example, "北京"
            // matches only K001 and "K00" matches K001 and K002. The 全部 row stays in the list and
            // sorts last.
            foreach (string[] found in new[] { new[] { "北京", "K001;全部;" }, new[] { "K00", "K001;K002;全部;" } })
            {
                Get<Control>(filter, "txtFilter").Text = found[0];
                filter.Find();
                Assert.Equal(found[1], Column(Get<MultiSelect>(form, "mslCustomer").SelectProperties.DataSource, "Customer_ID"));
            }

            SetText(form, "bteCompany", "C09");
            // The validated handler is called directly; C09 is not a known company, so it must be
            // refused.
            Call(form, "bteCompany_Validated", null, null);
            Assert.Contains("该公司编号不存在", Messages);
        }

        [Fact]
        public void SaveRefusesInvalidInputAndATakenNumberIsReported()
        {
            RightForm form = OpenRight();
            Press(form, Bar, "Add");
            // The checks run in order, and each step below clears the previous error to reach the
            // next one: empty user number, then empty organization, then SYSTEM with an
            // organization, then a 51-character name.
            Press(form, Bar, "Save");
            Assert.Contains("用户编号不能不空", Messages);
            SetText(form, "txtUserNo", "U7");
            Press(form, Bar, "Save");
            Assert.Contains("组织编号不能不空", Messages);
            SetText(form, "txtUserNo", "SYSTEM");
            PickOrganization(form);
            Press(form, Bar, "Save");
            Assert.Contains("SYSTEM不能设置组织", Messages);
            SetText(form, "txtUserNo", "U7");
            SetText(form, "txtUserName", new string('名', 51));
            Press(form, Bar, "Save");
            Assert.Contains("该栏位超出了最大长度", Messages);
            // After all these refusals no row for U7 may exist.
            Assert.False(Right.Exists("U7"));

            SetText(form, "txtUserNo", "USER01");
            // USER01 is taken, so validating the number reports it even before any save.
            Call(form, "txtUserNo_Validating", null, new CancelEventArgs());
            Assert.Contains("该编号已经存在", Messages);
        }

        [Fact]
        public void TickingAChannelGroupDisablesTheScopes()
        {
            RightForm form = OpenRight();
            Press(form, Bar, "Add");
            GrivColor brand = Get<GrivColor>(form, "mslBrand");
            Assert.True(brand.Enabled);
            GridView channelGroups = Get<GridView>(form, "gvChannelGroup");
            int row = Row(channelGroups, "GroupID", "C01");
            // Ticking C01 disables the brand and customer pickers, and unticking the same row
            // enables them again.
            channelGroups.ToggleCheck(row, "Select");
            Assert.False(brand.Enabled);
            Assert.False(Get<MultiSelect>(form, "mslCustomer").Enabled);
            channelGroups.ToggleCheck(row, "Select");
            Assert.True(brand.Enabled);
        }
    }
}

/*
 * Drives the channel-group work area through the harness, signed in as SYSTEM, and checks it
 * against the test database. The tests cover listing a group and filling its scopes, adding a
 * group with validation, and a Modify, Reset and Delete pass on C01. The Delete is refused because
 * a user is linked to C01. Each test opens a fresh console, so it sees only the message boxes
 * shown since its own sign-in.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Windows;
using Torvoza.Fgs.Agent;
using Xunit;
using static Dorvitec.AccessRight.Tests.Harness;

namespace Dorvitec.AccessRight.Tests
{
    /// <summary>
    /// ChannelGroupRight: channel (scope) groups.
    /// </summary>
    public class ChannelGroupTests
    {
        /// <summary>
        /// In this work area Add, Save, Modify, Reset and Delete sit in the toolbar at the Button
        /// position, so every Press below looks them up there.
        /// </summary>
        private const ToolsPosition Bar = ToolsPosition.Button;

        private static FormChannelGroup OpenChannelGroups() { return Open("SYSTEM", c => new FormChannelGroup(c)); }

        [Fact]
        public void GroupsAreListedOnOpenAndShowingOneFillsItsScopes()
        {
            FormChannelGroup form = OpenChannelGroups();
            GridView view = Get<GridView>(form[ToolsPosition.Left], "gridViewData");
            // Focusing a grid row is what loads that group into the edit fields. LocateByValue
            // returns a negative handle when C01 is missing, and then the field asserts below
            // fail.
            view.FocusedRowHandle = view.LocateByValue(0, view.Columns["GroupID"], "C01");
            Assert.Equal("C01", Get<TextEdit>(form, "txtNo").Text);
            Assert.Equal("华东范围", Get<TextEdit>(form, "txtChannelGroupName").Text);
            // Column sorts and joins with ";", so "DV;" means the chosen-brand list holds exactly
            // one row, DV.
            Assert.Equal("DV;", Column(Get<GrivColor>(form, "mslBrand").List2Table, "Brand"));
            Assert.Equal("W02;", Column(Get<GrivColor>(form, "mslWarehouse").List2Table, "Warehouse_No"));
            Assert.Equal("A001;", Column(Get<GrivColor>(form, "mslCustomer").List2Table, "Customer_ID"));
        }

        [Fact]
        public void AddSavesScopesAndRefusesAnEmptyOrTooLongNumber()
        {
            FormChannelGroup form = OpenChannelGroups();
            // Pressing Save straight after Add, with every field blank, must trip the empty-number
            // check first.
            Press(form, Bar, "Add");
            Press(form, Bar, "Save");
            Assert.Contains("渠道组编号不能不空", Messages);
            // Twenty-one characters is one too many for the number, so this Save must be refused
            // for length and not for emptiness.
            Get<TextEdit>(form, "txtNo").Text = new string('C', 21);
            Press(form, Bar, "Save");
            Assert.Contains("该栏位超出了最大长度", Messages);
            Get<TextEdit>(form, "txtNo").Text = "C16";
            Get<TextEdit>(form, "txtChannelGroupName").Text = "华南范围";
            GrivColor brand = Get<GrivColor>(form, "mslBrand");
            // AddRow is private, so it is invoked by reflection with a row taken from the
            // available list (List1Table); this moves TZ into the chosen list that Save reads.
            Call(brand, "AddRow", brand.List1Table.Select("Brand = 'TZ'")[0]);
            // This is a separate picker from mslWarehouse, and its choice lands in the
            // ChannelGroupWareEdit table checked below.
            GrivColor ware = Get<GrivColor>(form, "mslWarehouseEdit");
            Call(ware, "AddRow", ware.List1Table.Select("Warehouse_No = 'W03'")[0]);
            Press(form, Bar, "Save");
            Assert.Contains("保存成功", Messages);
            // The result is re-read from the database and not from the form, so the assertions
            // prove that the rows were written.
            DataSet ds = ChannelGroup.SelectByGroupID("C16");
            Assert.Equal("华南范围", ds.Tables["ChannelGroup"].Rows[0]["GroupName"]);
            Assert.Equal("TZ;", Column(ds.Tables["ChannelGroupBrand"], "Brand"));
            Assert.Equal("W03;", Column(ds.Tables["ChannelGroupWareEdit"], "Warehouse_No"));
        }

        [Fact]
        public void ModifyResetAndDeleteRefusedWhileAUserUsesItIsLogged()
        {
            // Linking USER01 to C01 is what makes the later Delete refuse. The database is built
            // once per run, so this row also stays for every later test.
            DbHelper.Execute("INSERT INTO \"RightChannelGroup\" VALUES ('USER01', 'C01')");
            FormChannelGroup form = OpenChannelGroups();
            Show(form, "C01");
            Press(form, Bar, "Modify");
            Get<TextEdit>(form, "txtChannelGroupName").Text = "改名";
            // Reset must throw away the unsaved rename and show the stored name again.
            Press(form, Bar, "Reset");
            Assert.Equal("华东范围", Get<TextEdit>(form, "txtChannelGroupName").Text);
            // Any confirmation box is answered Yes by the harness, so the refusal shown comes from
            // the in-use check.
            Press(form, Bar, "Delete");
            Assert.Contains("该权限组已有用户使用，不能删除。", Messages);
            Assert.Equal(1, ChannelGroup.SelectByGroupID("C01").Tables["ChannelGroup"].Rows.Count);
            Assert.Equal("C01", Get<TextEdit>(form, "txtNo").Text);
            GridView view = Get<GridView>(form[ToolsPosition.Left], "gridViewData");
            Assert.True(view.LocateByValue(0, view.Columns["GroupID"], "C01") >= 0);
            // count(*) comes back as a 64-bit integer, hence 1L. Exactly one delete entry for C01
            // by SYSTEM must exist even though the delete was refused.
            Assert.Equal(1L, DbHelper.Scalar("SELECT count(*) FROM \"OperateLog\" WHERE \"Operation\" = '删除' AND \"BillID\" = 'C01' AND \"UserNo\" = 'SYSTEM'"));
        }
    }
}

/*
 * Checks the data-layer rules the forms rely on, calling the business classes directly after
 * signing in as SYSTEM. It covers the all-rights flag and the super administrator, the filters
 * that narrow lookup lists by user and organization, and how Right.Save replaces a user's rows.
 * The last test opens the user form as USER01 to check that buttons, tabs and lists follow that
 * user's rights. Filter builds the name/value filter set, and HaveAll reads one table's flag from
 * a user's all-rights result.
 */
using System.Collections.Generic;
using System.Data;
using Dorvitec.Common;
using Dorvitec.Generic;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using Dorvitec.Windows;
using Torvoza.Eip;
using Torvoza.Fgs.Agent;
using Xunit;
using static Dorvitec.AccessRight.Tests.Harness;

namespace Dorvitec.AccessRight.Tests
{
    /// <summary>
    /// The rules the jobs rest on: 全部 and the super administrator, filters, rights, Save replacing rows.
    /// </summary>
    public class RuleTests
    {
        private static DataSet Filter(params string[] nameValues)
        {
            DataSet ds = Utility.GetFilterDataSet();
            // Arguments are read in name/value pairs. Filter("__Userno", "USER01", "IsEditRight",
            // "1") adds two filters; an odd count throws on the missing value.
            for (int i = 0; i < nameValues.Length; i += 2) Utility.AddFilter(nameValues[i], nameValues[i + 1], ds.Tables[0]);
            return ds;
        }

        private static bool HaveAll(string userNo, string table)
        {
            // The first row for the table is taken, so a table missing from the result throws
            // instead of returning false.
            return (bool)Right.GetUserAllRight(userNo).Tables[0].Select("TableName = '" + table + "'")[0]["HaveAllRight"];
        }

        [Fact]
        public void HaveAllRightComesFromTheSuperAdministratorOrAll()
        {
            SignIn("SYSTEM");
            Assert.True(HaveAll("SYSTEM", "RightBrand"));
            Assert.True(HaveAll("SYSTEM", "RightRepOffice"));
            // USER01 has the all flag for RightCostAccount but not for brands or rep offices, so
            // the flag is per table.
            Assert.True(HaveAll("USER01", "RightCostAccount"));
            Assert.False(HaveAll("USER01", "RightBrand"));
            Assert.False(HaveAll("USER01", "RightRepOffice"));
            Assert.True(BusinessCommon.IsSuperAdministrator("SYSTEM"));
            Assert.False(BusinessCommon.IsSuperAdministrator("USER01"));
            Assert.Equal("C01;", Column(BusinessCommon.GetCompanyList("USER01", null, true), "Company_ID"));
            Assert.Equal("C01;C02;", Column(BusinessCommon.GetCompanyList("SYSTEM", null, true), "Company_ID"));
            WebServiceDorvitecGeneric ws = new WebServiceDorvitecGeneric();
            Assert.Equal(new[] { "DV", "TZ" }, ws.GetBrandListByUser("USER01"));
            // An empty user number yields three brands, while USER01 gets only DV and TZ.
            Assert.Equal(3, ws.GetBrandListByUser("").Length);
        }

        [Fact]
        public void FiltersBoundListsByTheUsersRightsAndOrganization()
        {
            SignIn("SYSTEM");
            Assert.Equal("A001;K001;", Column(Customer.Find(Filter("__Userno", "USER01")), "Customer_Id"));
            // NotCheckRight with Shutout 0 widens USER01's two customers to three, adding A002.
            Assert.Equal("A001;A002;K001;", Column(Customer.Find(Filter("__Userno", "USER01", "NotCheckRight", "1", "Shutout", "0")), "Customer_Id"));
            Assert.Equal("A001;", Column(Customer.Find(Filter("NotCheckRight", "1", "IsAgent", "1")), "Customer_Id"));
            // With IsEditRight set, USER01 has no editable customers but does have warehouse W01.
            Assert.Equal(0, Customer.Find(Filter("__Userno", "USER01", "IsEditRight", "1")).Rows.Count);
            Assert.Equal("W01;", Column(Warehouse.Find(Filter("__Userno", "USER01", "IsEditRight", "1")), "Warehouse_No"));

            // GX belongs to another organization, so USER01's group list must leave it out while
            // SYSTEM's list includes it.
            DbHelper.Execute("INSERT INTO \"GroupRight\" (\"GroupID\", \"GroupName\", \"OrganizationID\") VALUES ('GX', '他组', 'other')");
            Assert.DoesNotContain("GX;", Column(RightGroup.Find(Filter("__UserNo", "USER01")), "GroupID"));
            Assert.Contains("G01;", Column(RightGroup.Find(Filter("__UserNo", "USER01")), "GroupID"));
            Assert.Contains("GX;", Column(RightGroup.Find(Filter("__UserNo", "SYSTEM")), "GroupID"));
            Assert.DoesNotContain("SYSTEM;", Column(Right.Find(Filter("__UserNo", "USER01")), "UserNo"));
            // The UserName filter "张" narrows SYSTEM's list to USER01 alone.
            Assert.Equal("USER01;", Column(Right.Find(Filter("__UserNo", "SYSTEM", "UserName", "张")), "UserNo"));
        }

        [Fact]
        public void SaveReplacesTheUsersRows()
        {
            SignIn("SYSTEM");
            // U20 does not exist yet, so the tables come back empty but with their columns, ready
            // for new rows.
            DataSet ds = Right.SelectByUserNo("U20");
            ds.Tables["Right"].Rows.Add(ds.Tables["Right"].NewRow());
            ds.Tables["Right"].Rows[0]["UserName"] = "替换";
            // The first column, UserNo, is left null, and Save fills it with the user number
            // passed in, as the read-back by U20 shows.
            ds.Tables["RightBrand"].Rows.Add(null, "DV");
            ds.Tables["RightBrand"].Rows.Add(null, "TZ");
            ds.Tables["RightWare"].Rows.Add(null, "W01");
            Right.Save(ds, "U20");

            ds = Right.SelectByUserNo("U20");
            ds.Tables["RightBrand"].Rows.Clear();
            // Save still works when the UserNo column is gone.
            ds.Tables["RightBrand"].Columns.Remove("UserNo");
            ds.Tables["RightBrand"].Rows.Add("YA");
            // RightWare is left out of this save, and W01 survives below, so Save replaces only
            // the tables present in the DataSet.
            ds.Tables.Remove("RightWare");
            Right.Save(ds, "U20");
            ds = Right.SelectByUserNo("U20");
            Assert.Equal("替换", ds.Tables["Right"].Rows[0]["UserName"]);
            Assert.Equal("YA;", Column(ds.Tables["RightBrand"], "Brand"));
            Assert.Equal("W01;", Column(ds.Tables["RightWare"], "Warehouse_No"));
        }

        [Fact]
        public void NonSystemUserSeesOnlyWhatItsRightsAllow()
        {
            RightForm form = Open("USER01", c => new RightForm(c));
            Assert.True(AccessRightManager.IsHaveRight("GroupRight", "Modify"));
            Assert.True(AccessRightManager.IsHaveRight("SRight", "ReadRec"));
            Assert.False(AccessRightManager.IsHaveRight("SRight", "AddNew"));
            Dictionary<string, ButtonDorvitec> buttons = Get<Dictionary<string, ButtonDorvitec>>(form[ToolsPosition.Top], "_Buttons");
            // USER01 holds only ReadRec on SRight, so Add, Modify and Delete are all disabled.
            Assert.False(buttons["Add"].Enabled || buttons["Modify"].Enabled || buttons["Delete"].Enabled);
            Assert.False(Get<XtraTabPage>(form, "tpChannelGroup").PageVisible);
            // The lists offer only USER01's brands and companies; the 全部 row sorts after the ASCII
            // codes.
            Assert.Equal("DV;TZ;全部;", Column(Get<GrivColor>(form, "mslBrand").List1Table, "Brand"));
            Assert.Equal("C01;", Column(Get<GrivColor>(form, "mslCompany").List1Table, "Company_ID"));
            DbHelper.Execute("INSERT INTO \"Right\" (\"UserNo\", \"UserName\") VALUES ('U15', '赵六'), ('U16', '钱七'); INSERT INTO \"RightChannelGroup\" VALUES ('U15', 'C01')");
            Show(form, "U15");
            Show(form, "U15");
            // The DataTable is captured once and checked again after showing U16. It must
            // therefore be refilled in place and not replaced.
            DataTable channelGroups = (DataTable)Get<GridControl>(form, "dgvChannelGroup").DataSource;
            Assert.Equal("C01;", Column(channelGroups, "GroupID"));
            Assert.Equal("True;", Column(channelGroups, "Select"));
            Show(form, "U16");
            // U16 has no channel group link, so the same row now reads False.
            Assert.Equal("False;", Column(channelGroups, "Select"));
        }
    }
}

/*
 * Builds the user-restricted pick lists for companies, suppliers, customers and warehouses, writes
 * operation-log rows and checks module rights for the signed-in user. Each list method runs one
 * ordered SELECT through DbHelper.GetTable. When checkRight is true it appends
 * DbHelper.RightCondition, which refers to @__user, and the four scoped lists each pass
 * DbHelper.UserParameter to bind it. The log writer and IsHaveRight both take the user from
 * Torvoza.Common.GlobalObject.UserID. The filter, message and filter-set helpers pass straight
 * through to Dorvitec.Common.Utility, and AccessRightManager.SetVersion trims a module table to
 * the rows of this product version.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using Torvoza.Fgs.Agent;

namespace Torvoza.Eip
{
    /// <summary>
    /// 业务公用方法
    /// </summary>
    public class BusinessCommon
    {
        #region 用户
        /// <summary>
        /// 是否超级管理员（SYSTEM）
        /// </summary>
        public static bool IsSuperAdministrator(string userNo)
        {
            // Trims and ignores case, so " system" and "System" both count. A null userNo gives
            // null after ?.Trim(), compares unequal and returns false.
            return string.Equals(userNo?.Trim(), "SYSTEM", StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region 按用户权限取清单
        /// <summary>
        /// 取公司清单
        /// </summary>
        public static DataTable GetCompanyList(string userNo, DataSet filter, bool checkRight)
        {
            // The WHERE 1 = 1 lets the optional right condition start with " AND " whether or not
            // it is present. With checkRight false every company is returned. With it true, a user
            // without the All entry in RightCompany sees only the Company_ID values listed for
            // them there.
            string sql = "SELECT \"Company_ID\", \"Company_Abv\", \"Company_Na\" FROM \"Company\" WHERE 1 = 1"
                + (checkRight ? DbHelper.RightCondition(userNo, "RightCompany", "\"Company_ID\"") : "");
            return DbHelper.GetTable(sql + " ORDER BY \"Company_ID\"", "Company", DbHelper.UserParameter(userNo));
        }

        /// <summary>
        /// 取供应商清单（供应商没有编辑权限表，isEdit 不使用）
        /// </summary>
        public static DataTable GetSupplierList(string userNo, bool isEdit, DataSet filter, bool checkRight)
        {
            // Scoped by RightSupply on Supply_No, in the same way as the company list.
            string sql = "SELECT \"Supply_No\", \"Supply_Na\", \"Supply_Abv\" FROM \"Supply\" WHERE 1 = 1"
                + (checkRight ? DbHelper.RightCondition(userNo, "RightSupply", "\"Supply_No\"") : "");
            return DbHelper.GetTable(sql + " ORDER BY \"Supply_No\"", "Supply", DbHelper.UserParameter(userNo));
        }

        /// <summary>
        /// 取客户清单
        /// </summary>
        public static DataTable GetCustomerList(string userNo, bool isEdit, DataSet filter, bool checkRight)
        {
            // isEdit chooses the scope table: RightCustEdit for editable customers, RightCust for
            // viewable ones. Customer_na is aliased so the returned column is spelled Customer_Na.
            string sql = "SELECT \"Customer_ID\", \"Customer_na\" AS \"Customer_Na\", \"Abbrev\" FROM \"Customer\" WHERE 1 = 1"
                + (checkRight ? DbHelper.RightCondition(userNo, isEdit ? "RightCustEdit" : "RightCust", "\"Customer_ID\"") : "");
            return DbHelper.GetTable(sql + " ORDER BY \"Customer_ID\"", "Customer", DbHelper.UserParameter(userNo));
        }

        /// <summary>
        /// 取仓库清单
        /// </summary>
        public static DataTable GetWarehouseList(string userNo, bool isEdit, DataSet filter, bool checkRight)
        {
            // isEdit picks RightWareEdit or RightWare, and the key column comes back named
            // Warehouse_no.
            string sql = "SELECT \"Warehouse_No\" AS \"Warehouse_no\", \"Warehouse_Na\" FROM \"Warehouse\" WHERE 1 = 1"
                + (checkRight ? DbHelper.RightCondition(userNo, isEdit ? "RightWareEdit" : "RightWare", "\"Warehouse_No\"") : "");
            return DbHelper.GetTable(sql + " ORDER BY \"Warehouse_No\"", "Warehouse", DbHelper.UserParameter(userNo));
        }

        /// <summary>
        /// 取办事处清单（办事处没有用户权限表，不按用户限制）
        /// </summary>
        public static DataTable GetRepOfficeList(string userNo, DataSet filter, bool checkRight)
        {
            return DbHelper.GetTable("SELECT \"RepOffice_ID\", \"RepOffice_Abv\" FROM \"RepOffice\" ORDER BY \"RepOffice_ID\"", "RepOffice");
        }
        #endregion

        #region 条件、信息与日志
        /// <summary>
        /// 取空的条件资料集
        /// </summary>
        public static DataSet GetFilterDataSet()
        {
            return Dorvitec.Common.Utility.GetFilterDataSet();
        }

        /// <summary>
        /// 加一个条件
        /// </summary>
        public static void AddFilter(string name, string value, DataTable table)
        {
            Dorvitec.Common.Utility.AddFilter(name, value, table);
        }

        /// <summary>
        /// 显示信息
        /// </summary>
        public static DialogResult ShowMessage(string text, string caption)
        {
            return Dorvitec.Common.Utility.ShowMessage(text, caption);
        }

        /// <summary>
        /// 记录操作日志（用户为当前登录用户）
        /// </summary>
        public static void RecordOperateLogData(int type, string fileName, string moduleName, string operation, string billID, string remark)
        {
            // Each argument becomes a parameter, so a null fileName, billID or remark is stored as
            // NULL. The insert opens its own connection outside any caller transaction, so the log
            // row is committed at once and stays even if a caller's transaction later rolls back.
            DbHelper.Execute("INSERT INTO \"OperateLog\" (\"UserNo\", \"Type\", \"FileName\", \"ModuleName\", \"Operation\", \"BillID\", \"Remark\")"
                + " VALUES (@u, @t, @f, @m, @o, @b, @r)",
                DbHelper.P("u", Torvoza.Common.GlobalObject.UserID), DbHelper.P("t", type), DbHelper.P("f", fileName), DbHelper.P("m", moduleName),
                DbHelper.P("o", operation), DbHelper.P("b", billID), DbHelper.P("r", remark));
        }
        #endregion
    }

    /// <summary>
    /// 模块权限管理
    /// </summary>
    public class AccessRightManager
    {
        /// <summary>
        /// 产品版本
        /// </summary>
        private const string VersionType = "STD";

        /// <summary>
        /// 当前登录用户是否有某模块的某权限（AddNew、MODIFY、DeleteRec、ReadRec、Post，不分大小写）
        /// </summary>
        public static bool IsHaveRight(string moduleID, string rightName)
        {
            string userNo = Torvoza.Common.GlobalObject.UserID;
            // The super administrator passes every module right without a database lookup.
            if (BusinessCommon.IsSuperAdministrator(userNo)) return true;
            // The right name is matched case-insensitively against the five flag columns, and the
            // canonical spelling is what goes into the SQL, so "modify" becomes "MODIFY". No other
            // name can reach the query text.
            string column = Array.Find(new[] { "AddNew", "MODIFY", "DeleteRec", "ReadRec", "Post" },
                s => string.Equals(s, rightName, StringComparison.OrdinalIgnoreCase));
            // An unrecognised right name is denied.
            if (column == null) return false;
            // EXISTS joins the user's group memberships in RightGroup to GroupRightDetail, so the
            // right is granted when any one of the user's groups has that flag true for the
            // module. For "modify" the test is d."MODIFY". A user who belongs to no groups gets
            // false.
            return DbHelper.ToBool(DbHelper.Scalar(
                "SELECT EXISTS (SELECT 1 FROM \"GroupRightDetail\" d JOIN \"RightGroup\" r ON r.\"GroupID\" = d.\"GroupID\""
                + " WHERE r.\"UserNo\" = @u AND d.\"ModuleID\" = @m AND d.\"" + column + "\")",
                DbHelper.P("u", userNo), DbHelper.P("m", moduleID)));
        }

        /// <summary>
        /// 删除不属于本产品版本的模块行
        /// </summary>
        public static void SetVersion(DataTable dt)
        {
            // Walks backwards because Delete on a newly added row removes it from Rows at once,
            // which would shift the later indexes in a forward loop.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                DataRow dr = dt.Rows[i];
                // Rows already marked deleted cannot have their current values read, so they are
                // skipped.
                if (dr.RowState == DataRowState.Deleted) continue;
                // Convert.ToString turns DBNull into an empty string, so a row with no VersionType
                // is treated like a blank one.
                string version = Convert.ToString(dr["VersionType"]).Trim();
                // Blank and STD versions stay. For example, a row with version "ABC" is deleted,
                // while rows with "" or "STD" are kept.
                if (version != "" && version != VersionType) dr.Delete();
            }
            // Accepting changes turns the deletions into real removals, so bound views stop
            // showing those rows. It also accepts any other pending edits already in the table.
            dt.AcceptChanges();
        }
    }
}

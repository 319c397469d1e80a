/*
 * Maintains user records: the Right row holding a user's profile and settings, plus eleven scope
 * tables keyed by UserNo whose names match DbHelper.RightItems. SelectByUserNo returns a DataSet
 * with the Right table first and one table per scope, named as Save looks them up. Save upserts
 * only RightColumns from the first live Right row and rebuilds each scope table supplied, inside
 * one transaction. The other methods report a user's full-scope flags, groups and channel. The
 * second Right class returns every module with one permission group's flags, for editing that
 * group.
 */
using System;
using System.Data;
using Npgsql;
using Torvoza.Eip;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// 用户权限资料
    /// </summary>
    public class Right
    {
        /// <summary>
        /// “Right”表中可保存的栏位（UserNo 除外）
        /// </summary>
        private static readonly string[] RightColumns =
        {
            "UserName", "Password", "Description", "MobileTel", "MobileTelType", "Region", "Lock", "LockDate",
            "OverCredit", "ShutOut", "SuperPower", "TranSet", "UnPosted", "IsAdmin", "Rebate",
            "CustomerID", "ChannelID", "Company_ID", "OrganizationID", "Organization"
        };

        /// <summary>
        /// 用户范围表的查询（参数 @u）
        /// </summary>
        private static readonly string[,] ScopeQueries =
        {
            { "RightCompany", "SELECT r.\"UserNo\", r.\"Company_ID\", c.\"Company_Abv\" AS \"Company_abv\", c.\"Company_Na\" FROM \"RightCompany\" r LEFT JOIN \"Company\" c ON c.\"Company_ID\" = r.\"Company_ID\" WHERE r.\"UserNo\" = @u ORDER BY r.\"Company_ID\"" },
            { "RightBrand", "SELECT \"UserNo\", \"Brand\" FROM \"RightBrand\" WHERE \"UserNo\" = @u ORDER BY \"Brand\"" },
            { "RightCust", "SELECT \"UserNo\", \"Customer_ID\" FROM \"RightCust\" WHERE \"UserNo\" = @u ORDER BY \"Customer_ID\"" },
            { "RightCustEdit", "SELECT \"UserNo\", \"Customer_ID\" FROM \"RightCustEdit\" WHERE \"UserNo\" = @u ORDER BY \"Customer_ID\"" },
            { "RightSupply", "SELECT r.\"UserNo\", r.\"Supply_No\", s.\"Supply_Na\", s.\"Supply_Abv\" FROM \"RightSupply\" r LEFT JOIN \"Supply\" s ON s.\"Supply_No\" = r.\"Supply_No\" WHERE r.\"UserNo\" = @u ORDER BY r.\"Supply_No\"" },
            { "RightWare", "SELECT r.\"UserNo\", r.\"Warehouse_No\", w.\"Warehouse_Na\" FROM \"RightWare\" r LEFT JOIN \"Warehouse\" w ON w.\"Warehouse_No\" = r.\"Warehouse_No\" WHERE r.\"UserNo\" = @u ORDER BY r.\"Warehouse_No\"" },
            { "RightWareEdit", "SELECT r.\"UserNo\", r.\"Warehouse_No\", w.\"Warehouse_Na\" FROM \"RightWareEdit\" r LEFT JOIN \"Warehouse\" w ON w.\"Warehouse_No\" = r.\"Warehouse_No\" WHERE r.\"UserNo\" = @u ORDER BY r.\"Warehouse_No\"" },
            { "RightCostAccount", "SELECT r.\"UserNo\", r.\"CostAccountNo\", c.\"Abbrev\" AS \"CostAccountAbbrev\" FROM \"RightCostAccount\" r LEFT JOIN \"CostAccount\" c ON c.\"CostAccountNo\" = r.\"CostAccountNo\" WHERE r.\"UserNo\" = @u ORDER BY r.\"CostAccountNo\"" },
            { "RightCostAccountEdit", "SELECT r.\"UserNo\", r.\"CostAccountNo\", c.\"Abbrev\" AS \"CostAccountAbbrev\" FROM \"RightCostAccountEdit\" r LEFT JOIN \"CostAccount\" c ON c.\"CostAccountNo\" = r.\"CostAccountNo\" WHERE r.\"UserNo\" = @u ORDER BY r.\"CostAccountNo\"" },
            { "RightGroup", "SELECT r.\"UserNo\", r.\"GroupID\", g.\"GroupName\" FROM \"RightGroup\" r LEFT JOIN \"GroupRight\" g ON g.\"GroupID\" = r.\"GroupID\" WHERE r.\"UserNo\" = @u ORDER BY r.\"GroupID\"" },
            { "RightChannelGroup", "SELECT r.\"UserNo\", r.\"GroupID\", g.\"GroupName\" FROM \"RightChannelGroup\" r LEFT JOIN \"ChannelGroup\" g ON g.\"GroupID\" = r.\"GroupID\" WHERE r.\"UserNo\" = @u ORDER BY r.\"GroupID\"" }
        };

        #region 用户资料
        /// <summary>
        /// 取用户资料及其各范围表
        /// </summary>
        public static DataSet SelectByUserNo(string userNo)
        {
            DataSet ds = new DataSet();
            // r.* brings every Right column. ChannelAbv and CompanyAbv come from the joins and are
            // never written back, because Save copies only RightColumns.
            ds.Tables.Add(DbHelper.GetTable(
                "SELECT r.*, c.\"Abbrev\" AS \"ChannelAbv\", co.\"Company_Abv\" AS \"CompanyAbv\" FROM \"Right\" r"
                + " LEFT JOIN \"Customer\" c ON c.\"Customer_ID\" = r.\"ChannelID\" LEFT JOIN \"Company\" co ON co.\"Company_ID\" = r.\"Company_ID\""
                + " WHERE r.\"UserNo\" = @u", "Right", DbHelper.P("u", userNo)));
            // Each scope table is returned even when empty, so a screen can add rows that already
            // have the right columns.
            for (int i = 0; i < ScopeQueries.GetLength(0); i++)
            {
                ds.Tables.Add(DbHelper.GetTable(ScopeQueries[i, 1], ScopeQueries[i, 0], DbHelper.P("u", userNo)));
            }
            return ds;
        }

        /// <summary>
        /// 保存用户资料及其各范围表（一个事务）
        /// </summary>
        public static void Save(DataSet ds, string userNo)
        {
            DataRow row = null;
            // If the Right table is absent or every row is deleted, the Right record is left
            // unchanged and only the scopes are saved.
            if (ds.Tables.Contains("Right"))
            {
                foreach (DataRow dr in ds.Tables["Right"].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted) { row = dr; break; }
                }
            }
            DbHelper.InTransaction((conn, tx) =>
            {
                // Upsert copies only the RightColumns present in the row's table. For example, a
                // table with just UserName and Lock updates those two and leaves Password as
                // stored.
                if (row != null) DbHelper.Upsert(conn, tx, "Right", "UserNo", userNo, row, RightColumns);
                // Every RightItems table is visited, including the membership tables RightGroup
                // and RightChannelGroup. A table missing from ds is left as stored, while an empty
                // one clears that scope.
                foreach (string table in DbHelper.RightItems.Keys)
                {
                    DbHelper.ReplaceItems(conn, tx, table, "UserNo", userNo, DbHelper.RightItems[table], ds.Tables[table]);
                }
            });
        }

        /// <summary>
        /// 删除用户及其各范围表
        /// </summary>
        public static void Delete(string userNo)
        {
            DbHelper.InTransaction((conn, tx) =>
            {
                foreach (string table in DbHelper.RightItems.Keys)
                {
                    // Scope and membership rows are deleted before the Right row, all in one
                    // transaction.
                    DbHelper.Execute(conn, tx, "DELETE FROM \"" + table + "\" WHERE \"UserNo\" = @u", DbHelper.P("u", userNo));
                }
                DbHelper.Execute(conn, tx, "DELETE FROM \"Right\" WHERE \"UserNo\" = @u", DbHelper.P("u", userNo));
            });
        }

        /// <summary>
        /// 用户是否存在
        /// </summary>
        public static bool Exists(string userNo)
        {
            return DbHelper.ToBool(DbHelper.Scalar("SELECT EXISTS (SELECT 1 FROM \"Right\" WHERE \"UserNo\" = @u)", DbHelper.P("u", userNo)));
        }

        /// <summary>
        /// 查找用户（条件：UserNo、UserName 部分匹配；__UserNo 限制为同组织）
        /// </summary>
        public static DataTable Find(DataSet filter)
        {
            string userNo = DbHelper.GetFilter(filter, "UserNo");
            string userName = DbHelper.GetFilter(filter, "UserName");
            string current = DbHelper.GetFilter(filter, "__UserNo");
            string sql = "SELECT \"UserNo\", \"UserName\", \"IsAdmin\", \"OrganizationID\", \"Organization\" FROM \"Right\" WHERE 1 = 1";
            // Both terms are partial matches that ignore case. A null or empty term adds no
            // condition.
            if (!string.IsNullOrEmpty(userNo)) sql += " AND \"UserNo\" ILIKE '%' || @no || '%'";
            if (!string.IsNullOrEmpty(userName)) sql += " AND \"UserName\" ILIKE '%' || @name || '%'";
            // OrganizationCondition limits the list to the current user's organization, unless
            // that user is the super administrator or __UserNo is missing.
            sql += DbHelper.OrganizationCondition(current, "\"OrganizationID\"") + " ORDER BY \"UserNo\"";
            return DbHelper.GetTable(sql, "Right", DbHelper.P("no", userNo), DbHelper.P("name", userName), DbHelper.UserParameter(current));
        }
        #endregion

        #region 用户的权限与渠道
        /// <summary>
        /// 取用户在各范围表是否拥有全部权限
        /// </summary>
        public static DataSet GetUserAllRight(string userNo)
        {
            DataTable dt = new DataTable("UserAllRight");
            dt.Columns.Add("TableName", typeof(string));
            dt.Columns.Add("HaveAllRight", typeof(bool));
            // Nine scope tables are checked; RightGroup and RightChannelGroup are left out.
            string[] tables = { "RightCompany", "RightBrand", "RightCust", "RightCustEdit", "RightSupply", "RightWare", "RightWareEdit", "RightCostAccount", "RightCostAccountEdit" };
            foreach (string table in tables)
            {
                // Each call runs a separate query unless the user is the super administrator, for
                // whom every flag is true.
                dt.Rows.Add(table, DbHelper.HaveAllRight(userNo, table));
            }
            // RightRepOffice has no scope table, so only the super administrator is flagged as
            // having every office.
            dt.Rows.Add("RightRepOffice", BusinessCommon.IsSuperAdministrator(userNo));
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// 取用户的渠道范围组（userNo 为空时取全部）
        /// </summary>
        public static DataTable GetChannelGroupByUserNo(string userNo)
        {
            string sql = "SELECT g.\"GroupID\", g.\"GroupName\", g.\"ChannelID\", g.\"OrganizationID\" FROM \"ChannelGroup\" g";
            // An empty or null userNo drops the WHERE and lists every channel group.
            if (!string.IsNullOrEmpty(userNo))
                sql += " WHERE g.\"GroupID\" IN (SELECT \"GroupID\" FROM \"RightChannelGroup\" WHERE \"UserNo\" = @u)";
            return DbHelper.GetTable(sql + " ORDER BY g.\"GroupID\"", "ChannelGroup", DbHelper.P("u", userNo));
        }

        /// <summary>
        /// 取用户的权限组（userNo 为空时取全部）
        /// </summary>
        public static DataTable GetGroupRightByUserNo(string userNo)
        {
            string sql = "SELECT g.\"GroupID\", g.\"GroupName\", g.\"ChannelID\", g.\"OrganizationID\" FROM \"GroupRight\" g";
            // The same rule applies against RightGroup: an empty userNo lists every permission
            // group.
            if (!string.IsNullOrEmpty(userNo))
                sql += " WHERE g.\"GroupID\" IN (SELECT \"GroupID\" FROM \"RightGroup\" WHERE \"UserNo\" = @u)";
            return DbHelper.GetTable(sql + " ORDER BY g.\"GroupID\"", "GroupRight", DbHelper.P("u", userNo));
        }

        /// <summary>
        /// 取用户所属的渠道（客户）：有渠道时一行 Customer_Id、Abbrev
        /// </summary>
        public static DataTable GetChannelInfoByUserNo(string userNo)
        {
            // Returns zero rows when the user is missing or has a null or blank ChannelID. Abbrev
            // is null when no customer matches the channel.
            return DbHelper.GetTable(
                "SELECT r.\"ChannelID\" AS \"Customer_Id\", c.\"Abbrev\" FROM \"Right\" r LEFT JOIN \"Customer\" c ON c.\"Customer_ID\" = r.\"ChannelID\""
                + " WHERE r.\"UserNo\" = @u AND COALESCE(r.\"ChannelID\", '') <> ''", "Customer", DbHelper.P("u", userNo));
        }

        /// <summary>
        /// 取渠道本身及其下属的客户
        /// </summary>
        public static DataTable GetAllCustListByChannel(string channelID)
        {
            // A null channel is bound as empty, and @c <> '' then rejects every row. For example,
            // CH1 returns customer CH1 itself plus every customer whose ChannelID is CH1.
            return DbHelper.GetTable(
                "SELECT \"Customer_ID\", \"Abbrev\" FROM \"Customer\" WHERE @c <> '' AND (\"Customer_ID\" = @c OR \"ChannelID\" = @c) ORDER BY \"Customer_ID\"",
                "Customer", DbHelper.P("c", channelID ?? ""));
        }

        /// <summary>
        /// 取用户的渠道编号，没有时返回空字符串
        /// </summary>
        public static string GetChannelByUserNo(string userNo)
        {
            // Scalar gives null for an unknown user, and Convert.ToString turns that into an empty
            // string, the same result as a blank channel.
            return Convert.ToString(DbHelper.Scalar("SELECT COALESCE(\"ChannelID\", '') FROM \"Right\" WHERE \"UserNo\" = @u", DbHelper.P("u", userNo)));
        }
        #endregion
    }
}

namespace Torvoza.Com.Agent
{
    /// <summary>
    /// 权限组的模块权限
    /// </summary>
    public class Right
    {
        /// <summary>
        /// 取全部模块及该权限组在各模块的权限（没有设置的为 false）
        /// </summary>
        public static DataSet SelectGroupRightByGroupID(string userNo, string groupID)
        {
            DataSet ds = new DataSet();
            // The group filter sits in the LEFT JOIN condition rather than in WHERE, so every
            // module appears and modules without a detail row get false flags through COALESCE.
            // Moving it into WHERE would drop those modules. VersionType is included, which is the
            // column AccessRightManager.SetVersion reads.
            ds.Tables.Add(Torvoza.Fgs.Agent.DbHelper.GetTable(
                "SELECT m.\"id\", m.\"ParentID\", m.\"ModuleID\", m.\"ModuleName\", m.\"Depth\", m.\"isModule\", m.\"isReport\", m.\"AddIn\", m.\"VersionType\","
                + " COALESCE(d.\"AddNew\", false) AS \"AddNew\", COALESCE(d.\"MODIFY\", false) AS \"MODIFY\", COALESCE(d.\"DeleteRec\", false) AS \"DeleteRec\","
                + " COALESCE(d.\"ReadRec\", false) AS \"ReadRec\", COALESCE(d.\"Post\", false) AS \"Post\""
                + " FROM \"Module\" m LEFT JOIN \"GroupRightDetail\" d ON d.\"ModuleID\" = m.\"ModuleID\" AND d.\"GroupID\" = @g ORDER BY m.\"id\"",
                "Module", Torvoza.Fgs.Agent.DbHelper.P("g", groupID ?? "")));
            return ds;
        }
    }
}

/*
 * Loads, saves, checks and deletes two kinds of group: permission groups in GroupRight, with
 * per-module flags in GroupRightDetail, and channel scope groups in ChannelGroup, with nine scope
 * tables described by ScopeTables. SelectByGroupID returns tables whose names and columns Save
 * expects back. Save takes the first non-deleted master row, upserts it, then rebuilds the child
 * rows inside one DbHelper.InTransaction, so a failure leaves the database unchanged. Find
 * delegates organization filtering to DbHelper.FindGroups. IsContainsUser checks the user
 * membership tables RightGroup and RightChannelGroup, which Right.Save fills, to tell whether any
 * user still refers to a group.
 */
using System;
using System.Data;
using Npgsql;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// 权限组资料
    /// </summary>
    public class RightGroup
    {
        /// <summary>
        /// 模块权限栏位
        /// </summary>
        private static readonly string[] RightNames = { "AddNew", "MODIFY", "DeleteRec", "ReadRec", "Post" };

        /// <summary>
        /// 查找权限组（__UserNo：超级管理员看全部，其他用户看本组织的组）
        /// </summary>
        public static DataTable Find(DataSet filter)
        {
            return DbHelper.FindGroups(filter, "GroupRight");
        }

        /// <summary>
        /// 取权限组资料（没有时为带栏位的空表）
        /// </summary>
        public static DataTable SelectByGroupID(string groupID)
        {
            // A null groupID is bound as an empty string. An unknown id yields an empty table that
            // still has every column, so a screen can add a new row to it. The customer join adds
            // ChannelAbbrev, which Save does not write.
            return DbHelper.GetTable(
                "SELECT g.\"GroupID\", g.\"GroupName\", g.\"ChannelID\", c.\"Abbrev\" AS \"ChannelAbbrev\", g.\"OrganizationID\", g.\"Organization\""
                + " FROM \"GroupRight\" g LEFT JOIN \"Customer\" c ON c.\"Customer_ID\" = g.\"ChannelID\" WHERE g.\"GroupID\" = @g",
                "GroupRight", DbHelper.P("g", groupID ?? ""));
        }

        /// <summary>
        /// 保存权限组及其模块权限（一个事务）
        /// </summary>
        public static void Save(DataTable main, DataTable rights, string groupID)
        {
            // Only the first row that is not deleted is saved, and main must not be null.
            DataRow row = null;
            foreach (DataRow dr in main.Rows)
            {
                if (dr.RowState != DataRowState.Deleted) { row = dr; break; }
            }
            DbHelper.InTransaction((conn, tx) =>
            {
                // Upsert runs even when there is no live row. In that case no column is copied and
                // the statement only ensures the GroupID row exists.
                DbHelper.Upsert(conn, tx, "GroupRight", "GroupID", groupID, row, new[] { "GroupName", "ChannelID", "OrganizationID", "Organization" });
                // A null rights table leaves the module flags as stored.
                if (rights == null) return;
                // Existing flags are deleted before the rows are reinserted, so any module missing
                // from rights loses all its rights.
                DbHelper.Execute(conn, tx, "DELETE FROM \"GroupRightDetail\" WHERE \"GroupID\" = @g", DbHelper.P("g", groupID));
                foreach (DataRow dr in rights.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    string moduleID = Convert.ToString(dr["ModuleID"]).Trim();
                    if (moduleID == "") continue;
                    // The array holds g and m, then r0 to r4 in RightNames order. That order must
                    // match the AddNew, MODIFY, DeleteRec, ReadRec, Post column order in the
                    // INSERT.
                    NpgsqlParameter[] ps = new NpgsqlParameter[RightNames.Length + 2];
                    ps[0] = DbHelper.P("g", groupID);
                    ps[1] = DbHelper.P("m", moduleID);
                    for (int i = 0; i < RightNames.Length; i++)
                    {
                        // A flag column absent from rights is saved as false. For example, a row
                        // for module M01 with AddNew true and no Post column gives r0 true and r4
                        // false.
                        ps[i + 2] = DbHelper.P("r" + i, rights.Columns.Contains(RightNames[i]) && DbHelper.ToBool(dr[RightNames[i]]));
                    }
                    // ON CONFLICT DO NOTHING keeps the first row when the same module appears
                    // twice and a unique constraint covers GroupID and ModuleID.
                    DbHelper.Execute(conn, tx, "INSERT INTO \"GroupRightDetail\" (\"GroupID\", \"ModuleID\", \"AddNew\", \"MODIFY\", \"DeleteRec\", \"ReadRec\", \"Post\")"
                        + " VALUES (@g, @m, @r0, @r1, @r2, @r3, @r4) ON CONFLICT DO NOTHING", ps);
                }
            });
        }

        /// <summary>
        /// 权限组是否存在
        /// </summary>
        public static bool Exists(string groupID)
        {
            return DbHelper.ToBool(DbHelper.Scalar("SELECT EXISTS (SELECT 1 FROM \"GroupRight\" WHERE \"GroupID\" = @g)", DbHelper.P("g", groupID)));
        }

        /// <summary>
        /// 是否已有用户属于该权限组
        /// </summary>
        public static bool IsContainsUser(string groupID)
        {
            // Looks in RightGroup, the user membership table, not in GroupRight.
            return DbHelper.ToBool(DbHelper.Scalar("SELECT EXISTS (SELECT 1 FROM \"RightGroup\" WHERE \"GroupID\" = @g)", DbHelper.P("g", groupID)));
        }

        /// <summary>
        /// 删除权限组及其模块权限
        /// </summary>
        public static void Delete(string groupID)
        {
            // Both deletes share one transaction, so the group and its flags go together or not at
            // all. User memberships in RightGroup are not touched here.
            DbHelper.InTransaction((conn, tx) =>
            {
                DbHelper.Execute(conn, tx, "DELETE FROM \"GroupRightDetail\" WHERE \"GroupID\" = @g", DbHelper.P("g", groupID));
                DbHelper.Execute(conn, tx, "DELETE FROM \"GroupRight\" WHERE \"GroupID\" = @g", DbHelper.P("g", groupID));
            });
        }
    }

    /// <summary>
    /// 渠道范围组资料
    /// </summary>
    public class ChannelGroup
    {
        /// <summary>
        /// 范围表、项目栏位、查询（参数 @g）、是否设主键
        /// </summary>
        private static readonly string[,] ScopeTables =
        {
            { "ChannelGroupCompany", "Company_ID", "SELECT s.\"GroupID\", s.\"Company_ID\", c.\"Company_Abv\" AS \"Company_abv\", c.\"Company_Na\" FROM \"ChannelGroupCompany\" s LEFT JOIN \"Company\" c ON c.\"Company_ID\" = s.\"Company_ID\"", "" },
            { "ChannelGroupBrand", "Brand", "SELECT s.\"GroupID\", s.\"Brand\" FROM \"ChannelGroupBrand\" s", "" },
            { "ChannelGroupCust", "Customer_ID", "SELECT s.\"GroupID\", s.\"Customer_ID\", c.\"Abbrev\", c.\"Customer_na\" FROM \"ChannelGroupCust\" s LEFT JOIN \"Customer\" c ON c.\"Customer_ID\" = s.\"Customer_ID\"", "key" },
            { "ChannelGroupCustEdit", "Customer_ID", "SELECT s.\"GroupID\", s.\"Customer_ID\", c.\"Abbrev\", c.\"Customer_na\" FROM \"ChannelGroupCustEdit\" s LEFT JOIN \"Customer\" c ON c.\"Customer_ID\" = s.\"Customer_ID\"", "key" },
            { "ChannelGroupSupply", "Supply_No", "SELECT s.\"GroupID\", s.\"Supply_No\", c.\"Supply_Na\", c.\"Supply_Abv\" FROM \"ChannelGroupSupply\" s LEFT JOIN \"Supply\" c ON c.\"Supply_No\" = s.\"Supply_No\"", "" },
            { "ChannelGroupWare", "Warehouse_No", "SELECT s.\"GroupID\", s.\"Warehouse_No\", c.\"Warehouse_Na\" FROM \"ChannelGroupWare\" s LEFT JOIN \"Warehouse\" c ON c.\"Warehouse_No\" = s.\"Warehouse_No\"", "key" },
            { "ChannelGroupWareEdit", "Warehouse_No", "SELECT s.\"GroupID\", s.\"Warehouse_No\", c.\"Warehouse_Na\" FROM \"ChannelGroupWareEdit\" s LEFT JOIN \"Warehouse\" c ON c.\"Warehouse_No\" = s.\"Warehouse_No\"", "key" },
            { "ChannelGroupCostAccount", "CostAccountNo", "SELECT s.\"GroupID\", s.\"CostAccountNo\", c.\"Abbrev\" FROM \"ChannelGroupCostAccount\" s LEFT JOIN \"CostAccount\" c ON c.\"CostAccountNo\" = s.\"CostAccountNo\"", "key" },
            { "ChannelGroupCostAccountEdit", "CostAccountNo", "SELECT s.\"GroupID\", s.\"CostAccountNo\", c.\"Abbrev\" FROM \"ChannelGroupCostAccountEdit\" s LEFT JOIN \"CostAccount\" c ON c.\"CostAccountNo\" = s.\"CostAccountNo\"", "key" }
        };

        /// <summary>
        /// 查找渠道范围组（__UserNo：超级管理员看全部，其他用户看本组织的组）
        /// </summary>
        public static DataTable Find(DataSet filter)
        {
            return DbHelper.FindGroups(filter, "ChannelGroup");
        }

        /// <summary>
        /// 取渠道范围组及其各范围表
        /// </summary>
        public static DataSet SelectByGroupID(string groupID)
        {
            // The master table comes first, then one table per ScopeTables row, named after its
            // scope table, which is the name Save looks up.
            DataSet ds = new DataSet();
            ds.Tables.Add(DbHelper.GetTable(
                "SELECT g.\"GroupID\", g.\"GroupName\", g.\"ChannelID\", c.\"Abbrev\" AS \"ChannelAbbrev\", g.\"OrganizationID\", g.\"Organization\""
                + " FROM \"ChannelGroup\" g LEFT JOIN \"Customer\" c ON c.\"Customer_ID\" = g.\"ChannelID\" WHERE g.\"GroupID\" = @g",
                "ChannelGroup", DbHelper.P("g", groupID ?? "")));
            for (int i = 0; i < ScopeTables.GetLength(0); i++)
            {
                // WHERE and ORDER BY are appended to the base query, so each base SELECT in
                // ScopeTables must end after its FROM and joins.
                DataTable dt = DbHelper.GetTable(ScopeTables[i, 2] + " WHERE s.\"GroupID\" = @g ORDER BY s.\"" + ScopeTables[i, 1] + "\"",
                    ScopeTables[i, 0], DbHelper.P("g", groupID ?? ""));
                // Only rows flagged key get a primary key on (GroupID, item). For example,
                // ChannelGroupCust gets one and ChannelGroupCompany does not.
                if (ScopeTables[i, 3] == "key")
                {
                    // 新增的行（画面合并进来的没有 GroupID）取本组编号，不违反主键的非空约束
                    dt.Columns["GroupID"].DefaultValue = groupID ?? "";
                    // The key makes the DataTable refuse a second row with the same item for the
                    // group, and it enables Rows.Find by that pair.
                    dt.PrimaryKey = new[] { dt.Columns["GroupID"], dt.Columns[ScopeTables[i, 1]] };
                }
                ds.Tables.Add(dt);
            }
            return ds;
        }

        /// <summary>
        /// 保存渠道范围组及其各范围表（一个事务）
        /// </summary>
        public static void Save(DataSet ds, string groupID)
        {
            DataRow row = null;
            // Without a ChannelGroup table or a live row, row stays null and the master record is
            // left unchanged.
            if (ds.Tables.Contains("ChannelGroup"))
            {
                foreach (DataRow dr in ds.Tables["ChannelGroup"].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted) { row = dr; break; }
                }
            }
            DbHelper.InTransaction((conn, tx) =>
            {
                if (row != null) DbHelper.Upsert(conn, tx, "ChannelGroup", "GroupID", groupID, row, new[] { "GroupName", "ChannelID", "OrganizationID", "Organization" });
                for (int i = 0; i < ScopeTables.GetLength(0); i++)
                {
                    // ds.Tables returns null for a scope table the caller left out, and
                    // ReplaceItems then keeps the stored rows.
                    DbHelper.ReplaceItems(conn, tx, ScopeTables[i, 0], "GroupID", groupID, ScopeTables[i, 1], ds.Tables[ScopeTables[i, 0]]);
                }
            });
        }

        /// <summary>
        /// 是否已有用户使用该渠道范围组
        /// </summary>
        public static bool IsContainsUser(string groupID)
        {
            // Looks in the user membership table RightChannelGroup.
            return DbHelper.ToBool(DbHelper.Scalar("SELECT EXISTS (SELECT 1 FROM \"RightChannelGroup\" WHERE \"GroupID\" = @g)", DbHelper.P("g", groupID)));
        }

        /// <summary>
        /// 删除渠道范围组及其各范围表
        /// </summary>
        public static void Delete(string groupID)
        {
            // Scope rows are deleted first and the master last, all in one transaction, so no
            // partial group remains if any delete fails. User memberships are not removed.
            DbHelper.InTransaction((conn, tx) =>
            {
                for (int i = 0; i < ScopeTables.GetLength(0); i++)
                {
                    DbHelper.Execute(conn, tx, "DELETE FROM \"" + ScopeTables[i, 0] + "\" WHERE \"GroupID\" = @g", DbHelper.P("g", groupID));
                }
                DbHelper.Execute(conn, tx, "DELETE FROM \"ChannelGroup\" WHERE \"GroupID\" = @g", DbHelper.P("g", groupID));
            });
        }
    }
}

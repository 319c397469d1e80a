/*
 * Central PostgreSQL access for the data classes. Open hands back a connection the caller must
 * dispose, while GetTable, Execute(sql) and Scalar each open and dispose their own. The
 * transaction-aware Execute, Upsert and ReplaceItems work inside the connection and transaction
 * that InTransaction supplies, and the Save methods combine them. The permission helpers read the
 * scope tables mapped in RightItems: HaveAllRight looks for the All item, RightCondition turns a
 * user's scope into an IN subquery on @__user, and OrganizationCondition limits lists to the
 * current user's organization.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Npgsql;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// 数据库访问的公用方法（PostgreSQL）
    /// </summary>
    public static class DbHelper
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string ConnectionString = Dorvitec.AccessRight.Properties.Settings.Default.ConnectionString;

        /// <summary>
        /// 代表“全部”的项目值
        /// </summary>
        internal const string All = "全部";

        /// <summary>
        /// 用户的数据范围表及其项目栏位
        /// </summary>
        internal static readonly Dictionary<string, string> RightItems = new Dictionary<string, string>
        {
            { "RightCompany", "Company_ID" },
            { "RightBrand", "Brand" },
            { "RightCust", "Customer_ID" },
            { "RightCustEdit", "Customer_ID" },
            { "RightSupply", "Supply_No" },
            { "RightWare", "Warehouse_No" },
            { "RightWareEdit", "Warehouse_No" },
            { "RightCostAccount", "CostAccountNo" },
            { "RightCostAccountEdit", "CostAccountNo" },
            { "RightGroup", "GroupID" },
            { "RightChannelGroup", "GroupID" }
        };

        #region 执行SQL
        /// <summary>
        /// 打开一个数据库连接
        /// </summary>
        public static NpgsqlConnection Open()
        {
            // The returned connection is already open and belongs to the caller, who must dispose
            // it.
            NpgsqlConnection conn = new NpgsqlConnection(ConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 生成参数（null 转为 DBNull）
        /// </summary>
        public static NpgsqlParameter P(string name, object value)
        {
            // Mapping null to DBNull.Value lets callers pass a missing filter or field straight
            // through and have it bound as SQL NULL.
            return new NpgsqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// 查询并返回资料表（varchar 栏位带 MaxLength，不设主键与约束）
        /// </summary>
        public static DataTable GetTable(string sql, string tableName, params NpgsqlParameter[] ps)
        {
            DataTable dt = new DataTable(tableName);
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(cmd))
            {
                // Parameters are added before FillSchema because that call already runs the
                // command to read the shape of its result.
                cmd.Parameters.AddRange(ps);
                // FillSchema copies each column's type and length, and for plain tables it may
                // also bring keys, uniqueness, null and read-only settings.
                adapter.FillSchema(dt, SchemaType.Source);
                // Keys and constraints are dropped, and each column is freed from non-null,
                // read-only, unique and auto-increment settings. This lets screens add rows, leave
                // fields blank and edit columns that came from joins or aliases without the
                // DataTable throwing.
                dt.PrimaryKey = null;
                dt.Constraints.Clear();
                foreach (DataColumn dc in dt.Columns)
                {
                    dc.AllowDBNull = true;
                    dc.ReadOnly = false;
                    dc.Unique = false;
                    dc.AutoIncrement = false;
                }
                // Fill runs the query a second time to load the rows into the prepared schema.
                adapter.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 执行SQL，返回影响的行数
        /// </summary>
        public static int Execute(string sql, params NpgsqlParameter[] ps)
        {
            using (NpgsqlConnection conn = Open())
            {
                // Runs with no transaction, so the statement commits on its own as soon as it
                // completes.
                return Execute(conn, null, sql, ps);
            }
        }

        /// <summary>
        /// 在指定连接与事务中执行SQL
        /// </summary>
        public static int Execute(NpgsqlConnection conn, NpgsqlTransaction tx, string sql, params NpgsqlParameter[] ps)
        {
            // conn must already be open. tx may be null, which is what the single-statement
            // overload passes.
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn, tx))
            {
                cmd.Parameters.AddRange(ps);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行SQL，返回第一行第一列（无资料时为 null）
        /// </summary>
        public static object Scalar(string sql, params NpgsqlParameter[] ps)
        {
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(ps);
                object o = cmd.ExecuteScalar();
                // ExecuteScalar gives null when there is no row and DBNull when the first value is
                // SQL NULL. Both come back as null, so callers test only one case.
                return o == DBNull.Value ? null : o;
            }
        }

        /// <summary>
        /// 在一个事务中执行操作，出错时回滚
        /// </summary>
        public static void InTransaction(Action<NpgsqlConnection, NpgsqlTransaction> action)
        {
            // The transaction is committed only after action returns. If action throws, Commit is
            // skipped and disposing the uncommitted transaction rolls back everything the action
            // did.
            using (NpgsqlConnection conn = Open())
            using (NpgsqlTransaction tx = conn.BeginTransaction())
            {
                action(conn, tx);
                tx.Commit();
            }
        }
        #endregion

        #region 保存的公用方法
        /// <summary>
        /// 新增或更新一笔主档：键值取 key，其余栏位取 row 中存在的 columns
        /// </summary>
        internal static void Upsert(NpgsqlConnection conn, NpgsqlTransaction tx, string table, string keyColumn, string key, DataRow row, string[] columns)
        {
            // The key is always parameter k. Each copied column takes the next name from the list
            // size (p1, p2 and so on), so names never clash.
            List<NpgsqlParameter> ps = new List<NpgsqlParameter> { P("k", key) };
            StringBuilder names = new StringBuilder("\"" + keyColumn + "\"");
            StringBuilder values = new StringBuilder("@k");
            StringBuilder sets = new StringBuilder();
            foreach (string col in columns)
            {
                // A column missing from the row's table is skipped, and every column is skipped
                // when row is null. Skipped columns keep their stored values on update.
                if (row == null || !row.Table.Columns.Contains(col)) continue;
                string p = "p" + ps.Count;
                ps.Add(P(p, row[col]));
                names.Append(", \"" + col + "\"");
                values.Append(", @" + p);
                // Each copied column is assigned from EXCLUDED, which holds the values this INSERT
                // proposed.
                sets.Append((sets.Length > 0 ? ", " : "") + "\"" + col + "\" = EXCLUDED.\"" + col + "\"");
            }
            // Example: table GroupRight, key GroupID = G1, and a row with GroupName and ChannelID
            // give INSERT INTO "GroupRight" ("GroupID", "GroupName", "ChannelID") VALUES (@k, @p1,
            // @p2) ON CONFLICT ("GroupID") DO UPDATE SET "GroupName" = EXCLUDED."GroupName",
            // "ChannelID" = EXCLUDED."ChannelID". With nothing to copy it becomes DO NOTHING,
            // which only creates the key row if it is missing. ON CONFLICT on the key column needs
            // a unique index or constraint on that column.
            string sql = "INSERT INTO \"" + table + "\" (" + names + ") VALUES (" + values + ") ON CONFLICT (\"" + keyColumn + "\") DO "
                + (sets.Length > 0 ? "UPDATE SET " + sets : "NOTHING");
            Execute(conn, tx, sql, ps.ToArray());
        }

        /// <summary>
        /// 以资料表的行替换某用户（或组）在范围表中的资料；资料表为 null 时不动
        /// </summary>
        internal static void ReplaceItems(NpgsqlConnection conn, NpgsqlTransaction tx, string table, string ownerColumn, string owner, string itemColumn, DataTable dt)
        {
            // A null table means the caller did not supply this scope, so the stored rows are left
            // as they are.
            if (dt == null) return;
            // All existing rows for the owner are removed first, inside the caller's transaction,
            // so the table ends up matching dt.
            Execute(conn, tx, "DELETE FROM \"" + table + "\" WHERE \"" + ownerColumn + "\" = @o", P("o", owner));
            // A table without the item column still clears the owner's rows but adds none.
            if (!dt.Columns.Contains(itemColumn)) return;
            // ON CONFLICT DO NOTHING skips any row that would break a unique constraint, so a
            // repeated item in dt is stored once when such a constraint exists.
            string sql = "INSERT INTO \"" + table + "\" (\"" + ownerColumn + "\", \"" + itemColumn + "\") VALUES (@o, @i) ON CONFLICT DO NOTHING";
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState == DataRowState.Deleted) continue;
                // Items are trimmed, so " C01" and "C01" store the same value. An empty or DBNull
                // item is skipped.
                string item = Convert.ToString(dr[itemColumn]).Trim();
                if (item == "") continue;
                Execute(conn, tx, sql, P("o", owner), P("i", item));
            }
        }

        /// <summary>
        /// 转为布尔值（DBNull 为 false）
        /// </summary>
        internal static bool ToBool(object value)
        {
            // Null and DBNull read as false. Other values go through Convert.ToBoolean, so a bool
            // true, a nonzero number or the string "true" read as true.
            return value != null && value != DBNull.Value && Convert.ToBoolean(value);
        }
        #endregion

        #region 条件与权限
        /// <summary>
        /// 取条件资料集中某条件的值（名称不分大小写），没有时返回 null
        /// </summary>
        internal static string GetFilter(DataSet ds, string name)
        {
            // A null or empty filter set means no filter, so every lookup returns null.
            if (ds == null || ds.Tables.Count == 0) return null;
            // The Filter table is preferred. Otherwise the first table is read, and it must still
            // have Name and Value columns.
            DataTable dt = ds.Tables.Contains("Filter") ? ds.Tables["Filter"] : ds.Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState == DataRowState.Deleted) continue;
                // Names are trimmed and compared ignoring case, so "__Userno" and "__UserNo" find
                // the same row. The first live match wins, and a DBNull value comes back as null.
                if (string.Equals(Convert.ToString(dr["Name"]).Trim(), name, StringComparison.OrdinalIgnoreCase))
                    return dr["Value"] == DBNull.Value ? null : Convert.ToString(dr["Value"]);
            }
            return null;
        }

        /// <summary>
        /// 用户在某范围表是否拥有全部权限：超级管理员，或其资料中有“全部”
        /// </summary>
        internal static bool HaveAllRight(string userNo, string rightTable)
        {
            // The super administrator has every scope without a query.
            if (Torvoza.Eip.BusinessCommon.IsSuperAdministrator(userNo)) return true;
            // A table not listed in RightItems never grants the full scope.
            if (!RightItems.ContainsKey(rightTable)) return false;
            // True when the user has a row whose item column holds the All constant. For example,
            // a RightCust row for A01 with that value gives A01 every customer.
            object o = Scalar("SELECT EXISTS (SELECT 1 FROM \"" + rightTable + "\" WHERE \"UserNo\" = @u AND \"" + RightItems[rightTable] + "\" = @all)",
                P("u", (userNo ?? "").Trim()), P("all", All));
            return ToBool(o);
        }

        /// <summary>
        /// 按用户权限限制清单的 SQL 条件（以 " AND " 开头，参数名 @__user）；不需限制时返回空字符串
        /// </summary>
        internal static string RightCondition(string userNo, string rightTable, string itemExpression)
        {
            // An empty user or a user with full scope gets no restriction. Otherwise rightTable
            // must be a key of RightItems, because its item column is looked up next.
            if (string.IsNullOrEmpty(userNo) || HaveAllRight(userNo, rightTable)) return "";
            // For RightCust and "Customer_ID" this yields AND "Customer_ID" IN (SELECT
            // "Customer_ID" FROM "RightCust" WHERE "UserNo" = @__user). The query must also bind
            // UserParameter.
            return " AND " + itemExpression + " IN (SELECT \"" + RightItems[rightTable] + "\" FROM \"" + rightTable + "\" WHERE \"UserNo\" = @__user)";
        }

        /// <summary>
        /// 条件 @__user 的参数
        /// </summary>
        internal static NpgsqlParameter UserParameter(string userNo)
        {
            // Trimmed like the value HaveAllRight compares, so spaces around a user number do not
            // change the match.
            return P("__user", (userNo ?? "").Trim());
        }

        /// <summary>
        /// 按登录用户的组织限制组清单的 SQL 条件（参数名 @__user）：超级管理员不限制
        /// </summary>
        internal static string OrganizationCondition(string userNo, string organizationExpression)
        {
            // When there is no user, or the user is the super administrator, every organization is
            // visible.
            if (string.IsNullOrEmpty(userNo) || Torvoza.Eip.BusinessCommon.IsSuperAdministrator(userNo)) return "";
            // The subquery takes the user's OrganizationID from Right. If the user has no Right
            // row or a null organization, the comparison is NULL and no row passes.
            return " AND " + organizationExpression + " = (SELECT \"OrganizationID\" FROM \"Right\" WHERE \"UserNo\" = @__user)";
        }

        /// <summary>
        /// 查找组（__UserNo：超级管理员看全部，其他用户看本组织的组）
        /// </summary>
        internal static DataTable FindGroups(DataSet filter, string table)
        {
            // The current user comes from the __UserNo filter. With none, OrganizationCondition
            // adds nothing and every group is listed.
            string current = GetFilter(filter, "__UserNo");
            string sql = "SELECT \"GroupID\", \"GroupName\", \"ChannelID\", \"OrganizationID\" FROM \"" + table + "\" WHERE 1 = 1"
                + OrganizationCondition(current, "\"OrganizationID\"") + " ORDER BY \"GroupID\"";
            // table is both the queried table and the name of the returned table; callers pass
            // GroupRight or ChannelGroup.
            return GetTable(sql, table, UserParameter(current));
        }
        #endregion
    }
}

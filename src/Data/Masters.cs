/*
 * Read-only lookups for customers, warehouses and any public table. Caller-supplied column and
 * table names are first resolved against PostgreSQL's information_schema, and only the catalog's
 * own spelling is quoted into the SQL; an unknown name raises ArgumentException. The two Find
 * methods read their conditions from a filter DataSet through DbHelper.GetFilter. They add
 * DbHelper.RightCondition so that other users see only the customers or warehouses in their scope.
 */
using System;
using System.Data;
using Npgsql;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// 客户（渠道）资料
    /// </summary>
    public class Customer
    {
        /// <summary>
        /// 取某客户的某个栏位（栏位须为 Customer 表的栏位）
        /// </summary>
        public static DataTable SelectData(string customerID, string fieldName)
        {
            // Matches the column name ignoring case and returns its real spelling, so "abbrev"
            // resolves to Abbrev. When nothing matches, Scalar returns null.
            string column = Convert.ToString(DbHelper.Scalar(
                "SELECT column_name FROM information_schema.columns WHERE table_schema = 'public' AND table_name = 'Customer' AND lower(column_name) = lower(@f)",
                DbHelper.P("f", fieldName)));
            // Convert.ToString(null) is an empty string, which is how an unknown field is detected
            // here.
            if (column == "") throw new ArgumentException("Customer 没有栏位 " + fieldName, "fieldName");
            // The result is a one-column table, with zero rows if the customer does not exist.
            return DbHelper.GetTable("SELECT \"" + column + "\" FROM \"Customer\" WHERE \"Customer_ID\" = @c", "Customer", DbHelper.P("c", customerID));
        }

        /// <summary>
        /// 查找客户（条件：IsAgent、Shutout、Customer_ID 或 Customer_na 包含、OrganizationID、__Userno、IsEditRight、NotCheckRight）
        /// </summary>
        public static DataTable Find(DataSet filter)
        {
            string id = DbHelper.GetFilter(filter, "Customer_ID");
            string name = DbHelper.GetFilter(filter, "Customer_na");
            string organizationID = DbHelper.GetFilter(filter, "OrganizationID");
            string user = DbHelper.GetFilter(filter, "__Userno");
            string sql = "SELECT \"Customer_ID\" AS \"Customer_Id\", \"Abbrev\", \"Customer_na\", \"ChannelID\", \"OrganizationID\" FROM \"Customer\" WHERE 1 = 1";
            // Only the exact value "1" restricts the list to agents, and only "0" hides shut-out
            // customers. Any other value, or a missing filter, adds nothing.
            if (DbHelper.GetFilter(filter, "IsAgent") == "1") sql += " AND \"IsAgent\"";
            if (DbHelper.GetFilter(filter, "Shutout") == "0") sql += " AND NOT \"ShutOut\"";
            // NULLIF turns an empty term into NULL, which makes that side of the OR NULL so only
            // the other term decides. For example, id "C1" with no name matches customers whose ID
            // contains C1, ignoring case.
            if (!string.IsNullOrEmpty(id) || !string.IsNullOrEmpty(name))
                sql += " AND (\"Customer_ID\" ILIKE '%' || NULLIF(@id, '') || '%' OR \"Customer_na\" ILIKE '%' || NULLIF(@name, '') || '%')";
            if (!string.IsNullOrEmpty(organizationID)) sql += " AND \"OrganizationID\" = @org";
            // NotCheckRight = "1" skips the scope check. Otherwise IsEditRight = "1" uses
            // RightCustEdit and any other value uses RightCust. A missing __Userno also means no
            // restriction.
            if (DbHelper.GetFilter(filter, "NotCheckRight") != "1")
                sql += DbHelper.RightCondition(user, DbHelper.GetFilter(filter, "IsEditRight") == "1" ? "RightCustEdit" : "RightCust", "\"Customer_ID\"");
            return DbHelper.GetTable(sql + " ORDER BY \"Customer_ID\"", "Customer",
                DbHelper.P("id", id), DbHelper.P("name", name), DbHelper.P("org", organizationID), DbHelper.UserParameter(user));
        }
    }

    /// <summary>
    /// 仓库资料
    /// </summary>
    public class Warehouse
    {
        /// <summary>
        /// 查找仓库（条件：__Userno、OrganizationID、IsEditRight）
        /// </summary>
        public static DataTable Find(DataSet filter)
        {
            string organizationID = DbHelper.GetFilter(filter, "OrganizationID");
            string user = DbHelper.GetFilter(filter, "__Userno");
            string sql = "SELECT \"Warehouse_No\", \"Warehouse_Na\" FROM \"Warehouse\" WHERE 1 = 1";
            // Warehouses with no organization are included whatever organization is filtered on.
            if (!string.IsNullOrEmpty(organizationID)) sql += " AND (\"OrganizationID\" = @org OR COALESCE(\"OrganizationID\", '') = '')";
            // The scope restriction always applies here, because no filter turns it off.
            sql += DbHelper.RightCondition(user, DbHelper.GetFilter(filter, "IsEditRight") == "1" ? "RightWareEdit" : "RightWare", "\"Warehouse_No\"");
            return DbHelper.GetTable(sql + " ORDER BY \"Warehouse_No\"", "Warehouse", DbHelper.P("org", organizationID), DbHelper.UserParameter(user));
        }
    }

    /// <summary>
    /// 通用资料
    /// </summary>
    public class Generic
    {
        /// <summary>
        /// 取整个资料表（表名须为数据库中的表）
        /// </summary>
        public static DataTable GetTableData(string tableName)
        {
            // Only base tables in the public schema qualify, so views are rejected. The match
            // ignores case and returns the catalog's spelling.
            string table = Convert.ToString(DbHelper.Scalar(
                "SELECT table_name FROM information_schema.tables WHERE table_schema = 'public' AND table_type = 'BASE TABLE' AND lower(table_name) = lower(@t)",
                DbHelper.P("t", tableName)));
            if (table == "") throw new ArgumentException("没有资料表 " + tableName, "tableName");
            // Every column and row of the table is returned, with the loosened schema that
            // GetTable produces.
            return DbHelper.GetTable("SELECT * FROM \"" + table + "\"", table);
        }
    }
}

/*
 * Holds the signed-in user's state and small helpers for converting and looking up values. SignIn
 * reads the user's row and copies user, organization and channel into static fields of
 * GlobalObject and GlobalDorvitec. It turns on agent mode when a channel is present and returns an
 * instance carrying only the user id. GenericObject maps null and DBNull to an empty string or
 * false, and finds "id/abbrev" texts in tables.
 */
using System;
using System.Data;
using Torvoza.Common;

namespace Dorvitec.Generic
{
    /// <summary>
    /// 全局登录信息
    /// </summary>
    public class GlobalDorvitec
    {
        public static string ChannelID = "";
        public static bool IsAgentMode;
        public static string StaticUserID = "";
        public string UserID = "";
        public string LanguageID = "CHS";
        public RightList RightListObject = new RightList();

        /// <summary>
        /// 登录（替身）：按用户编号读取用户资料，设置组织与渠道
        /// </summary>
        public static GlobalDorvitec SignIn(string userNo)
        {
            DataTable dt = Torvoza.Fgs.Agent.Right.SelectByUserNo(userNo).Tables["Right"];
            if (dt.Rows.Count == 0) throw new ApplicationException("用户不存在: " + userNo);
            DataRow dr = dt.Rows[0];
            // Both StaticUserID and GlobalObject.UserID receive the value read from the row.
            StaticUserID = GlobalObject.UserID = GenericObject.ConvertToString(dr["UserNo"]);
            GlobalObject.OrganizationID = GenericObject.ConvertToString(dr["OrganizationID"]);
            GlobalObject.Organization = GenericObject.ConvertToString(dr["Organization"]);
            ChannelID = GenericObject.ConvertToString(dr["ChannelID"]);
            // Agent mode means the user has a channel. A DBNull ChannelID converts to an empty
            // string, so agent mode stays off.
            IsAgentMode = ChannelID != "";
            return new GlobalDorvitec { UserID = StaticUserID };
        }
    }

    /// <summary>
    /// 登录用户的模块权限
    /// </summary>
    public class RightList
    {
        public bool IsHaveModuleRight(string moduleID)
        {
            return Torvoza.Eip.AccessRightManager.IsHaveRight(moduleID, "ReadRec");
        }
    }

    /// <summary>
    /// 通用转换方法
    /// </summary>
    public class GenericObject
    {
        public static string ConvertToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static bool ConvertToBoolean(object value)
        {
            if (value == null || value == DBNull.Value) return false;
            if (value is bool) return (bool)value;
            string s = value.ToString().Trim();
            // Any other value is compared as trimmed text: "1" and " TRUE " give true, while "0",
            // "yes" and an empty string give false.
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 取分隔符前的编号，如 "C01/某渠道" 取 "C01"
        /// </summary>
        public static string SplitID(string text, string separator)
        {
            if (text == null) return "";
            int n = text.IndexOf(separator, StringComparison.Ordinal);
            // Without the separator, the whole text is kept. An empty separator matches at index 0
            // and returns an empty string.
            return (n < 0 ? text : text.Substring(0, n)).Trim();
        }

        /// <summary>
        /// 按编号或名称在表中查找，返回 "编号/简称"，找不到返回空串
        /// </summary>
        public static string GetTheName(DataTable dt, string text)
        {
            if (dt == null) return "";
            string id = SplitID(text, "/");
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Column 0 is compared with the part before '/', and every other column with
                    // the whole trimmed text, ignoring case; the first matching row wins. For a
                    // row (C01, Shop A), both "c01/x" and "shop a" give "C01/Shop A". The table
                    // needs at least two columns to build the result.
                    if (ConvertToString(dr[i]).Trim().Equals(i == 0 ? id : (text ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                        return ConvertToString(dr[0]).Trim() + "/" + ConvertToString(dr[1]).Trim();
                }
            }
            return "";
        }

        public static DataRow GetDataRowByDataTableSelect(DataTable dt, string filter)
        {
            // A null table counts as no match, so the result is null, as it is when the filter
            // selects nothing.
            DataRow[] rows = dt == null ? new DataRow[0] : dt.Select(filter);
            return rows.Length > 0 ? rows[0] : null;
        }

        public static bool IsHasRow(DataTable dt)
        {
            return dt != null && dt.Rows.Count > 0;
        }
    }
}

namespace Dorvitec.Generic.WsDorvitecModule
{
    /// <summary>
    /// 单据操作状态
    /// </summary>
    public enum ObjectState { display, append, modify, View, Add, Edit, ReadyToDisplay, New }
}

namespace Dorvitec.Generic.WsDorvitecGeneric
{
    public class Customer
    {
        public string Customer_ID;
        public string Abbrev;
    }

    /// <summary>
    /// 字典类型
    /// </summary>
    public enum DictType { Skip }
}

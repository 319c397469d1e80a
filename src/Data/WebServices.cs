/*
 * Reads data for generic services through DbHelper. GetBrandListByUser reports its outcome in the
 * public ReturnID and ReturnMessage fields instead of throwing, so one instance should serve one
 * call at a time. IsExistObject returns a bool and leaves those fields untouched.
 * WebServiceDorvitecModule carries the same two status fields and nothing else.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using Torvoza.Fgs.Agent;

namespace Dorvitec.Generic
{
    /// <summary>
    /// 通用资料服务
    /// </summary>
    public class WebServiceDorvitecGeneric
    {
        public int ReturnID;
        public string ReturnMessage;

        /// <summary>
        /// 取用户有权限的品牌（userNo 为空时取全部）
        /// </summary>
        public string[] GetBrandListByUser(string userNo)
        {
            try
            {
                // WHERE 1 = 1 gives the fragment from DbHelper.RightCondition a clause to follow,
                // and the same userNo also goes in through DbHelper.UserParameter.
                DataTable dt = DbHelper.GetTable("SELECT \"Brand\" FROM \"Brand\" WHERE 1 = 1"
                    + DbHelper.RightCondition(userNo, "RightBrand", "\"Brand\"") + " ORDER BY \"Brand\"", "Brand", DbHelper.UserParameter(userNo));
                List<string> brands = new List<string>();
                foreach (DataRow dr in dt.Rows) brands.Add(Convert.ToString(dr["Brand"]));
                ReturnID = 0;
                ReturnMessage = "";
                return brands.ToArray();
            }
            catch (NpgsqlException ex)
            {
                // Only NpgsqlException is caught, setting ReturnID to -1 and returning null, so
                // callers must check for null or ReturnID before using the array; other exceptions
                // propagate.
                ReturnID = -1;
                ReturnMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 数据库对象是否存在（objectType 为 "IsUserTable" 时查资料表）
        /// </summary>
        public bool IsExistObject(string objectName, string objectType)
        {
            // Any objectType other than "IsUserTable" returns false without touching the database.
            if (objectType != "IsUserTable") return false;
            // Only tables in the public schema count, and the name is passed as parameter @n
            // rather than placed in the SQL text.
            return DbHelper.ToBool(DbHelper.Scalar(
                "SELECT EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = 'public' AND table_name = @n)", DbHelper.P("n", objectName)));
        }
    }

    /// <summary>
    /// 模块服务的返回状态
    /// </summary>
    public class WebServiceDorvitecModule
    {
        public int ReturnID;
        public string ReturnMessage;
    }
}

/*
 * Holds the login user's organization and ID in static fields that dialogs read directly, plus
 * small helpers for DataTables and tree nodes.
 */
using System.Data;
using DevExpress.XtraTreeList.Nodes;

namespace Torvoza.Common
{
    /// <summary>
    /// 登录用户的全局信息
    /// </summary>
    public class GlobalObject
    {
        public static string UserID = "";
        public static string OrganizationID = "";
        public static string Organization = "";
    }

    public class GenericCommon
    {
        public static DataRow GetDataRowByDataTableSelect(DataTable dt, string filter)
        {
            // Delegates to Dorvitec.Generic.GenericObject with the same arguments.
            return Dorvitec.Generic.GenericObject.GetDataRowByDataTableSelect(dt, filter);
        }

        /// <summary>
        /// 去掉表的主键
        /// </summary>
        public static void RemoveDataTableKey(DataTable dt)
        {
            // An empty array removes the primary key and its uniqueness constraint, so rows with
            // repeated key values can then be added.
            dt.PrimaryKey = new DataColumn[0];
        }

        public static bool IsNodeHasVisibleChildren(TreeListNode node)
        {
            // Checks direct children only; visible grandchildren do not count.
            foreach (TreeListNode child in node.Nodes)
                if (child.Visible) return true;
            return false;
        }
    }
}

/*
 * Shared helpers for the UI. They build the Filter data sets that lookups take, show messages
 * through XtraMessageBox and fill combo boxes from a table column. They also look up captions from
 * the database Caption table, which is read once and kept for the rest of the process.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Generic;

namespace Dorvitec.Common
{
    /// <summary>
    /// 常用工具
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// 过滤条件数据集：一张 Filter 表，每行一个条件（Name, Value）
        /// </summary>
        public static DataSet GetFilterDataSet()
        {
            DataSet ds = new DataSet();
            // Callers reach this table as ds.Tables[0], so it must stay the first table.
            DataTable dt = ds.Tables.Add("Filter");
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            return ds;
        }

        public static void AddFilter(string name, string value, DataTable filterTable)
        {
            // Values go in column order, Name then Value; the same name may be added more than
            // once.
            filterTable.Rows.Add(name, value);
        }

        public static DialogResult ShowMessage(string text, string caption)
        {
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// 以表中某栏（空则第一栏）的值填充下拉框
        /// </summary>
        public static void InitCombobox(ComboBoxEdit combo, DataTable dt, string fieldName)
        {
            combo.Properties.Items.Clear();
            // The list is cleared before the null check, so a null table leaves an empty combo.
            if (dt == null) return;
            foreach (DataRow dr in dt.Rows)
                combo.Properties.Items.Add(GenericObject.ConvertToString(fieldName == "" ? dr[0] : dr[fieldName]));
        }

        public static void BestFitAllColumns(GridView view)
        {
            view.BestFitColumns();
        }
    }

    public class ExceptionManager
    {
        public static void ShowMessage(string message, string caption, string detail)
        {
            // The detail goes only to standard error; the user sees only message and caption.
            Console.Error.WriteLine(detail);
            XtraMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// 多语言资源：取自数据库 Caption 表
    /// </summary>
    public class LanguageManager
    {
        private static DataTable _Captions;

        public static string GetLanguage(string formID, string key, string language)
        {
            // Loaded on the first call and cached in a static field, so later edits to the Caption
            // table are not seen until restart.
            if (_Captions == null) _Captions = Torvoza.Fgs.Agent.Generic.GetTableData("Caption");
            // Linear scan on every call; the first row matching form, control and language wins.
            foreach (DataRow dr in _Captions.Rows)
            {
                if (GenericObject.ConvertToString(dr["FormID"]) == formID && GenericObject.ConvertToString(dr["ControlID"]) == key
                    && GenericObject.ConvertToString(dr["LanguageID"]) == language)
                    return GenericObject.ConvertToString(dr["Caption"]);
            }
            // With no match the key itself is returned, so a missing caption shows its key.
            return key;
        }
    }

    public class Dictionary { }
}

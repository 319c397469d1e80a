/*
 * Selection dialogs built on FormFilterTable. Each constructor sets the caption and the column
 * that the typed text matches, then fills FilterTable, mostly by building a Filter data set and
 * passing it to a lookup in Torvoza.Fgs.Agent. After the dialog closes with OK, the properties
 * read the chosen row from DataRowReturn. With no chosen row they return an empty string or a
 * value assigned beforehand. GroupRightCopyForm also refuses to accept until a new group has been
 * typed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Pos;
using Torvoza.Common;

namespace Dorvitec.AccessRight
{
    /// <summary>
    /// 复制权限：选择要复制其权限的用户
    /// </summary>
    public class RightCopyForm : FormFilterTable
    {
        public RightCopyForm()
        {
            Text = "请选择要复制权限的用户";
            FilterFieldID = "UserNo";
            DataSet ds = Utility.GetFilterDataSet();
            // The login user goes in under "__UserNo", so the lookup receives the current user
            // along with the filter.
            Utility.AddFilter("__UserNo", GlobalObject.UserID, ds.Tables[0]);
            FilterTable = Torvoza.Fgs.Agent.Right.Find(ds);
        }

        public string NewUserNo
        {
            // Returns an empty string when nothing was chosen, for example after Cancel.
            get { return DataRowReturn == null ? "" : GenericObject.ConvertToString(DataRowReturn["UserNo"]); }
        }
    }

    /// <summary>
    /// 复制权限组：选择来源组（编号:名称），输入新组（编号:名称）
    /// </summary>
    public class GroupRightCopyForm : FormFilterTable
    {
        /// <summary>
        /// Holds the new group as typed, in the number:name form of the class summary.
        /// </summary>
        private readonly TextBox txtPaste = new TextBox { Dock = DockStyle.Fill };

        public GroupRightCopyForm()
        {
            Text = "复制权限组";
            FilterFieldID = "GroupID";
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            panel.Controls.Add(txtPaste);
            panel.Controls.Add(new Label { Text = "新组(编号:名称):", Dock = DockStyle.Left, Width = 110 });
            Controls.Add(panel);
            DataSet ds = Utility.GetFilterDataSet();
            Utility.AddFilter("__UserNo", GlobalObject.UserID, ds.Tables[0]);
            FilterTable = Torvoza.Fgs.Agent.RightGroup.Find(ds);
        }

        public string CopyGroupID
        {
            // Joins the chosen row's two columns with a colon, e.g. GroupID "G01" and GroupName
            // "Sales" give "G01:Sales"; empty when nothing was chosen.
            get { return DataRowReturn == null ? "" : DataRowReturn["GroupID"] + ":" + DataRowReturn["GroupName"]; }
        }

        public string PasteGroupID
        {
            get { return txtPaste.Text.Trim(); }
            set { txtPaste.Text = value; }
        }

        protected override void Accept()
        {
            // With an empty (after trimming) new group the dialog stays open; otherwise the base
            // still requires a focused row before returning OK.
            if (PasteGroupID == "") return;
            base.Accept();
        }
    }

    /// <summary>
    /// 选择代理客户
    /// </summary>
    public class FromCustomer : FormFilterTable
    {
        private string _CustomerID = "";

        public FromCustomer()
        {
            Text = "请选择客户";
            FilterFieldID = "Customer_ID";
            DataSet ds = Utility.GetFilterDataSet();
            // Passes the "NotCheckRight" filter with value "1" to the customer lookup.
            Utility.AddFilter("NotCheckRight", "1", ds.Tables[0]);
            FilterTable = Torvoza.Fgs.Agent.Customer.Find(ds);
        }

        public string Customer_ID
        {
            // Falls back to the value assigned through the setter, so a preset customer survives a
            // cancelled dialog.
            get { return DataRowReturn == null ? _CustomerID : GenericObject.ConvertToString(DataRowReturn["Customer_ID"]); }
            set { _CustomerID = value; }
        }
    }

    /// <summary>
    /// 选择组织
    /// </summary>
    public class RightOrganizationForm : FormFilterTable
    {
        private Guid _OrganizationID;

        /// <param name="isCheckRight">是否只列出登录用户所属组织及其下级</param>
        public RightOrganizationForm(bool isCheckRight)
        {
            Text = "请选择组织";
            FilterFieldID = "Organization";
            DataTable dt = Torvoza.Fgs.Agent.Generic.GetTableData("Organization");
            // Super administrators, or callers passing false, see every organization.
            if (isCheckRight && !Torvoza.Eip.BusinessCommon.IsSuperAdministrator(GlobalObject.UserID))
                dt = new DataView(dt, string.Format("OrganizationID = '{0}' OR ParentID = '{0}'", GlobalObject.OrganizationID.Replace("'", "''")), "", DataViewRowState.CurrentRows).ToTable();
            FilterTable = dt;
        }

        public Guid OrganizationID
        {
            // The Guid constructor throws if the chosen row's OrganizationID text is not a valid
            // GUID.
            get { return DataRowReturn == null ? _OrganizationID : new Guid(GenericObject.ConvertToString(DataRowReturn["OrganizationID"])); }
            set { _OrganizationID = value; }
        }

        public string Organization
        {
            get { return DataRowReturn == null ? "" : GenericObject.ConvertToString(DataRowReturn["Organization"]); }
        }
    }
}

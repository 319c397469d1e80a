/*
 * The console framework. FormConsoleBase hosts one AreaWorkBase at a time, with toolbars docked
 * around it. A work area keeps its toolbars by position, and the indexer links each toolbar back
 * through ToolsWork. LoadWorkTools then hands both to MainConsole. Key presses reach the work area
 * through KeyPreview, and toolbar clicks arrive at ButtonsClick. The Delete event is raised
 * through OnDelete, and captions come from LanguageManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Common;
using Dorvitec.Generic;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 工具条在控制台中的位置
    /// </summary>
    public enum ToolsPosition { Left, Top, Button, BCT, RCT }

    /// <summary>
    /// 控制台主窗口：承载一个工作区及其工具条
    /// </summary>
    public class FormConsoleBase : Form
    {
        public GlobalDorvitec globalDorvitec;
        private AreaWorkBase _Work;

        public FormConsoleBase(GlobalDorvitec global)
        {
            globalDorvitec = global;
            Text = "Dorvitec 权限管理";
            Size = new Size(1100, 680);
            KeyPreview = true;
            // KeyPreview lets the form see keys before the focused control and pass them to the
            // current work area.
            KeyDown += delegate(object sender, KeyEventArgs e) { if (_Work != null) _Work.KeyDownFromConsole(sender, e); };
        }

        /// <summary>
        /// 将工作区及其工具条按位置安置到窗口
        /// </summary>
        public void LoadWork(AreaWorkBase work, Dictionary<ToolsPosition, AreaToolsBase> tools)
        {
            _Work = work;
            // Removes the previous work area and toolbars; they are not disposed here.
            Controls.Clear();
            work.Dock = DockStyle.Fill;
            Controls.Add(work);
            foreach (KeyValuePair<ToolsPosition, AreaToolsBase> item in tools)
            {
                item.Value.Dock = item.Key == ToolsPosition.Top ? DockStyle.Top : item.Key == ToolsPosition.Button ? DockStyle.Bottom
                    : item.Key == ToolsPosition.RCT ? DockStyle.Right : DockStyle.Left;
                Controls.Add(item.Value);
            }
            // Bringing the fill control to the front makes it dock last, filling the space left by
            // the toolbars.
            work.BringToFront();
        }
    }

    /// <summary>
    /// 工作区基类
    /// </summary>
    public class AreaWorkBase : XtraUserControl
    {
        private readonly Dictionary<ToolsPosition, AreaToolsBase> _Tools = new Dictionary<ToolsPosition, AreaToolsBase>();
        public FormConsoleBase MainConsole;
        public string Language = "CHS";

        /// <summary>
        /// 单据删除（登账）事件
        /// </summary>
        public event EventHandler<BillOperateEventArgs> Delete;

        public AreaToolsBase this[ToolsPosition position]
        {
            // Returns null for a position with no toolbar.
            get { AreaToolsBase tools; return _Tools.TryGetValue(position, out tools) ? tools : null; }
            // Replaces any toolbar at that position and links it back; a null value throws.
            set { _Tools[position] = value; value.ToolsWork = this; }
        }

        public void ClearWorkTools() { _Tools.Clear(); }

        /// <summary>
        /// MainConsole must be set before this call.
        /// </summary>
        public void LoadWorkTools() { MainConsole.LoadWork(this, _Tools); }

        /// <summary>
        /// The default allows every button action; overrides return false to cancel the toolbar's
        /// state change.
        /// </summary>
        public virtual bool ButtonsClick(ButtonDorvitec button, EventArgs e) { return true; }

        public virtual void KeyDownFromConsole(object sender, KeyEventArgs e) { }

        public void OnDelete(BillOperateEventArgs e)
        {
            // With no handlers attached, nothing happens.
            if (Delete != null) Delete(this, e);
        }

        /// <summary>
        /// Uses the control's Name as the form ID for the caption lookup.
        /// </summary>
        public string GetCaption(string key) { return LanguageManager.GetLanguage(Name, key, Language); }
    }

    /// <summary>
    /// 工具条基类
    /// </summary>
    public class AreaToolsBase : XtraUserControl
    {
        public AreaWorkBase ToolsWork;
        public string Language = "CHS";
        private string _FormID = "";

        /// <summary>
        /// Until this is called, GetCaption looks up with an empty form ID.
        /// </summary>
        public void LoadCaptionsProperty(string formID) { _FormID = formID; }

        public string GetCaption(string key) { return LanguageManager.GetLanguage(_FormID, key, Language); }

        public void SetGridViewCaptions(GridView view)
        {
            // Each column's field name is the caption key, so columns without an entry show their
            // field name.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in view.Columns) col.Caption = GetCaption(col.FieldName);
        }
    }

    public class ButtonDorvitec : SimpleButton { public string ButtonName = ""; }

    public class ObjectEventArgs : EventArgs { public object ObjectDorvitec; }

    public class BillOperateEventArgs : EventArgs
    {
        public string BillID = "";
        public string BillIDFieldName = "";
    }

    public class TabControlDorvitec : DevExpress.XtraTab.XtraTabControl { }
    public class LabelDorvitec : Label { }
    public class TextBoxDorvitec : TextEdit { }
    public class CheckBoxDorvitec : CheckEdit { }
    public class DateEditDorvitec : DateEdit { }
    public class DataGridViewDorvitec : DevExpress.XtraGrid.GridControl { }
    public class GroupBoxDorvitec : GroupControl { }
    public class TreeViewDorvitec : DevExpress.XtraTreeList.TreeList { }
    public class UserControlDorvitec : XtraUserControl
    {
        public string Language = "CHS";
        public int ReturnID;
        public string ReturnMessage = "";
    }

    public class ComboBoxEditDorvitec : ComboBoxEdit
    {
        public bool dictSel;
        public Dorvitec.Generic.WsDorvitecGeneric.DictType dictType;
        public bool IsInited;
        public bool OnlyInitOneTime;
    }
}

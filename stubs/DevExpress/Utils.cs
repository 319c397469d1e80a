// DevExpress stand-in: plain replacement of DevExpress.Utils and DevExpress.Data types on System.Windows.Forms (not the vendor's code).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DrawFocusRectStyle { RowFocus, CellFocus, None }

    public class AppearanceOptions
    {
        private readonly AppearanceObject _owner;
        private bool _useFont, _useForeColor, _useBackColor;

        internal AppearanceOptions(AppearanceObject owner) { _owner = owner; }

        public bool UseFont { get { return _useFont; } set { _useFont = value; _owner.OnChanged(); } }
        public bool UseForeColor { get { return _useForeColor; } set { _useForeColor = value; _owner.OnChanged(); } }
        public bool UseBackColor { get { return _useBackColor; } set { _useBackColor = value; _owner.OnChanged(); } }
    }

    public class AppearanceObject
    {
        private Font _font;
        private Color _foreColor = Color.Empty;
        private Color _backColor = Color.Empty;

        public AppearanceObject() { Options = new AppearanceOptions(this); }

        public AppearanceOptions Options { get; private set; }
        /// <summary>
        /// Assigning Font, ForeColor or BackColor here leaves the matching Use option false, so
        /// ApplyTo skips the value. DevExpress turns that option on when the value is assigned.
        /// </summary>
        public Font Font { get { return _font; } set { _font = value; OnChanged(); } }
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; OnChanged(); } }
        public Color BackColor { get { return _backColor; } set { _backColor = value; OnChanged(); } }

        internal event EventHandler Changed;

        internal void OnChanged()
        {
            EventHandler h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }

        internal void ApplyTo(Control control)
        {
            if (Options.UseFont && _font != null) control.Font = _font;
            if (Options.UseForeColor && !_foreColor.IsEmpty) control.ForeColor = _foreColor;
            if (Options.UseBackColor && !_backColor.IsEmpty) control.BackColor = _backColor;
        }
    }

}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

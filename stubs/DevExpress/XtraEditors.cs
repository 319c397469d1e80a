// DevExpress stand-in: plain replacement of XtraEditors controls on System.Windows.Forms (not the vendor's code).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public static class XtraMessageBox
    {
        // For tests only: when set, Show calls it instead of showing a message box and returns its answer.
        public static Func<string, string, MessageBoxButtons, DialogResult> TestAnswer;

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Func<string, string, MessageBoxButtons, DialogResult> answer = TestAnswer;
            if (answer != null) return answer(text, caption, buttons);
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }
    }

    internal static class EditorHelper
    {
        internal static void MoveNext(Control from)
        {
            Control root = from.FindForm();
            if (root == null) root = from.Parent;
            if (root != null) root.SelectNextControl(from, true, true, true, true);
        }

        internal static string ToText(object value)
        {
            return value == null || value is DBNull ? "" : Convert.ToString(value);
        }
    }

    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit _properties;
        private bool _settingText, _reverting;
        private string _lastGood = "";

        public TextEdit()
        {
            _properties = CreateProperties();
            _properties.Owner = this;
            _properties.Apply();
        }

        internal virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }

        public RepositoryItemTextEdit Properties { get { return _properties; } }

        public bool EnterMoveNextControl { get; set; }

        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get { return Text; }
            set { Text = EditorHelper.ToText(value); }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                _settingText = true;
                try { base.Text = value; }
                finally { _settingText = false; }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (_reverting) return;
            if (!_settingText && _properties != null && !_properties.Mask.Accepts(base.Text))
            {
                int caret = Math.Max(0, SelectionStart - (base.Text.Length - _lastGood.Length));
                _reverting = true;
                try { base.Text = _lastGood; }
                finally { _reverting = false; }
                SelectionStart = Math.Min(caret, TextLength);
                return;
            }
            _lastGood = base.Text;
            base.OnTextChanged(e);
            EventHandler h = EditValueChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                EditorHelper.MoveNext(this);
                return;
            }
            base.OnKeyDown(e);
        }
    }

    public class ButtonEdit : TextEdit
    {
        private readonly Button _button;

        public ButtonEdit()
        {
            // Only one ellipsis button is drawn, whatever the Buttons collection holds, and
            // PerformClick always reports Buttons[0]. DevExpress draws one button per
            // EditorButton, styled by its Kind.
            _button = new EllipsisButton();
            _button.Dock = DockStyle.Right;
            _button.Width = 20;
            _button.TabStop = false;
            _button.Cursor = Cursors.Default;
            _button.BackColor = SystemColors.Control;
            _button.ForeColor = SystemColors.ControlText;
            _button.Click += delegate { PerformClick(); };
            Controls.Add(_button);
        }

        internal override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemButtonEdit(); }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick;

        // A small button that draws its "..." itself, so it fits inside a single-line text box.
        private class EllipsisButton : Button
        {
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                int y = ClientSize.Height / 2;
                int x = ClientSize.Width / 2 - 5;
                using (Brush b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                    for (int i = 0; i < 3; i++) e.Graphics.FillRectangle(b, x + i * 4, y, 2, 2);
            }
        }

        public void PerformClick()
        {
            EditorButton button = Properties.Buttons.Count > 0 ? Properties.Buttons[0] : new EditorButton();
            ButtonPressedEventHandler h = ButtonClick;
            if (h != null) h(this, new ButtonPressedEventArgs(button));
        }
    }

    public class DateEdit : TextEdit
    {
        internal override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemDateEdit(); }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        /// <summary>
        /// The date is always written as yyyy-MM-dd and read in that form first. DevExpress
        /// DateEdit formats it by its DisplayFormat, which defaults to the current culture's short
        /// date.
        /// </summary>
        public System.DateTime DateTime
        {
            get
            {
                System.DateTime d;
                string s = Text.Trim();
                if (System.DateTime.TryParseExact(s, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
                if (System.DateTime.TryParse(s, out d)) return d;
                return System.DateTime.MinValue;
            }
            set { Text = value == System.DateTime.MinValue ? "" : value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
        }

        public override object EditValue
        {
            get
            {
                if (Text.Trim().Length == 0) return null;
                System.DateTime d = DateTime;
                // Text that does not parse as a date comes back as the string itself, while a
                // DevExpress DateEdit holds a DateTime or null as its EditValue.
                return d == System.DateTime.MinValue ? (object)Text : d;
            }
            set
            {
                if (value is System.DateTime) DateTime = (System.DateTime)value;
                else Text = EditorHelper.ToText(value);
            }
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox _properties;

        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            _properties = new RepositoryItemComboBox();
            _properties.Owner = this;
        }

        public RepositoryItemComboBox Properties { get { return _properties; } }

        public bool EnterMoveNextControl { get; set; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            // EditValue is always the text, so picking an item gives its display string rather
            // than the item object that DevExpress ComboBoxEdit returns.
            get { return Text; }
            set { Text = EditorHelper.ToText(value); }
        }

        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                base.SelectedIndex = value;
                if (DropDownStyle == ComboBoxStyle.DropDown) Text = value < 0 ? "" : GetItemText(Items[value]);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EventHandler h = EditValueChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter && !DroppedDown)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                EditorHelper.MoveNext(this);
                return;
            }
            base.OnKeyDown(e);
        }
    }

    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit _properties;

        public CheckEdit()
        {
            _properties = new RepositoryItemCheckEdit();
            _properties.Owner = this;
        }

        public RepositoryItemCheckEdit Properties { get { return _properties; } }
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

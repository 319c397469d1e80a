// DevExpress stand-in: plain replacement of XtraEditors repository items, editor controls helpers and masks on System.Windows.Forms (not the vendor's code).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx, Numeric }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }

        internal bool Accepts(string text)
        {
            text = text ?? "";
            if (MaskType == MaskType.RegEx && !string.IsNullOrEmpty(EditMask))
            {
                try { return Regex.IsMatch(text, "^(?:" + EditMask + ")$"); }
                catch (ArgumentException) { return true; }
            }
            // For Numeric masks this stub ignores EditMask. It accepts empty text, a lone minus
            // sign, or any text that parses as a decimal in the current culture. DevExpress reads
            // EditMask as a numeric format string that limits what can be typed.
            if (MaskType == MaskType.Numeric)
            {
                decimal d;
                return text.Length == 0 || text == "-" || decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d);
            }
            return true;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, Glyph }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton b in buttons) Add(b);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class BaseContainerValidateEditorEventArgs : CancelEventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; Valid = true; }
        public object Value { get; set; }
        public string ErrorText { get; set; }
        public bool Valid { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }

    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, Exception exception)
        {
            ErrorText = errorText;
            Exception = exception;
            ExceptionMode = ExceptionMode.DisplayError;
        }
        public ExceptionMode ExceptionMode { get; set; }
        public string ErrorText { get; set; }
        public Exception Exception { get; private set; }
    }

    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool _readOnly;

        public RepositoryItem() { AutoHeight = true; }

        // The editor control that owns these settings (null for standalone items).
        internal Control Owner;

        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; Apply(); } }

        public void BeginInit() { }
        public void EndInit() { }

        internal virtual void Apply() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private CharacterCasing _characterCasing = CharacterCasing.Normal;
        private char _passwordChar;
        private int _maxLength;

        public RepositoryItemTextEdit() { Mask = new MaskProperties(); }

        public CharacterCasing CharacterCasing { get { return _characterCasing; } set { _characterCasing = value; Apply(); } }
        public char PasswordChar { get { return _passwordChar; } set { _passwordChar = value; Apply(); } }
        public int MaxLength { get { return _maxLength; } set { _maxLength = value; Apply(); } }
        public MaskProperties Mask { get; private set; }

        internal virtual bool TextEditorDisabled { get { return false; } }

        internal override void Apply()
        {
            TextBox t = Owner as TextBox;
            if (t != null)
            {
                t.CharacterCasing = _characterCasing;
                t.PasswordChar = _passwordChar;
                // A MaxLength of 0 becomes the TextBox limit of 32767 characters in this stub,
                // while DevExpress treats 0 as no length limit.
                t.MaxLength = _maxLength > 0 ? _maxLength : 32767;
                t.ReadOnly = ReadOnly || TextEditorDisabled;
                if (!ReadOnly && TextEditorDisabled) t.BackColor = SystemColors.Window;
                else t.ResetBackColor();
            }
            ComboBox c = Owner as ComboBox;
            if (c != null)
            {
                c.MaxLength = _maxLength > 0 ? _maxLength : 0;
                c.DropDownStyle = TextEditorDisabled ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles _textEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit() { Buttons = new EditorButtonCollection(); }

        public EditorButtonCollection Buttons { get; private set; }
        public TextEditStyles TextEditStyle { get { return _textEditStyle; } set { _textEditStyle = value; Apply(); } }

        /// <summary>
        /// HideTextEditor is handled like DisableTextEditor here: the text box only turns
        /// read-only, or a combo box becomes a drop-down list. DevExpress hides the text area and
        /// shows just the buttons.
        /// </summary>
        internal override bool TextEditorDisabled { get { return _textEditStyle != TextEditStyles.Standard; } }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit() { CalendarTimeProperties = new RepositoryItemButtonEdit(); }
        public RepositoryItemButtonEdit CalendarTimeProperties { get; private set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(this); }
        public ComboBoxItemCollection Items { get; private set; }
    }

    // Items of a RepositoryItemComboBox; every change is copied into the owning ComboBox's list.
    public class ComboBoxItemCollection : Collection<object>
    {
        private readonly RepositoryItemComboBox _item;

        internal ComboBoxItemCollection(RepositoryItemComboBox item) { _item = item; }

        public void AddRange(object[] items)
        {
            foreach (object o in items) Add(o);
        }

        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Sync(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); Sync(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Sync(); }
        protected override void ClearItems() { base.ClearItems(); Sync(); }

        private void Sync()
        {
            ComboBox c = _item.Owner as ComboBox;
            if (c == null) return;
            string text = c.Text;
            c.BeginUpdate();
            c.Items.Clear();
            foreach (object o in this) c.Items.Add(o);
            c.EndUpdate();
            if (c.DropDownStyle == ComboBoxStyle.DropDown) c.Text = text;
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption;
        private bool _autoWidth;
        private bool _captionSet, _autoWidthSet;

        public string Caption { get { return _caption; } set { _caption = value; _captionSet = true; Apply(); } }
        public bool AutoWidth { get { return _autoWidth; } set { _autoWidth = value; _autoWidthSet = true; Apply(); } }

        public event EventHandler CheckedChanged;

        // Raised by grids and tree lists when a check cell using this item is toggled; sender carries the new value.
        internal void RaiseCheckedChanged(CheckEdit sender)
        {
            EventHandler h = CheckedChanged;
            if (h != null) h(sender, EventArgs.Empty);
        }

        internal override void Apply()
        {
            CheckBox c = Owner as CheckBox;
            if (c == null) return;
            c.AutoCheck = !ReadOnly;
            if (_captionSet) c.Text = _caption;
            if (_autoWidthSet) c.AutoSize = _autoWidth;
        }
    }
}

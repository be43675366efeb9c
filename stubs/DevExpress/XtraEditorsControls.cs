// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.Controls), written from the program's calls.
using System;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple
    }

    public enum ButtonPredefines
    {
        Glyph,
        Combo,
        Up,
        Down
    }

    /// <summary>A button of a button editor (the combo arrow, the spin buttons).</summary>
    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>Raised before an editor takes a new value; Cancel keeps the old one.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }

        public object NewValue { get; set; }
    }

    /// <summary>A column of a look-up editor's drop-down: a field of the data source rows (format, alignment and sorting are not applied).</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width)
            : this(fieldName, caption, width, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
            Visible = visible;
        }

        public string FieldName { get; set; }

        public string Caption { get; set; }

        public int Width { get; set; }

        public bool Visible { get; set; }
    }
}

// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.Controls), written from the program's calls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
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

    /// <summary>Standard: the text can be typed; DisableTextEditor: a value can only be picked from the list.</summary>
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor
    }

    public enum ShowDropDown
    {
        SingleClick,
        Never
    }

    public enum SearchMode
    {
        AutoComplete,
        OnlyInPopup
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    /// <summary>Raised when a link is clicked; EditValue is the link.</summary>
    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue)
        {
            EditValue = editValue;
        }

        public object EditValue { get; set; }

        public bool Handled { get; set; }
    }

    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);

    /// <summary>Raised when the text typed in a look-up editor matches no row; Handled: the handler has added a row for it.</summary>
    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue)
        {
            DisplayValue = displayValue;
        }

        public object DisplayValue { get; set; }

        public bool Handled { get; set; }
    }

    /// <summary>A choice of a radio group: its value and the text shown.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }
    }

    /// <summary>The choices of a radio group; the group shows them again when they change.</summary>
    public class RadioGroupItemCollection : ObservableCollection<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem item in items)
            {
                Add(item);
            }
        }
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

        /// <summary>A button with its caption, width and picture; only Kind is used.</summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageAlignment, Image image)
            : this(kind)
        {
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

        public object NewValue { get; private set; }
    }

    /// <summary>A column of a look-up editor's drop-down: a field of the data source rows (format, alignment and sorting are not applied).</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width)
            : this(fieldName, caption, width, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment, ColumnSortOrder.None)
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

// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.Repository), written from the program's calls.
// A repository item describes an editor; a BarEditItem asks it for a real Windows Forms control
// (CreateEditor), reads and writes that control's value, and learns when the user has changed it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public enum ScrollThumbStyle
    {
        Rectangle,
        ArrowDownRight
    }

    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public string Name { get; set; }

        public bool AutoHeight { get; set; }

        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Builds a new editor; committed is called when the user has changed its value.</summary>
        internal abstract Control CreateEditor(EventHandler committed);

        internal abstract object GetEditValue(Control editor);

        internal abstract void SetEditValue(Control editor, object value);
    }

    /// <summary>A text box; its value is committed on Enter or when it loses focus after an edit.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public string NullText { get; set; }

        internal override Control CreateEditor(EventHandler committed)
        {
            TextBox box = new TextBox();
            box.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    box.Modified = false;
                    committed(box, EventArgs.Empty);
                }
            };
            box.Leave += delegate
            {
                if (box.Modified)
                {
                    box.Modified = false;
                    committed(box, EventArgs.Empty);
                }
            };
            return box;
        }

        internal override object GetEditValue(Control editor)
        {
            return editor.Text;
        }

        internal override void SetEditValue(Control editor, object value)
        {
            editor.Text = value == null ? string.Empty : value.ToString();
        }
    }

    /// <summary>A text editor with buttons (combo arrow, spin buttons).</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly List<EditorButton> buttons = new List<EditorButton>();

        public event ButtonPressedEventHandler ButtonClick;

        public List<EditorButton> Buttons
        {
            get { return buttons; }
        }

        internal void RaiseButtonClick(object editor)
        {
            if (ButtonClick != null)
            {
                ButtonClick(editor, new ButtonPressedEventArgs(buttons.Count > 0 ? buttons[0] : new EditorButton()));
            }
        }
    }

    /// <summary>A date picker showing DisplayFormat; EditValue is a DateTime.</summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private readonly FormatInfo displayFormat = new FormatInfo();
        private readonly FormatInfo editFormat = new FormatInfo();
        private readonly RepositoryItemButtonEdit vistaTimeProperties = new RepositoryItemButtonEdit();

        public FormatInfo DisplayFormat
        {
            get { return displayFormat; }
        }

        public FormatInfo EditFormat
        {
            get { return editFormat; }
        }

        public RepositoryItemButtonEdit VistaTimeProperties
        {
            get { return vistaTimeProperties; }
        }

        internal override Control CreateEditor(EventHandler committed)
        {
            DateTimePicker picker = new DateTimePicker();
            if (!string.IsNullOrEmpty(displayFormat.FormatString))
            {
                picker.Format = DateTimePickerFormat.Custom;
                picker.CustomFormat = displayFormat.FormatString;
            }
            else
            {
                picker.Format = DateTimePickerFormat.Short;
            }
            // A calendar popup would close a drop-down menu (and Mono raises no CloseUp), so in menus it spins.
            picker.ParentChanged += delegate { picker.ShowUpDown = picker.Parent is ToolStripDropDown; };
            picker.ValueChanged += delegate { committed(picker, EventArgs.Empty); };
            return picker;
        }

        internal override object GetEditValue(Control editor)
        {
            return ((DateTimePicker)editor).Value.Date;
        }

        internal override void SetEditValue(Control editor, object value)
        {
            if (value is DateTime)
            {
                ((DateTimePicker)editor).Value = (DateTime)value;
            }
        }
    }

    /// <summary>A combo of the installed font family names; EditValue is the name.</summary>
    public class RepositoryItemFontEdit : RepositoryItemButtonEdit
    {
        private static string[] fontNames;
        private readonly AppearanceObject appearanceDropDown = new AppearanceObject();

        public AppearanceObject AppearanceDropDown
        {
            get { return appearanceDropDown; }
        }

        private static string[] FontNames
        {
            get
            {
                if (fontNames == null)
                {
                    List<string> names = new List<string>();
                    using (InstalledFontCollection fonts = new InstalledFontCollection())
                    {
                        foreach (FontFamily family in fonts.Families)
                        {
                            names.Add(family.Name);
                        }
                    }
                    names.Sort(StringComparer.OrdinalIgnoreCase);
                    fontNames = names.ToArray();
                }
                return fontNames;
            }
        }

        internal override Control CreateEditor(EventHandler committed)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDown;
            combo.Items.AddRange(FontNames);
            combo.SelectionChangeCommitted += delegate { committed(combo, EventArgs.Empty); };
            combo.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    committed(combo, EventArgs.Empty);
                }
            };
            combo.Leave += delegate { committed(combo, EventArgs.Empty); };
            return combo;
        }

        internal override object GetEditValue(Control editor)
        {
            ComboBox combo = (ComboBox)editor;
            string name = combo.SelectedItem != null ? combo.SelectedItem.ToString() : combo.Text;
            return string.IsNullOrEmpty(name) ? null : name;
        }

        internal override void SetEditValue(Control editor, object value)
        {
            ComboBox combo = (ComboBox)editor;
            string name = value == null ? string.Empty : value.ToString();
            int index = combo.FindStringExact(name);
            if (index >= 0)
            {
                combo.SelectedIndex = index;
            }
            else
            {
                combo.SelectedIndex = -1;
                combo.Text = name;
            }
        }
    }

    /// <summary>A number box between MinValue and MaxValue; EditValue is a decimal.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; }

        internal override Control CreateEditor(EventHandler committed)
        {
            SpinBox spin = new SpinBox(this);
            if (MaxValue > MinValue)
            {
                spin.Minimum = MinValue;
                spin.Maximum = MaxValue;
            }
            else
            {
                spin.Minimum = decimal.MinValue;
                spin.Maximum = decimal.MaxValue;
            }
            spin.ValueChanged += delegate { committed(spin, EventArgs.Empty); };
            return spin;
        }

        internal override object GetEditValue(Control editor)
        {
            return ((NumericUpDown)editor).Value;
        }

        internal override void SetEditValue(Control editor, object value)
        {
            decimal number;
            if (value == null || !decimal.TryParse(value.ToString(), out number))
            {
                return;
            }
            NumericUpDown spin = (NumericUpDown)editor;
            spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, number));
        }

        /// <summary>The spin buttons raise the item's ButtonClick after changing the value.</summary>
        private class SpinBox : NumericUpDown
        {
            private readonly RepositoryItemSpinEdit owner;

            public SpinBox(RepositoryItemSpinEdit owner)
            {
                this.owner = owner;
            }

            public override void UpButton()
            {
                base.UpButton();
                owner.RaiseButtonClick(this);
            }

            public override void DownButton()
            {
                base.DownButton();
                owner.RaiseButtonClick(this);
            }
        }
    }

    /// <summary>A track bar; EditValue is its int position.</summary>
    public class RepositoryItemZoomTrackBar : RepositoryItem
    {
        public ScrollThumbStyle ScrollThumbStyle { get; set; }

        internal override Control CreateEditor(EventHandler committed)
        {
            TrackBar bar = new TrackBar();
            bar.AutoSize = false;
            bar.TickStyle = TickStyle.None;
            bar.ValueChanged += delegate { committed(bar, EventArgs.Empty); };
            return bar;
        }

        internal override object GetEditValue(Control editor)
        {
            return ((TrackBar)editor).Value;
        }

        internal override void SetEditValue(Control editor, object value)
        {
            int position;
            if (value == null || !int.TryParse(value.ToString(), out position))
            {
                return;
            }
            TrackBar bar = (TrackBar)editor;
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, position));
        }
    }
}

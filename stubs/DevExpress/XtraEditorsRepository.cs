// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.Repository), written from the program's calls.
// A repository item describes an editor; a BarEditItem asks it for a real Windows Forms control
// (CreateEditor), reads and writes that control's value, and learns when the user has changed it.
// A look-up item is a drop-down list of the rows of its DataSource: it shows each row's DisplayMember
// and its value is the chosen row's ValueMember.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
        private BorderStyles borderStyle;

        public event KeyEventHandler KeyDown;

        public event KeyEventHandler KeyUp;

        public event ChangingEventHandler EditValueChanging;

        /// <summary>Tells the editors of this item that a setting they show has changed.</summary>
        internal event EventHandler PropertiesChanged;

        public string Name { get; set; }

        public bool AutoHeight { get; set; }

        /// <summary>The border of the editor (kept by the bars, shown by a radio group and a link).</summary>
        public BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                OnPropertiesChanged();
            }
        }

        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        public void BeginInit()
        {
        }

        /// <summary>The designer has set the item: its editors show the settings.</summary>
        public void EndInit()
        {
            OnPropertiesChanged();
        }

        /// <summary>Builds a new editor; committed is called when the user has changed its value.</summary>
        internal abstract Control CreateEditor(EventHandler committed);

        internal abstract object GetEditValue(Control editor);

        internal abstract void SetEditValue(Control editor, object value);

        /// <summary>The text an editor of this item shows for a value.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            return editValue == null ? string.Empty : editValue.ToString();
        }

        internal void RaiseKeyDown(object editor, KeyEventArgs e)
        {
            if (KeyDown != null)
            {
                KeyDown(editor, e);
            }
        }

        internal void RaiseKeyUp(object editor, KeyEventArgs e)
        {
            if (KeyUp != null)
            {
                KeyUp(editor, e);
            }
        }

        protected void OnPropertiesChanged()
        {
            if (PropertiesChanged != null)
            {
                PropertiesChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Raises EditValueChanging; true when a handler cancelled the change.</summary>
        internal bool RaiseEditValueChanging(object editor, object oldValue, object newValue)
        {
            if (EditValueChanging == null)
            {
                return false;
            }
            ChangingEventArgs e = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging(editor, e);
            return e.Cancel;
        }
    }

    /// <summary>Tells the bar item that a button press of an editor may have changed its value (from OldValue).</summary>
    internal class EditorCommitEventArgs : EventArgs
    {
        public EditorCommitEventArgs(object oldValue)
        {
            OldValue = oldValue;
        }

        public object OldValue { get; private set; }
    }

    /// <summary>
    /// A combo box whose KeyDown is raised for the keys typed in its text part too (Mono passes those to the inner
    /// text box alone; they reach the combo box only through ProcessCmdKey).
    /// </summary>
    internal class TextPartComboBox : ComboBox
    {
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.HWnd != Handle)
            {
                KeyEventArgs e = new KeyEventArgs(keyData);
                OnKeyDown(e);
                if (e.Handled || e.SuppressKeyPress)
                {
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>A text box; its value is committed on Enter or when it loses focus after an edit.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public string NullText { get; set; }

        public DefaultBoolean AllowNullInput { get; set; }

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

        public event ButtonPressedEventHandler ButtonPressed;

        public event ButtonPressedEventHandler ButtonClick;

        public List<EditorButton> Buttons
        {
            get { return buttons; }
        }

        /// <summary>Standard: the text can be typed (look-up and combo lists: only when set so).</summary>
        public TextEditStyles TextEditStyle { get; set; }

        internal void RaiseButtonClick(object editor)
        {
            if (ButtonClick != null)
            {
                ButtonClick(editor, new ButtonPressedEventArgs(buttons.Count > 0 ? buttons[0] : new EditorButton()));
            }
        }

        internal void RaiseButtonPressed(object editor, EditorButton button)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            if (ButtonPressed != null)
            {
                ButtonPressed(editor, e);
            }
            if (ButtonClick != null)
            {
                ButtonClick(editor, e);
            }
        }
    }

    /// <summary>An editor with its Up and Down buttons beside it; a press raises ButtonPressed, then tells the bar item.</summary>
    internal class SpinButtonsPanel : Panel
    {
        public SpinButtonsPanel(Control editor, RepositoryItemButtonEdit item, EventHandler committed, List<EditorButton> buttons)
        {
            Editor = editor;
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
            Height = editor.Height;
            foreach (EditorButton button in buttons)
            {
                EditorButton pressed = button;
                Button view = new Button();
                view.Text = button.Kind == ButtonPredefines.Up ? "\u25B2" : "\u25BC";
                view.Font = new Font(FontFamily.GenericSansSerif, 6f);
                view.Width = 16;
                view.Dock = DockStyle.Right;
                view.TabStop = false;
                view.Click += delegate
                {
                    object oldValue = item.GetEditValue(this);
                    item.RaiseButtonPressed(this, pressed);
                    committed(this, new EditorCommitEventArgs(oldValue));
                };
                Controls.Add(view);
            }
        }

        public Control Editor { get; private set; }
    }

    /// <summary>An editor with a drop-down.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase()
        {
            DropDownRows = 7;
            PopupSizeable = true;
        }

        public int DropDownRows { get; set; }

        /// <summary>Kept: the drop-down opens when the arrow is clicked.</summary>
        public bool ImmediatePopup { get; set; }

        public ShowDropDown ShowDropDown { get; set; }

        public Size PopupFormMinSize { get; set; }

        public bool PopupSizeable { get; set; }

        public int PopupWidth { get; set; }
    }

    /// <summary>
    /// A drop-down list of the rows of DataSource showing DisplayMember; EditValue is the chosen row's ValueMember.
    /// With TextEditStyle Standard the text can be typed: Enter or leaving picks the row showing that text, and a
    /// text no row shows raises ProcessNewValue, whose handler may add a row for it (Handled).
    /// The editors are filled again when the DataSource or its list (a BindingSource given its data) changes.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        private readonly List<LookUpColumnInfo> columns = new List<LookUpColumnInfo>();
        private readonly List<LookUpCombo> combos = new List<LookUpCombo>();
        private object dataSource;
        private IBindingList boundList;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;
        private int updateCount;

        public RepositoryItemLookUpEdit()
        {
            ShowFooter = true;
            ShowHeader = true;
            ShowLines = true;
            // The stand-in's lists are pick-only unless the designer asks for Standard.
            TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        public event ProcessNewValueEventHandler ProcessNewValue;

        /// <summary>The fields the drop-down shows; kept, the list shows DisplayMember.</summary>
        public List<LookUpColumnInfo> Columns
        {
            get { return columns; }
        }

        public bool ShowFooter { get; set; }

        public bool ShowHeader { get; set; }

        public bool ShowLines { get; set; }

        public SearchMode SearchMode { get; set; }

        public bool ValidateOnEnterKey { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                IBindingList list = value != null ? ListBindingHelper.GetList(value) as IBindingList : null;
                if (list != boundList)
                {
                    if (boundList != null)
                    {
                        boundList.ListChanged -= OnListChanged;
                    }
                    boundList = list;
                    if (boundList != null)
                    {
                        boundList.ListChanged += OnListChanged;
                    }
                }
                RefreshEditors();
            }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set
            {
                displayMember = value ?? string.Empty;
                RefreshEditors();
            }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set
            {
                valueMember = value ?? string.Empty;
                RefreshEditors();
            }
        }

        /// <summary>Holds back refilling the editors until the matching EndUpdate.</summary>
        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
            {
                RefreshEditors();
            }
        }

        /// <summary>Fills the editors from the data source now (rows added to it since show too).</summary>
        public void ForceInitialize()
        {
            RefreshEditors();
        }

        /// <summary>Sizes the drop-down's columns to their contents; the stand-in's list sizes itself.</summary>
        public void BestFit()
        {
        }

        /// <summary>The data source row whose ValueMember equals keyValue, or null.</summary>
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            int index = IndexOfValue(keyValue);
            return index >= 0 ? DataRows.GetRows(dataSource)[index] : null;
        }

        /// <summary>The value of fieldName in the data source row at rowIndex, or null.</summary>
        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            IList rows = DataRows.GetRows(dataSource);
            return rowIndex >= 0 && rowIndex < rows.Count ? DataRows.GetValue(rows[rowIndex], fieldName) : null;
        }

        /// <summary>The index of the first data source row whose fieldName equals value, or -1.</summary>
        public int GetDataSourceRowIndex(string fieldName, object value)
        {
            IList rows = DataRows.GetRows(dataSource);
            for (int i = 0; i < rows.Count; i++)
            {
                if (DataRows.SameValue(DataRows.GetValue(rows[i], fieldName), value))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>The DisplayMember of the row holding the value (the value itself when no row does).</summary>
        public override string GetDisplayText(object editValue)
        {
            object row = GetDataSourceRowByKeyValue(editValue);
            return base.GetDisplayText(row != null ? DataRows.GetValue(row, displayMember) : editValue);
        }

        internal int IndexOfValue(object value)
        {
            return GetDataSourceRowIndex(valueMember, value);
        }

        internal override Control CreateEditor(EventHandler committed)
        {
            LookUpCombo combo = new LookUpCombo();
            combo.MaxDropDownItems = Math.Max(1, DropDownRows);
            if (PopupWidth > 0)
            {
                combo.DropDownWidth = PopupWidth;
            }
            bool typed = TextEditStyle == TextEditStyles.Standard;
            if (typed)
            {
                combo.DropDownStyle = ComboBoxStyle.DropDown;
            }
            // Mono raises no SelectionChangeCommitted for a pick made with the keyboard, so each change the stand-in did not make
            // is the user's: taken when the list closes, or at once when it is made with the arrow keys on the closed list.
            EventHandler commit = delegate
            {
                if (combo.TextTyped && !TakeTypedText(combo))
                {
                    return;
                }
                LookUpEntry entry = combo.SelectedItem as LookUpEntry;
                combo.Value = entry != null ? entry.Value : null;
                combo.TextTyped = false;
                committed(combo.Parent as SpinButtonsPanel ?? (Control)combo, EventArgs.Empty);
            };
            combo.SelectedIndexChanged += delegate
            {
                if (!combo.Filling && !combo.DroppedDown)
                {
                    commit(combo, EventArgs.Empty);
                }
            };
            combo.DropDownClosed += commit;
            if (typed)
            {
                combo.TextUpdate += delegate { combo.TextTyped = true; };
                combo.KeyDown += delegate(object sender, KeyEventArgs e)
                {
                    if (e.KeyCode == Keys.Enter && combo.TextTyped)
                    {
                        e.SuppressKeyPress = true;
                        commit(combo, EventArgs.Empty);
                    }
                };
                combo.Leave += delegate
                {
                    if (combo.TextTyped)
                    {
                        commit(combo, EventArgs.Empty);
                    }
                };
            }
            combos.Add(combo);
            Fill(combo);
            List<EditorButton> spins = Buttons.FindAll(delegate(EditorButton b) { return b.Kind == ButtonPredefines.Up || b.Kind == ButtonPredefines.Down; });
            return spins.Count == 0 ? (Control)combo : new SpinButtonsPanel(combo, this, committed, spins);
        }

        internal override object GetEditValue(Control editor)
        {
            return ComboOf(editor).Value;
        }

        internal override void SetEditValue(Control editor, object value)
        {
            LookUpCombo combo = ComboOf(editor);
            combo.Value = value;
            combo.TextTyped = false;
            Select(combo);
        }

        /// <summary>
        /// Selects the row showing the typed text; a text no row shows goes to ProcessNewValue, and when its handler
        /// has added a row the list is filled again and that row is selected. False: the text is dropped (the old value stays).
        /// </summary>
        private bool TakeTypedText(LookUpCombo combo)
        {
            string text = combo.Text.Trim();
            if (text.Length > 0 && SelectText(combo, text))
            {
                return true;
            }
            if (text.Length > 0 && ProcessNewValue != null)
            {
                ProcessNewValueEventArgs e = new ProcessNewValueEventArgs(text);
                ProcessNewValue(combo, e);
                if (e.Handled)
                {
                    Fill(combo);
                    if (SelectText(combo, text))
                    {
                        return true;
                    }
                }
            }
            combo.TextTyped = false;
            Select(combo);
            return false;
        }

        private static bool SelectText(LookUpCombo combo, string text)
        {
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (string.Equals(combo.Items[i].ToString(), text, StringComparison.OrdinalIgnoreCase))
                {
                    combo.Filling = true;
                    try
                    {
                        combo.SelectedIndex = i;
                    }
                    finally
                    {
                        combo.Filling = false;
                    }
                    return true;
                }
            }
            return false;
        }

        private static LookUpCombo ComboOf(Control editor)
        {
            SpinButtonsPanel panel = editor as SpinButtonsPanel;
            return (LookUpCombo)(panel != null ? panel.Editor : editor);
        }

        private void RefreshEditors()
        {
            combos.RemoveAll(delegate(LookUpCombo combo) { return combo.IsDisposed; });
            if (updateCount > 0)
            {
                return;
            }
            foreach (LookUpCombo combo in combos)
            {
                Fill(combo);
            }
        }

        /// <summary>Rows added, removed or changed, or a new list: the editors list the rows again (a row moved in a BindingSource is not a change).</summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemMoved || e.OldIndex != e.NewIndex)
            {
                RefreshEditors();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && boundList != null)
            {
                boundList.ListChanged -= OnListChanged;
                boundList = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>Lists the rows of the data source in the combo and selects its value again.</summary>
        private void Fill(LookUpCombo combo)
        {
            combo.Filling = true;
            combo.BeginUpdate();
            try
            {
                combo.Items.Clear();
                foreach (object row in DataRows.GetRows(dataSource))
                {
                    object text = DataRows.GetValue(row, displayMember);
                    combo.Items.Add(new LookUpEntry(DataRows.GetValue(row, valueMember), text == null ? string.Empty : text.ToString()));
                }
                Select(combo);
            }
            finally
            {
                combo.EndUpdate();
                combo.Filling = false;
            }
        }

        private static void Select(LookUpCombo combo)
        {
            int index = -1;
            for (int i = 0; i < combo.Items.Count && index < 0; i++)
            {
                if (DataRows.SameValue(((LookUpEntry)combo.Items[i]).Value, combo.Value))
                {
                    index = i;
                }
            }
            bool filling = combo.Filling;
            combo.Filling = true;
            try
            {
                combo.SelectedIndex = index;
                if (index < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    combo.Text = combo.Value == null ? string.Empty : combo.Value.ToString();
                }
            }
            finally
            {
                combo.Filling = filling;
            }
        }

        /// <summary>A drop-down list that keeps its value even while its rows do not hold it.</summary>
        private class LookUpCombo : TextPartComboBox
        {
            public LookUpCombo()
            {
                DropDownStyle = ComboBoxStyle.DropDownList;
            }

            public object Value { get; set; }

            /// <summary>True while the stand-in changes the list or selection.</summary>
            public bool Filling { get; set; }

            /// <summary>True when the user has typed since the value was last taken.</summary>
            public bool TextTyped { get; set; }
        }

        private class LookUpEntry
        {
            private readonly string text;

            public LookUpEntry(object value, string text)
            {
                Value = value;
                this.text = text;
            }

            public object Value { get; private set; }

            public override string ToString()
            {
                return text;
            }
        }
    }

    /// <summary>A text box that remembers the texts entered (most recent first) in its drop-down; EditValue is the text.</summary>
    public class RepositoryItemMRUEdit : RepositoryItemPopupBase
    {
        private readonly List<string> recent = new List<string>();
        private readonly List<ComboBox> combos = new List<ComboBox>();

        internal override Control CreateEditor(EventHandler committed)
        {
            ComboBox combo = new TextPartComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDown;
            combo.MaxDropDownItems = Math.Max(1, DropDownRows);
            combo.Items.AddRange(recent.ToArray());
            EventHandler commit = delegate
            {
                Remember(combo.Text);
                committed(combo, EventArgs.Empty);
            };
            combo.SelectionChangeCommitted += delegate
            {
                if (combo.SelectedItem != null)
                {
                    combo.Text = combo.SelectedItem.ToString();
                }
                commit(combo, EventArgs.Empty);
            };
            combo.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    commit(combo, EventArgs.Empty);
                }
            };
            combo.Leave += commit;
            combos.Add(combo);
            return combo;
        }

        internal override object GetEditValue(Control editor)
        {
            return editor.Text;
        }

        internal override void SetEditValue(Control editor, object value)
        {
            editor.Text = value == null ? string.Empty : value.ToString();
        }

        /// <summary>Puts a text first in every editor's list.</summary>
        private void Remember(string text)
        {
            text = text.Trim();
            if (text.Length == 0 || (recent.Count > 0 && recent[0] == text))
            {
                return;
            }
            recent.Remove(text);
            recent.Insert(0, text);
            combos.RemoveAll(delegate(ComboBox combo) { return combo.IsDisposed; });
            foreach (ComboBox combo in combos)
            {
                string shown = combo.Text;
                combo.Items.Remove(text);
                combo.Items.Insert(0, text);
                combo.Text = shown;
            }
        }
    }

    /// <summary>A text box with a button that drops down PopupControl.</summary>
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }

        internal override Control CreateEditor(EventHandler committed)
        {
            return new PopupContainerEdit(this);
        }

        internal override object GetEditValue(Control editor)
        {
            return ((PopupContainerEdit)editor).EditValue;
        }

        internal override void SetEditValue(Control editor, object value)
        {
            ((PopupContainerEdit)editor).EditValue = value;
        }
    }

    /// <summary>A link's text; edited in a text box on a bar. Caption, when set, is the text a HyperLinkEdit shows.</summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        private string caption = string.Empty;

        public RepositoryItemHyperLinkEdit()
        {
            SingleClick = true;
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? string.Empty;
                OnPropertiesChanged();
            }
        }

        /// <summary>Kept: one click opens the link.</summary>
        public bool SingleClick { get; set; }
    }

    /// <summary>A text box of more lines (in a grid: the cells of its column wrap).</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        internal override Control CreateEditor(EventHandler committed)
        {
            TextBox box = new TextBox();
            box.Multiline = true;
            box.WordWrap = true;
            box.ScrollBars = ScrollBars.Vertical;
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
    }

    /// <summary>The texts (or objects) of a combo box's list; its editors list them again when they change.</summary>
    public class ComboBoxItemCollection : ObservableCollection<object>
    {
    }

    /// <summary>A combo box listing Items; EditValue is the chosen item (typed text too, unless TextEditStyle is DisableTextEditor).</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();
        private readonly List<ComboBox> combos = new List<ComboBox>();

        public RepositoryItemComboBox()
        {
            items.CollectionChanged += delegate { RefreshEditors(); };
        }

        public ComboBoxItemCollection Items
        {
            get { return items; }
        }

        internal override Control CreateEditor(EventHandler committed)
        {
            ComboBox combo = new TextPartComboBox();
            combo.DropDownStyle = TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            combo.MaxDropDownItems = Math.Max(1, DropDownRows);
            bool[] filling = { false };
            combo.Tag = filling;
            // As for the look-up list: each change the stand-in did not make is the user's.
            combo.SelectedIndexChanged += delegate
            {
                if (!filling[0] && !combo.DroppedDown)
                {
                    committed(combo, EventArgs.Empty);
                }
            };
            combo.DropDownClosed += delegate { committed(combo, EventArgs.Empty); };
            if (combo.DropDownStyle == ComboBoxStyle.DropDown)
            {
                combo.KeyDown += delegate(object sender, KeyEventArgs e)
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        e.SuppressKeyPress = true;
                        committed(combo, EventArgs.Empty);
                    }
                };
                combo.Leave += delegate { committed(combo, EventArgs.Empty); };
            }
            combos.Add(combo);
            Fill(combo, null);
            return combo;
        }

        internal override object GetEditValue(Control editor)
        {
            ComboBox combo = (ComboBox)editor;
            if (combo.SelectedIndex >= 0)
            {
                return combo.SelectedItem;
            }
            return combo.DropDownStyle == ComboBoxStyle.DropDown && combo.Text.Length > 0 ? combo.Text : null;
        }

        internal override void SetEditValue(Control editor, object value)
        {
            Fill((ComboBox)editor, value);
        }

        private void RefreshEditors()
        {
            combos.RemoveAll(delegate(ComboBox combo) { return combo.IsDisposed; });
            foreach (ComboBox combo in combos)
            {
                Fill(combo, GetEditValue(combo));
            }
        }

        /// <summary>Lists the items in the combo and selects the value (shown as text when it is not listed).</summary>
        private void Fill(ComboBox combo, object value)
        {
            bool[] filling = (bool[])combo.Tag;
            filling[0] = true;
            try
            {
                combo.BeginUpdate();
                combo.Items.Clear();
                int index = -1;
                foreach (object item in items)
                {
                    if (index < 0 && value != null && DataRows.SameValue(item, value))
                    {
                        index = combo.Items.Count;
                    }
                    combo.Items.Add(item);
                }
                combo.EndUpdate();
                combo.SelectedIndex = index;
                if (index < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    combo.Text = value == null ? string.Empty : value.ToString();
                }
            }
            finally
            {
                filling[0] = false;
            }
        }
    }

    /// <summary>A check box; EditValue is Checked.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "Check";

        /// <summary>The text beside the box.</summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? string.Empty;
                OnPropertiesChanged();
            }
        }

        internal override Control CreateEditor(EventHandler committed)
        {
            CheckEdit edit = new CheckEdit(this);
            edit.CheckedChanged += committed;
            return edit;
        }

        internal override object GetEditValue(Control editor)
        {
            return ((CheckEdit)editor).Checked;
        }

        internal override void SetEditValue(Control editor, object value)
        {
            ((CheckEdit)editor).EditValue = value;
        }
    }

    /// <summary>A group of radio buttons, one per item; EditValue is the chosen item's Value.</summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection items = new RadioGroupItemCollection();

        public RepositoryItemRadioGroup()
        {
            items.CollectionChanged += delegate { OnPropertiesChanged(); };
        }

        public RadioGroupItemCollection Items
        {
            get { return items; }
        }

        internal override Control CreateEditor(EventHandler committed)
        {
            RadioGroup group = new RadioGroup(this);
            group.SelectedIndexChanged += committed;
            return group;
        }

        internal override object GetEditValue(Control editor)
        {
            return ((RadioGroup)editor).EditValue;
        }

        internal override void SetEditValue(Control editor, object value)
        {
            ((RadioGroup)editor).EditValue = value;
        }
    }

    /// <summary>A progress bar from 0 to Maximum; EditValue is the position.</summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int maximum = 100;

        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                OnPropertiesChanged();
            }
        }

        internal override Control CreateEditor(EventHandler committed)
        {
            return new ProgressBarControl(this);
        }

        internal override object GetEditValue(Control editor)
        {
            return ((ProgressBarControl)editor).EditValue;
        }

        internal override void SetEditValue(Control editor, object value)
        {
            ((ProgressBarControl)editor).EditValue = value;
        }
    }

    /// <summary>A progress bar that shows that work goes on, not how far.</summary>
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        internal override Control CreateEditor(EventHandler committed)
        {
            return new MarqueeProgressBarControl(this);
        }

        internal override object GetEditValue(Control editor)
        {
            return ((MarqueeProgressBarControl)editor).EditValue;
        }

        internal override void SetEditValue(Control editor, object value)
        {
            ((MarqueeProgressBarControl)editor).EditValue = value;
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
            ComboBox combo = new TextPartComboBox();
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

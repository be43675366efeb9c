// Stand-in for DevExpress WinForms (DevExpress.XtraEditors), written from the program's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>The DevExpress form: a plain Form.</summary>
    public class XtraForm : Form
    {
    }

    /// <summary>The DevExpress user control: a plain UserControl.</summary>
    public class XtraUserControl : UserControl
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        /// <summary>Kept, not painted.</summary>
        public AppearanceObject Appearance
        {
            get { return appearance; }
        }
    }

    /// <summary>A plain Panel.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Shows Windows Forms' message box.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    /// <summary>The panel a PopupContainerEdit drops down.</summary>
    public class PopupContainerControl : Panel
    {
    }

    /// <summary>A read-only text box showing EditValue, with a button that drops down Properties.PopupControl under it.</summary>
    public class PopupContainerEdit : Panel
    {
        private readonly RepositoryItemPopupContainerEdit properties;
        private readonly TextBox box = new TextBox();
        private ToolStripDropDown dropDown;
        private Control hosted;
        private object editValue;

        public PopupContainerEdit() : this(new RepositoryItemPopupContainerEdit())
        {
        }

        internal PopupContainerEdit(RepositoryItemPopupContainerEdit properties)
        {
            this.properties = properties;
            box.ReadOnly = true;
            box.Dock = DockStyle.Fill;
            Button button = new Button();
            button.Text = "\u25BC";
            button.Font = new Font(FontFamily.GenericSansSerif, 6f);
            button.Width = 18;
            button.Dock = DockStyle.Right;
            button.TabStop = false;
            button.Click += delegate { ShowPopup(); };
            Controls.Add(box);
            Controls.Add(button);
            Height = box.Height;
        }

        public RepositoryItemPopupContainerEdit Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                box.Text = value == null ? string.Empty : value.ToString();
            }
        }

        public void ShowPopup()
        {
            PopupContainerControl content = properties.PopupControl;
            if (content == null)
            {
                return;
            }
            if (dropDown == null || hosted != content)
            {
                ToolStripControlHost host = new ToolStripControlHost(content);
                // As for the bar editors: Mono's host would dispose its control from the finalizer thread.
                GC.SuppressFinalize(host);
                host.AutoSize = false;
                host.Size = content.Size;
                host.Margin = Padding.Empty;
                dropDown = new ToolStripDropDown();
                dropDown.Padding = Padding.Empty;
                dropDown.Items.Add(host);
                hosted = content;
            }
            dropDown.Show(this, new Point(0, Height));
        }

        public void ClosePopup()
        {
            if (dropDown != null)
            {
                dropDown.Close();
            }
        }
    }

    public enum LabelAutoSizeMode
    {
        Default,
        Vertical
    }

    /// <summary>A Label; AutoSizeMode Vertical wraps the text at the label's width and fits the height to it.</summary>
    public class LabelControl : Label
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
        }

        /// <summary>ForeColor and BackColor are shown where their Use option is set.</summary>
        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value != LabelAutoSizeMode.Vertical;
                FitHeight();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the two colors are taken from Appearance. Font, Image and
            // TextOptions.HAlignment are never applied, even where their Use options are set,
            // while DevExpress paints the label with them.
            if (appearance.Options.UseForeColor && ForeColor != appearance.ForeColor)
            {
                ForeColor = appearance.ForeColor;
            }
            if (appearance.Options.UseBackColor && BackColor != appearance.BackColor)
            {
                BackColor = appearance.BackColor;
            }
            base.OnPaint(e);
        }

        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0)
            {
                return;
            }
            int height = TextRenderer.MeasureText(Text + " ", Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
            if (Height != height)
            {
                Height = height;
            }
        }
    }

    /// <summary>A Button.</summary>
    public class SimpleButton : Button
    {
    }

    /// <summary>A GroupBox whose Text is the caption.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A Panel that scrolls its controls.</summary>
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }

    /// <summary>A ListBox.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>One side of a SplitContainerControl: a panel filling its side of the split.</summary>
    public class SplitGroupPanel : Panel
    {
        private BorderStyles borderStyle;

        internal SplitGroupPanel()
        {
            Dock = DockStyle.Fill;
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
    }

    /// <summary>
    /// A SplitContainer whose sides (Panel1, Panel2) take the controls; Panel1 keeps its width
    /// (SplitterPosition) when the control is resized.
    /// </summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private readonly SplitGroupPanel panel1 = new SplitGroupPanel();
        private readonly SplitGroupPanel panel2 = new SplitGroupPanel();
        private int splitterPosition = -1;

        public SplitContainerControl()
        {
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
            FixedPanel = FixedPanel.Panel1;
            panel1.BorderStyle = BorderStyles.Simple;
            panel2.BorderStyle = BorderStyles.Simple;
            // A move by the user is the new position; one the control makes while it is still too narrow is not.
            SplitterMoved += delegate
            {
                if (splitterPosition < 0 || FitsPosition(splitterPosition))
                {
                    splitterPosition = SplitterDistance;
                }
            };
        }

        /// <summary>Kept: the control is as large as its Size and Dock say.</summary>
        public AutoSizeMode AutoSizeMode { get; set; }

        public new SplitGroupPanel Panel1
        {
            get { return panel1; }
        }

        public new SplitGroupPanel Panel2
        {
            get { return panel2; }
        }

        /// <summary>The width of Panel1; taken as soon as the control is wide enough to hold it.</summary>
        public int SplitterPosition
        {
            get { return splitterPosition >= 0 ? splitterPosition : SplitterDistance; }
            set
            {
                splitterPosition = value;
                ApplySplitterPosition();
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            ApplySplitterPosition();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }


        private bool FitsPosition(int position)
        {
            int room = Orientation == Orientation.Vertical ? Width : Height;
            return position >= Panel1MinSize && position <= room - Panel2MinSize - SplitterWidth;
        }

        private void ApplySplitterPosition()
        {
            if (splitterPosition >= 0 && SplitterDistance != splitterPosition && FitsPosition(splitterPosition))
            {
                SplitterDistance = splitterPosition;
            }
        }
    }

    /// <summary>A TextBox; EditValue is its value (shown as text), EditValueChanged is raised when it changes.</summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;
        private object editValue;
        private bool settingValue;
        private ToolTip toolTip;
        private string toolTipText;

        public TextEdit() : this(new RepositoryItemTextEdit())
        {
        }

        internal TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
        }

        public event EventHandler EditValueChanged;

        /// <summary>Settings of the editor (NullText is kept).</summary>
        public RepositoryItemTextEdit Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                editValue = value;
                settingValue = true;
                try
                {
                    // A null value leaves the box empty in this stub; DevExpress shows
                    // Properties.NullText while the value is null.
                    Text = value == null ? string.Empty : value.ToString();
                }
                finally
                {
                    settingValue = false;
                }
                OnEditValueChanged();
            }
        }

        /// <summary>Shown when the mouse rests on the editor.</summary>
        public string ToolTip
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                if (toolTip == null)
                {
                    toolTip = new ToolTip();
                }
                toolTip.SetToolTip(this, value);
            }
        }

        /// <summary>Validates the value now (so that bindings take it); false when a Validating handler cancels.</summary>
        public bool DoValidate()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel)
            {
                OnValidated(EventArgs.Empty);
            }
            return !e.Cancel;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!settingValue && !Equals(editValue, Text))
            {
                editValue = Text;
                OnEditValueChanged();
            }
        }

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null)
            {
                EditValueChanged(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A TextEdit of more lines, wrapping, with a vertical scroll bar.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit())
        {
            Multiline = true;
            AcceptsReturn = true;
            WordWrap = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }
    }

    /// <summary>A combo box to type in whose list holds the texts entered before (most recent first); EditValue is the text.</summary>
    public class MRUEdit : ComboBox
    {
        private readonly RepositoryItemMRUEdit properties = new RepositoryItemMRUEdit();
        private string lastText = string.Empty;
        private bool remembering;

        public MRUEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemMRUEdit Properties
        {
            get { return properties; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!remembering && Text != lastText)
            {
                lastText = Text;
                if (EditValueChanged != null)
                {
                    EditValueChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Remember();
            }
            base.OnKeyDown(e);
        }

        protected override void OnValidated(EventArgs e)
        {
            Remember();
            base.OnValidated(e);
        }

        /// <summary>Puts the text first in the list.</summary>
        private void Remember()
        {
            string text = Text.Trim();
            if (text.Length == 0 || (Items.Count > 0 && text.Equals(Items[0])))
            {
                return;
            }
            remembering = true;
            try
            {
                string shown = Text;
                Items.Remove(text);
                Items.Insert(0, text);
                Text = shown;
            }
            finally
            {
                remembering = false;
            }
        }
    }

    /// <summary>
    /// A drop-down list of the rows of Properties.DataSource (the look-up editor of RepositoryItemLookUpEdit);
    /// EditValue is the chosen row's ValueMember. EditValueChanged is raised when the value changes, by the user or the program.
    /// </summary>
    public class LookUpEdit : Control
    {
        private readonly RepositoryItemLookUpEdit properties = new RepositoryItemLookUpEdit();
        private Control editor;
        private TextEditStyles editorStyle;
        private object editValue;

        public LookUpEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            properties.PropertiesChanged += delegate
            {
                if (properties.TextEditStyle != editorStyle)
                {
                    CreateEditor();
                }
            };
            CreateEditor();
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemLookUpEdit Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                bool changed = !Equals(editValue, value);
                editValue = value;
                properties.SetEditValue(editor, value);
                if (changed)
                {
                    OnEditValueChanged();
                }
            }
        }

        /// <summary>The index of the chosen row in the data source, or -1.</summary>
        public int ItemIndex
        {
            get { return properties.IndexOfValue(editValue); }
            set { EditValue = properties.GetDataSourceValue(properties.ValueMember, value); }
        }

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null)
            {
                EditValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Builds the list as the settings say (again when TextEditStyle changes).</summary>
        private void CreateEditor()
        {
            if (editor != null)
            {
                Controls.Remove(editor);
                editor.Dispose();
            }
            editorStyle = properties.TextEditStyle;
            editor = properties.CreateEditor(OnCommitted);
            editor.Dock = DockStyle.Top;
            editor.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
            editor.KeyUp += delegate(object sender, KeyEventArgs e) { OnKeyUp(e); };
            editor.KeyPress += delegate(object sender, KeyPressEventArgs e) { OnKeyPress(e); };
            properties.SetEditValue(editor, editValue);
            Controls.Add(editor);
            Height = editor.Height;
        }

        private void OnCommitted(object sender, EventArgs e)
        {
            object value = properties.GetEditValue(editor);
            if (Equals(value, editValue))
            {
                return;
            }
            if (properties.RaiseEditValueChanging(this, editValue, value))
            {
                properties.SetEditValue(editor, editValue);
                return;
            }
            editValue = value;
            OnEditValueChanged();
        }
    }

    /// <summary>A CheckBox; EditValue is Checked, Properties.Caption the text beside it.</summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties;

        public CheckEdit() : this(new RepositoryItemCheckEdit())
        {
        }

        internal CheckEdit(RepositoryItemCheckEdit properties)
        {
            this.properties = properties;
            Text = properties.Caption;
            properties.PropertiesChanged += delegate { Text = properties.Caption; };
        }

        public RepositoryItemCheckEdit Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value is bool ? (bool)value : value != null && value.ToString().Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase); }
        }

    }

    /// <summary>A panel of radio buttons, one per item of Properties.Items (in a row when it is wider than it is tall for them); EditValue is the chosen item's Value.</summary>
    public class RadioGroup : Panel
    {
        private const int RowHeight = 20;
        private readonly RepositoryItemRadioGroup properties;
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int selectedIndex = -1;
        private bool showing;

        public RadioGroup() : this(new RepositoryItemRadioGroup())
        {
        }

        internal RadioGroup(RepositoryItemRadioGroup properties)
        {
            this.properties = properties;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            properties.PropertiesChanged += delegate { ShowItems(); };
        }

        public event EventHandler SelectedIndexChanged;

        public RepositoryItemRadioGroup Properties
        {
            get { return properties; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= properties.Items.Count)
                {
                    value = -1;
                }
                if (value == selectedIndex)
                {
                    return;
                }
                selectedIndex = value;
                showing = true;
                try
                {
                    for (int i = 0; i < buttons.Count; i++)
                    {
                        buttons[i].Checked = i == value;
                    }
                }
                finally
                {
                    showing = false;
                }
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }

        public object EditValue
        {
            get { return selectedIndex >= 0 && selectedIndex < properties.Items.Count ? properties.Items[selectedIndex].Value : null; }
            set
            {
                int index = -1;
                for (int i = 0; i < properties.Items.Count && index < 0; i++)
                {
                    if (DataRows.SameValue(properties.Items[i].Value, value))
                    {
                        index = i;
                    }
                }
                SelectedIndex = index;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Arrange();
        }

        /// <summary>Makes one radio button per item.</summary>
        private void ShowItems()
        {
            BorderStyle = properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            foreach (RadioButton old in buttons)
            {
                Controls.Remove(old);
                old.Dispose();
            }
            buttons.Clear();
            for (int i = 0; i < properties.Items.Count; i++)
            {
                int index = i;
                RadioButton button = new RadioButton();
                button.Text = properties.Items[i].Description;
                button.Checked = i == selectedIndex;
                button.CheckedChanged += delegate
                {
                    if (!showing && button.Checked)
                    {
                        SelectedIndex = index;
                    }
                };
                buttons.Add(button);
                Controls.Add(button);
            }
            if (selectedIndex >= properties.Items.Count)
            {
                SelectedIndex = -1;
            }
            Arrange();
        }

        /// <summary>Lays the buttons out in one row when they do not fit one above the other, else in one column.</summary>
        private void Arrange()
        {
            if (buttons.Count == 0)
            {
                return;
            }
            Rectangle area = DisplayRectangle;
            area.Inflate(-Padding.Horizontal / 2 - 2, -Padding.Vertical / 2);
            bool inRow = area.Height < buttons.Count * RowHeight;
            for (int i = 0; i < buttons.Count; i++)
            {
                if (inRow)
                {
                    int width = area.Width / buttons.Count;
                    buttons[i].Bounds = new Rectangle(area.X + i * width, area.Y + Math.Max(0, (area.Height - RowHeight) / 2), width, RowHeight);
                }
                else
                {
                    buttons[i].Bounds = new Rectangle(area.X, area.Y + i * RowHeight, area.Width, RowHeight);
                }
            }
        }
    }

    /// <summary>A LinkLabel showing EditValue (or Properties.Caption); a click raises OpenLink.</summary>
    public class HyperLinkEdit : LinkLabel
    {
        private readonly RepositoryItemHyperLinkEdit properties = new RepositoryItemHyperLinkEdit();
        private object editValue;

        public HyperLinkEdit()
        {
            AutoSize = false;
            AutoEllipsis = true;
            TextAlign = ContentAlignment.MiddleLeft;
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            properties.PropertiesChanged += delegate
            {
                base.BorderStyle = properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
                ShowText();
            };
        }

        /// <summary>Raised when the link is clicked; the stand-in opens nothing itself.</summary>
        public event OpenLinkEventHandler OpenLink;

        public RepositoryItemHyperLinkEdit Properties
        {
            get { return properties; }
        }

        /// <summary>The link; its text is shown.</summary>
        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                ShowText();
            }
        }

        /// <summary>The border: Properties.BorderStyle.</summary>
        public new BorderStyles BorderStyle
        {
            get { return properties.BorderStyle; }
            set { properties.BorderStyle = value; }
        }

        /// <summary>Raises OpenLink as a click on the link does.</summary>
        public void ShowBrowser()
        {
            if (OpenLink != null)
            {
                // This stub only raises the event; DevExpress goes on to open the link with the
                // system shell unless a handler marks the event handled. Nothing here starts a
                // process or reads that flag.
                OpenLink(this, new OpenLinkEventArgs(editValue));
            }
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            ShowBrowser();
        }

        private void ShowText()
        {
            Text = properties.Caption.Length > 0 ? properties.Caption : properties.GetDisplayText(editValue);
        }
    }

    /// <summary>A ProgressBar from Properties.Minimum to Properties.Maximum; EditValue is the position.</summary>
    public class ProgressBarControl : ProgressBar
    {
        private readonly RepositoryItemProgressBar properties;

        public ProgressBarControl() : this(new RepositoryItemProgressBar())
        {
        }

        internal ProgressBarControl(RepositoryItemProgressBar properties)
        {
            this.properties = properties;
            // Only Maximum is copied, and it is raised to at least 1. Properties.Minimum is never
            // applied, so the bar keeps the ProgressBar's own Minimum (0 unless set on the
            // control) both for display and for the clamp in EditValue; DevExpress uses
            // Properties.Minimum.
            properties.PropertiesChanged += delegate { Maximum = Math.Max(1, properties.Maximum); };
        }

        public RepositoryItemProgressBar Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return Value; }
            set
            {
                int position;
                if (value != null && int.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), out position))
                {
                    Value = Math.Max(Minimum, Math.Min(Maximum, position));
                }
            }
        }
    }

    /// <summary>A ProgressBar in Marquee style: it shows that work goes on; EditValue (a text) is kept.</summary>
    public class MarqueeProgressBarControl : ProgressBar
    {
        private readonly RepositoryItemMarqueeProgressBar properties;

        public MarqueeProgressBarControl() : this(new RepositoryItemMarqueeProgressBar())
        {
        }

        internal MarqueeProgressBarControl(RepositoryItemMarqueeProgressBar properties)
        {
            this.properties = properties;
            Style = ProgressBarStyle.Marquee;
        }

        public RepositoryItemMarqueeProgressBar Properties
        {
            get { return properties; }
        }

        public object EditValue { get; set; }
    }
}

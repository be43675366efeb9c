// Stand-in for DevExpress WinForms (DevExpress.Utils), written from the program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum ToolTipType
    {
        Default,
        Standard,
        SuperTip
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    /// <summary>A display or edit format: a .NET format string and its kind.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; }

        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }

        public bool UseBackColor { get; set; }

        public bool UseForeColor { get; set; }

        public bool UseBorderColor { get; set; }

        public bool UseImage { get; set; }

        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Look of an item or editor; kept, not painted.</summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();

        public Font Font { get; set; }

        public Color BackColor { get; set; }

        public Color BackColor2 { get; set; }

        public Color ForeColor { get; set; }

        public Color BorderColor { get; set; }

        public Image Image { get; set; }

        public AppearanceOptions Options
        {
            get { return options; }
        }

        public TextOptions TextOptions
        {
            get { return textOptions; }
        }
    }

    /// <summary>The pictures of an image collection as a designer's resources hold them (none are shipped: null).</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
    }

    /// <summary>A list of images; nothing shows them, so it keeps only its (empty) stream.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>Kept; the stand-in reads no pictures from it.</summary>
        public ImageCollectionStreamer ImageStream { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class BaseToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }

        public int ImageIndex { get; set; }
    }

    public class ToolTipSeparatorItem : BaseToolTipItem
    {
    }

    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public ToolTipTitleItem AddTitle(string text)
        {
            ToolTipTitleItem item = new ToolTipTitleItem();
            item.Text = text;
            Add(item);
            return item;
        }

        public ToolTipSeparatorItem AddSeparator()
        {
            ToolTipSeparatorItem item = new ToolTipSeparatorItem();
            Add(item);
            return item;
        }
    }

    /// <summary>A tool tip made of a title and text lines; the bars show its text as the item's tool tip.</summary>
    public class SuperToolTip
    {
        private readonly ToolTipItemCollection items = new ToolTipItemCollection();

        public ToolTipItemCollection Items
        {
            get { return items; }
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            foreach (BaseToolTipItem item in items)
            {
                if (string.IsNullOrEmpty(item.Text))
                {
                    continue;
                }
                if (text.Length > 0)
                {
                    text.Append("\n");
                }
                text.Append(item.Text);
            }
            return text.ToString();
        }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public SuperToolTip SuperTip { get; set; }

        public ToolTipType ToolTipType { get; set; }
    }

    /// <summary>Shows hints at a screen point in a Windows Forms tool tip over the form under that point.</summary>
    public class ToolTipController : Component
    {
        private const int ShowTime = 10000;
        private readonly ToolTip toolTip = new ToolTip();
        private IWin32Window shownOn;

        public ToolTipController()
        {
            Active = true;
        }

        /// <summary>False: no hints are shown.</summary>
        public bool Active { get; set; }

        /// <summary>The text of the hint shown now (also when no form is shown to hold it), or null.</summary>
        internal string ShownText { get; private set; }

        public void ShowHint(ToolTipControllerShowEventArgs e, Point cursorPosition)
        {
            HideHint();
            string text = e.SuperTip != null ? e.SuperTip.ToString() : null;
            if (!Active || string.IsNullOrEmpty(text))
            {
                return;
            }
            ShownText = text;
            Form form = FormAt(cursorPosition);
            if (form == null)
            {
                return;
            }
            Point point = form.PointToClient(cursorPosition);
            point.Offset(0, 20);
            toolTip.Show(text, form, point, ShowTime);
            shownOn = form;
        }

        public void HideHint()
        {
            if (shownOn != null)
            {
                toolTip.Hide(shownOn);
                shownOn = null;
            }
            ShownText = null;
        }

        /// <summary>The shown form whose bounds hold the point (the active form first), else the active or any shown form.</summary>
        private static Form FormAt(Point point)
        {
            if (Form.ActiveForm != null && Form.ActiveForm.Bounds.Contains(point))
            {
                return Form.ActiveForm;
            }
            Form shown = Form.ActiveForm;
            foreach (Form form in Application.OpenForms)
            {
                if (form.Visible && form.Bounds.Contains(point))
                {
                    return form;
                }
                if (shown == null && form.Visible)
                {
                    shown = form;
                }
            }
            return shown;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Holds the controller that shows hints for the controls of a form.</summary>
    public class DefaultToolTipController : Component
    {
        private readonly ToolTipController defaultController = new ToolTipController();

        public ToolTipController DefaultController
        {
            get { return defaultController; }
        }
    }

    /// <summary>Reads the rows of a data source (a list of objects, a DataTable or DataView, a BindingSource) and their fields.</summary>
    internal static class DataRows
    {
        public static IList GetRows(object dataSource)
        {
            IList rows = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            return rows ?? new object[0];
        }

        /// <summary>The value of a property or column of a row; the row itself for an empty member.</summary>
        public static object GetValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member))
            {
                return row;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(member, true);
            object value = property != null ? property.GetValue(row) : null;
            return value is DBNull ? null : value;
        }

        /// <summary>Equal values, or values of different types that read the same ("3" and 3).</summary>
        public static bool SameValue(object a, object b)
        {
            return Equals(a, b) || (a != null && b != null && a.ToString() == b.ToString());
        }
    }
}

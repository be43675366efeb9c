// Stand-in for DevExpress WinForms (DevExpress.Utils), written from the program's calls.
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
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
    }

    /// <summary>Look of an item or editor; kept, not painted.</summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();

        public Font Font { get; set; }

        public AppearanceOptions Options
        {
            get { return options; }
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
    }

    /// <summary>A tool tip made of a title and text lines; the bars show its text as the item's tool tip.</summary>
    public class SuperToolTip
    {
        private readonly List<BaseToolTipItem> items = new List<BaseToolTipItem>();

        public List<BaseToolTipItem> Items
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
}

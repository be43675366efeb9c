// Stand-in for DevExpress WinForms (DevExpress.XtraEditors), written from the program's calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>The DevExpress form: a plain Form.</summary>
    public class XtraForm : Form
    {
    }

    /// <summary>The DevExpress user control: a plain UserControl.</summary>
    public class XtraUserControl : UserControl
    {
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

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

/*
 * Main shell window; its constructor only calls InitializeComponent, which builds the menus,
 * docking panels and workspaces.
 */
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.WinForms;
using DevExpress.XtraBars;
using Bible.Core.Error;

namespace Bible.BibleMax
{
    public partial class MenuShellForm : DevExpress.XtraEditors.XtraForm
    {
        public MenuShellForm()
        {
            InitializeComponent();
        }
    }
}

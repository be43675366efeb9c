/*
 * Defines a lookup view that exposes its search text and the BindingSource behind its picker.
 */
using System.Windows.Forms;
using Bible.Core.CommonUI.Interfaces;

namespace Bible.SmartParts.Controls.ReferenceView.Lookup
{
    public interface IReferenceLookup: ICommonDisplayView
    {
        string SearchText { get; }
        BindingSource SearchPickerBindingSource{ get;  }
    }
}

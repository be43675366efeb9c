// Stand-in for Microsoft's Composite UI Application Block (namespaces), written from the program's calls.
// The program's files name these namespaces in usings but use nothing from them; each holds one internal
// marker so that those usings compile.

namespace Microsoft.Practices.CompositeUI.Configuration
{
    internal static class NamespaceMarker
    {
    }
}

namespace Microsoft.Practices.CompositeUI.UIElements
{
    internal static class NamespaceMarker
    {
    }
}

namespace Microsoft.Practices.CompositeUI.Utility
{
    internal static class NamespaceMarker
    {
    }
}

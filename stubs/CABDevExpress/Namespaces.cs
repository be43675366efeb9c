// Stand-in for CABDevExpress (namespaces), written from the program's calls.
// The program's files name these namespaces in usings but use nothing from them; each holds one internal
// marker so that those usings compile.

namespace CABDevExpress
{
    internal static class NamespaceMarker
    {
    }
}

namespace CABDevExpress.UILocations.ViewTypes
{
    internal static class NamespaceMarker
    {
    }
}

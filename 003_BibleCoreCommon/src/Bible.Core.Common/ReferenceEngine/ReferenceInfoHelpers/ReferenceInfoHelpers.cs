using System.Data.SqlClient;
using Bible.Core.Common;

namespace Bible.SmartParts.Core.References.ReferenceInfoHelpers
{
    /// <summary>
    /// This describes the Kind of Reference that is currently on display. 
    /// </summary>
    public enum ReferenceKind
    {
        Chapter,
        Normal,
        Lookup
    }
}

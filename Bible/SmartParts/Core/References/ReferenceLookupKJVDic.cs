/*
 * Lookup reference type that adds nothing to ReferenceLookupBase.
 */
using System.Data.OleDb;

using Bible.Core.Error;
using Bible.SmartParts.Core.References.Base;

namespace Bible.SmartParts.Core.References
{
    public class ReferenceLookupKJVDic : ReferenceLookupBase
    {
    }
}

/*
 * Two-way choice of OR or AND, visible only inside this assembly.
 */
using System.Data.SqlClient;
using Bible.Core.Common;
using Bible.SmartParts.Controls.BibleSearchView;


namespace Bible.SmartParts.Core.Bibles.BibleSearchHelpers
{
    internal enum OrAnd {
        OR, 
        AND
    }
}

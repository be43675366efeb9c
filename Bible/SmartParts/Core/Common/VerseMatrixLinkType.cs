/*
 * Chooses whether verse matrix links use a TLA or a full name.
 */
using Bible.Core.Common;

namespace Bible.SmartParts.Core.Common
{
    public enum VerseMatrixLinkType {
        TLA,
        FullName
    }
}

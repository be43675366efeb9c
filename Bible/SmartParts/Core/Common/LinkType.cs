/*
 * Names the kinds of links, with UnKnown for anything else.
 */
namespace Bible.SmartParts.Core.Common {
    public enum LinkType {
        HTTP,
        COM,
        REF,
        STRONG,
        Bible,
        BookReader,
        AdHarvestorClick,
        Command,
        UnKnown
    }
}

/*
 * Names the kinds of command clicks, with UnKnown for anything else.
 */
namespace Bible.SmartParts.Core.Common
{
    public enum CommandClickType
    {
        CLOSE,
        NEXT,
        PREVIOUS,
        MAPNOTICE,
        INTERFAITH,
        DOWNLOAD,
        UnKnown
    }
}

/*
 * Holds the workspace names. Most end in 'WorkSpace', while AdvancedSearchResult has no suffix.
 */
namespace Bible.Constants
{
    public class WorkSpaces 
    {
        public const string   Bible = "BibleWorkSpace";
        public const string   Com = "ComWorkSpace";
        public const string Community= "CommunityWorkSpace";
        public const string Navigation = "NavigationWorkSpace";
        public const string Ref = "RefWorkSpace";
        public const string AdvancedSearchResult = "AdvancedSearchResult";
    }
}

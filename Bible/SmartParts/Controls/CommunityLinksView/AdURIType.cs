/*
 * Sorts a URI into one of the HostTypeEnum values using plain substring tests on its original
 * string, and the constructor stores the result once in the public HostType field.
 */
namespace Bible.SmartParts.Controls.CommunityLinksView {
    #region

    using System;
    using System.Text.RegularExpressions;
    using Bible.Core.Common;

    #endregion

    public class AdURIType {

        #region Enums

        public enum HostTypeEnum {

            IxleFenWebSite, 

            GoogleAdDisplayIFrameSource, 

            GoogleLinkToAdvertiserClicked, 

            AboutBlank, 

            UnableToDetermine
        }

        #endregion

        /// <summary>
        /// The host type
        /// </summary>
        public HostTypeEnum HostType = HostTypeEnum.UnableToDetermine;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdURIType"/> class.
        /// </summary>
        /// <param name="uri">The URI.</param>
        public AdURIType(Uri uri) {
            // Order matters: any URL mentioning google counts as Google even if it also holds
            // about:blank or the community base URL; with no match HostType stays
            // UnableToDetermine.
            if (uri.OriginalString.ToLower().Contains("google")) {
                // Lazily captures the adurl query value up to the next & or the end; only whether
                // it matched is used.
                var re = new Regex("&adurl=(?<URL>.+?)(&|$)");
                var objMatch = re.Match(uri.OriginalString);
                if (objMatch.Success) {
                    HostType = HostTypeEnum.GoogleLinkToAdvertiserClicked;
                }
                else {
                    HostType = HostTypeEnum.GoogleAdDisplayIFrameSource;
                }
            } else if (uri.OriginalString.ToLower().Contains("about:blank")) {
                HostType = HostTypeEnum.AboutBlank;
            } else if (uri.OriginalString.Contains(Config.BibleCommunityBaseUrl)) {
                HostType = HostTypeEnum.IxleFenWebSite;
            }
        }
    }
}

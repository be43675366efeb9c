/*
 * Decides whether a requested URI may be navigated to. It returns true only when the URI contains
 * the HrefNAME display value or, once parsed as absolute, matches an allowed host, a local .htm
 * page or about:blank; anything else is refused.
 */
namespace Bible.SmartParts.Core.Common {
    #region

    using System;

    #endregion

    public class UrlNavigatorGateway {

        /// <summary>
        /// Is Url Allowed To Navigate
        /// </summary>
        /// <param name="uri">
        /// uri of the requested page
        /// </param>
        /// <returns>
        /// boolean value 
        /// </returns>
        public static bool IsUrlAllowedToNavigate(Uri uri) {
            // Google syndication has to be there for ads to be displayed.
            // file:// is for local .htm files that we wish to display
            var AllowRequest = false;
            // This is a plain substring test on the raw string, so such requests are allowed
            // before any parsing.
            if (uri.OriginalString.Contains(Bible.Constants.DisplayValues.HrefNAME)) {
                AllowRequest = true;
            } else {
                Uri result;
                // Only absolute URIs are checked further; if parsing fails, the request stays
                // refused.
                if (Uri.TryCreate(uri.ToString(), UriKind.Absolute, out result)) {
                    var IsGoogleSyndication = false;
                    if ((result != null) && IsHostOrSubdomainOf(result, "googlesyndication.com")) {
                        IsGoogleSyndication = true;
                    }
                    if (IsGoogleSyndication) {
                        AllowRequest = true;
                    } else if ((result != null) && result.AbsoluteUri.StartsWith("file://") &&
                               result.AbsoluteUri.EndsWith(".htm")) {
                        AllowRequest = true;
                    } else if ((result != null) && result.AbsoluteUri.Contains("OKTODELETE") &&
                               result.AbsoluteUri.EndsWith(".HTM")) {
                        AllowRequest = true;
                    } else if ((result != null) && result.IsFile && result.AbsoluteUri.EndsWith(".htm")) {
                        AllowRequest = true;
                    } else if ((result != null) && result.AbsoluteUri == "about:blank") {
                        AllowRequest = true;
                    } else if ((result != null) && IsHostOrSubdomainOf(result, "cnn.com")) {
                        AllowRequest = true;
                    }
                }
            }
            return AllowRequest;
        }

        private static bool IsHostOrSubdomainOf(Uri uri, string domain) {
            var host = uri.Host.ToLowerInvariant();
            return host == domain || host.EndsWith("." + domain, StringComparison.Ordinal);
        }
    }
}

using System;
using System.Net;

namespace Bible.Core.Common
{
    /// <summary>
    /// Whether the maker's web site answers, for the tools that need it (the Download Center, the community links, the maps).
    /// </summary>
    /// <remarks>
    /// No outside host is reachable here: every web address of the program points at this machine's stand-in of the
    /// maker's site (appSettings WebSite, http://localhost:8765/, see stubs/site). So both checks ask that configured
    /// site, not the host name a caller passes.
    /// </remarks>
    public class OnLine
    {
        private const int TimeoutMilliseconds = 3000;

        /// <summary>
        /// True when the configured web site answers
        /// </summary>
        public static bool IsOnline()
        {
            Uri site;
            if (!Uri.TryCreate(Config.WebSite, UriKind.Absolute, out site))
                return false;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(site);
                // HEAD asks for headers only, so no page body is downloaded.
                request.Method = "HEAD";
                request.Timeout = TimeoutMilliseconds;
                // With no proxy, the request goes straight to the site and does not wait on proxy
                // detection.
                request.Proxy = null;
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                // a page the site does not have is still an answer
                if (ex.Response == null)
                    return false;
                // The error response is closed so that its connection is freed.
                ex.Response.Close();
                return true;
            }
            catch (Exception)
            {
                // Any other failure counts as offline. For example, a WebSite that is not http
                // gives a request that is not an HttpWebRequest.
                return false;
            }
        }

        /// <summary>
        /// True when the site answers; the host name is the one the caller would have asked for (see the remarks)
        /// </summary>
        public static bool GetHostEntry(string HostName)
        {
            return IsOnline();
        }
    }
}

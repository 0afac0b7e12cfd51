using System;
using System.Net;

namespace iRacingOnlineStatus
{
    //WebClient that keeps the member site's login cookie
    public class CookieAwareWebClient : WebClient
    {
        public CookieContainer CookieContainer { get; set; }

        //Where the last answer came from (after redirects)
        public Uri ResponseUri { get; private set; }

        public CookieAwareWebClient(CookieContainer container)
        {
            CookieContainer = container;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            // Non-HTTP requests, such as file URIs, have no cookie container and pass through
            // unchanged.
            WebRequest request = base.GetWebRequest(address);
            HttpWebRequest httpRequest = request as HttpWebRequest;
            if (httpRequest != null)
            {
                // Every request shares this one container, so cookies from the login answer go out
                // with later requests.
                httpRequest.CookieContainer = CookieContainer;
            }
            return request;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            WebResponse response = base.GetWebResponse(request);
            // Holds the final URI after redirects for the last answer, not the requested one.
            ResponseUri = response.ResponseUri;
            return response;
        }

        /// <summary>
        /// The async download methods use this overload, so ResponseUri must be set here too.
        /// </summary>
        protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
        {
            WebResponse response = base.GetWebResponse(request, result);
            ResponseUri = response.ResponseUri;
            return response;
        }
    }
}

using System.Collections.Generic;
using System.Net.Http;
using SYSADEX.SDK.Core.Auth;

namespace SYSADEX.SDK.Core
{
    /// <summary>
    /// Everything the base client needs to send one request.
    /// </summary>
    public class SysadexRequestDetails
    {
        /// <summary>
        /// The route below the base address, with {placeholders} filled from PathParams in order
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// The key sent as the bearer token
        /// </summary>
        public AuthKey Authkey { get; set; }

        /// <summary>
        /// The HTTP method
        /// </summary>
        public HttpMethod RequestHttpMethod { get; set; }

        /// <summary>
        /// Headers added to the request
        /// </summary>
        public IDictionary<string, string> RequestHeaders { get; set; }

        /// <summary>
        /// Headers expected of the reply
        /// </summary>
        public IDictionary<string, string> ResponseHeaders { get; set; }

        /// <summary>
        /// Values of the URL's placeholders, in order
        /// </summary>
        public IList<object> PathParams { get; set; }

        /// <summary>
        /// Query parameters; null values are left out
        /// </summary>
        public IDictionary<string, object> QueryParams { get; set; }

        /// <summary>
        /// The body, sent as JSON when set
        /// </summary>
        public object Entity { get; set; }
    }
}

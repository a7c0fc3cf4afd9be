using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SYSADEX.SDK.Core.Interface;
using SYSADEX.SDK.Core.Model;

namespace SYSADEX.SDK.Core
{
    /// <summary>
    /// Base of the Api classes: sends a <see cref="SysadexRequestDetails"/> over HTTP and reads the
    /// JSON reply.
    /// </summary>
    public class SysadexWebServiceClient
    {
        private static readonly HttpClient httpClient = new HttpClient();

        private readonly string baseAddress;
        private readonly ISDKLogger sdkLogger;

        /// <summary>
        /// Reads the base address from SYSADEX_BASE_ADDRESS and logs nothing.
        /// </summary>
        public SysadexWebServiceClient() : this(null, null) { }

        /// <summary>
        /// A null base address is read from the environment variable SYSADEX_BASE_ADDRESS.
        /// </summary>
        public SysadexWebServiceClient(string baseAddress, ISDKLogger sdkLogger)
        {
            this.baseAddress = baseAddress ?? Environment.GetEnvironmentVariable("SYSADEX_BASE_ADDRESS");
            this.sdkLogger = sdkLogger;
        }

        /// <summary>
        /// Sends the request and returns its reply as T.
        /// </summary>
        /// <exception cref="ApiException">The reply is outside 2xx</exception>
        protected T Execute<T>(SysadexRequestDetails requestDetails)
        {
            using (var request = BuildRequest(requestDetails))
            using (var response = httpClient.Send(request))
            using (var reader = new StreamReader(response.Content.ReadAsStream()))
            {
                return ReadResult<T>(request, response, reader.ReadToEnd());
            }
        }

        /// <summary>
        /// Sends the request and returns its reply as T.
        /// </summary>
        /// <exception cref="ApiException">The reply is outside 2xx</exception>
        protected async Task<T> ExecuteAsync<T>(SysadexRequestDetails requestDetails)
        {
            using (var request = BuildRequest(requestDetails))
            using (var response = await httpClient.SendAsync(request))
            {
                return ReadResult<T>(request, response, await response.Content.ReadAsStringAsync());
            }
        }

        private HttpRequestMessage BuildRequest(SysadexRequestDetails requestDetails)
        {
            int next = 0;
            string path = Regex.Replace(requestDetails.URL, @"\{[^}]*\}",
                m => Uri.EscapeDataString(ToText(requestDetails.PathParams[next++])));
            var query = (requestDetails.QueryParams ?? new Dictionary<string, object>())
                .Where(p => p.Value != null)
                .Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(ToText(p.Value)))
                .ToList();
            string url = (baseAddress ?? "").TrimEnd('/') + path;
            if (query.Count > 0)
            {
                url += "?" + string.Join("&", query);
            }

            var request = new HttpRequestMessage(requestDetails.RequestHttpMethod, url);
            if (requestDetails.Entity != null)
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(requestDetails.Entity), Encoding.UTF8, "application/json");
            }
            foreach (var header in requestDetails.RequestHeaders ?? new Dictionary<string, string>())
            {
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            if (requestDetails.Authkey != null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", requestDetails.Authkey.Token);
            }
            return request;
        }

        private T ReadResult<T>(HttpRequestMessage request, HttpResponseMessage response, string body)
        {
            sdkLogger?.Log($"{request.Method} {request.RequestUri} {(int) response.StatusCode}");
            if (!response.IsSuccessStatusCode)
            {
                throw new ApiException((int) response.StatusCode, body);
            }
            if (typeof(T) == typeof(NullResult))
            {
                return (T) (object) new NullResult();
            }
            return string.IsNullOrWhiteSpace(body) ? default(T) : JsonConvert.DeserializeObject<T>(body);
        }

        // A list travels as one value, comma-joined; a null value leaves its place empty.
        private static string ToText(object value)
        {
            if (value is IEnumerable list && !(value is string))
            {
                return string.Join(",", list.Cast<object>().Select(ToText));
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }
    }
}

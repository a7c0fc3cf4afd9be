using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using SYSADEX.SDK.Core;
using SYSADEX.SDK.Core.Auth;
using Model = SYSADEX.SDK.DataConnect.Model;

namespace SYSADEX.SDK.DataConnect.Api
{
    /// <summary>
    /// Client for the system-level asset endpoint. It takes a ServiceAuthKey rather than a
    /// UserAuthKey, so the calls run as a service and not as an end user.
    /// </summary>
    public class SystemAssetApi : SysadexWebServiceClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SystemAssetApi"/> class
        /// </summary>
        public SystemAssetApi() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemAssetApi"/> class using a base address and a logger
        /// </summary>
        /// <param name="baseAddress">Base address of the service</param>
        /// <param name="sdkLogger">Logger used by the client</param>
        public SystemAssetApi(string baseAddress, SYSADEX.SDK.Core.Interface.ISDKLogger sdkLogger) : base(baseAddress, sdkLogger) { }

        /// <summary>
        /// Gets the requested asset detail. This api computes and returns the latest (most recent) autodesk view status for all associated derivatives
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="parentAssetId">PARENT_ASSET_ID of the file</param>
        /// <param name="assetId">ASSET_ID of the file</param>
        /// <returns>Model.AssetDetailServiceResponse</returns>
        public Model.AssetDetailServiceResponse GetAssetDetailServiceResponseSystemApi (string parentAssetId, string assetId, ServiceAuthKey authKey)
        {
            // Fetches one asset's details under its parent.
            var req = new SysadexRequestDetails();

            // The path holds two placeholders, parent first and then asset. The PathParams below
            // are added in that same order.
            req.URL = "/dhap/dm/svc/api/v3/system/assets/{parentAssetId}/assets/{assetId}";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("GET");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            // This order must match the URL. Swapping these two lines, or the two arguments, would
            // ask for the wrong asset.
            req.PathParams.Add(parentAssetId);
            req.PathParams.Add(assetId);            
            req.RequestHeaders.Add("Accept", "application/json");

            // make the HTTP request
            return this.Execute<Model.AssetDetailServiceResponse>(req);

        }

        /// <summary>
        /// Gets the requested asset detail. This api computes and returns the latest (most recent) autodesk view status for all associated derivatives
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="parentAssetId">PARENT_ASSET_ID of the file</param>
        /// <param name="assetId">ASSET_ID of the file</param>
        /// <returns>Model.AssetDetailServiceResponse</returns>
        public async Task<Model.AssetDetailServiceResponse> GetAssetDetailServiceResponseSystemApiAsync (string parentAssetId, string assetId, ServiceAuthKey authKey)
        {
            // Same request as the sync version. Keep the two in step.
            var req = new SysadexRequestDetails();

            req.URL = "/dhap/dm/svc/api/v3/system/assets/{parentAssetId}/assets/{assetId}";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("GET");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.PathParams.Add(parentAssetId);
            req.PathParams.Add(assetId);            
            req.RequestHeaders.Add("Accept", "application/json");
                        
            return await this.ExecuteAsync<Model.AssetDetailServiceResponse>(req);
        }
    }
}

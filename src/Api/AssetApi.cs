using System.Collections.Generic;
using System.Net.Http;
using SYSADEX.SDK.Core;
using SYSADEX.SDK.Core.Auth;
using SYSADEX.SDK.Core.Interface;
using SYSADEX.SDK.DataConnect.Model;

namespace SYSADEX.SDK.DataConnect.Api
{
    /// <summary>
    /// Client for the tree endpoint under the v3 user path. It takes the root asset id explicitly,
    /// unlike AssetJavascriptApi, which uses the externaljs v1 path.
    /// </summary>
    public class AssetApi : SysadexWebServiceClient
    {
        /// <summary>
        /// This constructor sets no base address or logger.
        /// </summary>
        public AssetApi() { }
        public AssetApi(string baseAddress, ISDKLogger sdkLogger) : base(baseAddress, sdkLogger)
        {

        }

        /**
        * 
        * 
        * Retrieves an asset tree
        * @param string assetId The id of the asset whose tree should be returned
        * @param List<string> type The list of asset types to include in the tree
        * @return AssetTreeNode
        */
        public AssetTreeNode GetAssetTree(string assetId, List<string> type, UserAuthKey authKey)
        {
            SysadexRequestDetails requestDetails = new SysadexRequestDetails();
            requestDetails.URL = "/dhap/dm/svc/api/v3/user/assets/{assetId}/tree";
            requestDetails.Authkey = authKey;
            requestDetails.RequestHttpMethod = new HttpMethod("GET");
            requestDetails.RequestHeaders = new Dictionary<string, string>();
            requestDetails.ResponseHeaders = new Dictionary<string, string>();
            // The URL has one {assetId} placeholder, so exactly one path parameter is added.
            requestDetails.PathParams = new List<object>();
            requestDetails.QueryParams = new Dictionary<string, object>();
            requestDetails.PathParams.Add(assetId);
            // The whole list is stored as one object under the single key "type", so every asset
            // type travels in one query parameter. Dictionary.Add throws if "type" is added twice,
            // so each call builds a fresh dictionary.
            requestDetails.QueryParams.Add("type", type);
            requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
            requestDetails.RequestHeaders.Add("Accept", "application/json");

            // The blocking and async versions build identical request details. A change to the
            // URL, headers or parameters must be made in both.
            return Execute<AssetTreeNode>(requestDetails);
        }

        /**
        * 
        * 
        * Retrieves an asset tree
        * @param string assetId The id of the asset whose tree should be returned
        * @param List<string> type The list of asset types to include in the tree
        * @return Task of AssetTreeNode
        */
        public async System.Threading.Tasks.Task<AssetTreeNode> GetAssetTreeAsync(string assetId, List<string> type, UserAuthKey authKey)
        {
            SysadexRequestDetails requestDetails = new SysadexRequestDetails();
            requestDetails.URL = "/dhap/dm/svc/api/v3/user/assets/{assetId}/tree";
            requestDetails.Authkey = authKey;
            requestDetails.RequestHttpMethod = new HttpMethod("GET");
            requestDetails.RequestHeaders = new Dictionary<string, string>();
            requestDetails.ResponseHeaders = new Dictionary<string, string>();
            requestDetails.PathParams = new List<object>();
            requestDetails.QueryParams = new Dictionary<string, object>();
            requestDetails.PathParams.Add(assetId);
            requestDetails.QueryParams.Add("type", type);
            requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
            requestDetails.RequestHeaders.Add("Accept", "application/json");

            // The only difference from GetAssetTree is that the request is awaited.
            return await ExecuteAsync<AssetTreeNode>(requestDetails);
        }

    }
}

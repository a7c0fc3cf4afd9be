using System.Collections.Generic;
using System.Net.Http;
using SYSADEX.SDK.Core;
using SYSADEX.SDK.Core.Auth;
using SYSADEX.SDK.Core.Interface;
using SYSADEX.SDK.Core.Model;
using SYSADEX.SDK.DataConnect.Model;

namespace SYSADEX.SDK.DataConnect.Api
{
    /// <summary>
    /// Client for the externaljs v1 asset endpoints. Each public call has a blocking and an async
    /// version, and both build the same request details.
    /// </summary>
    public class AssetJavascriptApi : SysadexWebServiceClient
    {
        public AssetJavascriptApi() { }
        public AssetJavascriptApi(string baseAddress, ISDKLogger sdkLogger) : base(baseAddress, sdkLogger)
        {

        }

        /**
        * 
        * 
        * Retrieves an asset tree
        * @param List<string> type The list of asset types to include in the tree
        * @return AssetTreeNode
        */
        public AssetTreeNode GetAssetTree(List<string> type, UserAuthKey authKey)
        {
            SysadexRequestDetails requestDetails = new SysadexRequestDetails();
            requestDetails.URL = "/dhap/dmsvc/api/externaljs/v1/assets/tree";
            requestDetails.Authkey = authKey;
            requestDetails.RequestHttpMethod = new HttpMethod("GET");
            // Every collection is created anew per call. Requests therefore share no mutable
            // state, and Dictionary.Add cannot hit a key left over from an earlier call.
            requestDetails.RequestHeaders = new Dictionary<string, string>();
            requestDetails.ResponseHeaders = new Dictionary<string, string>();
            // The path list stays empty because this URL has no placeholder. It is still created
            // so the collection is never null.
            requestDetails.PathParams = new List<object>();
            requestDetails.QueryParams = new Dictionary<string, object>();
            // No asset id is sent, so the root of the returned tree is chosen by the service, not
            // by the caller. The type list is stored whole under one key.
            requestDetails.QueryParams.Add("type", type);
            requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
            requestDetails.RequestHeaders.Add("Accept", "application/json");

            return Execute<AssetTreeNode>(requestDetails);
        }

        /**
        * 
        * 
        * Retrieves an asset tree
        * @param List<string> type The list of asset types to include in the tree
        * @return Task of AssetTreeNode
        */
        public async System.Threading.Tasks.Task<AssetTreeNode> GetAssetTreeAsync(List<string> type, UserAuthKey authKey)
        {
            SysadexRequestDetails requestDetails = new SysadexRequestDetails();
            requestDetails.URL = "/dhap/dmsvc/api/externaljs/v1/assets/tree";
            requestDetails.Authkey = authKey;
            requestDetails.RequestHttpMethod = new HttpMethod("GET");
            requestDetails.RequestHeaders = new Dictionary<string, string>();
            requestDetails.ResponseHeaders = new Dictionary<string, string>();
            requestDetails.PathParams = new List<object>();
            requestDetails.QueryParams = new Dictionary<string, object>();
            requestDetails.QueryParams.Add("type", type);
            requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
            requestDetails.RequestHeaders.Add("Accept", "application/json");

            // Same request as GetAssetTree, awaited.
            return await ExecuteAsync<AssetTreeNode>(requestDetails);
        }


          /**
        * 
        * 
        * Get the path to the root asset from a given asset id
        * @param string assetId The id of the asset whose path should be returned
        * @return List<Breadcrumb>
        */
        public List<Breadcrumb> GetPathToRoot(string assetId, UserAuthKey authKey)
        {
            SysadexRequestDetails requestDetails = new SysadexRequestDetails();
            requestDetails.URL = "/dhap/dmsvc/api/externaljs/v1/assets/getPathToRoot/{assetId}";
            requestDetails.Authkey = authKey;
            requestDetails.RequestHttpMethod = new HttpMethod("GET");
            requestDetails.RequestHeaders = new Dictionary<string, string>();
            requestDetails.ResponseHeaders = new Dictionary<string, string>();
            requestDetails.PathParams = new List<object>();
            requestDetails.QueryParams = new Dictionary<string, object>();
            requestDetails.PathParams.Add(assetId);
            requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
            requestDetails.RequestHeaders.Add("Accept", "application/json");

            // The result is a list of Breadcrumb entries for the path between the given asset and
            // its root.
            return Execute<List<Breadcrumb>>(requestDetails);
        }

        /**
        * 
        * 
        * Get the path to the root asset from a given asset id
        * @param string assetId The id of the asset whose path should be returned
        * @return Task of List<Breadcrumb>
        */
        public async System.Threading.Tasks.Task<List<Breadcrumb>> GetPathToRootAsync(string assetId, UserAuthKey authKey)
        {
            SysadexRequestDetails requestDetails = new SysadexRequestDetails();
            requestDetails.URL = "/dhap/dmsvc/api/externaljs/v1/assets/getPathToRoot/{assetId}";
            requestDetails.Authkey = authKey;
            requestDetails.RequestHttpMethod = new HttpMethod("GET");
            requestDetails.RequestHeaders = new Dictionary<string, string>();
            requestDetails.ResponseHeaders = new Dictionary<string, string>();
            requestDetails.PathParams = new List<object>();
            requestDetails.QueryParams = new Dictionary<string, object>();
            requestDetails.PathParams.Add(assetId);
            requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
            requestDetails.RequestHeaders.Add("Accept", "application/json");

            // Same request as GetPathToRoot, awaited.
            return await ExecuteAsync<List<Breadcrumb>>(requestDetails);
        }
        /**
         * 
         * 
         * Shares an asset and all its children with a user
         * @param string assetId The id of the asset whose tree should be shared 
         */
        public void ShareWithUser (string assetId, string shareWith, UserAuthKey authKey)
        {
            SysadexRequestDetails requestDetails = new SysadexRequestDetails();
            // Share and unshare use this same URL with the same parameters. Only the HTTP method
            // tells them apart: POST here, DELETE in UnshareWithUser. Changing the URL in one
            // place means changing it in all four share methods.
            requestDetails.URL = "/dhap/dmsvc/api/externaljs/v1/assets/share/{assetId}";
            requestDetails.Authkey = authKey;
            requestDetails.RequestHttpMethod = new HttpMethod("POST");
            requestDetails.RequestHeaders = new Dictionary<string, string>();
            requestDetails.ResponseHeaders = new Dictionary<string, string>();
            requestDetails.PathParams = new List<object>();
            requestDetails.QueryParams = new Dictionary<string, object>();
            requestDetails.PathParams.Add(assetId);
            // The user to share with is sent in the query string, not in a body, so no request
            // content is set.
            requestDetails.QueryParams.Add("shareWith", shareWith);
            requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
            requestDetails.RequestHeaders.Add("Accept", "application/json");

            // The NullResult returned by Execute is discarded. The blocking share reports nothing
            // back beyond what Execute itself raises.
            Execute<NullResult>(requestDetails);
        }

        /**
         * 
         * 
         * Shares an asset and all its children with a user
         * @param string assetId The id of the asset whose tree should be shared 
         * return Task of NullResult
         */
        public async System.Threading.Tasks.Task<NullResult> ShareWithUserAsync(string assetId, string shareWith, UserAuthKey authKey)
        {
            SysadexRequestDetails requestDetails = new SysadexRequestDetails();
            requestDetails.URL = "/dhap/dmsvc/api/externaljs/v1/assets/share/{assetId}";
            requestDetails.Authkey = authKey;
            requestDetails.RequestHttpMethod = new HttpMethod("POST");
            requestDetails.RequestHeaders = new Dictionary<string, string>();
            requestDetails.ResponseHeaders = new Dictionary<string, string>();
            requestDetails.PathParams = new List<object>();
            requestDetails.QueryParams = new Dictionary<string, object>();
            requestDetails.PathParams.Add(assetId);
            requestDetails.QueryParams.Add("shareWith", shareWith);
            requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
            requestDetails.RequestHeaders.Add("Accept", "application/json");

            // Unlike the blocking version, this returns the NullResult to the caller.
            return await ExecuteAsync<NullResult>(requestDetails);
        }

        /**
         * 
         * 
         * Removes  sharing for an asset and all its children with a user
         * @param string assetId The id of the asset whose tree should be unshared 
         */
        public void UnshareWithUser(string assetId, string shareWith, UserAuthKey authKey)
        {
            SysadexRequestDetails requestDetails = new SysadexRequestDetails();
            requestDetails.URL = "/dhap/dmsvc/api/externaljs/v1/assets/share/{assetId}";
            requestDetails.Authkey = authKey;
            // DELETE on the share URL removes the sharing that POST created. The asset id and
            // shareWith must match the values used when sharing.
            requestDetails.RequestHttpMethod = new HttpMethod("DELETE");
            requestDetails.RequestHeaders = new Dictionary<string, string>();
            requestDetails.ResponseHeaders = new Dictionary<string, string>();
            requestDetails.PathParams = new List<object>();
            requestDetails.QueryParams = new Dictionary<string, object>();
            requestDetails.PathParams.Add(assetId);
            // The query key stays "shareWith" even for removal, matching the key used by
            // ShareWithUser.
            requestDetails.QueryParams.Add("shareWith", shareWith);
            requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
            requestDetails.RequestHeaders.Add("Accept", "application/json");

            // As in ShareWithUser, the NullResult is dropped.
            Execute<NullResult>(requestDetails);
        }

        /**
         * 
         * 
         * Removes  sharing for an asset and all its children with a user
         * @param string assetId The id of the asset whose tree should be unshared 
         * return Task of NullResult
         */
        public async System.Threading.Tasks.Task<NullResult> UnshareWithUserAsync(string assetId, string shareWith, UserAuthKey authKey)
        {
            SysadexRequestDetails requestDetails = new SysadexRequestDetails();
            requestDetails.URL = "/dhap/dmsvc/api/externaljs/v1/assets/share/{assetId}";
            requestDetails.Authkey = authKey;
            requestDetails.RequestHttpMethod = new HttpMethod("DELETE");
            requestDetails.RequestHeaders = new Dictionary<string, string>();
            requestDetails.ResponseHeaders = new Dictionary<string, string>();
            requestDetails.PathParams = new List<object>();
            requestDetails.QueryParams = new Dictionary<string, object>();
            requestDetails.PathParams.Add(assetId);
            requestDetails.QueryParams.Add("shareWith", shareWith);
            requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
            requestDetails.RequestHeaders.Add("Accept", "application/json");

            // Returns the NullResult, as in ShareWithUserAsync.
            return await ExecuteAsync<NullResult>(requestDetails);
        }
    
    }
}

/*
 * Wraps a remote asset service in typed calls. Each public method fills a fresh
 * SysadexRequestDetails with a relative URL template, an HTTP verb, the caller's auth key, header
 * and parameter collections and an optional body entity. It then hands that request to the
 * inherited Execute or ExecuteAsync, which returns the response as the generic type argument.
 * Every operation has a blocking twin and an awaitable twin that build the same request, so a
 * change to one must be copied to the other. No state is kept between calls, because each call
 * creates and owns its own request object.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using SYSADEX.SDK.Core;
using SYSADEX.SDK.Core.Auth;
using SYSADEX.SDK.Core.Interface;
using SYSADEX.SDK.Core.Model;
using SYSADEX.SDK.DataConnect.Model;

namespace SYSADEX.SDK.DataConnect.Api
{
    /// <summary>
    /// Declares no fields of its own. Transport, authentication and reading the response are left
    /// to the SysadexWebServiceClient base; this class only decides how each request is shaped and
    /// which type its result is read as.
    /// </summary>
    public class AssetServiceApi : SysadexWebServiceClient
    {
        
        /// <summary>
        /// Passes nothing to the base, so the base address and logger are whatever the base class's
        /// parameterless constructor leaves them as; this body adds no setup.
        /// </summary>
        public AssetServiceApi()
        {
            
        }

        /// <summary>
        /// Forwards the base address and logger to the base unchanged. The URL templates in this
        /// class start with a slash and carry no host of their own.
        /// </summary>
        public AssetServiceApi(string baseAddress, ISDKLogger sdkLogger) : 
            base(baseAddress, sdkLogger) {}

        /// <summary>
        /// Create an asset link object
        /// </summary>
        /// <param name="createAppLinkRequestInfo">App Link Creation Request Info</param>
        /// <param name="authKey">User auth key</param>
        /// <returns>CreateAppLinkResponseInfo</returns>
        public CreateAppLinkResponseInfo CreateAppLink (CreateAppLinkRequestInfo createAppLinkRequestInfo, UserAuthKey authKey)
    	{
            // Sends a POST to the v3 user app-link path with the caller's request object as the
            // body entity. PathParams and QueryParams stay empty because the template has no
            // placeholders and no query is sent. All four collections are created here instead of
            // being left null, so the Add calls that follow cannot hit a null reference.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dm/svc/api/v3/user/assets/appLinks",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("POST"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>(),
                Entity = createAppLinkRequestInfo
            };

            // Each dictionary is new for this call, so these Add calls never meet an existing key.
            // Adding the same header name twice would throw ArgumentException from Dictionary.Add.
            // Content-Type is placed in ResponseHeaders and Accept in RequestHeaders; keep the
            // same split in the async twin.
            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");
            tmpReq.RequestHeaders.Add("Accept", "application/json");

            // Blocks until the inherited Execute returns, then hands back its result typed as
            // CreateAppLinkResponseInfo. Nothing here catches exceptions, so anything the base
            // throws reaches the caller unchanged.
            return Execute<CreateAppLinkResponseInfo>(tmpReq); 
        }

        public async Task<CreateAppLinkResponseInfo> CreateAppLinkAsync (CreateAppLinkRequestInfo createAppLinkRequestInfo, UserAuthKey authKey)
        {
            // Builds exactly the same request as CreateAppLink, with the same path, verb, body and
            // headers; only the final dispatch differs.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dm/svc/api/v3/user/assets/appLinks",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("POST"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>(),
                Entity = createAppLinkRequestInfo
            };

            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            // Awaits ExecuteAsync instead of blocking a thread. The returned task completes with
            // the same typed result the synchronous call would return.
            return await ExecuteAsync<CreateAppLinkResponseInfo>(tmpReq); 
        }
        
        
        /// <summary>
        /// This api creates a folder
        /// </summary>
        /// <param name="authKey"> User auth key </param>
        public CreateFolderResponse CreateFolder(FolderInfo folderInfo, UserAuthKey authKey)
    	{
            // Uses the v2 external asset-service path rather than the v3 user path, with the
            // folder description as the POST body. No path or query values are needed because the
            // template has no placeholders.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/assets/createFolder",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("POST"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>(),
                Entity = folderInfo
            };
            
            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            // The reply is read as CreateFolderResponse; no check on the folder argument happens
            // before the request is sent.
            return Execute<CreateFolderResponse>(tmpReq);
        }

        public async Task<CreateFolderResponse> CreateFolderAsync (FolderInfo folderInfo, UserAuthKey authKey)
        {
            // Mirrors CreateFolder field for field, so the two must be kept in step when the path,
            // verb or headers change.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/assets/createFolder",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("POST"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>(),
                Entity = folderInfo
            };
            
            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return await ExecuteAsync<CreateFolderResponse>(tmpReq);
        }
        /// <param name="assetId">Asset Id</param>
        /// <param name="authKey">The user authentication key</param> 
        public AssetDeleteResponse DeleteAsset (string assetId, UserAuthKey authKey)
        {         
            // Sends a DELETE with no body entity. The single {assetId} placeholder is filled from
            // PathParams, and because no body is sent this request sets only Accept and no
            // Content-Type entry.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/assets/{assetId}",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("DELETE"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };

            // assetId is the only path value, matching the one placeholder in the template. A call
            // for asset a1 leaves PathParams as [a1] alongside the template ending in
            // assets/{assetId}.
            tmpReq.PathParams.Add(assetId);
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            // Returns the service's reply read as AssetDeleteResponse. The delete is sent once and
            // is not retried here.
            return Execute<AssetDeleteResponse>(tmpReq);
        }

        public async Task<AssetDeleteResponse> DeleteAssetAsync(string assetId, UserAuthKey authKey)
        {         
            // Same DELETE request as DeleteAsset, dispatched through ExecuteAsync.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/assets/{assetId}",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("DELETE"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };

            tmpReq.PathParams.Add(assetId);
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return await ExecuteAsync<AssetDeleteResponse>(tmpReq);
        }
        
        /// <summary>
        /// This API fetches asset details
        /// </summary>
        /// <param name="assetId">List of AssetId</param>
        /// <param name="authKey"> User auth key</param>
        public AssetDetailInfos GetAssetDetailInfos (List<string> assetId, UserAuthKey authKey)
        {
            // Sends a GET on the v3 details path with no placeholders. The asset ids travel as a
            // query value rather than in the path or a body.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dm/svc/api/v3/user/assets/details",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };
                 
            // The whole list is stored as one value under the single key assetId. A list of three
            // ids therefore still makes one dictionary entry here, and how that entry is written
            // into the query string is left to the base client.
            tmpReq.QueryParams.Add("assetId", assetId);
            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return Execute<AssetDetailInfos>(tmpReq);
        }

        public async Task<AssetDetailInfos> GetAssetDetailInfosAsync(List<string> assetId, UserAuthKey authKey)
        {
            // Same GET and the same single list-valued query entry as GetAssetDetailInfos,
            // dispatched asynchronously.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dm/svc/api/v3/user/assets/details",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };

            tmpReq.QueryParams.Add("assetId", assetId);
            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return await ExecuteAsync<AssetDetailInfos>(tmpReq);
        }
        
        /// <summary>
        /// This API fetches asset information.
        /// </summary>
        /// <param name="assetId">Asset Id</param>
        /// <param name="parentAssetId">Parent folder Id</param>
        /// <param name="authKey">User auth key</param>   
        /// <returns>AssetDetailServiceResponse</returns>
        public AssetDetailServiceResponse GetAssetDetailServiceResponse(string assetId, string parentAssetId, UserAuthKey authKey)
        {
            // Combines one path value with one query value: assetId fills {assetId} in the
            // template, while parentAssetId travels as a query parameter named parentAssetId.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/{assetId}/assetDetailInfo",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };
                
            tmpReq.PathParams.Add(assetId);
            // The key is added even when the caller passes null, so the dictionary always holds
            // parentAssetId. What the base does with a null value is decided there.
            tmpReq.QueryParams.Add("parentAssetId", parentAssetId);
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return Execute<AssetDetailServiceResponse>(tmpReq);
        }

        public async Task<AssetDetailServiceResponse> GetAssetDetailServiceResponseAsync(string assetId, string parentAssetId, UserAuthKey authKey)
        {
            // Same path and query values as the synchronous GetAssetDetailServiceResponse, in the
            // same order.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/{assetId}/assetDetailInfo",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };
                
            tmpReq.PathParams.Add(assetId);
            tmpReq.QueryParams.Add("parentAssetId", parentAssetId);
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return await ExecuteAsync<AssetDetailServiceResponse>(tmpReq);
        }
        /// <param name="authKey"> User auth key</param>
        public AssetVersionsResponse GetAssetVersions (string assetId, UserAuthKey authKey)
    	{
            // Sends a GET for the version list of one asset under the v2 assets path. There is no
            // body and no query; the only variable part is {assetId}.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/assets/{assetId}/versions",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };

            // A single path value matches the single placeholder, so for asset a1 the list is
            // [a1].
            tmpReq.PathParams.Add(assetId);
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return Execute<AssetVersionsResponse>(tmpReq);

        }

        public async Task<AssetVersionsResponse> GetAssetVersionsAsync(string assetId, UserAuthKey authKey)
        {
            // Same versions request as GetAssetVersions, dispatched asynchronously.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/assets/{assetId}/versions",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };

            tmpReq.PathParams.Add(assetId);
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return await ExecuteAsync<AssetVersionsResponse>(tmpReq);

        }
        /// <param name="principalId">User, UEID</param>
        /// <param name="authKey">Service auth key</param>
        public DocumentLibraryResponse GetDocumentLibrary (string principalId, ServiceAuthKey authKey)
    	{
            // Takes a ServiceAuthKey instead of a UserAuthKey, yet stores it in the same Authkey
            // property, so both key types must be assignable to that property's type. The
            // principal id fills {principalId} in the users/{principalId}/library path.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/users/{principalId}/library",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };

            tmpReq.PathParams.Add(principalId);
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return Execute<DocumentLibraryResponse>(tmpReq);
        }

        public async Task<DocumentLibraryResponse> GetDocumentLibraryAsync(string principalId, ServiceAuthKey authKey)
        {
            // Same library request as GetDocumentLibrary, also built with the service key.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/users/{principalId}/library",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };

            tmpReq.PathParams.Add(principalId);
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return await ExecuteAsync<DocumentLibraryResponse>(tmpReq);
        }
        /// <summary>
        /// This API lists assets in a certain folder
        /// </summary>
        /// <param name="folderId">Folder Id</param>
        /// <param name="authKey">User auth key</param>
        /// <returns>AssetResponse</returns>
        public AssetResponse ListAssetsInFolder(string folderId, UserAuthKey authKey)
    	{
            // Sends a GET for the contents of one folder. folderId fills the trailing {folderId}
            // segment of the list path.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/assets/list/{folderId}",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };

            tmpReq.PathParams.Add(folderId);
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return Execute<AssetResponse>(tmpReq);
        }

        public async Task<AssetResponse> ListAssetsInFolderAsync(string folderId, UserAuthKey authKey)
        {
            // Same folder listing request as ListAssetsInFolder, dispatched asynchronously.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/assets/list/{folderId}",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };

            tmpReq.PathParams.Add(folderId);
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return await ExecuteAsync<AssetResponse>(tmpReq);
        }
        
        
        /// <summary>
        /// This API list user's root folder
        /// </summary>
        /// <param name="authKey">User auth key</param>
        /// <returns>AssetResponse</returns>
        public AssetResponse ListAssetsInRootFolder(UserAuthKey authKey)
    	{
            // Uses the same path as ListAssetsInFolder without the trailing {folderId} segment, so
            // no path value is added and PathParams stays empty.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/assets/list",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };
            
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return Execute<AssetResponse>(tmpReq);

        }

        public async Task<AssetResponse> ListAssetsInRootFolderAsync(UserAuthKey authKey)
        {
            
            // Same root listing request as ListAssetsInRootFolder, dispatched asynchronously.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/assets/list",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };

            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return await ExecuteAsync<AssetResponse>(tmpReq);

        }
        /// <summary>
        /// To Fetch assets using pagination
        /// </summary>
        /// <param name="paginatedAssetRequestInfo">Pagination details for fetching assets</param>
        /// <param name="authKey">User auth key</param>
        public PaginatedAssetResponse ListPaginated(PaginatedAssetRequestInfo paginatedAssetRequestInfo, UserAuthKey authKey)
    	{
            // Paging is driven entirely by the POST body. QueryParams stays empty, so any page or
            // size selection has to be carried in the request info object the caller passes.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/assets/paginatedList",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("POST"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>(),
                Entity = paginatedAssetRequestInfo
            };

            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return Execute<PaginatedAssetResponse>(tmpReq);

        }

        public async Task<PaginatedAssetResponse> ListPaginatedAsync(PaginatedAssetRequestInfo paginatedAssetRequestInfo, UserAuthKey authKey)
        {
            // Same paginated POST as ListPaginated, with the same body and headers.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/assets/paginatedList",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("POST"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>(),
                Entity = paginatedAssetRequestInfo
            };

            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return await ExecuteAsync<PaginatedAssetResponse>(tmpReq);

        }
        
        /// <summary>
        /// List user root folders
        /// </summary>
        /// <param name="authKey">User auth key</param>
        /// <returns>RootAssetResponse</returns>
        public RootAssetResponse ListRootFolders(UserAuthKey authKey)
    	{
            // Sends a GET on the bare v3 user assets path. It differs from ListAssetsInRootFolder,
            // which uses the v2 list path and reads an AssetResponse instead of a
            // RootAssetResponse.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dm/svc/api/v3/user/assets",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };

            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return Execute<RootAssetResponse>(tmpReq);

        }

        public async Task<RootAssetResponse> ListRootFoldersAsync(UserAuthKey authKey)
        {
            // Same root-folders request as ListRootFolders, dispatched asynchronously.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dm/svc/api/v3/user/assets",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("GET"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>()
            };
            
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return await ExecuteAsync<RootAssetResponse>(tmpReq);

        }
        /// <summary>
        /// This API modifies an asset.
        /// </summary>
        /// <param name="assetId">Asset Id</param>
        /// <param name="assetModifyMap">Modify asset request info</param>
        /// <param name="authKey">User auth key</param>
        /// <returns>AssetInfo</returns>
        public AssetInfo ModifyAsset(string assetId, object assetModifyMap, UserAuthKey authKey)
    	{     
            // The body parameter is typed as object, so the compiler accepts any value, and
            // turning it into a request body is left to the base client. The request is a POST to
            // the v3 per-asset path with {assetId} filled from PathParams, and the reply is read
            // as AssetInfo.
            var tmpReq = new SysadexRequestDetails
            {
                Authkey = authKey,
                URL = "/dhap/dm/svc/api/v3/user/assets/{assetId}",
                RequestHttpMethod = new HttpMethod("POST"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>(),
                Entity = assetModifyMap
            };
            
            tmpReq.PathParams.Add(assetId);
            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return Execute<AssetInfo>(tmpReq);


        }

        public async Task<AssetInfo> ModifyAssetAsync(string assetId, object assetModifyMap, UserAuthKey authKey)
        {
            // Same modify request as ModifyAsset. This one also sets Authkey before URL; the order
            // inside an object initializer does not change the result.
            var tmpReq = new SysadexRequestDetails
            {
                Authkey = authKey,
                URL = "/dhap/dm/svc/api/v3/user/assets/{assetId}",
                RequestHttpMethod = new HttpMethod("POST"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>(),
                Entity = assetModifyMap
            };
            
            tmpReq.PathParams.Add(assetId);
            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");
            tmpReq.RequestHeaders.Add("Accept", "application/json");


            return await ExecuteAsync<AssetInfo>(tmpReq);
        }
        
        /// <summary>
        /// Set user asset metadata.
        /// </summary>
        /// <param name="assetId">Asset Id</param>
        /// <param name="assetVersion">Asset version</param>
        /// <param name="metadata">Metadata</param>
        /// <param name="authKey">User auth key</param>
        public void SetMetadata (string assetId, long? assetVersion, object metadata, UserAuthKey authKey)
    	{
            // The template has two placeholders, {assetId} followed by {assetVersion}, and the
            // caller's metadata object is sent as the POST body.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/{assetId}/metadata/versions/{assetVersion}",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("POST"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>(),
                Entity = metadata
            };
            
            // Values are appended in the same order as their placeholders appear in the template,
            // asset id first and then version, so asset a1 at version 3 gives [a1, 3].
            // assetVersion is nullable and is added as it is, including null.
            tmpReq.PathParams.Add(assetId);
            tmpReq.PathParams.Add(assetVersion);
            
            // Only Content-Type is set, and no Accept header is added, unlike the calls that read
            // a typed response body.
            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");


            // The NullResult from Execute is discarded and the method returns void, so the caller
            // learns of a failure only through whatever the base throws.
            Execute<NullResult>(tmpReq);
        }

        /// <summary>
        /// Unlike the void synchronous version, this async twin returns the NullResult to the
        /// caller instead of dropping it.
        /// </summary>
        public async Task<NullResult> SetMetadataAsync(string assetId, long? assetVersion, object metadata, UserAuthKey authKey)
        {
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/{assetId}/metadata/versions/{assetVersion}",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("POST"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>(),
                Entity = metadata
            };
            
            // Same two path values in the same order as SetMetadata, with asset id first and then
            // version.
            tmpReq.PathParams.Add(assetId);
            tmpReq.PathParams.Add(assetVersion);
            
            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");


            return await ExecuteAsync<NullResult>(tmpReq);
        }
    
        /// <param name="authKey">Service auth key</param>
        public void SetParserMetadata (string assetId, long? assetVersion, object metadata, ServiceAuthKey authKey)
    	{
            // Has the same shape as SetMetadata, but uses the metadata/parser path segment and
            // authenticates with a ServiceAuthKey instead of a user key.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/{assetId}/metadata/parser/versions/{assetVersion}",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("POST"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>(),
                Entity = metadata
            };

            // The order must again follow the template: {assetId} comes before {assetVersion}, so
            // asset a1 at version 3 gives [a1, 3].
            tmpReq.PathParams.Add(assetId);
            tmpReq.PathParams.Add(assetVersion);

            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");


            // The result is discarded as in SetMetadata; failures surface only as exceptions from
            // the base.
            Execute<NullResult>(tmpReq);

        }
        
        public async Task<NullResult> SetParserMetadataAsync (string assetId, long? assetVersion, object metadata, ServiceAuthKey authKey)
        {
            // Same parser-metadata request as SetParserMetadata, but the NullResult is returned
            // through the task rather than dropped.
            var tmpReq = new SysadexRequestDetails
            {
                URL = "/dhap/dmsvc/api/external/v2/assetservice/{assetId}/metadata/parser/versions/{assetVersion}",
                Authkey = authKey,
                RequestHttpMethod = new HttpMethod("POST"),
                RequestHeaders = new Dictionary<string, string>(),
                ResponseHeaders = new Dictionary<string, string>(),
                PathParams = new List<object>(),
                QueryParams = new Dictionary<string, object>(),
                Entity = metadata
            };

            tmpReq.PathParams.Add(assetId);
            tmpReq.PathParams.Add(assetVersion);

            tmpReq.ResponseHeaders.Add("Content-Type", "application/json");


            return await ExecuteAsync<NullResult>(tmpReq);

        }
    }

}

using System;
using System.IO;
using System.Net;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Collections.Generic;
using SYSADEX.SDK.Core;
using SYSADEX.SDK.Core.Interface;
using SYSADEX.SDK.Core.Auth.Interface;
using SYSADEX.SDK.DataConnect.Api;
using SYSADEX.SDK.DataConnect.Model;

namespace SYSADEX.SDK.DataConnect
{
    /// <summary>
    /// SYSADEX DataConnect Asynchronous API client
    /// </summary>
    public class DataConnectAsyncClient : IDataConnectAsync
    {
        /// <summary>
        /// Get the auth key provider object
        /// </summary>
        /// <value>The auth key provider object</value>
        protected IAuthKeyProvider _authKeyProvider;

        /// <summary>
        /// Get Asset Service Api object
        /// </summary>
        /// <value>The Asset Service Api object</value>
        protected AssetServiceApi _assetServiceApi;

        /// <summary>
        /// Get File Service Api object
        /// </summary>
        /// <value>The File Service Api object</value>
        protected FileServiceApi _fileServiceApi;

        /// <summary>
        /// Get Project Service Api object
        /// </summary>
        /// <value>The Project Service Api object</value>
        protected ProjectServiceApi _projectServiceApi;

        /// <summary>
        /// Get User Quota Api object
        /// </summary>
        /// <value>The User Quota object</value>
        protected UserQuotaApi _userQuotaApi;

        /// <summary>
        /// Get system asset service object.
        /// </summary>
        /// <value> The system asset Service Api object </value>
        protected SystemAssetApi _systemAssetApi;

        /// <summary>
        /// Get asset javascript object.
        /// </summary>
        /// <value> The asset javascript Api object </value>
        protected AssetJavascriptApi _assetJavascriptApi;

        /// <summary>
        /// Get asset api object.
        /// </summary>
        /// <value> The asset api object</value>
        protected AssetApi _assetApi;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataConnectAsyncClient"/> class using default values
        /// </summary>
        /// <param name="authKeyProvider">Object that provides the authentication key</param>
        /// <param name="sdkLogger">Object that provides logging for the SDK</param>
        public DataConnectAsyncClient(IAuthKeyProvider authKeyProvider, ISDKLogger sdkLogger = null) : this(null, authKeyProvider, sdkLogger)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataConnectAsyncClient"/> class.
        /// </summary>
        /// <param name="baseAddress">The base address for the associated Api.</param>
        /// <param name="authKeyProvider">Object that provides the authentication key</param>
        /// <param name="sdkLogger">Object that provides logging for the SDK</param>
        public DataConnectAsyncClient(String baseAddress, IAuthKeyProvider authKeyProvider, ISDKLogger sdkLogger = null)
        {
            // The provider is stored, not a key, so every call below asks it for a fresh key at
            // call time; a key that changes after construction is picked up on the next request.
            _authKeyProvider = authKeyProvider;
            // Every service wrapper gets the same base address and logger; a null base address
            // from the shorter constructor is passed through unchanged to each of them.
            _assetServiceApi = new AssetServiceApi(baseAddress, sdkLogger);
            _fileServiceApi = new FileServiceApi(baseAddress, sdkLogger);
            _projectServiceApi = new ProjectServiceApi(baseAddress, sdkLogger);
            _userQuotaApi = new UserQuotaApi(baseAddress, sdkLogger);
            _systemAssetApi = new SystemAssetApi(baseAddress, sdkLogger);
            _assetJavascriptApi = new AssetJavascriptApi(baseAddress, sdkLogger);
            _assetApi = new AssetApi(baseAddress, sdkLogger);
        } 

        /// <summary>
        /// Sets the metadata for versionId.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The id of the asset</param>
        /// <param name="assetVersion">The version of the asset. (optional)</param>
        /// <param name="metadata">Map of key value pairs of metadata</param>
        /// <returns>Task of void</returns>
        public Task SetMetadataAsync(string assetId, long? assetVersion, Dictionary<string, Object> metadata)
        {
            // Uses the user key, while the parser variant below uses the service key; the two
            // methods differ only in endpoint and which key is sent.
            return _assetServiceApi.SetMetadataAsync(assetId, assetVersion, metadata, _authKeyProvider.provideUserAuthKey());            
        }

        /// <summary>
        /// Sets the metadata for versionId.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The id of the asset</param>
        /// <param name="assetVersion">The version of the asset. (optional)</param>
        /// <param name="metadata">Map of key value pairs of metadata</param>
        /// <returns>Task of void</returns>
        public Task SetParserMetadataAsync(string assetId, long? assetVersion, Dictionary<string, Object> metadata)
        {
            // Sends the service key rather than the user key, so this call acts as the service and
            // not on behalf of the signed-in user.
            return _assetServiceApi.SetParserMetadataAsync(assetId, assetVersion, metadata, _authKeyProvider.provideServiceAuthKey());            
        }

        /// <summary>
        /// Returns asset details object for the provided asset id and version
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The id of the asset</param>
        /// <param name="parentAssetId">The id of the asset's parent</param>
        /// <returns>Task containing the response</returns>
        public Task<AssetDetailServiceResponse> GetAssetDetailServiceResponseAsync(string assetId, string parentAssetId)
        {
            // Parameter order here is asset id then parent id, the reverse of the system variant
            // below; keep callers aligned when swapping between them.
            return _assetServiceApi.GetAssetDetailServiceResponseAsync(assetId, parentAssetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Returns asset details object for the provided asset id and version
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="parentAssetId">The id of the asset's parent</param>
        /// <param name="assetId">The id of the asset</param>
        /// <returns>Task containing the response</returns>
        public Task<AssetDetailServiceResponse> GetAssetDetailServiceResponseSystemApiAsync(string parentAssetId, string assetId)
        {
            // Goes through the system asset wrapper with the service key; note the parent id comes
            // first in this signature.
            return _systemAssetApi.GetAssetDetailServiceResponseSystemApiAsync(parentAssetId, assetId, _authKeyProvider.provideServiceAuthKey());
        }

        /// <summary>
        /// Creates folder
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="folderInfo">Folder info object (id, name, and parentId)</param>
        /// <returns>Task containing the response of the create folder request</returns>
        public Task<CreateFolderResponse> CreateFolderAsync(FolderInfo folderInfo)
        {
            return _assetServiceApi.CreateFolderAsync(folderInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Delete an asset
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The id of the asset</param>
        /// <returns>Task containing the response of the delete asset request</returns>
        public Task<AssetDeleteResponse> DeleteAssetAsync(string assetId)
        {
            return _assetServiceApi.DeleteAssetAsync(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// list paginated asset
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="folderAssetId">The id of folder</param>
        /// <param name="lastEvaluatedKey">lastEvaluatedKey</param>
        /// <param name="orderBy">orderBy</param>
        /// <param name="limit">limit</param>
        /// <returns>Task containing the list paginated response</returns>
        public Task<PaginatedAssetResponse> ListPaginatedAssetsAsync(string folderAssetId, string lastEvaluatedKey, string orderBy, int limit)
        {
            // Delegates with no type filter and ascending order; the string cast picks the
            // single-type overload rather than the list overload, since a bare null would be
            // ambiguous between them.
            return ListPaginatedAssetsAsync(folderAssetId, lastEvaluatedKey, (string) null, orderBy, limit, false);
        }

        /// <summary>
        /// list paginated asset
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="folderAssetId">The id of folder</param>
        /// <param name="lastEvaluatedKey">lastEvaluatedKey</param>
        /// <param name="type">type</param>
        /// <param name="orderBy">orderBy</param>
        /// <param name="limit">limit</param>
        /// <returns>Task containing the list paginated response</returns>
        public Task<PaginatedAssetResponse> ListPaginatedAssetsAsync(string folderAssetId, string lastEvaluatedKey, string type, string orderBy, int limit)
        {
            // Same as the overload above but keeps the given type; order defaults to ascending.
            return ListPaginatedAssetsAsync(folderAssetId, lastEvaluatedKey, type, orderBy, limit, false);
        }

        /// <summary>
        /// Retrieve paginated collection of asset details.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="folderAssetId">The asset id of the folder to return the asset of. </param>
        /// <param name="lastEvaluatedKey">last evaluated key</param>
        /// <param name="type">Limit the result set to only include files of certain type. (optional)</param>
        /// <param name="orderBy">orderBy</param>
        /// <param name="limit">Constrain number of elements returned. (optional, default to 10)</param>
        /// <param name="descending">Limit the result set to only include files of certain type. (optional)</param>
        /// <returns>List of assets that are in the specified folder</returns>
        public Task<PaginatedAssetResponse> ListPaginatedAssetsAsync(string folderAssetId, string lastEvaluatedKey, string type, string orderBy, int limit, bool descending)
        {
            // Passes the single type and a null type list, so at most one of the two filters is
            // ever set by the public overloads.
            return ListPaginatedAssetsHelperAsync(folderAssetId, lastEvaluatedKey, type, null, orderBy, limit, descending);
        }

        /// <summary>
        /// Retrieve paginated collection of asset details.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="folderAssetId">The asset id of the folder to return the asset of. </param>
        /// <param name="lastEvaluatedKey">last evaluated key</param>
        /// <param name="types">Limit the result set to only include files of certain type. (optional)</param>
        /// <param name="orderBy">orderBy</param>
        /// <param name="limit">Constrain number of elements returned. (optional, default to 10)</param>
        /// <param name="descending">Limit the result set to only include files of certain type. (optional)</param>
        /// <returns>List of assets that are in the specified folder</returns>
        public Task<PaginatedAssetResponse> ListPaginatedAssetsAsync(string folderAssetId, string lastEvaluatedKey, List<string> types, string orderBy, int limit, bool descending)
        {
            // Passes a null single type with the type list; the helper forwards both fields as
            // given.
            return ListPaginatedAssetsHelperAsync(folderAssetId, lastEvaluatedKey, null, types, orderBy, limit, descending);
        }

        /// <summary>
        /// Get the signed upload URL
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="uploadFileInfo">The file to upload</param>
        /// <returns>Task of response containing the signed upload URL</returns>
        public Task<UploadResponse> GetSecureUploadUrlAsync(UploadFileInfo uploadFileInfo)
        {
            return _fileServiceApi.GetSecureUploadUrlAsync(uploadFileInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Notifies that we have completed an upload
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="signedUploadURL">The url to completed the upload</param>
        /// <returns>Task containing the response of the upload completion</returns>
        public Task UploadCompleteAsync(string signedUploadURL)
        {
            return _fileServiceApi.UploadCompleteAsync(signedUploadURL, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Downloads an asset. Does not support downloading to a directory. Supports larger file sizes.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">id of the asset to download</param>
        /// <param name="pathToDownloadTo">path where you want it downloaded with full filename</param>
        /// <returns>Task</returns>
        public Task DownloadAssetToLocalFileAsync(string assetId, string pathToDownloadTo)
        {
            // The download runs on a thread pool thread because both the URL request and
            // WebClient.DownloadFile below are blocking calls.
            return Task.Run(() =>
            {
                // The blocking URL request is used inside the task; any exception from it or from
                // the download surfaces when the returned task is awaited.
                DirectDownloadResponse resp = _fileServiceApi.RequestDirectDownload(assetId, _authKeyProvider.provideUserAuthKey());

                // The presigned URL is fetched without the auth key header, so a plain WebClient
                // is enough; disposing it releases the connection after the file is written.
                using (var client = new WebClient())
                {
                    // Writes the response body to the given path, which must name a file and not a
                    // directory; an existing file at that path is overwritten by DownloadFile.
                    client.DownloadFile(new System.Uri(resp.PresignedUrl), pathToDownloadTo);
                }
            });
        }

        /// <summary>
        /// Get the download URL of an asset of a specific version
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The asset</param>
        /// <param name="assetVersion">The version of the asset</param>
        /// <returns>Task of DirectDownloadResponse containing the download URL</returns>
        public Task<DirectDownloadResponse> GetDownloadUrlAsync(string assetId, long assetVersion)
        {
            return _fileServiceApi.GetDownloadUrlAsync(assetId, assetVersion, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Gets a signed upload URL for the specified asset and version
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="versionedUploadFileInfo">The file to upload</param>
        /// <returns>Task containing the response containing the signed upload URL</returns>
        public Task<UploadResponse> GetVersionedUploadUrlAsync(VersionedUploadFileInfo versionedUploadFileInfo)
        {
            return _fileServiceApi.GetVersionedUploadUrlAsync(versionedUploadFileInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get the presigned url to upload the first part of the versionedFile and the unique token for this upload.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="initiateVersionedMultipartUploadRequest">contains parentAssetId, assetId, originalFilename, metadata</param>
        /// <returns>Task containing the response contains uploadId, presignedUploadUrl, singlePartSizeHint</returns>
        public Task<VersionedMultipartUploadResponse> InitiateVersionedMultipartUploadAsync(InitiateVersionedMultipartUploadRequest initiateVersionedMultipartUploadRequest)
        {
            return _fileServiceApi.InitiateVersionedMultipartUploadAsync(initiateVersionedMultipartUploadRequest, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get the signed download URL
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The asset to download</param>
        /// <returns>Task containing the response containing the signed download URL</returns>
        public Task<DirectDownloadResponse> RequestDirectDownloadAsync(string assetId)
        {
            return _fileServiceApi.RequestDirectDownloadAsync(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Notifies that we have completed an upload
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="uploadCompleteInfo">The upload complete information</param>
        /// <returns>Task representing the response of the upload</returns>
        public Task<UploadCompleteResponse> UploadCompleteAsync(UploadCompleteInfo uploadCompleteInfo)
        {
            // Both UploadComplete overloads share a name here, but this one maps to the numbered
            // service method and returns a response, while the URL overload returns a plain task.
            return _fileServiceApi.UploadComplete_1Async(uploadCompleteInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Creates a project
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="createProjectInfo">The define view of the project that is being created</param>
        /// <returns>Task representing the response of project created</returns>
        public Task<ProjectInfo> CreateProjectAsync(CreateProjectInfo createProjectInfo)
        {
            return _projectServiceApi.CreateProjectAsync(createProjectInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Locks the asset and updates the asset status
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The asset id of the project to lock</param>
        /// <returns>Task</returns>
        public Task LockAssetAsync(string assetId)
        {
            return _projectServiceApi.LockAssetAsync(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Releases the asset and updates the asset status
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The asset id of the project to release</param>
        /// <returns>Task</returns>
        public Task ReleaseAssetAsync(string assetId)
        {
            return _projectServiceApi.ReleaseAssetAsync(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Sets the asset with updated size
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The asset which has to be update with size</param>
        /// <param name="size">The number of bytes for the asset</param>
        /// <returns>Task</returns>
        public Task SetSizeAsync(string assetId, long size)
        {
            return _projectServiceApi.SetSizeAsync(assetId, size, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get the status of the project
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The asset to check the status of</param>
        /// <returns>Task containing the response of project status</returns>
        public Task<ProjectStatusResponse> GetProjectStatusAsync(string assetId)
        {
            return _projectServiceApi.GetProjectStatusAsync(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Gets the permission for the users with the project
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The to get the permission of</param>
        /// <returns>Task containing the response of project permissions</returns>
        public Task<ProjectPermissionsResponse> GetProjectPermissionAsync(string assetId)
        {
            return _projectServiceApi.GetProjectPermissionAsync(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Gets the usage of the authorized user
        /// </summary>
        /// <returns>Task containing the response of user quota info</returns>
        public Task<UserQuotaInfo> GetUsageAsync()
        {
            return _userQuotaApi.GetUsageAsync(_authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Gets the asset details infos
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Collection of asset ids in a list that needs to be fetched</param>
        /// <returns>Task containing the response of asset details</returns>
        public Task<AssetDetailInfos> GetAssetDetailInfosAsync(List<string> assetId)
        {
            return _assetServiceApi.GetAssetDetailInfosAsync(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Modify the attributes of the asset with the new given values
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The assetId that has to be updated with modified key value pair</param>
        /// <param name="assetModifyMap">Map of key value pair that has be updated to the asset</param>
        /// <returns>Task containing the response of asset modify</returns>
        public Task<AssetInfo> ModifyAssetAsync(String assetId, Dictionary<string, Object> assetModifyMap)
        {
            return _assetServiceApi.ModifyAssetAsync(assetId, assetModifyMap, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Initiates multipart upload
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="initiateMultipartUploadInfo">The initiate multipart upload info that has to be initiated</param>
        /// <returns>Task containing the response of multipart upload initiate</returns>
        public Task<InitiateMultipartUploadResponse> InitiateMultipartUploadAsync(InitiateMultipartUploadInfo initiateMultipartUploadInfo)
        {
            return _fileServiceApi.InitiateMultipartUploadAsync(initiateMultipartUploadInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Completes multipart upload
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="uploadId">The id of the upload</param>
        /// <param name="completeMultipartUploadInfo">The complete multipart upload info that has to be completed</param>
        /// <returns>Task containing the response of multipart upload completed</returns>
        public Task<CompleteMultipartUploadResponse> CompleteMultipartUploadAsync(string uploadId, CompleteMultipartUploadInfo completeMultipartUploadInfo)
        {
            return _fileServiceApi.CompleteMultipartUploadAsync(uploadId, completeMultipartUploadInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get the root folders of the authorized user
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task containing the response</returns>
        public Task<RootAssetResponse> ListRootFoldersAsync()
        {
            return _assetServiceApi.ListRootFoldersAsync(_authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get all the assets in root folder of the authorized user
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task containing the response</returns>
        public Task<AssetResponse> ListAssetsInRootFolderAsync()
        {
            return _assetServiceApi.ListAssetsInRootFolderAsync(_authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get all the assets in the specific folder of the authorized user
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="folderId">The folder id that need to lookup in to get all assets</param>
        /// <returns>Task containing the response</returns>
        public Task<AssetResponse> ListAssetsInFolderAsync(string folderId)
        {
            return _assetServiceApi.ListAssetsInFolderAsync(folderId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get Temporary link key for the asset
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="createAppLinkRequestInfo">Request info to get create temporary link key</param>
        /// <returns>Task containing the response containing the asset details</returns>
        public Task<CreateAppLinkResponseInfo> CreateAppLinkAsync(CreateAppLinkRequestInfo createAppLinkRequestInfo)
        {
            return _assetServiceApi.CreateAppLinkAsync(createAppLinkRequestInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Gets the usage of the group
        /// </summary>
        /// <param name="groupId">The id of the group to get the usage</param>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task containing the response of group quota info</returns>
        public Task<UserQuotaInfo> GetGroupUsageAsync(string groupId)
        {
            return _userQuotaApi.GetGroupUsageAsync(groupId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// gets assets versions
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The asset id of the asset</param>
        /// <returns>Task containing the response of list of asset versions</returns>
        public Task<AssetVersionsResponse> GetAssetVersionsAsync(string assetId)
        {
            return _assetServiceApi.GetAssetVersionsAsync(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get the document library data for a user
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="principalId">The principal id of user to retrieve document library data for</param>
        /// <returns>Task of response with asset info and quota info</returns>
        public Task<DocumentLibraryResponse> GetDocumentLibraryAsync(string principalId)
        {
            // Uses the service key, so the principal id names whose library is read rather than
            // the caller's own key.
            return _assetServiceApi.GetDocumentLibraryAsync(principalId, _authKeyProvider.provideServiceAuthKey());
        }

        /// <summary>
        /// Retrieve paginated collection of asset details.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <param name="folderAssetId">The asset id of the folder to return the asset of. </param>
        /// <param name="lastEvaluatedKey">Last evaluated Key</param>
        /// <param name="type">Limit the result set to only include files of certain type. (optional)</param>
        /// <param name="types">Limit the result set to only include files of a collection of certain types. (optional)</param>
        /// <param name="orderBy">Method used to order entities returned.   Date created. (optional)</param>
        /// <param name="limit">Constrain number of elements returned. (optional, default to 10)</param>
        /// <param name="descending">Limit the result set to only include files of certain type. (optional)</param>
        /// <returns>List of assets that are in the specified folder</returns>
        private async Task<PaginatedAssetResponse> ListPaginatedAssetsHelperAsync(string folderAssetId, string lastEvaluatedKey, string type, List<string> types, string orderBy, int limit, bool descending)
        {
            // A null folder id is sent as an empty string so the request always carries a folder
            // field; any other value, including an empty string, is sent as given.
            string folderId = "";
            if (folderAssetId != null)
            {
                folderId = folderAssetId;
            }

            // Limit, order and filters are forwarded without checks, so a zero or negative limit
            // reaches the service unchanged.
            PaginatedAssetRequestInfo paginatedAssetRequestInfo = new PaginatedAssetRequestInfo();
            paginatedAssetRequestInfo.FolderId = folderId;
            // Pass the key from the previous page's response to continue; null starts from the
            // first page.
            paginatedAssetRequestInfo.LastEvaluatedKey = lastEvaluatedKey;
            paginatedAssetRequestInfo.Type = type;
            paginatedAssetRequestInfo.Types = types;
            paginatedAssetRequestInfo.OrderBy = orderBy;
            paginatedAssetRequestInfo.Limit = limit;
            paginatedAssetRequestInfo.Descending = descending;

            // Awaited so the helper can be async; exceptions from the call surface through the
            // returned task.
            return await _assetServiceApi.ListPaginatedAsync(paginatedAssetRequestInfo, _authKeyProvider.provideUserAuthKey());
        }

        #region Asset JS

        /// <summary>
        /// Asynchronously returns an asset tree containing immediate children of the root folder
        /// </summary>
        /// <param name="types"> List of asset types to include in the returned asset tree. Children assets not in this
        /// list will be ignored. If empty or null, no filter is applied and all child assets are included</param>
        public Task<AssetTreeNode> GetAssetTreeAsync(List<string> types)
        {
            // This overload, with no asset id, goes to the javascript wrapper, while the overload
            // with an asset id goes to the asset wrapper.
            return _assetJavascriptApi.GetAssetTreeAsync(types, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Async returns an asset tree containing the specified assetId and all it's descendants
        /// </summary>
        /// <param name="assetId">The ID of the root asset folder for the requested asset.</param>
        /// <param name="types"> List of asset types to include in the returned asset tree. Children assets not in this
        /// list will be ignored. If empty or null, no filter is applied and all child assets are included</param>
        public Task<AssetTreeNode> GetAssetTreeAsync(string assetId, List<string> types)
        {
            // A different wrapper from the one used by the overload without an asset id.
            return _assetApi.GetAssetTreeAsync(assetId, types, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Share an asset with a user
        /// </summary>
        public Task ShareWithUserAsync(string assetId, string shareWith)
        {
            return _assetJavascriptApi.ShareWithUserAsync(assetId, shareWith, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Remove access to an asset for a user
        /// </summary>
        public Task UnshareWithUserAsync(string assetId, string shareWith)
        {
            return _assetJavascriptApi.UnshareWithUserAsync(assetId, shareWith, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Retrieve list of parent assets from given asset Id to the root node
        /// </summary>
        /// <returns>List of breadcrumbs</returns>
        public Task<List<Breadcrumb>> GetPathToRootAsync(string assetId)
        {
            return _assetJavascriptApi.GetPathToRootAsync(assetId, _authKeyProvider.provideUserAuthKey());
        }
        #endregion
    }
}

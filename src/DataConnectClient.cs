using System;
using System.IO;
using System.Net;
using System.Net.Http.Headers;
using System.Collections.Generic;
using SYSADEX.SDK.Core;
using SYSADEX.SDK.Core.Interface;
using SYSADEX.SDK.Core.Auth.Interface;
using SYSADEX.SDK.DataConnect.Api;
using SYSADEX.SDK.DataConnect.Model;

namespace SYSADEX.SDK.DataConnect
{
    /// <summary>
    /// SYSADEX DataConnect API client
    /// </summary>
    public class DataConnectClient : IDataConnect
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
        protected AssetServiceApi assetServiceApi;

        /// <summary>
        /// Get File Service Api object.
        /// </summary>
        /// <value>The File Service Api object</value>
        protected FileServiceApi fileServiceApi;

        /// <summary>
        /// Get Project Service Api object.
        /// </summary>
        /// <value>The Project Service Api object</value>
        protected ProjectServiceApi projectServiceApi;

        /// <summary>
        /// Get User Quota Api object.
        /// </summary>
        /// <value>The User Quota object</value>
        protected UserQuotaApi userQuotaApi;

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
        /// Initializes a new instance of the <see cref="DataConnectClient"/> class using default values
        /// </summary>
        /// <param name="_authKeyProvider">Object that provides the authentication key</param>
        /// <param name="sdkLogger">Object that provides logging for the SDK</param>
        public DataConnectClient(IAuthKeyProvider _authKeyProvider, ISDKLogger sdkLogger = null) : this(null, _authKeyProvider, sdkLogger)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataConnectClient"/> class.
        /// </summary>
        /// <param name="baseAddress">The base address for the associated Api.</param>
        /// <param name="_authKeyProvider">Object that provides the authentication key</param>
        /// <param name="sdkLogger">Object that provides logging for the SDK</param>
        public DataConnectClient(String baseAddress, IAuthKeyProvider _authKeyProvider, ISDKLogger sdkLogger = null)
        {
            // The parameter shares the field's name, so the this qualifier is needed to assign the
            // field instead of the parameter to itself.
            this._authKeyProvider = _authKeyProvider;
            // Every service wrapper gets the same base address and logger; a null base address
            // from the shorter constructor is passed through unchanged to each of them.
            assetServiceApi = new AssetServiceApi(baseAddress, sdkLogger);
            fileServiceApi = new FileServiceApi(baseAddress, sdkLogger);
            projectServiceApi = new ProjectServiceApi(baseAddress, sdkLogger);
            userQuotaApi = new UserQuotaApi(baseAddress, sdkLogger);
            _systemAssetApi = new SystemAssetApi(baseAddress, sdkLogger);
            _assetJavascriptApi = new AssetJavascriptApi(baseAddress, sdkLogger);
            _assetApi = new AssetApi(baseAddress, sdkLogger);
        } 

        /// <summary>
        /// Sets the metadata for versionId.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">The id of the asset</param>
        /// <param name="assetVersion">The version of the asset. (optional)</param>
        /// <param name="metadata">Map of key value pairs of metadata</param>
        public void SetMetadata(string assetId, long? assetVersion, Dictionary<string, Object> metadata)
        {
            // Sends the user key; the parser variant below differs only in endpoint and in sending
            // the service key.
            assetServiceApi.SetMetadata(assetId, assetVersion, metadata, _authKeyProvider.provideUserAuthKey());            
        }

        
        /// <summary>
        /// Sets the metadata for versionId.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">The id of the asset</param>
        /// <param name="assetVersion">The version of the asset. (optional)</param>
        /// <param name="metadata">Map of key value pairs of metadata</param>
        public void SetParserMetadata(string assetId, long? assetVersion, Dictionary<string, Object> metadata)
        {
            // Sends the service key rather than the user key, so this call acts as the service and
            // not on behalf of the signed-in user.
            assetServiceApi.SetParserMetadata(assetId, assetVersion, metadata, _authKeyProvider.provideServiceAuthKey());            
        }

        /// <summary>
        /// Returns asset details object for the provided asset id and version
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">The id of the asset</param>
        /// <param name="parentAssetId">The id of the asset's parent</param>
        /// <returns></returns>
        public AssetDetailServiceResponse GetAssetDetailServiceResponse(string assetId, string parentAssetId)
        {
            // Parameter order is asset id then parent id, the reverse of the system variant below.
            return assetServiceApi.GetAssetDetailServiceResponse(assetId, parentAssetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Return asset details object for the provided asset id and version.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="parentAssetId">The id of the asset's parent</param>
        /// <param name="assetId">The id of the asset</param>
        /// <returns></returns>
        public AssetDetailServiceResponse GetAssetDetailServiceResponseSystemApi(string parentAssetId, string assetId)
        {
            // Goes through the system asset wrapper with the service key; the parent id comes
            // first in this signature.
            return _systemAssetApi.GetAssetDetailServiceResponseSystemApi(parentAssetId, assetId, _authKeyProvider.provideServiceAuthKey());
        }

        /// <summary>
        /// Creates folder
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <returns>The response of create folder request</returns>
        /// <param name="folderInfo">Folder info object (id, name, and parentId)</param>
        public CreateFolderResponse CreateFolder(FolderInfo folderInfo)
        {
            return assetServiceApi.CreateFolder(folderInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Delete an asset
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <returns>The response of delete asset request</returns>
        /// <param name="assetId">The id of the asset</param>
        public AssetDeleteResponse DeleteAsset(string assetId)
        {
            return assetServiceApi.DeleteAsset(assetId, _authKeyProvider.provideUserAuthKey());
        }
        
        /// <summary>
        /// list paginated asset
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <returns>List paginated response</returns>
        /// <param name="folderAssetId">The id of folder</param>
        /// <param name="lastEvaluatedKey">lastEvaluatedKey</param>
        /// <param name="orderBy">orderBy</param>
        /// <param name="limit">limit</param>
        public PaginatedAssetResponse ListPaginatedAssets(string folderAssetId, string lastEvaluatedKey, string orderBy, int limit)
        {
            // Delegates with no type filter and ascending order; the string cast picks the
            // single-type overload, since a bare null would be ambiguous with the list overload.
            return ListPaginatedAssets(folderAssetId, lastEvaluatedKey, (string) null, orderBy, limit, false);
        }

        /// <summary>
        /// list paginated asset
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <returns>List paginated response</returns>
        /// <param name="folderAssetId">The id of folder</param>
        /// <param name="lastEvaluatedKey">lastEvaluatedKey</param>
        /// <param name="type">type</param>
        /// <param name="orderBy">orderBy</param>
        /// <param name="limit">limit</param>
        public PaginatedAssetResponse ListPaginatedAssets(string folderAssetId, string lastEvaluatedKey, string type, string orderBy, int limit)
        {
            // Same as the overload above but keeps the given type; order defaults to ascending.
            return ListPaginatedAssets(folderAssetId, lastEvaluatedKey, type, orderBy, limit, false);
        }

        /// <summary>
        /// Retrieve paginated collection of asset details.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="folderAssetId">The asset id of the folder to return the asset of. </param>
        /// <param name="lastEvaluatedKey">last evaluated key</param>
        /// <param name="type">Limit the result set to only include files of certain type. (optional)</param>
        /// <param name="orderBy">orderBy</param>
        /// <param name="limit">Constrain number of elements returned. (optional, default to 10)</param>
        /// <param name="descending">Limit the result set to only include files of certain type. (optional)</param>
        /// <returns>List of assets that are in the specified folder</returns>
        public PaginatedAssetResponse ListPaginatedAssets(string folderAssetId, string lastEvaluatedKey, string type, string orderBy, int limit, bool descending)
        {
            // Passes the single type with a null type list, so the public overloads never set both
            // filters.
            return ListPaginatedAssetsHelper(folderAssetId, lastEvaluatedKey, type, null, orderBy, limit, descending);
        }

        /// <summary>
        /// Retrieve paginated collection of asset details.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="folderAssetId">The asset id of the folder to return the asset of. </param>
        /// <param name="lastEvaluatedKey">last evaluated key</param>
        /// <param name="types">Limit the result set to only include files of certain type. (optional)</param>
        /// <param name="orderBy">orderBy</param>
        /// <param name="limit">Constrain number of elements returned. (optional, default to 10)</param>
        /// <param name="descending">Limit the result set to only include files of certain type. (optional)</param>
        /// <returns>List of assets that are in the specified folder</returns>
        public PaginatedAssetResponse ListPaginatedAssets(string folderAssetId, string lastEvaluatedKey, List<string> types, string orderBy, int limit, bool descending)
        {
            // Passes a null single type with the type list; the helper forwards both fields as
            // given.
            return ListPaginatedAssetsHelper(folderAssetId, lastEvaluatedKey, null, types, orderBy, limit, descending);
        }

        /// <summary>
        /// Retrieve paginated collection of asset details.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="folderAssetId">The asset id of the folder to return the asset of. </param>
        /// <param name="lastEvaluatedKey">Last evaluated Key</param>
        /// <param name="type">Limit the result set to only include files of certain type. (optional)</param>
        /// <param name="types">Limit the result set to only include files of a collection of certain types. (optional)</param>
        /// <param name="orderBy">Method used to order entities returned.   Date created. (optional)</param>
        /// <param name="limit">Constrain number of elements returned. (optional, default to 10)</param>
        /// <param name="descending">Limit the result set to only include files of certain type. (optional)</param>
        /// <returns>List of assets that are in the specified folder</returns>
        public PaginatedAssetResponse ListPaginatedAssetsHelper(string folderAssetId, string lastEvaluatedKey, string type, List<string> types, string orderBy, int limit, bool descending)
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

            // Unlike the async client, this helper is public, so callers may set both the single
            // type and the type list in one request.
            return assetServiceApi.ListPaginated(paginatedAssetRequestInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get the signed upload URL
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="uploadFileInfo">The file to upload <see cref="UploadFileInfo"/></param>
        /// <returns>A string URL that points to where to upload the file to</returns>
        public UploadResponse GetSecureUploadUrl(UploadFileInfo uploadFileInfo)
        {
            return fileServiceApi.GetSecureUploadUrl(uploadFileInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Notifies that we have completed an upload
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="signedUploadURL">The url to completed the upload</param>
        public void UploadComplete(string signedUploadURL)
        {
            fileServiceApi.UploadComplete(signedUploadURL, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Downloads an asset. Does not support downloading to a directory. Supports larger file sizes.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">id of the asset to download</param>
        /// <param name="pathToDownloadTo">path where you want it downloaded with full filename</param>
        public void DownloadAssetToLocalFile(string assetId, string pathToDownloadTo)
        {
            // The URL request runs first and throws before any file is created if it fails.
            DirectDownloadResponse resp = fileServiceApi.RequestDirectDownload(assetId, _authKeyProvider.provideUserAuthKey());

            // The presigned URL is fetched without the auth key header, so a plain WebClient is
            // enough; disposing it releases the connection after the file is written.
            using (var client = new WebClient())
            {
                // Blocks until the whole body is written to the given path, which must name a file
                // and not a directory; an existing file there is overwritten.
                client.DownloadFile(new System.Uri(resp.PresignedUrl), pathToDownloadTo);
            }
        }

        /// <summary>
        /// Get the download URL of an asset of a specific version
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">The asset</param>
        /// <param name="assetVersion">The version of the asset</param>
        /// <returns>A string URL that points to where to download the file from</returns>
        public DirectDownloadResponse GetDownloadUrl(string assetId, long assetVersion)
        {
            return fileServiceApi.GetDownloadUrl(assetId, assetVersion, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Gets a signed upload URL for the specified asset and version
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="versionedUploadFileInfo">The file the upload</param>
        /// <returns>A string URL that points to where to upload the file to</returns>
        public UploadResponse GetVersionedUploadUrl(VersionedUploadFileInfo versionedUploadFileInfo)
        {
            return fileServiceApi.GetVersionedUploadUrl(versionedUploadFileInfo, _authKeyProvider.provideUserAuthKey());
        }


        /// <summary>
        /// Get the presigned url to upload the first part of the versionedFile and the unique token for this upload.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="initiateVersionedMultipartUploadRequest">contains parentAssetId, assetId, originalFilename, metadata</param>
        /// <returns>uploadId, presignedUploadUrl, singlePartSizeHint</returns>
        public VersionedMultipartUploadResponse InitiateVersionedMultipartUpload(InitiateVersionedMultipartUploadRequest initiateVersionedMultipartUploadRequest)
        {
            return fileServiceApi.InitiateVersionedMultipartUpload(initiateVersionedMultipartUploadRequest, _authKeyProvider.provideUserAuthKey());
        }


        /// <summary>
        /// Get the signed donwload URL
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">The asset to download</param>
        /// <returns>A string URL that points to where to download from</returns>
        public DirectDownloadResponse RequestDirectDownload(string assetId)
        {
            return fileServiceApi.RequestDirectDownload(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Notifies that we have completed an upload
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="uploadCompleteInfo">The upload complete information</param>
        /// <returns>Returns a response object that indicates the success of the request</returns>
        public UploadCompleteResponse UploadComplete(UploadCompleteInfo uploadCompleteInfo)
        {
            // Maps to the numbered service method; the URL overload above returns nothing, while
            // this one returns the service response.
            return fileServiceApi.UploadComplete_1(uploadCompleteInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Creates a project
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="createProjectInfo">The define view of the project that is being created</param>
        /// <returns>The response of project created</returns>
        public ProjectInfo CreateProject(CreateProjectInfo createProjectInfo)
        {
            return projectServiceApi.CreateProject(createProjectInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Locks the asset and updates the asset status
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">The asset id of the project to lock</param>
        public void LockAsset(string assetId)
        {
            projectServiceApi.LockAsset(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Releases the asset and updates the asset status
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">The asset id of the project to release</param>
        public void ReleaseAsset(string assetId)
        {
            projectServiceApi.ReleaseAsset(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Sets the asset with updated size
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">The asset which has to be update with size</param>
        /// <param name="size">The number of bytes for the asset</param>
        public void SetSize(string assetId, long size)
        {
            projectServiceApi.SetSize(assetId, size, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get the status of the project
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">The asset to check the status of</param>
        /// <returns>The response of project status</returns>
        public ProjectStatusResponse GetProjectStatus(string assetId)
        {
            return projectServiceApi.GetProjectStatus(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Gets the permission for the users with the project
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">The to get the permission of</param>
        /// <returns>The response of project permissions</returns>
        public ProjectPermissionsResponse GetProjectPermission(string assetId)
        {
            return projectServiceApi.GetProjectPermission(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Gets the usage of the authorized user
        /// </summary>
        /// <returns>The response of user quota info</returns>
        public UserQuotaInfo GetUsage()
        {
            return userQuotaApi.GetUsage(_authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Gets the asset details infos
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">Collection of asset ids in a list that needs to be fetched</param>
        /// <returns>The response of asset details</returns>
        public AssetDetailInfos GetAssetDetailInfos(List<string> assetId)
        {
            return assetServiceApi.GetAssetDetailInfos(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Modify the attributes of the asset with the new given values
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">The assetId that has to be updated with modified key value pair</param>
        /// <param name="assetModifyMap">Map of key value pair that has be updated to the asset</param>
        /// <returns>The response of asset modify</returns>
        public AssetInfo ModifyAsset(String assetId, Dictionary<string, Object> assetModifyMap)
        {
            return assetServiceApi.ModifyAsset(assetId, assetModifyMap, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Initiates multipart upload
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="initiateMultipartUploadInfo">The initiate multipart upload info that has to be initiated</param>
        /// <returns>The response of multipart upload initiate</returns>
        public InitiateMultipartUploadResponse InitiateMultipartUpload(InitiateMultipartUploadInfo initiateMultipartUploadInfo)
        {
            return fileServiceApi.InitiateMultipartUpload(initiateMultipartUploadInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Completes multipart upload
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="uploadId">The id of the upload</param>
        /// <param name="completeMultipartUploadInfo">The complete multipart upload info that has to be completed</param>
        /// <returns>The response of multipart upload completed</returns>
        public CompleteMultipartUploadResponse CompleteMultipartUpload(string uploadId, CompleteMultipartUploadInfo completeMultipartUploadInfo)
        {
            return fileServiceApi.CompleteMultipartUpload(uploadId, completeMultipartUploadInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get the root of folder of the authorized user
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <returns>The response with the asset details</returns>
        public RootAssetResponse ListRootFolders()
        {
            return assetServiceApi.ListRootFolders(_authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get all the assets in root folder of the authorized user
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <returns>The response with the asset details</returns>
        public AssetResponse ListAssetsInRootFolder()
        {
            return assetServiceApi.ListAssetsInRootFolder(_authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get all the assets in the specific folder of the authorized user
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="folderId">The folder id that need to lookup in to get all assets</param>
        /// <returns>The response with the asset details</returns>
        public AssetResponse ListAssetsInFolder(string folderId)
        {
            return assetServiceApi.ListAssetsInFolder(folderId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get Temporary link key for the asset
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="createAppLinkRequestInfo">Request info to get create temporary link key</param>
        /// <returns>The response with the asset details</returns>
        public CreateAppLinkResponseInfo CreateAppLink(CreateAppLinkRequestInfo createAppLinkRequestInfo)
        {
            return assetServiceApi.CreateAppLink(createAppLinkRequestInfo, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Gets the usage of the group
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="groupId">The id of the group to get the usage</param>
        /// <returns>The response of group quota info</returns>
        public UserQuotaInfo GetGroupUsage(string groupId)
        {
            return userQuotaApi.GetGroupUsage(groupId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// gets assets versions
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="assetId">The asset id of the asset</param>
        /// <returns>The response of list of asset versions</returns>
        public AssetVersionsResponse GetAssetVersions(string assetId)
        {
            return assetServiceApi.GetAssetVersions(assetId, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Get the document library data for a user
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ApiException">Thrown when fails to make API call</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.InvalidRequestException">Thrown when the request is not valid</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.ForbiddenException">Thrown when the request is forbidden</exception>
        /// <exception cref="SYSADEX.SDK.Core.Exception.NotFoundException">Thrown when the requested resource cannot be found</exception>
        /// <param name="principalId">The principal id of user to retrieve document library data for</param>
        /// <returns>Response with asset info and quota info.</returns>
        public DocumentLibraryResponse GetDocumentLibrary(string principalId)
        {
            // Uses the service key, so the principal id names whose library is read rather than
            // the caller's own key.
            return assetServiceApi.GetDocumentLibrary(principalId, _authKeyProvider.provideServiceAuthKey());
        }

        #region Asset JS

        /// <summary>
        /// Get an asset tree that includes all root folders.
        /// </summary>
        public AssetTreeNode GetAssetTree(List<string> types)
        {
            // This overload, with no asset id, goes to the javascript wrapper, while the overload
            // with an asset id goes to the asset wrapper.
            return _assetJavascriptApi.GetAssetTree(types, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Gets an asset tree rooted at the asset with the given assetId
        /// </summary>
        public AssetTreeNode GetAssetTree(string assetId, List<string> types)
        {
            // A different wrapper from the one used by the overload without an asset id.
            return _assetApi.GetAssetTree(assetId, types, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Share an asset with a user
        /// </summary>
        public void ShareWithUser(string assetId, string shareWith)
        {
            // The user to share with is passed through as given; the user key identifies who
            // grants access.
            _assetJavascriptApi.ShareWithUser(assetId, shareWith, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Remove access to an asset for a user
        /// </summary>
        public void UnshareWithUser(string assetId, string shareWith)
        {
            _assetJavascriptApi.UnshareWithUser(assetId, shareWith, _authKeyProvider.provideUserAuthKey());
        }

        /// <summary>
        /// Retrieve list of parent assets from given asset Id to the root node
        /// </summary>
        /// <returns>List of breadcrumbs</returns>
        public List<Breadcrumb> GetPathToRoot(string assetId)
        {
            return _assetJavascriptApi.GetPathToRoot(assetId, _authKeyProvider.provideUserAuthKey());
        }
        #endregion
    }
}

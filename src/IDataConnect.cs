using System;
using System.Collections.Generic;
using SYSADEX.SDK.Core.Auth;
using SYSADEX.SDK.DataConnect.Api;
using SYSADEX.SDK.DataConnect.Model;

namespace SYSADEX.SDK.DataConnect
{
    /// <summary>
    /// Contract for the service's asset operations. Unlike the Api classes, none of its members
    /// take an auth key, so an implementation has to supply its own credentials. A few signatures
    /// differ from the Api classes they resemble: SetSize takes a non-nullable long here, and
    /// GetAssetDetailServiceResponse takes assetId first, while
    /// GetAssetDetailServiceResponseSystemApi takes parentAssetId first. Arguments must follow each
    /// member's own order. ListPaginatedAssets has four overloads that add type, descending, or a
    /// list of types. lastEvaluatedKey is the cursor from the previous page. UploadComplete has a
    /// string overload and an UploadCompleteInfo overload. By its own description, it should be
    /// called only after the file has been uploaded to the URL that the upload call returned.
    /// </summary>
    public interface IDataConnect
    {
        /// <summary>
        /// Sets Persistent Metadata Sets the metadata for a particular asset id. This replaces all the existing metadata.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">ID of asset for which the metadata will be set</param>
        /// <param name="assetVersion">The version of asset for which metadata will be set</param>
        /// <param name="metadata">Dictionary type key->value data to be set on the asset. Key should not contain '.' or '$' as it is reserved for mongodb collections. This field is required</param>
        void SetMetadata(string assetId, long? assetVersion, Dictionary<string, object> metadata);

        /// <summary>
        /// Sets Parser Metadata This API is a Data Conversion service , it helps to set the parser metadata for the asset. Only for system use.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">ID of asset for which the metadata will be set</param>
        /// <param name="assetVersion">The version of asset for which metadata will be set</param>
        /// <param name="metadata">Dictionary type key->value data to be set on the asset</param>
        void SetParserMetadata(string assetId, long? assetVersion, Dictionary<string, object> metadata);

        /// <summary>
        /// Gets the requested asset detail. This api computes and returns the latest (most recent) autodesk view status for all associated derivatives
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">ID of asset</param>
        /// <param name="parentAssetId">PARENT_ASSET_ID of the file</param>
        /// <returns>AssetDetailServiceResponse</returns>
        AssetDetailServiceResponse GetAssetDetailServiceResponse(string assetId, string parentAssetId);

        /// <summary>
        /// Gets the requested asset detail. This api computes and returns the latest (most recent) autodesk view status for all associated derivatives
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="parentAssetId">PARENT_ASSET_ID of the file</param>
        /// <param name="assetId">ASSET_ID of the file</param>
        /// <returns>AssetDetailServiceResponse</returns>
        AssetDetailServiceResponse GetAssetDetailServiceResponseSystemApi(string parentAssetId, string assetId);

        /// <summary>
        /// Creates a folder Creates a folder asset.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="folderInfo">Provide data for folder creation.</param>
        /// <returns>CreateFolderResponse</returns>
        CreateFolderResponse CreateFolder(FolderInfo folderInfo);

        /// <summary>
        /// Delete an asset. Archives an asset.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The Asset ID.</param>
        /// <returns>AssetDeleteResponse</returns>
        AssetDeleteResponse DeleteAsset(string assetId);

        /// <summary>
        /// List assets with pagination Returns multiple assets in a list with pagination limited to 20 items per page (unless a different limit is given). Accessible for 'service' users only. 
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="folderAssetId">Folder ID. The supported values are comma separate asset ids and &#x60;root&#x60;</param>
        /// <param name="orderBy">Defines the order of sorting is asc/desc as defined in dmsvc_1.3.26. Default is &#x60;modificationtime&#x60; </param>
        /// <param name="limit">The maximum number of assets to be returned in the list.</param>
        /// <returns>PaginatedAssetResponse</returns>
        PaginatedAssetResponse ListPaginatedAssets(string folderAssetId, string lastEvaluatedKey, string orderBy, int limit);

        /// <summary>
        /// List assets with pagination Returns multiple assets in a list with pagination limited to 20 items per page (unless a different limit is given). Accessible for 'service' users only. 
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="folderAssetId">Folder ID. The supported values are comma separate asset ids and &#x60;root&#x60;</param>
        /// <param name="type">Asset type by which the folder assets should be filtered. Supports wildcard.</param>
        /// <param name="orderBy">Defines the order of sorting is asc/desc as defined in dmsvc_1.3.26. Default is &#x60;modificationtime&#x60; </param>
        /// <param name="limit">The maximum number of assets to be returned in the list.</param>
        /// <returns>PaginatedAssetResponse</returns>
        PaginatedAssetResponse ListPaginatedAssets(string folderAssetId, string lastEvaluatedKey, string type, string orderBy, int limit);

        /// <summary>
        /// List assets with pagination Returns multiple assets in a list with pagination limited to 20 items per page (unless a different limit is given). Accessible for 'service' users only. 
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="folderAssetId">Folder ID. The supported values are comma separate asset ids and &#x60;root&#x60;</param>
        /// <param name="type">Asset type by which the folder assets should be filtered. Supports wildcard.</param>
        /// <param name="orderBy">Defines the order of sorting is asc/desc as defined in dmsvc_1.3.26. Default is &#x60;modificationtime&#x60; </param>
        /// <param name="limit">The maximum number of assets to be returned in the list.</param>
        /// <param name="descending">Sorts the assettype</param>
        /// <returns>PaginatedAssetResponse</returns>
        PaginatedAssetResponse ListPaginatedAssets(string folderAssetId, string lastEvaluatedKey, string type, string orderBy, int limit, bool descending);

        /// <summary>
        /// List assets with pagination Returns multiple assets in a list with pagination limited to 20 items per page (unless a different limit is given). Accessible for 'service' users only. 
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="folderAssetId">Folder ID. The supported values are comma separate asset ids and &#x60;root&#x60;</param>
        /// <param name="types">Types by which we want to filter</param>
        /// <param name="orderBy">Defines the order of sorting is asc/desc as defined in dmsvc_1.3.26. Default is &#x60;modificationtime&#x60; </param>
        /// <param name="limit">The maximum number of assets to be returned in the list.</param>
        /// <param name="descending">Sorts the assettype</param>
        /// <returns>PaginatedAssetResponse</returns>
        PaginatedAssetResponse ListPaginatedAssets(string folderAssetId, string lastEvaluatedKey, List<string> types, string orderBy, int limit, bool descending);

        /// <summary>
        /// Create an upload URL Gets a secure upload URL for the latest version(Only when the parameter uploadURLType is not set or set to S3) or creates a new version(Only when the parameter uploadURLType is set to S3Version) of a specified file asset and updates the file asset name property to filename in request body if provided. Size of the file should be set using the returned upload URL.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="uploadFileInfo">Provide file upload information.</param>
        /// <returns>UploadResponse</returns>
        UploadResponse GetSecureUploadUrl(UploadFileInfo uploadFileInfo);

        /// <summary>
        /// Finalize Upload Return a 200 OK response once the file has be uploaded for verification. This call should be made after the file upload in done to the URL provided in the /upload endpoint.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="signedUploadURL">The signed url generated by upload endpoint.</param>
        void UploadComplete(string signedUploadURL);

        /// <summary>
        /// Download file to local Downloads file system at the given path
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The Asset ID.</param>
        /// <param name="pathToDownloadTo">The local path to download to.</param>
        void DownloadAssetToLocalFile(string assetId, string pathToDownloadTo);


        /// <summary>
        /// Get temporary url to download content Creates a temporary url which can be used to download content.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The Asset ID.</param>
        /// <param name="assetVersion">The version of the asset.</param>
        /// <returns>DirectDownloadResponse</returns>
        DirectDownloadResponse GetDownloadUrl(string assetId, long assetVersion);

        /// <summary>
        /// Create a versioned upload URL Creates a new version and returns an upload URL associated to the newly created version. 
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="versionedUploadFileInfo">Provide file upload information.</param>
        /// <returns>UploadResponse</returns>
        UploadResponse GetVersionedUploadUrl(VersionedUploadFileInfo versionedUploadFileInfo);

        /// <summary>
        /// Initiate versioned multipart upload Begin the versioned multipart upload process starting new versions and generating an uploadId
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="initiateVersionedMultipartUploadRequest">Multi part upload file info</param>
        /// <returns>VersionedMultipartUploadResponse</returns>
        VersionedMultipartUploadResponse InitiateVersionedMultipartUpload(InitiateVersionedMultipartUploadRequest initiateVersionedMultipartUploadRequest);

        /// <summary>
        /// Create a download URL Gets a url for temporary download of the specified file asset.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The Asset ID.</param>
        /// <returns>DirectDownloadResponse</returns>
        DirectDownloadResponse RequestDirectDownload(string assetId);

        /// <summary>
        /// Finalize Upload Return a 200 OK response once the file has be uploaded for verification. This call should be made after the file upload in done to the URL provided in the /upload endpoint.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="uploadCompleteInfo">Provide upload information.</param>
        /// <returns>UploadCompleteResponse</returns>
        UploadCompleteResponse UploadComplete(UploadCompleteInfo uploadCompleteInfo);


        /// <summary>
        /// Create a new Project Creates a new project.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="createProjectInfo">Provide project creation information.</param>
        /// <returns>ProjectInfo</returns>
        ProjectInfo CreateProject(CreateProjectInfo createProjectInfo);

        /// <summary>
        /// Lock a Project Sets the project in a locked state.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project you wish to lock</param>
        void LockAsset(string assetId);

        /// <summary>
        /// Release a Project Sets the project in a unlocked state.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project you wish to release</param>
        void ReleaseAsset(string assetId);

        /// <summary>
        /// Sets the size of the project
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project</param>
        /// <param name="size">The size of the project in total bytes</param>
        void SetSize(string assetId, long size);

        /// <summary>
        /// Get Project Status Gets the status and lock info for the specified project.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project</param>
        /// <returns>ProjectStatusResponse</returns>
        ProjectStatusResponse GetProjectStatus(string assetId);

        /// <summary>
        /// Get Project Permission Gets the permission for the specified project.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project</param>
        /// <returns>ProjectPermissionsResponse</returns>
        ProjectPermissionsResponse GetProjectPermission(string assetId);

        /// <summary>
        /// Get Usage Returns the quota information and lists the storage usage by each group for the requested user.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <returns>UserQuotaInfo</returns>
        UserQuotaInfo GetUsage();

        /// <summary>
        /// Get Detail Information Returns detail for the specified assets.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset Id.</param>
        /// <returns>AssetDetailInfos</returns>
        AssetDetailInfos GetAssetDetailInfos(List<string> assetId);

        /// <summary>
        /// Modify an asset Updates the specified asset. Only asset name and visibility can be modified. File assets asset name can&#39;t be modified to a file name with different file extension. To modify file name extension \&quot;type\&quot; property should be modified along with \&quot;name\&quot;.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The Asset ID.</param>
        /// <param name="assetModifyDictionary">The dictionary of &lt;key, value&gt; pairs to be modified</param>
        /// <returns>AssetInfo</returns>
        AssetInfo ModifyAsset(string assetId, Dictionary<string, object> assetModifyDictionary);

        /// <summary>
        /// Initiate multipart upload Begin the multipart upload process and generate an uploadId
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="initiateMultipartUploadInfo">Multi part upload file info</param>
        /// <returns>InitiateMultipartUploadResponse</returns>
        InitiateMultipartUploadResponse InitiateMultipartUpload(InitiateMultipartUploadInfo initiateMultipartUploadInfo);

        /// <summary>
        /// Complete multipart upload End the multipart upload process and perform an upload operation on the asset
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="completeMultipartUploadInfo">Multi part upload responses</param>
        /// <returns>CompleteMultipartUploadResponse</returns>
        CompleteMultipartUploadResponse CompleteMultipartUpload(string uploadId, CompleteMultipartUploadInfo completeMultipartUploadInfo);

        /// <summary>
        /// List the root folders Returns a list of root folders for the given user.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <returns>RootAssetResponse</returns>
        RootAssetResponse ListRootFolders();

        /// <summary>
        /// List assets in the root folder Returns multiple assets in the root folder.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <returns>AssetResponse</returns>
        AssetResponse ListAssetsInRootFolder();

        /// <summary>
        /// List assets in a folder Returns multiple assets in the requested folder.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="folderId">Folder id of the folder</param>
        /// <returns>AssetResponse</returns>
        AssetResponse ListAssetsInFolder(string folderId);

        /// <summary>
        /// Create an app link Creates an app link with the required action, app template and target assets.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="createAppLinkRequestInfo">Provide information about the app link.</param>
        /// <returns>CreateAppLinkResponseInfo</returns>
        CreateAppLinkResponseInfo CreateAppLink(CreateAppLinkRequestInfo createAppLinkRequestInfo);

        /// <summary>
        /// Get group usage Returns the quota related information and the usage taken by each group.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="groupId">Asset Id of Group Membership Asset.</param>
        /// <returns>UserQuotaInfo</returns>
        UserQuotaInfo GetGroupUsage(string groupId);

        /// <summary>
        /// List all versions for an asset Returns all versions for the requested asset id.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The Asset ID.</param>
        /// <returns>AssetVersionsResponse</returns>
        AssetVersionsResponse GetAssetVersions(string assetId);

        /// <summary>
        /// Get document library Returns the document library asset associated with the requested principal
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="principalId">Can be User Id or Nextbus Id of a user</param>
        /// <returns>DocumentLibraryResponse</returns>
        DocumentLibraryResponse GetDocumentLibrary(string principalId);

        /// <summary>
        /// Get an asset tree
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="types">Type of child assets to return.</param>
        /// <returns>AssetTreeNode</returns>
        AssetTreeNode GetAssetTree(List<string> types);

        /// <summary>
        /// Get an asset tree
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Root asset id of the tree.</param>
        /// <param name="types">Type of child assets to return.</param>
        /// <returns>AssetTreeNode</returns>
        AssetTreeNode GetAssetTree(string assetId, List<string> types);

        /// <summary>
        /// Shares an asset with the user Shares an asset with the user
        /// </summary>
        /// <param name="assetId">The AssetId to be shared</param>
        /// <param name="shareWith">The User Id with whom to share with</param>
        void ShareWithUser(string assetId, string shareWith);

        /// <summary>
        /// Unshares an asset with the user Unshares an asset with the user
        /// </summary>
        /// <param name="assetId">The AssetId to be Unshared</param>
        /// <param name="shareWith">The User Id with whom to Unshare</param>
        void UnshareWithUser(string assetId, string shareWith);

        /// <summary>
        /// Get path to root
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">The Asset ID.</param>
        /// <returns>List of Breadcrumb</returns>
        List<Breadcrumb> GetPathToRoot(string assetId);
    }
}

using System.Net.Http;
using System.Threading.Tasks;
using SYSADEX.SDK.DataConnect.Model;
using System.Collections.Generic;

namespace SYSADEX.SDK.DataConnect
{
    public interface IDataConnectAsync
    {
        /// <summary>
        /// Set Asset Metadata
        /// </summary>
        /// <param name="assetId">The asset you want to set metadata for</param>
        /// <param name="assetVersion">
        /// The asset version you want to set metadata for
        /// if you dont supply a version it will use latest version
        /// </param>
        /// <param name="metadata">The metadata you want to set</param>
        /// <returns>Task</returns>
        Task SetMetadataAsync(string assetId, long? assetVersion, Dictionary<string, object> metadata);

        /// <summary>
        /// Set Parser Metadata
        /// </summary>
        /// <param name="assetId">The asset you want to set parser metadata for</param>
        /// <param name="assetVersion">The asset version you want to set parser metadata for</param>
        /// <param name="metadata">The parser metadata you want to set</param>
        /// <returns>Task</returns>
        Task SetParserMetadataAsync(string assetId, long? assetVersion, Dictionary<string, object> metadata);

        /// <summary>
        /// Gets the service response for the specifed folder and asset id
        /// If hasChildren is true you can then call List Paginated Assets Async
        /// </summary>
        /// <param name="assetId">The asset Id for the child folder of the path</param>
        /// <param name="parentAssetId">The parent asset id for the child folder of the path</param>
        /// <returns>Asset Detail Service Response</returns>
        Task<AssetDetailServiceResponse> GetAssetDetailServiceResponseAsync(string assetId, string parentAssetId);

        /// <summary>
        /// Gets the service response for the specifed asset and parent asset id
        /// Works the same as GetAssetDetailServiceResponseAsync, but does not use an auth token (and therefore does not generate an internal API Call)
        /// </summary>
        /// <param name="assetId">The asset Id of interest</param>
        /// <param name="parentAssetId">The parent asset id for the child folder of the path</param>
        /// <returns>Asset Detail Service Response</returns>
        Task<AssetDetailServiceResponse> GetAssetDetailServiceResponseSystemApiAsync(string parentAssetId, string assetId);

        /// <summary>
        /// Creates AWS Batch Folder
        /// </summary>
        /// <param name="folderInfo">The batch folder info to create</param>
        /// <returns>Create Folder Response</returns>
        Task<CreateFolderResponse> CreateFolderAsync(FolderInfo folderInfo);

        /// <summary>
        /// Deletes Asset if there are no children
        /// </summary>
        /// <param name="assetId">The asset Id for the asset to delete</param>
        /// <returns>The Delete Asset Response</returns>
        Task<AssetDeleteResponse> DeleteAssetAsync(string assetId);

        /// <summary>
        /// Lists Paginated assets
        /// </summary>
        /// <param name="folderAssetId">The root asset id of the folder you want children for</param>
        /// <param name="lastEvaluatedKey">
        /// Last Evaluated key for setting start of
        /// sub paging set this from the previous call
        /// Empty string or null for the first set
        /// </param>
        /// <param name="orderBy">Order bye options filename,lastUpdatedUtc,uploadDateUtc</param>
        /// <param name="limit">
        /// Number of increments of the page
        /// Currently dynamodb has a limit of 10,000 chars for max
        /// returned return 
        /// </param>
        /// <returns>Paginated Asset Response</returns>
        Task<PaginatedAssetResponse> ListPaginatedAssetsAsync(string folderAssetId, string lastEvaluatedKey, string orderBy, int limit);

        /// <summary>
        /// Lists Paginated assets
        /// </summary>
        /// <param name="folderAssetId">The root asset id of the folder you want children for</param>
        /// <param name="lastEvaluatedKey">
        /// Last Evaluated key for setting start of
        /// sub paging set this from the previous call
        /// Empty string or null for the first set
        /// </param>
        /// <param name="type">Optional type string</param>
        /// <param name="orderBy">Order bye options filename,lastUpdatedUtc,uploadDateUtc</param>
        /// <param name="limit">
        /// Number of increments of the page
        /// Currently dynamodb has a limit of 10,000 chars for max
        /// returned return 
        /// </param>
        /// <returns>Paginated Asset Response</returns>
        Task<PaginatedAssetResponse> ListPaginatedAssetsAsync(string folderAssetId, string lastEvaluatedKey, string type, string orderBy, int limit);

        /// <summary>
        /// Lists Paginated assets
        /// </summary>
        /// <param name="folderAssetId">The root asset id of the folder you want children for</param>
        /// <param name="lastEvaluatedKey">
        /// Last Evaluated key for setting start of
        /// sub paging set this from the previous call
        /// Empty string or null for the first set
        /// </param>
        /// <param name="type">Optional type string</param>
        /// <param name="orderBy">Order bye options name,nameCaseInsensitive,lastUpdatedUtc,uploadDateUtc</param>
        /// <param name="limit">
        /// Number of increments of the page
        /// Currently dynamodb has a limit of 10,000 chars for max
        /// returned return 
        /// </param>
        /// <param name="descending">End result will be ordered descending</param>
        /// <returns>Paginated Asset Response</returns>
        Task<PaginatedAssetResponse> ListPaginatedAssetsAsync(string folderAssetId, string lastEvaluatedKey, string type, string orderBy, int limit, bool descending);

        /// <summary>
        /// Lists Paginated assets
        /// </summary>
        /// <param name="folderAssetId">The root asset id of the folder you want children for</param>
        /// <param name="lastEvaluatedKey">
        /// Last Evaluated key for setting start of
        /// sub paging set this from the previous call
        /// Empty string or null for the first set
        /// </param>
        /// <param name="types">Optional type list</param>
        /// <param name="orderBy">Order bye options name,nameCaseInsensitive,lastUpdatedUtc,uploadDateUtc</param>
        /// <param name="limit">
        /// Number of increments of the page
        /// Currently dynamodb has a limit of 10,000 chars for max
        /// returned return 
        /// </param>
        /// <param name="descending">End result will be ordered descending</param>
        /// <returns>Paginated Asset Response</returns>
        Task<PaginatedAssetResponse> ListPaginatedAssetsAsync(string folderAssetId, string lastEvaluatedKey, List<string> types, string orderBy, int limit, bool descending);

        /// <summary>
        /// Retrieves the signed AWS url with credentials needed for direct upload
        /// </summary>
        /// <param name="uploadFileInfo">The upload info</param>
        /// <returns>Upload Response</returns>
        Task<UploadResponse> GetSecureUploadUrlAsync(UploadFileInfo uploadFileInfo);

        /// <summary>
        /// Complete Direct Client Upload
        /// </summary>
        /// <param name="signedUploadURL">The signed AWS url</param>
        /// <returns>Task</returns>
        Task UploadCompleteAsync(string signedUploadURL);

        /// <summary>
        /// Downloads the asset to file path
        /// </summary>
        /// <param name="assetId">The asset id to download</param>
        /// <param name="pathToDownloadTo">The local file path you want to download the asset to</param>
        /// <returns>Task</returns>
        Task DownloadAssetToLocalFileAsync(string assetId, string pathToDownloadTo);

        /// <summary>
        /// Requests Download Token
        /// No Download counts against quota at this stage
        /// </summary>
        /// <param name="assetId">The asset id to download</param>
        /// <param name="assetVersion">The version number of the asset. To find out get the asset details for the specific asset/version pair </param>
        Task<DirectDownloadResponse> GetDownloadUrlAsync(string assetId, long assetVersion);

        /// <summary>
        /// Retrieves the signed AWS url with credentials needed for versioned direct upload
        /// </summary>
        Task<UploadResponse> GetVersionedUploadUrlAsync(VersionedUploadFileInfo versionedUploadFileInfo);

        /// <summary>
        /// Requests an upload
        /// Only useful for client side upload via javascript
        /// </summary>
        /// <param name="initiateVersionedMultipartUploadRequest">upload request values.</param>
        Task<VersionedMultipartUploadResponse> InitiateVersionedMultipartUploadAsync(InitiateVersionedMultipartUploadRequest initiateVersionedMultipartUploadRequest);

        /// <summary>
        /// Requests Download Token
        /// No Download counts against quota at this stage
        /// </summary>
        /// <param name="assetId">The asset id to download</param>
        /// <returns>Direct Download Response</returns>
        Task<DirectDownloadResponse> RequestDirectDownloadAsync(string assetId);

        /// <summary>
        /// Complete Client Multipart Upload
        /// </summary>
        /// <param name="uploadCompleteInfo">Complete Upload Info</param>
        /// <returns>Upload Complete Response</returns>
        Task<UploadCompleteResponse> UploadCompleteAsync(UploadCompleteInfo uploadCompleteInfo);

        /// <summary>
        /// Creates AWS Project Folder
        /// </summary>
        /// <param name="createProjectInfo">The projecy info to create</param>
        /// <returns>Create Project Response</returns>
        Task<ProjectInfo> CreateProjectAsync(CreateProjectInfo createProjectInfo);

        /// <summary>
        /// Locks Asset
        /// </summary>
        /// <param name="assetId">The asset id to lock</param>
        Task LockAssetAsync(string assetId);

        /// <summary>
        /// Releases Asset
        /// </summary>
        /// <param name="assetId">The asset id to release</param>
        Task ReleaseAssetAsync(string assetId);

        /// <summary>
        /// Sets asset size
        /// </summary>
        /// <param name="assetId">The asset id</param>
        /// <param name="size">The size to set</param>
        /// <returns>Task</returns>
        Task SetSizeAsync(string assetId, long size);

        /// <summary>
        /// Gets Project Status
        /// </summary>
        /// <param name="assetId">The asset id of the project</param>
        /// <returns>Project Status Response</returns>
        Task<ProjectStatusResponse> GetProjectStatusAsync(string assetId);

        /// <summary>
        /// Gets Project/Folder/Asset Permission
        /// </summary>
        /// <param name="assetId">The asset id</param>
        /// <returns>Project Permission Response</returns>
        Task<ProjectPermissionsResponse> GetProjectPermissionAsync(string assetId);

        /// <summary>
        /// Gets Users Data Connect Usage
        /// </summary>
        /// <returns>User Quota Info</returns>
        Task<UserQuotaInfo> GetUsageAsync();

        /// <summary>
        /// Gets Detail info for a asset list
        /// </summary>
        /// <param name="assetId">Asset id list</param>
        /// <returns>Asset Detail Infos</returns>
        Task<AssetDetailInfos> GetAssetDetailInfosAsync(List<string> assetId);

        /// <summary>
        /// Modifies specified asset
        /// </summary>
        /// <param name="assetId">The asset id</param>
        /// <param name="assetModifyDictionary">Dictionary with the type of key/value pair you want changing</param>
        Task<AssetInfo> ModifyAssetAsync(string assetId, Dictionary<string, object> assetModifyDictionary);

        /// <summary>
        /// Initiates a Multi-Part Client Multipart Upload
        /// </summary>
        /// <param name="initiateMultipartUploadInfo">The Upload Info</param>
        /// <returns>Upload Response</returns>
        Task<InitiateMultipartUploadResponse> InitiateMultipartUploadAsync(InitiateMultipartUploadInfo initiateMultipartUploadInfo);

        /// <summary>
        /// Completes Multipart Upload
        /// </summary>
        /// <param name="uploadId">The upload id returned from the Create Multipart Upload Request</param>
        /// <param name="completeMultipartUploadInfo">Complete Multipart Upload Info</param>
        /// <returns>Complete Multipart Upload Response</returns>
        Task<CompleteMultipartUploadResponse> CompleteMultipartUploadAsync(string uploadId, CompleteMultipartUploadInfo completeMultipartUploadInfo);

        /// <summary>
        /// List Root Folders
        /// </summary>
        /// <returns>Root Assets Response</returns>
        Task<RootAssetResponse> ListRootFoldersAsync();

        /// <summary>
        /// Lists Assets In the user's root folder
        /// </summary>
        /// <returns>Assets Response</returns>
        Task<AssetResponse> ListAssetsInRootFolderAsync();

        /// <summary>
        /// List Assets in a folder
        /// </summary>
        /// <param name="folderId">The folder id</param>
        /// <returns>Assets Response</returns>
        Task<AssetResponse> ListAssetsInFolderAsync(string folderId);

        /// <summary>
        /// Create App Link
        /// </summary>
        /// <param name="createAppLinkRequestInfo">Create App Link Request Info</param>
        /// <returns>Create App Link Response Info</returns>
        Task<CreateAppLinkResponseInfo> CreateAppLinkAsync(CreateAppLinkRequestInfo createAppLinkRequestInfo);

        /// <summary>
        /// Gets Group Data Connect Usage
        /// User has to belong to the group to get the usage for the group.
        /// </summary>
        /// <returns>User Quota Info</returns>
        Task<UserQuotaInfo> GetGroupUsageAsync(string groupId);
        
        /// <summary>
        /// Gets All Versions For Asset
        /// </summary>
        /// <param name="assetId">Asset id</param>
        /// <returns>Asset Versions</returns>
        Task<AssetVersionsResponse> GetAssetVersionsAsync(string assetId);

        /// <summary>
        /// Get the document library for the given principal
        /// This gets all the folders and assets that the principal has access to
        /// </summary>
        /// <param name="principalId">Principal Id</param>
        /// <returns>Document Library Response</returns>
        Task<DocumentLibraryResponse> GetDocumentLibraryAsync(string principalId);

        /// <summary>
        /// Get the asset tree for the given types
        /// </summary>
        /// <param name="types">List of asset types</param>
        /// <returns>Asset Tree Node</returns>
        Task<AssetTreeNode> GetAssetTreeAsync(List<string> types);

        /// <summary>
        /// Get the asset tree for the provided asset id
        /// </summary>
        /// <param name="assetId">Asset id</param>
        /// <param name="types">List of asset types</param>
        /// <returns>Asset Tree Node</returns>
        Task<AssetTreeNode> GetAssetTreeAsync(string assetId, List<string> types);
        
        /// <summary>
        /// Shares asset with user
        /// </summary>
        /// <param name="assetId">The asset id</param>
        /// <param name="shareWith">Share with id</param>
        Task ShareWithUserAsync(string assetId, string shareWith);

        /// <summary>
        /// Unshare asset with user
        /// </summary>
        /// <param name="assetId">The asset id</param>
        /// <param name="shareWith">Share with id</param>
        Task UnshareWithUserAsync(string assetId, string shareWith);


        /// <summary>
        /// Get this asset's path ancestry to the root object. Each path object contains the ASN name and asset id
        /// </summary>
        /// <param name="assetId">The asset id</param>
        /// <returns>A list of the asset's path ancestry as a breadcrumb</returns>
        Task<List<Breadcrumb>> GetPathToRootAsync(string assetId);

    }
}

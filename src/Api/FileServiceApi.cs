using System;
using System.Collections.Generic;
using SYSADEX.SDK.Core;
using SYSADEX.SDK.Core.Interface;
using SYSADEX.SDK.DataConnect.Model;
using SYSADEX.SDK.Core.Model;
using System.Net.Http;
using System.Threading.Tasks;

namespace SYSADEX.SDK.DataConnect.Api {

    /// <summary>
    /// Each public call here comes as a blocking and an asynchronous pair that build the same
    /// request. A change to the route, method, headers or body of one must be made to its twin as
    /// well, or the two forms will reach the service differently.
    /// </summary>
    public class FileServiceApi : SysadexWebServiceClient {

        /// <summary>
        /// Uses the base client's default setup. The base address and logger come from the base
        /// class, not from here.
        /// </summary>
        public FileServiceApi() : base() {}

        /// <summary>
        /// The base address is the root that every relative route below is joined to, so the routes
        /// here start with a slash and carry no host.
        /// </summary>
        public FileServiceApi(string baseAddress, ISDKLogger sdkLogger) : base(baseAddress,sdkLogger){}


	/// <summary>
    /// Completes multipart upload of a file
    /// </summary>
    /// <description>Completes multipart upload for a file. This will have a multipart file as input and will return a JSON with the uploaded file's ID.</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public CompleteMultipartUploadResponse CompleteMultipartUpload (System.String uploadId, CompleteMultipartUploadInfo completeMultipartUploadInfo, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      // A fresh request object is built on each call, with new header, parameter and query
      // collections. No state is shared between calls, so concurrent calls on one instance do not
      // see each other's headers or parameters.
      var requestDetails = new SysadexRequestDetails();

      // The {uploadId} placeholder is filled from PathParams, so the value added below must stay
      // the only path parameter.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/upload/multipart/{uploadId}";
      requestDetails.Authkey = authKey;
      // The multipart upload is completed with PUT on the same route that identifies it, while it
      // is started with POST on the collection route.
      requestDetails.RequestHttpMethod = new HttpMethod("PUT");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      requestDetails.PathParams.Add(uploadId);
      // The part details collected while uploading the chunks go in the body. The upload id goes
      // only in the path.
      requestDetails.Entity = completeMultipartUploadInfo;
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      // Service errors come out of Execute as the exception named in the documentation above; this
      // method adds no handling of its own.
      return base.Execute<CompleteMultipartUploadResponse>(requestDetails);
    }

    /// <summary>
    /// Completes multipart upload of a file
    /// </summary>
    /// <description>Completes multipart upload for a file. This will have a multipart file as input and will return a JSON with the uploaded file's ID.</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public async Task < CompleteMultipartUploadResponse > CompleteMultipartUploadAsync (System.String uploadId, CompleteMultipartUploadInfo completeMultipartUploadInfo, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      // Asynchronous twin of CompleteMultipartUpload; keep the route, PUT method and body
      // identical.
      var requestDetails = new SysadexRequestDetails();

      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/upload/multipart/{uploadId}";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("PUT");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      requestDetails.PathParams.Add(uploadId);
      requestDetails.Entity = completeMultipartUploadInfo;
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      // The awaited task carries the same result, or the same exception, as the blocking form.
      return await base.ExecuteAsync<CompleteMultipartUploadResponse>(requestDetails);
    }

    /// <summary>
    /// Retrieves a URL for download
    /// </summary>
    /// <description>Retrieves a URL for initiating file download using the file&#39;s ID.</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public DirectDownloadResponse GetDownloadUrl (System.String assetId, System.Nullable < System.Int64 > assetVersion, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // This route has two placeholders, filled in the order the path parameters are added:
      // assetId first, then assetVersion. Swapping the two Add calls would put the id in the
      // version slot.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/{assetId}/downloadUrl/versions/{assetVersion}";
      requestDetails.Authkey = authKey;
      // A plain GET that sends no body, so no Entity is set and no Content-Type entry is added.
      requestDetails.RequestHttpMethod = new HttpMethod("GET");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      requestDetails.PathParams.Add(assetId);
      requestDetails.PathParams.Add(assetVersion);
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return base.Execute<DirectDownloadResponse>(requestDetails);
    }

    /// <summary>
    /// Retrieves a URL for download
    /// </summary>
    /// <description>Retrieves a URL for initiating file download using the file&#39;s ID.</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public async Task < DirectDownloadResponse > GetDownloadUrlAsync (System.String assetId, System.Nullable < System.Int64 > assetVersion, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // Same two placeholders and the same fill order as GetDownloadUrl.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/{assetId}/downloadUrl/versions/{assetVersion}";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("GET");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      requestDetails.PathParams.Add(assetId);
      requestDetails.PathParams.Add(assetVersion);
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return await base.ExecuteAsync<DirectDownloadResponse>(requestDetails);
    }

    /// <summary>
    /// Retrieves a signed URL for upload
    /// </summary>
    /// <description>Retrieves a signed URL for initiating file upload using the file&#39;s name.</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public UploadResponse GetSecureUploadUrl (UploadFileInfo uploadFileInfo, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // No placeholders, so PathParams stays empty and the file details travel only in the body.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/requestSecureUploadUrl";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      // The upload details are posted as the body, and the service answers with the signed address
      // to upload to.
      requestDetails.Entity = uploadFileInfo;
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return base.Execute<UploadResponse>(requestDetails);
    }

    /// <summary>
    /// Retrieves a signed URL for upload
    /// </summary>
    /// <description>Retrieves a signed URL for initiating file upload using the file&#39;s name.</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public async Task < UploadResponse > GetSecureUploadUrlAsync (UploadFileInfo uploadFileInfo, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // Same route, body and headers as GetSecureUploadUrl.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/requestSecureUploadUrl";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      requestDetails.Entity = uploadFileInfo;
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return await base.ExecuteAsync<UploadResponse>(requestDetails);
    }

    /// <summary>
    /// API to create a new versioned asset
    /// </summary>
    /// <description>This API is used to create a new asset version with metadata and returns upload urls.
    /// </description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public UploadResponse GetVersionedUploadUrl (VersionedUploadFileInfo versionedUploadFileInfo, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // This differs from requestSecureUploadUrl only in the route and body type. Both return
      // UploadResponse, so callers handle new files and new versions in the same way.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/requestVersionedUploadUrl";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      // The versioned file details carry the asset metadata for the new version.
      requestDetails.Entity = versionedUploadFileInfo;
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return base.Execute<UploadResponse>(requestDetails);
    }

    /// <summary>
    /// API to create a new versioned asset
    /// </summary>
    /// <description>This API is used to create a new asset version with metadata and returns upload urls.
    /// </description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public async Task < UploadResponse > GetVersionedUploadUrlAsync (VersionedUploadFileInfo versionedUploadFileInfo, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // Keep this in step with the blocking GetVersionedUploadUrl.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/requestVersionedUploadUrl";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      requestDetails.Entity = versionedUploadFileInfo;
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return await base.ExecuteAsync<UploadResponse>(requestDetails);
    }

    /// <summary>
    /// Initiate multipart upload of a file
    /// </summary>
    /// <description>Initiate multipart upload for a file. This API should be called initially before following steps.
    /// &lt;br&gt;
    /// 1) Get the presigned S3 URL for each chunk&lt;br /&gt;
    /// 2) Use the URL to upload each chunk&lt;br /&gt;
    /// 3) Complete multipart upload after all chunks are uploaded</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public InitiateMultipartUploadResponse InitiateMultipartUpload (InitiateMultipartUploadInfo initiateMultipartUploadInfo, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // Starting an upload posts to the collection route. The id in the response is what
      // CompleteMultipartUpload later puts into its {uploadId} segment.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/upload/multipart";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      // The start request has only a body, with no path or query parameters.
      requestDetails.Entity = initiateMultipartUploadInfo;
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return base.Execute<InitiateMultipartUploadResponse>(requestDetails);
    }

    /// <summary>
    /// Initiate multipart upload of a file
    /// </summary>
    /// <description>Initiate multipart upload for a file. This API should be called initially before following steps.
    /// &lt;br&gt;
    /// 1) Get the presigned S3 URL for each chunk&lt;br /&gt;
    /// 2) Use the URL to upload each chunk&lt;br /&gt;
    /// 3) Complete multipart upload after all chunks are uploaded</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public async Task < InitiateMultipartUploadResponse > InitiateMultipartUploadAsync (InitiateMultipartUploadInfo initiateMultipartUploadInfo, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // Keep this in step with the blocking InitiateMultipartUpload.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/upload/multipart";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      requestDetails.Entity = initiateMultipartUploadInfo;
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return await base.ExecuteAsync<InitiateMultipartUploadResponse>(requestDetails);
    }

    /// <summary>
    /// Initiate multipart upload for versioned asset
    /// </summary>
    /// <description>Initiate multipart upload for a file. This API should be called initially before following steps.
    /// &lt;br&gt;
    /// 1) Get the presigned S3 URL for each chunk&lt;br /&gt;
    /// 2) Use the URL to upload each chunk&lt;br /&gt;
    /// 3) Complete multipart upload after all chunks are uploaded</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public VersionedMultipartUploadResponse InitiateVersionedMultipartUpload (InitiateVersionedMultipartUploadRequest initiateVersionedMultipartUploadRequest, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // The versioned multipart start has its own route and its own request and response types.
      // Its response is not an InitiateMultipartUploadResponse, so the two cannot be swapped for
      // each other.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/upload/versionedMultipart";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      requestDetails.Entity = initiateVersionedMultipartUploadRequest;
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return base.Execute<VersionedMultipartUploadResponse>(requestDetails);
    }

    /// <summary>
    /// Initiate multipart upload for versioned asset
    /// </summary>
    /// <description>Initiate multipart upload for a file. This API should be called initially before following steps.
    /// &lt;br&gt;
    /// 1) Get the presigned S3 URL for each chunk&lt;br /&gt;
    /// 2) Use the URL to upload each chunk&lt;br /&gt;
    /// 3) Complete multipart upload after all chunks are uploaded</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public async Task < VersionedMultipartUploadResponse > InitiateVersionedMultipartUploadAsync (InitiateVersionedMultipartUploadRequest initiateVersionedMultipartUploadRequest, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // Keep this in step with the blocking InitiateVersionedMultipartUpload.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/upload/versionedMultipart";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      requestDetails.Entity = initiateVersionedMultipartUploadRequest;
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return await base.ExecuteAsync<VersionedMultipartUploadResponse>(requestDetails);
    }

    /// <summary>
    /// Retrieves a URL for download
    /// </summary>
    /// <description>Retrieves a URL for initiating immediate download from Nucleus using the file&#39;s ID. Use only when the object does not exist on Object Storage.</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public DirectDownloadResponse RequestDirectDownload (System.String assetId, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // The asset id is the only path parameter, and it fills {assetId}.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/requestDirectDownload/{assetId}";
      requestDetails.Authkey = authKey;
      // This call uses POST even though it sends no Entity. The id travels in the path.
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      requestDetails.PathParams.Add(assetId);
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return base.Execute<DirectDownloadResponse>(requestDetails);
    }

    /// <summary>
    /// Retrieves a URL for download
    /// </summary>
    /// <description>Retrieves a URL for initiating immediate download from Nucleus using the file&#39;s ID. Use only when the object does not exist on Object Storage.</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public async Task < DirectDownloadResponse > RequestDirectDownloadAsync (System.String assetId, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // Keep this in step with the blocking RequestDirectDownload.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/requestDirectDownload/{assetId}";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      requestDetails.PathParams.Add(assetId);
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return await base.ExecuteAsync<DirectDownloadResponse>(requestDetails);
    }

    /// <summary>
    /// Notify service that upload is complete.
    /// </summary>
    /// <description>Notify service that file was successfully uploaded using secure upload url.</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public void UploadComplete (System.String signedUploadURL, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // This route takes only the signed address. For the form that carries more parameters, see
      // UploadComplete_1.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/uploadComplete";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      // The body is the bare signed upload address string, not a wrapping object. What goes over
      // the wire is decided by the base client's serialisation of a string.
      requestDetails.Entity = signedUploadURL;
      // No Accept header is added here, unlike the calls that read a JSON result, because nothing
      // in the reply is used.
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      // The NullResult returned by Execute is thrown away. Only a thrown exception tells the
      // caller that the notice failed.
      base.Execute<NullResult>(requestDetails);
    }

    /// <summary>
    /// Notify service that upload is complete.
    /// </summary>
    /// <description>Notify service that file was successfully uploaded using secure upload url.</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public async Task < NullResult > UploadCompleteAsync (System.String signedUploadURL, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // Unlike the blocking form, this one hands the NullResult back to the caller. The request
      // sent is the same.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/uploadComplete";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      // The same bare string body as the blocking UploadComplete.
      requestDetails.Entity = signedUploadURL;
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      return await base.ExecuteAsync<NullResult>(requestDetails);
    }

    /// <summary>
    /// Notify service that upload is complete.
    /// </summary>
    /// <description>Notify service that file was successfully uploaded using secure upload url.</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public UploadCompleteResponse UploadComplete_1 (UploadCompleteInfo uploadCompleteInfo, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // This route takes a structured body and, unlike uploadComplete, returns a typed response.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/uploadCompleteWithParameters";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      // The completion details go in the body, with nothing in the path.
      requestDetails.Entity = uploadCompleteInfo;
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return base.Execute<UploadCompleteResponse>(requestDetails);
    }

    /// <summary>
    /// Notify service that upload is complete.
    /// </summary>
    /// <description>Notify service that file was successfully uploaded using secure upload url.</description>
    /// <exception cref="SYSADEX.SDK.Core.Exceptions.SysadexClientException">generic webservice error</exception>
    public async Task < UploadCompleteResponse > UploadComplete_1Async (UploadCompleteInfo uploadCompleteInfo, SYSADEX.SDK.Core.Auth.UserAuthKey authKey) {
      var requestDetails = new SysadexRequestDetails();

      // Keep this in step with the blocking UploadComplete_1.
      requestDetails.URL = "/dhap/dmsvc/api/external/v1/fileservice/uploadCompleteWithParameters";
      requestDetails.Authkey = authKey;
      requestDetails.RequestHttpMethod = new HttpMethod("POST");
      requestDetails.RequestHeaders = new Dictionary<string, string>();
      requestDetails.ResponseHeaders = new Dictionary<string, string>();
      requestDetails.PathParams = new List<object>();
      requestDetails.QueryParams = new Dictionary<string, object>();
      requestDetails.Entity = uploadCompleteInfo;
      requestDetails.ResponseHeaders.Add("Content-Type", "application/json");
      requestDetails.RequestHeaders.Add("Accept", "application/json");
      return await base.ExecuteAsync<UploadCompleteResponse>(requestDetails);
    }
  }
}

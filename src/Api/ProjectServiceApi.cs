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
    /// Client for the project endpoints of the document service. Each public operation comes as a
    /// blocking method and an awaitable Async twin that build the same request, so a change to one
    /// request must be made to both. Every call carries a UserAuthKey, so it runs as the user that
    /// key belongs to.
    /// </summary>
    public class ProjectServiceApi : SysadexWebServiceClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectServiceApi"/> class
        /// </summary>
        public ProjectServiceApi() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectServiceApi"/> class using a base address and a logger
        /// </summary>
        /// <param name="baseAddress">Base address of the service</param>
        /// <param name="sdkLogger">Logger used by the client</param>
        public ProjectServiceApi(string baseAddress, SYSADEX.SDK.Core.Interface.ISDKLogger sdkLogger) : base(baseAddress, sdkLogger) { }

        /// <summary>
        /// Create a new Project Creates a new project.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="createProjectInfo">Provide project creation information.</param>
        /// <returns>Model.ProjectInfo</returns>
        public Model.ProjectInfo CreateProject (Model.CreateProjectInfo createProjectInfo, UserAuthKey authKey)
        {
            // A fresh request object is built per call and never shared, so concurrent calls on
            // one client do not share header or parameter collections.
            var req = new SysadexRequestDetails();

            // The path has no placeholders, so PathParams stays empty and the project details
            // travel only in the body.
            req.URL = "/dhap/dmsvc/api/external/v2/projectservice/createProject";
            req.Authkey = authKey;
            // POST with the creation info as the entity. No null check is made, so a
            // null createProjectInfo is passed on as it is.
            req.RequestHttpMethod = new HttpMethod("POST");
            // Both header dictionaries are created before anything is added to them, because Add
            // on a null dictionary would throw.
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.Entity = createProjectInfo;            
            // This entry goes into ResponseHeaders, not RequestHeaders, so it does not set the
            // content type of the outgoing POST body.
            req.ResponseHeaders.Add("Content-Type", "application/json");
            // Asks for a JSON reply, which Execute deserializes into ProjectInfo.
            req.RequestHeaders.Add("Accept", "application/json");

            // make the HTTP request
            return this.Execute<Model.ProjectInfo>(req);
        }

        /// <summary>
        /// Create a new Project Creates a new project.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="createProjectInfo">Provide project creation information.</param>
        /// <returns>Model.ProjectInfo</returns>
        public async Task<Model.ProjectInfo> CreateProjectAsync (Model.CreateProjectInfo createProjectInfo, UserAuthKey authKey)
        {
            // Same request as CreateProject. Keep the two in step.
            var req = new SysadexRequestDetails();

            req.URL = "/dhap/dmsvc/api/external/v2/projectservice/createProject";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("POST");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.Entity = createProjectInfo;            
            req.ResponseHeaders.Add("Content-Type", "application/json");
            req.RequestHeaders.Add("Accept", "application/json");

            // make the HTTP request
            return await this.ExecuteAsync<Model.ProjectInfo>(req);
        }
        /// <summary>
        /// Get Project Permission Gets the permission for the specified project.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project</param>
        /// <returns>Model.ProjectPermissionsResponse</returns>
        public Model.ProjectPermissionsResponse GetProjectPermission (string assetId, UserAuthKey authKey)
        {
            // Reads the permissions of one project as the calling user.
            var req = new SysadexRequestDetails();

            // The {assetId} placeholder is filled from PathParams. Only one value is added, so the
            // URL holds a single path parameter.
            req.URL = "/dhap/dmsvc/api/external/v2/projectservice/{assetId}/getProjectPermission";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("GET");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            // assetId is not checked for null or empty before it goes into the
            // path.
            req.PathParams.Add(assetId);            
            req.RequestHeaders.Add("Accept", "application/json");

            // make the HTTP request
            return this.Execute<Model.ProjectPermissionsResponse>(req);
        }

        /// <summary>
        /// Get Project Permission Gets the permission for the specified project.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project</param>
        /// <returns>Model.ProjectPermissionsResponse</returns>
        public async Task<Model.ProjectPermissionsResponse> GetProjectPermissionAsync (string assetId, UserAuthKey authKey)
        {
            // Same request as GetProjectPermission. Keep the two in step.
            var req = new SysadexRequestDetails();

            req.URL = "/dhap/dmsvc/api/external/v2/projectservice/{assetId}/getProjectPermission";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("GET");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.PathParams.Add(assetId);            
            req.RequestHeaders.Add("Accept", "application/json");
                       
            return await this.ExecuteAsync<Model.ProjectPermissionsResponse>(req);
        }
        /// <summary>
        /// Get Project Status Gets the status and lock info for the specified project.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project</param>
        /// <returns>Model.ProjectStatusResponse</returns>
        public Model.ProjectStatusResponse GetProjectStatus (string assetId, UserAuthKey authKey)
        {
            // Reads the status and lock state. Useful before calling LockAsset or ReleaseAsset.
            var req = new SysadexRequestDetails();

            // Same path shape as getProjectPermission, with a different final segment.
            req.URL = "/dhap/dmsvc/api/external/v2/projectservice/{assetId}/getProjectStatus";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("GET");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.PathParams.Add(assetId);            
            req.RequestHeaders.Add("Accept", "application/json");

            // make the HTTP request
            return this.Execute<Model.ProjectStatusResponse>(req);
        }

        /// <summary>
        /// Get Project Status Gets the status and lock info for the specified project.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project</param>
        /// <returns>Model.ProjectStatusResponse</returns>
        public async Task<Model.ProjectStatusResponse> GetProjectStatusAsync (string assetId, UserAuthKey authKey)
        {
            // Same request as GetProjectStatus. Keep the two in step.
            var req = new SysadexRequestDetails();

            req.URL = "/dhap/dmsvc/api/external/v2/projectservice/{assetId}/getProjectStatus";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("GET");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.PathParams.Add(assetId);            
            req.RequestHeaders.Add("Accept", "application/json");
                        
            return await this.ExecuteAsync<Model.ProjectStatusResponse>(req);
        }
        /// <summary>
        /// Lock a Project Sets the project in a locked state.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project you wish to lock</param>
        public void LockAsset (string assetId, UserAuthKey authKey)
        {
            // Puts the project into a locked state. The request has no body and no Accept header,
            // and the reply is read as NullResult and then discarded.
            var req = new SysadexRequestDetails();

            // Lock and release share the path prefix and differ only in the last segment.
            req.URL = "/dhap/dmsvc/api/external/v2/projectservice/{assetId}/lock";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("POST");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.PathParams.Add(assetId);            
            // The entry goes into ResponseHeaders. The request itself sends no body.
            req.ResponseHeaders.Add("Content-Type", "application/json");

            // make the HTTP request
            this.Execute<Core.Model.NullResult>(req);

        }

        /// <summary>
        /// Lock a Project Sets the project in a locked state.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project you wish to lock</param>
        public async Task<Core.Model.NullResult> LockAssetAsync (string assetId, UserAuthKey authKey)
        {
            // The Async version returns the NullResult instead of discarding it. Otherwise it
            // matches LockAsset.
            var req = new SysadexRequestDetails();

            req.URL = "/dhap/dmsvc/api/external/v2/projectservice/{assetId}/lock";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("POST");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.PathParams.Add(assetId);            
            req.ResponseHeaders.Add("Content-Type", "application/json");

            return await this.ExecuteAsync<Core.Model.NullResult>(req);
        }
        /// <summary>
        /// Release a Project Sets the project in a unlocked state.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project you wish to release</param>
        public void ReleaseAsset (string assetId, UserAuthKey authKey)
        {
            // The counterpart of LockAsset. It sets the project back to an unlocked state with the
            // same request shape.
            var req = new SysadexRequestDetails();

            req.URL = "/dhap/dmsvc/api/external/v2/projectservice/{assetId}/release";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("POST");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.PathParams.Add(assetId);            
            req.ResponseHeaders.Add("Content-Type", "application/json");

            // make the HTTP request
            this.Execute<Core.Model.NullResult>(req);

        }

        /// <summary>
        /// Release a Project Sets the project in a unlocked state.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project you wish to release</param>
        public async Task<Core.Model.NullResult> ReleaseAssetAsync (string assetId, UserAuthKey authKey)
        {
            // Same request as ReleaseAsset. Keep the two in step.
            var req = new SysadexRequestDetails();

            req.URL = "/dhap/dmsvc/api/external/v2/projectservice/{assetId}/release";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("POST");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.PathParams.Add(assetId);            
            req.ResponseHeaders.Add("Content-Type", "application/json");

            return await this.ExecuteAsync<Core.Model.NullResult>(req);
        }
        /// <summary>
        /// Sets the size of the project
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project</param>
        /// <param name="size">The size of the project in total bytes</param>
        public void SetSize (string assetId, long? size, UserAuthKey authKey)
        {
            // Sets the project size in total bytes with a PUT, which replaces the stored value.
            var req = new SysadexRequestDetails();

            req.URL = "/dhap/dmsvc/api/external/v2/projectservice/{assetId}/size";
            req.Authkey = authKey;
            // PUT, not POST, unlike lock and release.
            req.RequestHttpMethod = new HttpMethod("PUT");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.PathParams.Add(assetId);
            // The bare nullable number is the whole body, so the body is a JSON number such as
            // 1048576 and not an object. A null size is passed on as it is.
            req.Entity = size;            
            req.ResponseHeaders.Add("Content-Type", "application/json");

            // make the HTTP request
            this.Execute<Core.Model.NullResult>(req);

        }

        /// <summary>
        /// Sets the size of the project
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assetId">Asset ID of project</param>
        /// <param name="size">The size of the project in total bytes</param>
        public async Task<Core.Model.NullResult> SetSizeAsync (string assetId, long? size, UserAuthKey authKey)
        {
            // Same request as SetSize. Keep the two in step.
            var req = new SysadexRequestDetails();

            req.URL = "/dhap/dmsvc/api/external/v2/projectservice/{assetId}/size";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("PUT");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.PathParams.Add(assetId);
            req.Entity = size;            
            req.ResponseHeaders.Add("Content-Type", "application/json");

            return await this.ExecuteAsync<Core.Model.NullResult>(req);
        }
    }
}

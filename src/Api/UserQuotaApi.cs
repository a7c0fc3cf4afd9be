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
    /// Client for the storage quota endpoints. It reports usage for the calling user or for one
    /// group, always authorised with a UserAuthKey.
    /// </summary>
    public class UserQuotaApi : SysadexWebServiceClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserQuotaApi"/> class
        /// </summary>
        public UserQuotaApi() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserQuotaApi"/> class using a base address and a logger
        /// </summary>
        /// <param name="baseAddress">Base address of the service</param>
        /// <param name="sdkLogger">Logger used by the client</param>
        public UserQuotaApi(string baseAddress, SYSADEX.SDK.Core.Interface.ISDKLogger sdkLogger) : base(baseAddress, sdkLogger) { }

        /// <summary>
        /// Get Group Usage Returns the quota information and lists the storage usage by each group for the requested organization 
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="orgId">Asset Id of Group Membership Asset.</param>
        /// <returns>Model.UserQuotaInfo</returns>
        public Model.UserQuotaInfo GetGroupUsage (string orgId, UserAuthKey authKey)
        {
            // Reads quota and per-group usage for the given group membership asset.
            var req = new SysadexRequestDetails();

            // The placeholder is named {groupId} while the parameter is orgId. The single value
            // added below is what fills it.
            req.URL = "/dhap/dmsvc/api/quota/v2/usage/group/{groupId}";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("GET");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.PathParams.Add(orgId);            
            req.RequestHeaders.Add("Accept", "application/json");

            // make the HTTP request
            return this.Execute<Model.UserQuotaInfo>(req);
        }

        /// <summary>
        /// Get Group Usage Returns the quota information and lists the storage usage by each group for the requested organization 
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <param name="orgId">Asset Id of Group Membership Asset.</param>
        /// <returns>Model.UserQuotaInfo</returns>
        public async Task<Model.UserQuotaInfo> GetGroupUsageAsync (string orgId, UserAuthKey authKey)
        {
            // Same request as GetGroupUsage. Keep the two in step.
            var req = new SysadexRequestDetails();

            req.URL = "/dhap/dmsvc/api/quota/v2/usage/group/{groupId}";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("GET");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };
            req.PathParams.Add(orgId);            
            req.RequestHeaders.Add("Accept", "application/json");
                        
            return await this.ExecuteAsync<Model.UserQuotaInfo>(req);
        }
        /// <summary>
        /// Get Usage Returns the quota information and lists the storage usage by each group for the requested user.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Model.UserQuotaInfo</returns>
        public Model.UserQuotaInfo GetUsage (UserAuthKey authKey)
        {
            // Takes no id. The user is the one identified by authKey, so usage is always that of
            // the key's owner.
            var req = new SysadexRequestDetails();

            // No placeholders and no query, so both parameter collections stay empty.
            req.URL = "/dhap/dmsvc/api/quota/v2/usage";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("GET");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };            
            req.RequestHeaders.Add("Accept", "application/json");

            // make the HTTP request
            return this.Execute<Model.UserQuotaInfo>(req);
        }

        /// <summary>
        /// Get Usage Returns the quota information and lists the storage usage by each group for the requested user.
        /// </summary>
        /// <exception cref="SYSADEX.SDK.Core.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Model.UserQuotaInfo</returns>
        public async Task<Model.UserQuotaInfo> GetUsageAsync (UserAuthKey authKey)
        {
            // Same request as GetUsage. Keep the two in step.
            var req = new SysadexRequestDetails();

            req.URL = "/dhap/dmsvc/api/quota/v2/usage";
            req.Authkey = authKey;
            req.RequestHttpMethod = new HttpMethod("GET");
            req.RequestHeaders = new Dictionary<string, string>();
            req.ResponseHeaders = new Dictionary<string, string>();
            req.PathParams = new List<object> { };
            req.QueryParams = new Dictionary<string, object> { };            
            req.RequestHeaders.Add("Accept", "application/json");
                        
            return await this.ExecuteAsync<Model.UserQuotaInfo>(req);
        }
    }
}

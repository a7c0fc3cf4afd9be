namespace SYSADEX.SDK.Core.Auth
{
    /// <summary>
    /// A key that the base client sends as the header "Authorization: Bearer &lt;token&gt;".
    /// </summary>
    public class AuthKey
    {
        /// <summary>
        /// The bearer token
        /// </summary>
        public string Token { get; set; }
    }

    /// <summary>
    /// A key that acts for the signed-in user.
    /// </summary>
    public class UserAuthKey : AuthKey
    {
    }

    /// <summary>
    /// A key that acts for a service, not for an end user.
    /// </summary>
    public class ServiceAuthKey : AuthKey
    {
    }
}

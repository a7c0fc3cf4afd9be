namespace SYSADEX.SDK.Core.Auth.Interface
{
    /// <summary>
    /// Hands the clients their keys; the library's caller supplies it.
    /// </summary>
    public interface IAuthKeyProvider
    {
        /// <summary>
        /// The key of the signed-in user
        /// </summary>
        UserAuthKey provideUserAuthKey();

        /// <summary>
        /// The key of the calling service
        /// </summary>
        ServiceAuthKey provideServiceAuthKey();
    }
}

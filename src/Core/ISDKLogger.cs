namespace SYSADEX.SDK.Core.Interface
{
    /// <summary>
    /// Receives the base client's log lines; the library's caller supplies it.
    /// </summary>
    public interface ISDKLogger
    {
        /// <summary>
        /// Logs one message
        /// </summary>
        void Log(string message);
    }
}

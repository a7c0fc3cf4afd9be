using System;

namespace SYSADEX.SDK.Core
{
    /// <summary>
    /// Thrown when the service answers outside 2xx.
    /// </summary>
    public class ApiException : Exception
    {
        /// <summary>
        /// The HTTP status of the reply
        /// </summary>
        public int ErrorCode { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiException"/> class
        /// </summary>
        /// <param name="errorCode">The HTTP status of the reply</param>
        /// <param name="message">The reply's body</param>
        public ApiException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }
    }
}

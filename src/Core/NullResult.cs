namespace SYSADEX.SDK.Core.Model
{
    /// <summary>
    /// The empty result of calls whose reply is not read.
    /// </summary>
    public class NullResult
    {
    }
}

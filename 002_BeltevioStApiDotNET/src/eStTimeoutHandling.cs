namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Timeout handling
    /// </summary>
    public enum eStTimeoutHandling : int
    {
        /// <summary>
        /// Count is a size marker, not a way of handling timeouts.
        /// </summary>
        Return = 0,
        ThrowException = 1,
        Count = 2
    }
}

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// With Return, the caller must check the returned IStStreamBuffer for null after a timeout.
    /// </summary>
    public enum eStTimeoutHandling : int
    {
        /// <summary>Returns NULL as IStStreamBuffer on timeout. You have to check the IStStreamBuffer.</summary>
        Return = 0,
        /// <summary>Throw an exception instead of using a return value to inform the caller.</summary>
        ThrowException = 1,
        /// <summary>Count mark</summary>
        Count = 2
    }
}

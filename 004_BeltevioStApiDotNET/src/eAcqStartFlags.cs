namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Flags for starting acquisition. Values at or above CUSTOM_ID are reserved for
    /// vendor-specific flags.
    /// </summary>
    public enum eAcqStartFlags : int
    {
        DEFAULT = 0x00000000,
        CUSTOM_ID = 1000
    }
}

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Flags for stopping acquisition. Values at or above CUSTOM_ID are reserved for
    /// vendor-specific flags.
    /// </summary>
    public enum eAcqStopFlags : int
    {
        DEFAULT = 0x00000000,
        KILL = 0x00000001,           // eSTAcqStopFlagKill is set if the stop of the acquisition has to be forced even if buffers are still in the output queue and not yet returned to the input pool.
        CUSTOM_ID = 1000
    }
}

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Acquisition stop options; KILL equals 1, and CUSTOM_ID starts the custom range.
    /// </summary>
    public enum eAcqStopFlags
    {
        DEFAULT = 0,
        KILL,
        CUSTOM_ID = 1000
    }
}

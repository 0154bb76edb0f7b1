namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Result of defective pixel detection; too many detected pixels has its own failure value.
    /// </summary>
    public enum eStDefectivePixelDetectionStatus
    {
        NotRun = 0,
        Succeeded,
        TooManyDefectivePixelDetectedFailed,
        Failed,
        Count
    }
}

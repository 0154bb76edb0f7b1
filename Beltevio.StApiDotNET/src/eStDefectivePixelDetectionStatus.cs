namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Result of defective pixel detection. NotRun is the state before any attempt has been made.
    /// </summary>
    public enum eStDefectivePixelDetectionStatus : int
    {
        /// <summary>The function hasn't been run yet.</summary>
        NotRun = 0,
        /// <summary>Succeeded.</summary>
        Succeeded = 1,
        /// <summary>Failed because too many defective pixels were detected</summary>
        TooManyDefectivePixelDetectedFailed = 2,
        /// <summary>Failed because of other reason.</summary>
        Failed = 3,
        /// <summary>Count mark</summary>
        Count = 4
    }
}

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Video file format type
    /// </summary>
    public enum eStVideoFileFormat : int
    {
        AVI1 = 0,	// AVI format, AVI-2.0 extended header not used
        AVI2 = 1,	// AVI format, AVI-2.0 extended header used
        /// <summary>
        /// WebM is listed as VP8, so it lines up with eStVideoFileCompression.VP8.
        /// </summary>
        WebM = 2,	// WebM format, VP8
        Count = 3
    }
}

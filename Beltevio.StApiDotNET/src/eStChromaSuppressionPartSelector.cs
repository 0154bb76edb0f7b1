namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Selects which luminance range chroma suppression adjusts.
    /// </summary>
    public enum eStChromaSuppressionPartSelector : int
    {
        /// <summary>low luminance part</summary>
        LowLuminancePart = 0,
        /// <summary>high luminance part</summary>
        HighLuminancePart = 1,
        // Count mark
        Count = 2
    }
}

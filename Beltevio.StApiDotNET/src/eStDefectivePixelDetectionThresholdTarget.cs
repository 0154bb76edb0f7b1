namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Mono is 0 but is declared after Count, so Count (5) covers the colour targets 1 to 4 plus
    /// Mono. Do not treat Count as the last value.
    /// </summary>
    public enum eStDefectivePixelDetectionThresholdTarget : int
    {
        /// <summary>Red</summary>
        Red = 1,
        /// <summary>GreenR (Green on Red row of Bayer pattern)</summary>
        GreenR = 2,
        /// <summary>GreenB (Green on Blue row of Bayer pattern)</summary>
        GreenB = 3,
        /// <summary>Blue</summary>
        Blue = 4,
        // Count mark
        Count = 5,
        /// <summary>Mono component of Mono components</summary>
        Mono = 0
    }
}

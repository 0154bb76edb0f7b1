namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Selects the reference area for averaging in defective pixel detection.
    /// </summary>
    public enum eStDefectivePixelDetectionAveragingArea : int
    {
        /// <summary>Around the target pixel</summary>
        AroundTheTargetPixel = 0,
        /// <summary>Whole rectangle-image</summary>
        WholeImage = 1,
        /// <summary>Count mark</summary>
        Count = 2
    }
}

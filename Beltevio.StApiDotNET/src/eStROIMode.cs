namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// ROI selection. Manual uses both a position and a size, whereas CenterOfImage uses only the
    /// size and centres it.
    /// </summary>
    public enum eStROIMode : int
    {
        /// <summary>Selects an entire image as the ROI.</summary>
        WholeImage = 0,
        /// <summary>Selects a range of pixel of the width and height specified by Parameterda at the position specified by XCoordinate and YCoordinate
        /// as the ROI.</summary>
        Manual = 1,
        /// <summary>Selects a range of pixel of the width and height specified by Parameterda at the center of an image as the ROI.</summary>
        CenterOfImage = 2,
        /// <summary>Count mark</summary>
        Count = 3
    }
}

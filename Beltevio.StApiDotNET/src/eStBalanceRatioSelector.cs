namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Selects the channel for a balance ratio. Red, Green and Blue apply to RGB images, and Y, Cb
    /// and Cr to YUV images.
    /// </summary>
    public enum eStBalanceRatioSelector : int
    {
        /// <summary>Red channel</summary>
        Red = 0,
        /// <summary>Green channel</summary>
        Green = 1,
        /// <summary>Blue channel</summary>
        Blue = 2,
        /// <summary>YUV Y channel</summary>
        Y = 3,
        /// <summary>YUV Cb channel</summary>
        Cb = 4,
        /// <summary>YUV Cr channel</summary>
        Cr = 5,
        // Count mark
        Count = 6
    }
}

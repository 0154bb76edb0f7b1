namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Preview Pixel Format Mode
    /// </summary>
    public enum eStPreviewPixelFormatMode : int
    {
        /// <summary>
        /// Count is not a mode. It holds the number of real modes, for range checks and array
        /// sizes.
        /// </summary>
        Auto = 0,
        Manual = 1,
        Count = 2
    }
}

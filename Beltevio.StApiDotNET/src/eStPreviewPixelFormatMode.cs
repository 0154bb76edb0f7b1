namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Auto lets the library choose the display format, while Manual shows the buffer's format
    /// without conversion.
    /// </summary>
    public enum eStPreviewPixelFormatMode : int
    {
        /// <summary>Library will automatically detect the preferred pixel format for displaying the image.</summary>
        Auto = 0,
        /// <summary>Library will use the PixelFormat as it is stored in the stream buffer. No conversion is done.</summary>
        Manual = 1,
        /// <summary>Count mark</summary>
        Count = 2
    }
}

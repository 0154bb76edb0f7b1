namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Converter kinds. Count is a sentinel.
    /// </summary>
    public enum eStConverterType : int
    {
        PixelFormat = 0,    // This conversion function converts a PixelFormat to another PixelFormat.
        Reverse = 1,        // This conversion function converts the pixel array in a direction of a target image.  
        Count = 2
    }
}

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Still image file format type
    /// </summary>
    public enum eStStillImageFileFormat : int
    {
        /// <summary>
        /// The values run in sequence from 0 to 5. Count must stay one past the last format, and
        /// new formats go before it.
        /// </summary>
        StApiRaw = 0,	// StApi RAW image file format
        Bitmap = 1,		// Bitmap image file format
        JPEG = 2,		// JPEG image file format
        TIFF = 3,		// TIFF image file format
        PNG = 4,		// PNG image file format
        CSV = 5,		// CSV image file format

        Count = 6
    }
}

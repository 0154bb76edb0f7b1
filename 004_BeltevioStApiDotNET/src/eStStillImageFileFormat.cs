namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Still image file formats that can be passed to IStStillImageFiler. Check them with
    /// IsSaveSupported or IsLoadSupported.
    /// </summary>
    public enum eStStillImageFileFormat : int
    {
        StApiRaw = 0,
        Bitmap = 1,
        JPEG = 2,
        TIFF = 3,
        PNG = 4,
        CSV = 5,
        Count = 6
    }
}

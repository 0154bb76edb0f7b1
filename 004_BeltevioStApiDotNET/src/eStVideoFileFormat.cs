namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Video container formats for IStVideoFiler.
    /// </summary>
    public enum eStVideoFileFormat : int
    {
        AVI1 = 0,
        AVI2 = 1,
        WebM = 2,
        Count = 3
    }
}

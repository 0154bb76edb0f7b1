namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Video compression options. They must be combined with a file format that supports them.
    /// </summary>
    public enum eStVideoFileCompression : int
    {
        Uncompressed = 0,
        MotionJPEG = 1,
        VP8 = 2,
        Count = 3
    }
}

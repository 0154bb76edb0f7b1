namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Video file compression
    /// </summary>
    public enum eStVideoFileCompression : int
    {
        /// <summary>
        /// Count is the number of compression types, not a compression type.
        /// </summary>
        Uncompressed = 0,
        MotionJPEG = 1,
        VP8 = 2,

        Count = 3
    }
}

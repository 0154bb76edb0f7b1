namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Zoom mode
    /// </summary>
    public enum eStZoomMode : int
    {
        /// <summary>
        /// No explicit values are given, so these are 0, 1 and 2. Inserting a member shifts every
        /// later value and changes what stored numbers mean.
        /// </summary>
        Manual,
        FitToTheWindowSize,
        Count
    }
}

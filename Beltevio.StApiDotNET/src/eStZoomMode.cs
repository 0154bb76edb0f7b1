namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// With FitToTheWindowSize the zoom follows the window size, and any manual zoom setting is not
    /// applied.
    /// </summary>
    public enum eStZoomMode : int
    {
        /// <summary>Display with manual setting.</summary>
        Manual = 0,
        /// <summary>Adjust the image to the size of the window of GUIIStImageDisplayWnd.</summary>
        FitToTheWindowSize = 1,
        /// <summary>Count mark</summary>
        Count = 2
    }
}

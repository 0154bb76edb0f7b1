namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Drawing tools for the image window. None means no tool is selected, and Count is a sentinel.
    /// </summary>
    public enum eStDrawingItemType : int
    {
        /// <summary>No item</summary>
        None = 0,
        /// <summary>Select tool</summary>
        Select = 1,
        /// <summary>Line tool</summary>
        Line = 2,
        /// <summary>Rectangle tool</summary>
        Rectangle = 3,
        /// <summary>Ellipse tool</summary>
        Ellipse = 4,
        /// <summary>Text tool</summary>
        Text = 5,
        /// <summary>Angle tool</summary>
        Angle = 6,
        /// <summary>Polygon tool</summary>
        Polygon = 7,
        /// <summary>Perpendicular tool</summary>
        Perpendicular = 8,
        /// <summary>Arc tool</summary>
        Arc = 9,
        /// <summary>Bezier curve tool</summary>
        Bezier = 10,
        /// <summary>FreeHand line tool</summary>
        FreeHand = 11,
        /// <summary>Cross tool</summary>
        Cross = 12,
        // Count mark
        Count = 13
    }
}

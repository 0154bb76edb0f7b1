namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Overlay drawing tools; None and Select are modes rather than shapes.
    /// </summary>
    public enum eStDrawingItemType
    {
        None,
        Select,
        Line,
        Rectangle,
        Ellipse,
        Text,
        Angle,
        Polygon,
        Perpendicular,
        Arc,
        Bezier,
        FreeHand,
        Cross,
        Count
    }
}

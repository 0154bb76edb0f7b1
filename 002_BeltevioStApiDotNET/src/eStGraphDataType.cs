namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Kinds of graph data computed from an image.
    /// </summary>
    public enum eStGraphDataType
    {
        Unknown,
        Histogram,
        VerticalIntegration,
        HorizontalIntegration,
        Count
    }
}

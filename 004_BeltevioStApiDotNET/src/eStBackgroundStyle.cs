namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Hatch styles for window backgrounds. Count is a sentinel, not a style.
    /// </summary>
    public enum eStBackgroundStyle : int
    {
        None = 0,
        HorizontalHatch = 1,
        VerticalHatch = 2,
        FDiagonalHatch = 3,
        BDiagonalHatch = 4,
        Crosshatch = 5,
        DiagCrosshatch = 6,
        Count = 7
    }
}

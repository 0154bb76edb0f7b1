/*
 * Background fill styles numbered 0 to 6; Count, at 7, equals the number of styles.
 */
namespace Beltevio.StApiDotNET
{
    public enum eStBackgroundStyle
    {
        None,
        HorizontalHatch,
        VerticalHatch,
        FDiagonalHatch,
        BDiagonalHatch,
        Crosshatch,
        DiagCrosshatch,
        Count
    }
}

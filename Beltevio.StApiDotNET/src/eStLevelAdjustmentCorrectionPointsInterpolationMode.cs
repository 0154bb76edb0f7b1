/*
 * Chooses how level-adjustment correction points are joined, either Linear or Curve.
 */
namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Count is 2, one past the last mode.
    /// </summary>
    public enum eStLevelAdjustmentCorrectionPointsInterpolationMode : int
    {
        /// <summary>Straight line</summary>
        Linear = 0,
        /// <summary>Curve</summary>
        Curve = 1,
        /// <summary>Count mark</summary>
        Count = 2
    }
}

/*
 * Names the image-processing filter kinds by integer id. The ids run 0 to 11 without gaps, and
 * Count follows the last one.
 */
namespace Beltevio.StApiDotNET
{
    public enum eStFilterType : int
    {
        GammaCorrection = 0,        // eGammaCorrection
        ColorTransformation = 1,    // eColorTransformation
        EdgeEnhancement = 2,        // eEdgeEnhancement
        BalanceRatio = 3,           // eBalanceRatio
        NoiseReduction = 4,         // eNoiseReduction
        FlatFieldCorrection = 5,    // eFlatFieldCorrection
        ChromaSuppression = 6,      // eChromaSuppression
        SNMeasurement = 7,          // eSNMeasurement
        GraphData = 8,              // eGraphData
        ImageAveraging = 9,         // eImageAveraging
        DefectivePixelDetection = 10, // eDefectivePixelDetection
        LevelAdjustment = 11,       // eLevelAdjustment
        /// <summary>
        /// Count is 12, one past LevelAdjustment (11), so it equals the number of filter kinds and
        /// can bound loops or size per-filter arrays.
        /// </summary>
        Count = 12
    }
}

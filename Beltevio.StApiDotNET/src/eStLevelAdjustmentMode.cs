namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Level adjustment modes. Only Manual_Points uses points supplied by the caller.
    /// </summary>
    public enum eStLevelAdjustmentMode : int
    {
        /// <summary>Turn off level adjustment function.</summary>
        Off = 0,
        /// <summary>Manual adjustment by specifying points to be corrected.</summary>
        Manual_Points = 1,
        /// <summary>Automatically adjust a range of brightness values.</summary>
        Auto_RangeAdjustment = 2,
        /// <summary>Automatically adjust histogram.</summary>
        Auto_HistogramEqualization = 3,
        // Count mark
        Count = 4
    }
}

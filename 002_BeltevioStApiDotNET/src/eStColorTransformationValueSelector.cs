namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Entries of a 3x4 color matrix in row order: three gains and an offset per output channel.
    /// </summary>
    public enum eStColorTransformationValueSelector
    {
        Gain_00,
        Gain_01,
        Gain_02,
        Offset_0,
        Gain_10,
        Gain_11,
        Gain_12,
        Offset_1,
        Gain_20,
        Gain_21,
        Gain_22,
        Offset_2,
        Count
    }
}

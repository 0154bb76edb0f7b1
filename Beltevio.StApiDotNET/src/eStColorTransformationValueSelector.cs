namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Selects one entry of a 3x4 colour matrix. Each row holds three gains plus an offset, and
    /// index = row * 4 + column. For example, Gain_12 is row 1, column 2, so its value is 6. The
    /// offset of row r sits at r * 4 + 3.
    /// </summary>
    public enum eStColorTransformationValueSelector : int
    {
        /// <summary>Gain for Red that affects Red</summary>
        Gain_00 = 0,
        /// <summary>Gain for Blue that affects Red</summary>
        Gain_01 = 1,
        /// <summary>Gain for Green that affects Red</summary>
        Gain_02 = 2,
        /// <summary>Constant hue offset for Red</summary>
        Offset_0 = 3,
        /// <summary>Gain for Red that affects Blue</summary>
        Gain_10 = 4,
        /// <summary>Gain for Blue that affects Blue</summary>
        Gain_11 = 5,
        /// <summary>Gain for Green that affects Blue</summary>
        Gain_12 = 6,
        /// <summary>Constant hue offset for Blue</summary>
        Offset_1 = 7,
        /// <summary>Gain for Red that affects Green</summary>
        Gain_20 = 8,
        /// <summary>Gain for Blue that affects Green</summary>
        Gain_21 = 9,
        /// <summary>Gain for Green that affects Green</summary>
        Gain_22 = 10,
        /// <summary>Constant hue offset for Green</summary>
        Offset_2 = 11,
        /// <summary>
        ///  Count mark
        /// </summary>
        Count = 12
    }
}

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Indexes of integer information items kept for graph data.
    /// </summary>
    public enum eStGraphDataInfoUint32
    {
        // pixel component

        PixelComponent,

        // intensity information values

        TheoreticalMaximum,
        /// <summary>
        /// Position in the graph data where MaximumValue occurs.
        /// </summary>
        IndexOfMaximumValue,
        MaximumValue,

        // vertical or horizonal integrated value
        IntegrationCount,

        /// <summary>
        /// Number of integer items, used as an array bound.
        /// </summary>
        Count,
    }
}

using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Indices of the integer-valued graph info items.
    /// </summary>
    public enum eStGraphDataInfoUint32 : int
    {
        /// <summary>Pixel component</summary>
        PixelComponent = 0,
        /// <summary>Theoretical maximum value</summary>
        TheoreticalMaximum = 1,
        /// <summary>Index of the maximum value of the graph</summary>
        IndexOfMaximumValue = 2,
        /// <summary>Maximum value of the graph</summary>
        MaximumValue = 3,
        /// <summary>Count of the integrated lines</summary>
        IntegrationCount = 4,
        // Count mark
        Count = 5
    }
}

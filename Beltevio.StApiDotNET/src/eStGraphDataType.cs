using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Graph kinds for integration and histograms. The four-character tags in the comments are
    /// descriptive labels only, not the enum values.
    /// </summary>
    public enum eStGraphDataType : int
    {
        Unknown = 0,                 // Unknown UInt32('Unk').
        Histogram = 1,               // Histogram UInt32('Hist'). This gets a histogram of the image and displays a graph.
        VerticalIntegration = 2,     // Vertical Integration UInt32('VinT'). Integrates pixels in the vertical direction and gets a graph that has the shape of the detected object.
        HorizontalIntegration = 3,   // Horizontal Integration UInt32('Hint'). Integrates pixels in the horizontal direction and gets a graph that has the shape of the detected object.
        Count = 4
    }
}

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// File formats for graph data.
    /// </summary>
    public enum eStGraphDataFileFormat : int
    {
        StApiRaw = 0,   // File stored with .raw file extension, holding the graph raw data and additional information.
        CSV = 1,        // File stored with .csv file extension, holding the graph data in comma seperated strings.
        Count = 2       // Count mark
    }
}

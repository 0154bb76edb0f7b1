namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// File formats for saving graph data.
    /// </summary>
    public enum eStGraphDataFileFormat
    {
        /// <summary>
        /// StApi raw file format
        /// </summary>
        StApiRaw,

        /// <summary>
        /// CSV file format
        /// </summary>
        CSV,

        /// <summary>
        /// Number of file formats, not a format.
        /// </summary>
        Count
    }
}

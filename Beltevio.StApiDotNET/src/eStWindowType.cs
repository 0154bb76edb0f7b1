namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Window kinds reported through IStWndInfo.WndType.
    /// </summary>
    public enum eStWindowType : int
    {
        /// <summary>Device selection window</summary>
        DeviceSelection = 0,
        /// <summary>Image display window</summary>
        ImageDisplay = 1,
        /// <summary>Node map display window</summary>
        NodeMapDisplay = 2,
        /// <summary>Graph display window</summary>
        GraphDisplay = 3,
        /// <summary>Count mark</summary>
        Count = 4
    }
}

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi window type
    /// </summary>
    public enum eStWindowType : int
    {
        /// <summary>
        /// Count is the number of window types, not a window type.
        /// </summary>
        DeviceSelection = 0,
        ImageDisplay = 1,
        NodeMapDisplay = 2,
        GraphDisplay = 3,
        Count = 4
    }
}

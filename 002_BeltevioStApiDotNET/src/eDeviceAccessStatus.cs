namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Current device accessibility as reported by the transport layer; CUSTOM_ID starts the custom
    /// range.
    /// </summary>
    public enum eDeviceAccessStatus
    {
        UNKNOWN = 0,
        READWRITE,
        READONLY,
        NOACCESS,
        BUSY,
        OPEN_READWRITE,
        OPEN_READ,
        CUSTOM_ID = 1000
    }
}

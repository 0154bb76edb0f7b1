namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Access modes are sequential numbers, not bit flags, so they must not be combined with OR.
    /// </summary>
    public enum eDeviceAccessFlags : int
    {
        UNKNOWN = 0x00000000,
        NONE = 0x00000001,
        READONLY = 0x00000002,
        CONTROL = 0x00000003,
        EXCLUSIVE = 0x00000004,
        CUSTOM_ID = 1000
    }
}

/*
 * Device access modes; unnamed members count up from UNKNOWN = 0 to EXCLUSIVE = 4.
 */
namespace Beltevio.StApiDotNET
{
    public enum eDeviceAccessFlags
    {
        UNKNOWN = 0,
        NONE,
        READONLY,
        CONTROL,
        EXCLUSIVE,
        CUSTOM_ID = 1000
    }
}

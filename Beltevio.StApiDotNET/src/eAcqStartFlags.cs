/*
 * Acquisition start options: DEFAULT is zero, and CUSTOM_ID stands apart at 1000.
 */
namespace Beltevio.StApiDotNET
{
    public enum eAcqStartFlags
    {
        DEFAULT = 0,
        CUSTOM_ID = 1000,
    }
}

/*
 * Filer kinds, still image or video; Count is 2, their number.
 */
namespace Beltevio.StApiDotNET
{
    public enum eStFilerType
    {
        StillImage,
        Video,
        Count
    }
}

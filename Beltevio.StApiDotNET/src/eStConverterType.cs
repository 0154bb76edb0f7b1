/*
 * Converter kinds; Count is 2, the number of kinds before it.
 */
namespace Beltevio.StApiDotNET
{
    public enum eStConverterType
    {
        PixelFormat,
        Reverse,
        Count
    }
}

/*
 * Bayer interpolation choices with explicit codes 0x00 to 0x07; Count takes the next value, 8, the
 * number of methods.
 */
namespace Beltevio.StApiDotNET
{
    public enum eStBayerInterpolationMethod
    {
        Off = 0x00,
        NearestNeighbor = 0x01,
        NearestNeighbor2 = 0x02,
        BiLinear = 0x03,
        BiLinear2 = 0x04,
        BiCubic = 0x05,
        Mono = 0x06,
        BiLinear3 = 0x07,
        Count,
    };
}

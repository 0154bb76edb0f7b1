namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Bayer demosaicing methods. Off means no interpolation is done, and Mono means the output is
    /// monochrome.
    /// </summary>
    public enum eStBayerInterpolationMethod : int
    {
        Off = 0,
        NearestNeighbor = 1,
        NearestNeighbor2 = 2,
        BiLinear = 3,
        BiLinear2 = 4,
        BiCubic = 5,
        Mono = 6,
        BiLinear3 = 7,
        Count = 8
    }
}

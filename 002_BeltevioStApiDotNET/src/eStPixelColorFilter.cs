namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Color filter array or polarizer layout of the sensor; Unknown and None are distinct values.
    /// </summary>
    public enum eStPixelColorFilter
    {
        Unknown,
        None,
        BayerRG,
        BayerGR,
        BayerGB,
        BayerBG,
        Pol1Mono,
        Pol1MonoX,
        Pol1MonoY,
        Pol1MonoXY,
        Pol1BayerRG,
        Pol1BayerRGX,
        Pol1BayerRGY,
        Pol1BayerRGXY,
        Pol1MonoC,
        Pol1MonoXC,
        Pol1MonoYC,
        Pol1MonoXYC,
        Pol1BayerRGC,
        Pol1BayerRGXC,
        Pol1BayerRGYC,
        Pol1BayerRGXYC
    }
}

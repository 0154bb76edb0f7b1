/*
 * Pixel colour-filter kinds.
 */
namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Unlike the other enums here, this one declares no Count member.
    /// </summary>
    public enum eStPixelColorFilter : int
    {
        /// <summary>Color filter couldn't be detected.</summary>
        Unknown = 0,
        /// <summary>No color filers.</summary>
        None = 1,
        /// <summary>It's BayerRG.</summary>
        BayerRG = 2,
        /// <summary>It's BayerGR.</summary>
        BayerGR = 3,
        /// <summary>It's BayerGB.</summary>
        BayerGB = 4,
        /// <summary>It's BayerBG.</summary>
        BayerBG = 5,
        /// <summary>
        /// Pol1 values without the C suffix run 6 to 13.
        /// </summary>
        Pol1Mono = 6,
        /// <summary>
        /// Each C value is its base plus 8: Pol1Mono 6 becomes Pol1MonoC 14, and Pol1BayerRGXY 13
        /// becomes Pol1BayerRGXYC 21.
        /// </summary>
        Pol1MonoC = 14,
        Pol1MonoX = 7,
        Pol1MonoXC = 15,
        Pol1MonoY = 8,
        Pol1MonoYC = 16,
        Pol1MonoXY = 9,
        Pol1MonoXYC = 17,
        Pol1BayerRG = 10,
        Pol1BayerRGC = 18,
        Pol1BayerRGX = 11,
        Pol1BayerRGXC = 19,
        Pol1BayerRGY = 12,
        Pol1BayerRGYC = 20,
        Pol1BayerRGXY = 13,
        Pol1BayerRGXYC = 21
    }
}

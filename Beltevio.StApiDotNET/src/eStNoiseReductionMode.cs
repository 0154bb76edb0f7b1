namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Noise reduction modes. SubtractingLightShieldingImage needs a light-shielded image to
    /// subtract.
    /// </summary>
    public enum eStNoiseReductionMode : int
    {
        /// <summary>No noise reduction function is applied.</summary>
        Off = 0,
        /// <summary>Simple noise reduction function is applied.</summary>
        Simple = 1,
        /// <summary>Noise reduction function subtracting light shielding image is applied.</summary>
        SubtractingLightShieldingImage = 2,
        // Count mark
        Count = 3
    }
}

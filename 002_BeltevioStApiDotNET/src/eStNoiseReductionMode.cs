namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Noise reduction method; Off disables the filter.
    /// </summary>
    public enum eStNoiseReductionMode
    {
        Off = 0x00,
        Simple,
        SubtractingLightShieldingImage,
        Count
    }
}

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Selects the luminance range that chroma suppression applies to.
    /// </summary>
    public enum eStChromaSuppressionPartSelector
    {
        LowLuminancePart,
        HighLuminancePart,
        Count
    }
}

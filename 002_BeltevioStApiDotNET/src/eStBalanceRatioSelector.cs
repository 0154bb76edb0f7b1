namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Selects which channel ratio is set; RGB and YCbCr channels share this list.
    /// </summary>
    public enum eStBalanceRatioSelector
    {
        Red,
        Green,
        Blue,
        Y,
        Cb,
        Cr,
        Count
    }
}

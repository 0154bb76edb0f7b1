namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// White balance automation mode; Once runs a single adjustment.
    /// </summary>
    public enum eStBalanceWhiteAuto
    {
        Off,
        Once,
        Continuous,
        Count
    }
}

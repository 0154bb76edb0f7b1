namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Flat field correction method; Off is zero.
    /// </summary>
    public enum eStFlatFieldCorrectionMode
    {
        Off = 0x00,
        Multiplication = 0x01,
        Addition = 0x02,
        Count
    }
}

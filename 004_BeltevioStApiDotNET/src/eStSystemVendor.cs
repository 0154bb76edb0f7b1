namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Transport-layer vendors. Default has the same value as the first vendor, 0, so converting 0
    /// back to a name is ambiguous. VendorCount, not Default, is the count sentinel.
    /// </summary>
    public enum eStSystemVendor : int
    {
        Beltevio = 0,
        Euresys = 1,
        Kaya = 2,
        SiliconSoftware = 3,
        ActiveSilicon = 4,
        Matrox = 5,
        TeledyneDALSA = 6,
        AvalData = 7,
        /// <summary>Count mark</summary>
        VendorCount = 8,
        /// <summary> Default TL vendor </summary>
        Default = 0
    }
}

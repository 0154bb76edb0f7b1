namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// System interface vendor
    /// </summary>
    public enum eStSystemVendor : int
    {
        /// <summary>
        /// Has no explicit value, so it is 0 and therefore equal to Beltevio. Converting 0 back to
        /// a name may give either one.
        /// </summary>
        Default,
        Beltevio = 0,
        Euresys = 1,
        Kaya = 2,
        SiliconSoftware = 3,
        ActiveSilicon = 4,
        Matrox = 5,
        TeledyneDALSA = 6,
        AvalData = 7,
        /// <summary>
        /// One past the last vendor value, suitable as an array size indexed by vendor.
        /// </summary>
        VendorCount = 8
    }
}

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Unknown is 0, eight named orders take 1 to 8, and Count is 9.
    /// </summary>
    public enum eStOrderOfPolarizedFilters : int
    {
        Unknown = 0,
        _90_45_135_0 = 1,
        _45_90_0_135 = 2,
        _135_0_90_45 = 3,
        _0_135_45_90 = 4,
        _135_90_0_45 = 5,
        _0_45_135_90 = 6,
        _90_135_45_0 = 7,
        _45_0_90_135 = 8,
        Count = 9
    }
}

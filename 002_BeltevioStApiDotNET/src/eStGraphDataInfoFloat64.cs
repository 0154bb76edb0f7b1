namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Has no float entries; Count is zero.
    /// </summary>
    public enum eStGraphDataInfoFloat64
    {
        Count = 0,
    };
}

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Only Count is declared, and it is 0.
    /// </summary>
    public enum eStGraphDataInfoFloat64 : int
    {
        // Count mark
        Count = 0
    }
}

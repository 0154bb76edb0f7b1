namespace Beltevio.StApiDotNET
{
    public enum eStROIMode : int
    {
        /// <summary>
        /// Count is a size marker rather than a selectable mode, so new modes go before it.
        /// </summary>
        WholeImage = 0,
        Manual = 1,
        CenterOfImage = 2,
        Count = 3
    }
}

namespace Beltevio.StApiDotNET
{
    public enum eStRotationMode : int
    {
        /// <summary>
        /// Count is the number of modes, not a rotation.
        /// </summary>
        Off = 0,
        Clockwise90 = 1,
        Counterclockwise90 = 2,
        Count = 3
    }
}

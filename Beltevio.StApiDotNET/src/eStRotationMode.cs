namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Rotations change the width and height of the output, since a 90-degree turn swaps them.
    /// </summary>
    public enum eStRotationMode : int
    {
        /// <summary>No rotation</summary>
        Off = 0,
        /// <summary>90deg clockwise</summary>
        Clockwise90 = 1,
        /// <summary>90deg counter clockwise</summary>
        Counterclockwise90 = 2,
        /// <summary>Count mark</summary>
        Count = 3
    }
}

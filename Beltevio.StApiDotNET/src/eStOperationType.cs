namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// AbsoluteDifference is 0 but is declared last, and Count (4) counts all four operations. The
    /// order of declaration does not follow the values.
    /// </summary>
    public enum eStOperationType : int
    {
        /// <summary>Replaces each image data that you acquired with the result of a subtraction the acquired pixel minus the average.
        /// It is valid when the average is larger than the pixel value.</summary>
        Subtraction = 1,
        /// <summary>Replaces each image data that you acquired with the result of an addition the acquired pixel plus the average.
        /// Be careful image data overflow into over the display bit depth.</summary>
        Addition = 2,
        /// <summary>Replaces each image data that you acquired with the result of a division the acquired pixel divided by the average.
        /// Be careful image data overflow into over the display bit depth.</summary>
        Division = 3,
        /// <summary>Replaces each image data that you acquired with the absolute value of the subtraction the acquired pixel minus the average.
        /// </summary>
        AbsoluteDifference = 0,
        /// <summary>Count mark</summary>
        Count = 4
    }
}

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Flat field correction either multiplies or adds a coefficient per pixel. With
    /// Multiplication, for example, a pixel of 100 and a coefficient of 1.2 give 120.
    /// </summary>
    public enum eStFlatFieldCorrectionMode : int
    {
        /// <summary>Turn off flat field correction function.</summary>
        Off = 0,
        /// <summary>Apply multiplication, pixel value * flatFieldCoefficient.</summary>
        Multiplication = 1,
        /// <summary>Apply addition, pixel value + flatFieldCoefficient.</summary>
        Addition = 2,
        /// <summary>Count mark</summary>
        Count = 3
    }
}

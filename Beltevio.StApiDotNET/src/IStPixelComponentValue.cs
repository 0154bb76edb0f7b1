namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Holds one value per pixel component, readable as an integer, a floating-point number or the
    /// component it belongs to; indexes run from zero to below Count.
    /// </summary>
    public interface IStPixelComponentValue
    {
        /// <summary>
        /// Gets a count of values.
        /// </summary>
        uint Count { get; }

        /// <summary>
        /// Gets a value of integer type at specified index.
        /// </summary>
        /// <param name="index">An index.</param>
        /// <returns>A value of integer type.</returns>
        long GetValue(uint index);

        /// <summary>
        /// Gets a value of enum eStPixelComponent at specified index.
        /// </summary>
        /// <param name="index">An index.</param>
        /// <returns>A value of enum eStPixelComponent.</returns>
        eStPixelComponent GetPixelComponent(uint index);

        /// <summary>
        /// Gets a value of floating-point type at specified index.
        /// </summary>
        /// <param name="index">An index.</param>
        /// <returns>A value of floating-point type.</returns>
        double GetValueF(uint index);

    }
}

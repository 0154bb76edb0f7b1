namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Describes one pixel component by enum value, display name and bit width.
    /// </summary>
    public interface IStPixelComponentInfo
    {
        /// <summary>
        /// Gets a value of enum for identifying a pixel component.
        /// </summary>
        eStPixelComponent Value { get; }

        /// <summary>
        /// Gets a name of the pixel component.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets a bit count of the pixel component.
        /// </summary>
        uint BitCount { get; }
    }
}

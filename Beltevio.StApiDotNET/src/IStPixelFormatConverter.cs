namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Converts images to a chosen pixel format, optionally flipping rows, interpolating Bayer data
    /// and applying a gamma coefficient.
    /// </summary>
    public interface IStPixelFormatConverter : IStConverter
    {
        /// <summary>
        /// Sets a destination pixel format for conversion.
        /// </summary>
        eStPixelFormatNamingConvention DestinationPixelFormat { get; set; }

        /// <summary>
        /// Enables sets Y direction of reading the source buffer.
        /// </summary>
        bool ReverseY { get; set; }

        /// <summary>
        /// Gets and sets the interpolation method of Bayer data.
        /// </summary>
        eStBayerInterpolationMethod BayerInterpolationMethod { get; set; }

        /// <summary>
        /// Gets and sets the gamma compensation coefficient.
        /// </summary>
        double GammaValue { get; set; }

        /// <summary>
        /// This property is useful when to specify multiple pixel formats or parameters in GenICam camera compatible filter.Setting any properties will cause access to camera through GenICam even if this property is true.
        /// </summary>
        bool DestinationPixelFormatNodeLock { get; set; }
    }
}

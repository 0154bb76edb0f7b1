namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Holds per-component statistics from an S/N measurement; valid indexes run from zero to below
    /// ComponentCount.
    /// </summary>
    public interface IStSNMeasurementResult
    {
        /// <summary>
        /// Gets a component count of pixel format.
        /// </summary>
        uint ComponentCount { get; }

        /// <summary>
        /// Gets S/N measurement values.
        /// </summary>
        /// <param name="index">The component index.</param>
        /// <param name="pixelComponent">An index of pixel components.</param>
        /// <param name="pixelCount">A counter of comparison targets.</param>
        /// <param name="average">A value of average.</param>
        /// <param name="temporalStandardDeviation">A value of temporal standard deviation.</param>
        /// <param name="frameStandardDeviation">A value of frame standard deviation.</param>
        void GetSNMeasurementValue(uint index, out eStPixelComponent pixelComponent, out uint pixelCount, out double average, out double temporalStandardDeviation, out double frameStandardDeviation);
    }
}

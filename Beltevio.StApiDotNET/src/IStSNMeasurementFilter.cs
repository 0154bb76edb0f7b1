namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Measures signal-to-noise over grabbed frames, either over the full image or over a region
    /// set by offset and size.
    /// </summary>
    public interface IStSNMeasurementFilter : IStFilter
    {
        /// <summary>
        /// Clears the images grabbed since the acquisition started for retrieval.
        /// </summary>
        void ClearGrabbedImage();

        /// <summary>
        /// Number of frames collected for one measurement result.
        /// </summary>
        uint FrameCount { get; set; }

        /// <summary>
        /// Selects whether OffsetX, OffsetY, Width and Height restrict the measured region.
        /// </summary>
        eStROIMode ROIMode { get; set; }

        uint OffsetX { get; set; }

        uint OffsetY { get; set; }

        uint Width { get; set; }

        uint Height { get; set; }

        /// <summary>
        /// Retrieves a SNMeasurementResult object.
        /// </summary>
        /// <param name="timeout">A timeout in milliseconds.</param>
        /// <param name="timeoutHandling">A value of enum for handling a timeout situation.</param>
        /// <returns>An SNMeasurementResult object.</returns>
        IStSNMeasurementResult RetrieveIStSNMeasurementResult(uint timeout, eStTimeoutHandling timeoutHandling);

        /// <summary>
        /// Retrieves a SNMeasurementResult object.
        /// </summary>
        /// <param name="timeout">A timeout in milliseconds.</param>
        /// <returns>An SNMeasurementResult object.</returns>
        IStSNMeasurementResult RetrieveIStSNMeasurementResult(uint timeout);
    }
}

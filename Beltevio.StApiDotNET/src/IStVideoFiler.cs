namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Writes registered images into video files, splitting output once MaximumFrameCountPerFile is
    /// reached.
    /// </summary>
    public partial interface IStVideoFiler : IStFiler
    {
        /// <summary>
        /// Gets and sets the video file format.
        /// </summary>
        eStVideoFileFormat VideoFileFormat { get; set; }

        /// <summary>
        /// Gets and sets the video file compression for moving video file with compression.
        /// </summary>
        eStVideoFileCompression VideoFileCompression { get; set; }

        /// <summary>
        /// Gets and sets the frame rate.
        /// </summary>
        double FPS { get; set; }

        /// <summary>
        /// Registers a file name that is set to IStFileWriter.
        /// </summary>
        /// <param name="fileName">A file name.</param>
        void RegisterFileName(string fileName);

        /// <summary>
        /// Registers an IStImage object and a frame number that are needed to save an image file.
        /// </summary>
        /// <param name="image">An image.</param>
        /// <param name="frameNumber">A file number.</param>
        void RegisterIStImage(IStImage image, uint frameNumber);

        /// <summary>
        /// Gets the state of the video file operation.
        /// </summary>
        bool IsStopped { get; }

        /// <summary>
        /// Resets the video file operation state.
        /// </summary>
        void Reset();


    }
}

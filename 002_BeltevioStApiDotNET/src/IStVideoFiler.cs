namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Writes registered images into video files, splitting output once MaximumFrameCountPerFile is
    /// reached.
    /// </summary>
    public interface IStVideoFiler : IStFiler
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
        /// Gets and sets the video file quality.
        /// </summary>
        uint Quality { get; set; }

        /// <summary>
        /// Enables sets Y direction of reading the source buffer.
        /// </summary>
        bool ReverseY { get; set; }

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
        /// Gets and sets the maximum frame count per one video file.
        /// </summary>
        uint MaximumFrameCountPerFile { get; set; }

        /// <summary>
        /// Resets the video file operation state.
        /// </summary>
        void Reset();


    }
}

using System;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Contract for a video filer. Set the format, compression, FPS and file name before
    /// registering images.
    /// </summary>
    public interface IStVideoFiler : IStFiler
    {
        eStVideoFileFormat VideoFileFormat { get; set; }
        eStVideoFileCompression VideoFileCompression { get; set; }
        UInt32 Quality { get; set; }
        /// <summary>
        /// Flips the image vertically when writing.
        /// </summary>
        bool ReverseY { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]get; [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]set; }
        Double FPS { get; set; }
        void RegisterFileName(String fileName);
        /// <summary>
        /// The frame number positions the image in the video, so gaps or repeats are possible if
        /// callers number frames inconsistently.
        /// </summary>
        void RegisterIStImage(IStImage image, UInt32 frameNumber);
        bool IsStopped { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]get; }
        /// <summary>
        /// Limits how many frames go into each file, which means output can be split across several
        /// files.
        /// </summary>
        UInt32 MaximumFrameCountPerFile { get; set; }
        /// <summary>
        /// Puts the filer back into its initial state.
        /// </summary>
        void Reset();
    }
}

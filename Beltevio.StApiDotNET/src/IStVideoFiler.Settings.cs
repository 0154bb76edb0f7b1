/*
 * Video-filer settings: output quality, a vertical-flip flag and a per-file frame limit.
 */
using System;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
    public partial interface IStVideoFiler : IStFiler
    {
        /// <summary>
        /// Gets and sets the video file quality.
        /// </summary>
        UInt32 Quality { get; set; }
        /// <summary>
        /// ReverseY's getter and setter both marshal the flag as a one-byte value.
        /// </summary>
        bool ReverseY { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]get; [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]set; }
        UInt32 MaximumFrameCountPerFile { get; set; }
    }
}

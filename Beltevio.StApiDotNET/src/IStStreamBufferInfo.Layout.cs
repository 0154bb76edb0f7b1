using System;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Read-only metadata for a single stream buffer, as reported by the transport layer.
    /// </summary>
    public partial interface IStStreamBufferInfo
    {
        /// <summary>
        /// BaseAddress points into unmanaged memory, so it is only meaningful while the owning
        /// buffer is alive.
        /// </summary>
        IntPtr BaseAddress { get; }
        /// <summary>
        /// Gets a buffer size.
        /// </summary>
        Int64 BufferSize { get; }

        /// <summary>
        /// Every Boolean here is marshalled as a single byte, so the U1 attributes must stay on all
        /// getters.
        /// </summary>
        Boolean IsNewData { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] get; }
        /// <summary>
        /// SizeFilled can be smaller than BufferSize. Use it, not BufferSize, as the number of
        /// valid bytes.
        /// </summary>
        Int64 SizeFilled { get; }

        /// <summary>
        /// Gets a width of frame.
        /// </summary>
        UInt32 Width { get; }
        /// <summary>
        /// Padding bytes follow each line or the whole image, so the row stride is not simply Width
        /// times the pixel size when XPadding is non-zero.
        /// </summary>
        UInt32 XPadding { get; }
        /// <summary>
        /// Gets a offset of image data in bytes.
        /// </summary>
        UInt32 ImageOffset { get; }
        /// <summary>
        /// This is a 64-bit pixel format code; the named values live in the 32-bit
        /// eStPixelFormatNamingConvention, so cast with care.
        /// </summary>
        UInt64 PixelFormat { get; }
    }
}

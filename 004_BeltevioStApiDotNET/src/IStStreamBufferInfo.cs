using System;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Read-only metadata for a single stream buffer, as reported by the transport layer.
    /// </summary>
    public interface IStStreamBufferInfo
    {
        /// <summary>
        /// BaseAddress points into unmanaged memory, so it is only meaningful while the owning
        /// buffer is alive.
        /// </summary>
        IntPtr BaseAddress { get; }
        Int64 BufferSize { get; }
        Object UserContext { get; }
        UInt64 Timestamp { get; }

        /// <summary>
        /// Every Boolean here is marshalled as a single byte, so the U1 attributes must stay on all
        /// getters.
        /// </summary>
        Boolean IsNewData { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] get; }
        Boolean IsQueued { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] get; }
        Boolean IsAcquiring { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] get; }
        /// <summary>
        /// An incomplete buffer can still report a size; check this flag before trusting the pixel
        /// data.
        /// </summary>
        Boolean IsIncomplete { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] get; }

        String TLType { get; }
        /// <summary>
        /// SizeFilled can be smaller than BufferSize. Use it, not BufferSize, as the number of
        /// valid bytes.
        /// </summary>
        Int64 SizeFilled { get; }

        UInt32 Width { get; }
        UInt32 Height { get; }
        UInt32 XOffset { get; }
        UInt32 YOffset { get; }
        /// <summary>
        /// Padding bytes follow each line or the whole image, so the row stride is not simply Width
        /// times the pixel size when XPadding is non-zero.
        /// </summary>
        UInt32 XPadding { get; }
        UInt32 YPadding { get; }
        UInt64 FrameID { get; }
        Boolean IsImagePresent { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] get; }
        UInt32 ImageOffset { get; }
        UInt32 PayloadType { get; }
        /// <summary>
        /// This is a 64-bit pixel format code; the named values live in the 32-bit
        /// eStPixelFormatNamingConvention, so cast with care.
        /// </summary>
        UInt64 PixelFormat { get; }
        UInt64 PixelFormatNameSpace { get; }
        UInt32 DeliveredImageHeight { get; }
        Int64 DeliveredChunkPayloadSize { get; }
        UInt64 ChunkLayoutID { get; }
        String FileName { get; }
        int PixelEndianness { get; }
        Int64 DataSize { get; }
        UInt64 TimestampNS { get; }
        /// <summary>
        /// When this is true, the data did not fit the buffer and has been truncated.
        /// </summary>
        Boolean IsDataLargerThanBuffer { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] get; }
        Boolean HasChunkData { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] get; }
    }
}

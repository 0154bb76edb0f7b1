using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Status and layout of one acquired buffer; only bytes up to SizeFilled hold delivered data,
    /// and image bytes start at ImageOffset.
    /// </summary>
    public partial interface IStStreamBufferInfo
    {

        /// <summary>
        /// Gets a user saved context object.
        /// </summary>
        object UserContext { get; }

        /// <summary>
        /// Gets a frame time stamp.
        /// </summary>
        UInt64 Timestamp { get; }

        /// <summary>
        /// Gets a status that buffer is queued in input buffer pool.
        /// </summary>
        bool IsQueued { get; }

        /// <summary>
        /// Gets a status that buffer is acquiring data.
        /// </summary>
        bool IsAcquiring { get; }

        /// <summary>
        /// Gets a status that buffer is incomplete data.
        /// </summary>
        bool IsIncomplete { get; }

        /// <summary>
        /// Gets a transport layer type such as GEV CoaXPress etc.
        /// </summary>
        string TLType { get; }

        /// <summary>
        /// Gets a height of frame.
        /// </summary>
        UInt32 Height { get; }

        /// <summary>
        /// Gets a X offset of frame.
        /// </summary>
        UInt32 XOffset { get; }

        /// <summary>
        /// Gets a Y offset of frame.
        /// </summary>
        UInt32 YOffset { get; }

        /// <summary>
        /// Gets a Y padding of frame.
        /// </summary>
        UInt32 YPadding { get; }

        /// <summary>
        /// Gets a frame ID.
        /// </summary>
        UInt64 FrameID { get; }

        /// <summary>
        /// Gets a status that frame has image data or not.
        /// </summary>
        bool IsImagePresent { get; }

        /// <summary>
        /// Gets a payload type.
        /// </summary>
        UInt32 PayloadType { get; }

        /// <summary>
        /// Gets a pixel format name space.
        /// </summary>
        UInt64 PixelFormatNameSpace { get; }

        /// <summary>
        /// Gets a height of actually delivered image data.
        /// </summary>
        UInt32 DeliveredImageHeight { get; }

        /// <summary>
        /// Gets a payload size of delivered chunk data.
        /// </summary>
        Int64 DeliveredChunkPayloadSize { get; }

        /// <summary>
        /// Gets a chunk layout ID.
        /// </summary>
        UInt64 ChunkLayoutID { get; }

        /// <summary>
        /// Gets a full path file name.
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Gets a endian type of frame pixel data.
        /// </summary>
        Int32 PixelEndianness { get; }

        /// <summary>
        /// Gets a data size of frame pixel data in bytes.
        /// </summary>
        Int64 DataSize { get; }

        /// <summary>
        /// Gets a time stamp in units of nanosecond.
        /// </summary>
        UInt64 TimestampNS { get; }

        /// <summary>
        /// Gets a status that actual data size is larger than buffer size.
        /// </summary>
        bool IsDataLargerThanBuffer { get; }

        /// <summary>
        /// Gets a status that buffer has chunk data or not.
        /// </summary>
        bool HasChunkData { get; }
    }
}

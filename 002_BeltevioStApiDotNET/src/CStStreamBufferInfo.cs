using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Holds a borrowed native pointer only; this class has no Dispose, so it never releases that
	/// pointer.
	/// </summary>
	internal class CStStreamBufferInfo : IStStreamBufferInfo
	{
		private unsafe StApi.IStStreamBufferInfo* m_pIStStreamBufferInfo;
		/// <summary>
		/// Initializes a new instance of the <see cref="CStStreamBufferInfo"/> class.
		/// </summary>
        /// <param name="handle"> The handle is a <see cref="StApi.IStStreamBufferInfo"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStStreamBufferInfo(System.IntPtr handle)
        {
            StApi.IStStreamBufferInfo* p = (StApi.IStStreamBufferInfo*)(handle.ToPointer());
            m_pIStStreamBufferInfo = p;
            // The pointer is stored before the check, but the throw means no instance is handed
            // out with a null pointer.
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStStreamBufferInfo object");
            }
		}

		public object UserContext
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public ulong Timestamp
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public bool IsQueued
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public bool IsAcquiring
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public bool IsIncomplete
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public string TLType
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public uint Height
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public uint XOffset
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public uint YOffset
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public uint YPadding
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public ulong FrameID
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public bool IsImagePresent
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public uint PayloadType
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public ulong PixelFormatNameSpace
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public uint DeliveredImageHeight
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public long DeliveredChunkPayloadSize
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public ulong ChunkLayoutID
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public string FileName
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public int PixelEndianness
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public long DataSize
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public ulong TimestampNS
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public bool IsDataLargerThanBuffer
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public bool HasChunkData
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public System.IntPtr BaseAddress
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public long BufferSize
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public bool IsNewData
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public long SizeFilled
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public uint Width
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public uint XPadding
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public uint ImageOffset
		{
			get { throw new System.NotImplementedException("acquire"); }
		}

		public ulong PixelFormat
		{
			get { throw new System.NotImplementedException("acquire"); }
		}
	}
}

/*
 * Gives read-only managed access to the metadata of one acquired stream buffer, such as its size,
 * timing, queue state and image geometry, through a native info pointer it is handed. The
 * constructor stores the pointer from the handle and rejects a null one. Every property then reads
 * one native getter, keeps the wrapper reachable until that call returns, and hands back the
 * value. Strings pass through Module1.ToManagedString. Nothing in the class releases the pointer.
 */
using StApi;
namespace Beltevio.StApiDotNET
{
	internal class CStStreamBufferInfo : IStStreamBufferInfo
	{
		/// <summary>
		/// The pointer is borrowed. The class holds no release call for it and keeps no state
		/// besides it.
		/// </summary>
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
            // The field is assigned before the null test, so a rejected handle leaves it null
            // inside an object the constructor never returns.
            m_pIStStreamBufferInfo = p;
            if (p == null)
            {
                // A zero handle is reported as an invalid cast, not as a null argument.
                throw new System.InvalidCastException("The given handle is not a valid IStStreamBufferInfo object");
            }
		}

		public unsafe object UserContext
		{
			get
			{
				// Each getter reads the native value fresh on every access. No property value is
				// cached, so reads can differ while the buffer is in use.
				object value = this.m_pIStStreamBufferInfo->GetUserContext();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe ulong Timestamp
		{
			get
			{
				// Timestamp and TimestampNS come from separate native getters and are returned
				// exactly as the native side gives them.
				ulong value = this.m_pIStStreamBufferInfo->GetTimestamp();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe bool IsQueued
		{
			get
			{
				bool value = this.m_pIStStreamBufferInfo->IsQueued();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe bool IsAcquiring
		{
			get
			{
				bool value = this.m_pIStStreamBufferInfo->IsAcquiring();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe bool IsIncomplete
		{
			get
			{
				bool value = this.m_pIStStreamBufferInfo->IsIncomplete();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe string TLType
		{
			get
			{
				// The native string is converted to a managed string on each access.
				string value = Module1.ToManagedString(this.m_pIStStreamBufferInfo->GetTLType());
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe uint Height
		{
			get
			{
				uint value = this.m_pIStStreamBufferInfo->GetHeight();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe uint XOffset
		{
			get
			{
				uint value = this.m_pIStStreamBufferInfo->GetXOffset();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe uint YOffset
		{
			get
			{
				uint value = this.m_pIStStreamBufferInfo->GetYOffset();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe uint YPadding
		{
			get
			{
				uint value = this.m_pIStStreamBufferInfo->GetYPadding();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe ulong FrameID
		{
			get
			{
				ulong value = this.m_pIStStreamBufferInfo->GetFrameID();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe bool IsImagePresent
		{
			get
			{
				bool value = this.m_pIStStreamBufferInfo->IsImagePresent();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe uint PayloadType
		{
			get
			{
				uint value = this.m_pIStStreamBufferInfo->GetPayloadType();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe ulong PixelFormatNameSpace
		{
			get
			{
				ulong value = this.m_pIStStreamBufferInfo->GetPixelFormatNameSpace();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe uint DeliveredImageHeight
		{
			get
			{
				uint value = this.m_pIStStreamBufferInfo->GetDeliveredImageHeight();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe long DeliveredChunkPayloadSize
		{
			get
			{
				// Sizes come back as signed 64-bit values, while the image dimensions and offsets
				// below are unsigned 32-bit.
				long value = this.m_pIStStreamBufferInfo->GetDeliveredChunkPayloadSize();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe ulong ChunkLayoutID
		{
			get
			{
				ulong value = this.m_pIStStreamBufferInfo->GetChunkLayoutID();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe string FileName
		{
			get
			{
				string value = Module1.ToManagedString(this.m_pIStStreamBufferInfo->GetFileName());
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe int PixelEndianness
		{
			get
			{
				// Returned as a plain int, with no managed enum mapping applied.
				int value = this.m_pIStStreamBufferInfo->GetPixelEndianness();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe long DataSize
		{
			get
			{
				long value = this.m_pIStStreamBufferInfo->GetDataSize();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe ulong TimestampNS
		{
			get
			{
				ulong value = this.m_pIStStreamBufferInfo->GetTimestampNS();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe bool IsDataLargerThanBuffer
		{
			get
			{
				bool value = this.m_pIStStreamBufferInfo->IsDataLargerThanBuffer();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe bool HasChunkData
		{
			get
			{
				bool value = this.m_pIStStreamBufferInfo->HasChunkData();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe System.IntPtr BaseAddress
		{
			get
			{
				// Only the address is returned. No image data is copied here, so reading through
				// it relies on the native buffer still existing.
				System.IntPtr value = this.m_pIStStreamBufferInfo->GetBaseAddress();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe long BufferSize
		{
			get
			{
				long value = this.m_pIStStreamBufferInfo->GetBufferSize();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe bool IsNewData
		{
			get
			{
				bool value = this.m_pIStStreamBufferInfo->IsNewData();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe long SizeFilled
		{
			get
			{
				long value = this.m_pIStStreamBufferInfo->GetSizeFilled();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe uint Width
		{
			get
			{
				uint value = this.m_pIStStreamBufferInfo->GetWidth();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe uint XPadding
		{
			get
			{
				uint value = this.m_pIStStreamBufferInfo->GetXPadding();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe uint ImageOffset
		{
			get
			{
				uint value = this.m_pIStStreamBufferInfo->GetImageOffset();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe ulong PixelFormat
		{
			get
			{
				ulong value = this.m_pIStStreamBufferInfo->GetPixelFormat();
				System.GC.KeepAlive(this);
				return value;
			}
		}
	}
}

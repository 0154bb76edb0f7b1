using System;
using System.Runtime.InteropServices;

using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi image buffer wrapper class
    /// </summary>
    public partial class CStImageBuffer : IStImageBuffer, System.IDisposable
    {
        // Pointer for the unmanaged object  
        private unsafe StApi.IStImageBufferReleasable* m_pIStImageBuffer;

        /// <summary>Constructor</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStImageBuffer(IntPtr handle)
        {
            // This class holds the releasable interface, and its Dispose path releases the native
            // buffer.
            m_pIStImageBuffer = (StApi.IStImageBufferReleasable*)handle.ToPointer();

            if (this.m_pIStImageBuffer == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStImageBufferReleasable object");
            }
        }

        /// <summary>Creates a new native image buffer that uses the SDK's own allocator.</summary>
        public unsafe CStImageBuffer() : this((IntPtr)Module1.CreateImageBuffer(null))
        {
        }

      /// <summary>
      /// Passes DoNothing, so the pixel memory is left uninitialized.
      /// </summary>
      public void CreateBuffer(uint width, uint height, eStPixelFormatNamingConvention pixelFormatNamingConvention)
      {
         CreateBuffer(width, height, pixelFormatNamingConvention, eStMemoryInitialization.DoNothing);
      }

        public void CreateBuffer(uint width, uint height, eStPixelFormatNamingConvention pixelFormatNamingConvention, eStMemoryInitialization memoryInitialization)
        {
            throw new NotImplementedException("acquire");
        }

        public IStImage GetIStImage()
        {
            throw new NotImplementedException("acquire");
        }

        public void CopyImage(IStImage image)
        {
            throw new NotImplementedException("acquire");
        }

        public void StoreComputedImage(eStOperationType operationType, eStPixelFormatNamingConvention destPixelFormat, IStImage image1, IStImage image2)
        {
            throw new NotImplementedException("acquire");
        }

        public long BufferSize
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public object BufferData
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public unsafe IntPtr Handle
        {
            get
            {
                IntPtr handle = new IntPtr(m_pIStImageBuffer);
                return handle;
            }
        }

        /// <summary>
        /// A null pointer marks this buffer as disposed. Members call this before they use the
        /// native object.
        /// </summary>
        private unsafe void CheckStatus()
        {
            if (m_pIStImageBuffer == null)
            {
                throw new InvalidOperationException("ImageBuffer has been disposed");
            }
        }
        #region IDisposable members
        #endregion //IDisposable members
    }
}

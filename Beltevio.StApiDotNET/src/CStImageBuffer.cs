/*
 * Wraps a native image buffer that holds pixel memory. A buffer is built either from a given
 * pointer handle, which must not be zero, or from Module1.CreateImageBuffer with a null argument.
 * Operations run CheckStatus first, map managed pixel formats with Module1.MapPixelFormat, call
 * the native buffer, and turn StApi.GenTLException into a managed exception. GC.KeepAlive keeps
 * the wrapper reachable until each native call returns.
 */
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
            m_pIStImageBuffer = (StApi.IStImageBufferReleasable*)handle.ToPointer();

            // A zero handle is refused, so later members only have to guard against the pointer
            // being cleared on disposal.
            if (this.m_pIStImageBuffer == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStImageBufferReleasable object");
            }
        }

        /// <summary>Creates a new native image buffer that uses the SDK's own allocator.</summary>
        public unsafe CStImageBuffer() : this((IntPtr)Module1.CreateImageBuffer(null))
        {
        }

      public void CreateBuffer(uint width, uint height, eStPixelFormatNamingConvention pixelFormatNamingConvention)
      {
         CreateBuffer(width, height, pixelFormatNamingConvention, eStMemoryInitialization.DoNothing);
      }

        /// <summary>
        /// Makes the buffer hold a new image of this size and format, its memory initialized as
        /// asked.
        /// </summary>
        public unsafe void CreateBuffer(uint width, uint height, eStPixelFormatNamingConvention pixelFormatNamingConvention, eStMemoryInitialization memoryInitialization)
        {
            CheckStatus();
            // The mapping happens outside the try block, so only the native call's GenTLException
            // is translated.
            StApi.EStPixelFormatNamingConvention_t format = Module1.MapPixelFormat(pixelFormatNamingConvention);
            try
            {
                // The initialization mode is passed to the native side as its integer value.
                m_pIStImageBuffer->CreateBuffer(width, height, format, (int)memoryInitialization);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe IStImage GetIStImage()
        {
            CheckStatus();
            try
            {
                // Each call wraps the native image pointer in a new CStImage.
                IStImage image = new CStImage((IntPtr)m_pIStImageBuffer->GetIStImage());
                GC.KeepAlive(this);
                return image;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// Makes the buffer hold a copy of the image.
        /// </summary>
        public unsafe void CopyImage(IStImage image)
        {
            CheckStatus();
            try
            {
                // The source image reaches the native buffer through its handle.
                m_pIStImageBuffer->CopyImage(Module1.ToNativeImage(image.Handle));
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// Makes the buffer hold image1 and image2 combined pixel by pixel in destPixelFormat,
        /// clamped to its range.
        /// </summary>
        public unsafe void StoreComputedImage(eStOperationType operationType, eStPixelFormatNamingConvention destPixelFormat, IStImage image1, IStImage image2)
        {
            CheckStatus();
            StApi.EStPixelFormatNamingConvention_t format = Module1.MapPixelFormat(destPixelFormat);
            try
            {
                // The operation type is passed as its integer value and the destination format is
                // mapped beforehand. Both images go through their native handles.
                m_pIStImageBuffer->StoreComputedImage((int)operationType, format, Module1.ToNativeImage(image1.Handle), Module1.ToNativeImage(image2.Handle));
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe long BufferSize
        {
            get
            {
                CheckStatus();
                // The size is a signed 64-bit value read straight from the native buffer.
                long size = m_pIStImageBuffer->GetBufferSize();
                GC.KeepAlive(this);
                return size;
            }
        }

        /// <summary>
        /// The buffer's memory as a byte array.
        /// </summary>
        public unsafe object BufferData
        {
            get
            {
                CheckStatus();
                try
                {
                    object data = m_pIStImageBuffer->GetBufferData();
                    GC.KeepAlive(this);
                    return data;
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe IntPtr Handle
        {
            get
            {
                // There is no CheckStatus here, so after the pointer is cleared this returns
                // IntPtr.Zero instead of throwing.
                IntPtr handle = new IntPtr(m_pIStImageBuffer);
                return handle;
            }
        }

        private unsafe void CheckStatus()
        {
            // A null pointer means the buffer was disposed. The members that touch the native
            // buffer check this first; Handle does not.
            if (m_pIStImageBuffer == null)
            {
                throw new InvalidOperationException("ImageBuffer has been disposed");
            }
        }
        #region IDisposable members
        #endregion //IDisposable members
    }
}

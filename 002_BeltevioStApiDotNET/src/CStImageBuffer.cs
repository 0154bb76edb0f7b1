using System;

namespace Beltevio.StApiDotNET
{
    public partial class CStImageBuffer : IStImageBuffer, IDisposable
    {
        private unsafe StApi.IStImageBufferReleasable* m_pIStImageBuffer;

        /// <summary>
        /// Takes a releasable native buffer; a zero handle throws InvalidCastException.
        /// </summary>
        public unsafe CStImageBuffer(nint handle)
        {
            m_pIStImageBuffer = (StApi.IStImageBufferReleasable*)((IntPtr)handle).ToPointer();
            if (m_pIStImageBuffer == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStImageBufferReleasable object");

            }
        }

        private void DisposeManaged()
        {
            DisposeUnmanaged();
        }

        #region Public Method

        /// <summary>
        /// Creates a buffer of the given size and format without initializing its memory.
        /// </summary>
        public void CreateBuffer(uint width, uint height, eStPixelFormatNamingConvention pixelFormatNamingConvention)
        {
            CreateBuffer(width, height, pixelFormatNamingConvention, eStMemoryInitialization.DoNothing);
        }

        #endregion

        #region 

        public unsafe nint Handle
        {
            get { var @int = new IntPtr(m_pIStImageBuffer);
            nint @nint = @int;
                GC.KeepAlive(this);
                return @nint;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// A null buffer pointer means the object is disposed; callers throw
        /// InvalidOperationException instead.
        /// </summary>
        private unsafe void CheckStatus()
        {
            if (m_pIStImageBuffer == null)
            {
                throw new InvalidOperationException("ImageBuffer has been disposed");
            }
        }

#pragma warning disable
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
            }
            else
            {
                this.DisposeUnmanaged();
            }
        }
#pragma warning restore

        /// <summary>
        /// Suppresses finalization after explicit dispose so the native buffer is not released
        /// twice.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}

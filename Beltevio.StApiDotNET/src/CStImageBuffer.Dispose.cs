/*
 * Releases the native image buffer held by CStImageBuffer. Dispose and finalization both reach
 * DisposeUnmanaged, which releases the buffer once and nulls the pointer, so repeated calls do
 * nothing.
 */
using System;

namespace Beltevio.StApiDotNET
{
    public partial class CStImageBuffer : IStImageBuffer, IDisposable
    {

        private void DisposeManaged()
        {
            DisposeUnmanaged();
        }

        /// <summary>
        /// Releases the native buffer; safe to call more than once.
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            if (m_pIStImageBuffer != null)
            {
                m_pIStImageBuffer->Release();
                // Null marks the buffer as released.
                m_pIStImageBuffer = null;
            }
            GC.KeepAlive(this);
        }
        #region Public Method
        #endregion
        #region 
        #endregion
        #region Dispose

#pragma warning disable
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // DisposeManaged has no managed state to drop and goes straight to
                // DisposeUnmanaged.
                this.DisposeManaged();
            }
            else
            {
                this.DisposeUnmanaged();
            }
        }
#pragma warning restore

        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is skipped once the native buffer has been released.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}

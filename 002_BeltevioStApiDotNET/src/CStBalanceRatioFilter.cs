using System;

namespace Beltevio.StApiDotNET
{
    public partial class CStBalanceRatioFilter : CStFilter, IStBalanceRatioFilter, IDisposable
    {
        private unsafe StApi.IStBalanceRatioFilter* m_pIStBalanceRatioFilter;
        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;

        /// <summary>
        /// Only DisposeUnmanaged has work to do; there is no separate managed state to release.
        /// </summary>
        private void DisposeManaged()
        {
            DisposeUnmanaged();
        }

        #region Dispose

#pragma warning disable
        /// <summary>
        /// Both branches call DisposeUnmanaged, so explicit disposal and finalization behave the
        /// same.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeUnmanaged();
            }
            else
            {
                this.DisposeUnmanaged();
            }
        }
#pragma warning restore

        /// <summary>
        /// The Dispose(bool) overload is declared in another part of this partial class.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion

        #region internal

        /// <summary>
        /// A null filter pointer means the object is disposed; members call this to fail with
        /// InvalidOperationException instead of using a null pointer.
        /// </summary>
        private unsafe void CheckStatus()
        {
            if (m_pIStBalanceRatioFilter == null)
            {
                throw new InvalidOperationException("CStBalanceRatioFilter has been disposed");
            }
        }
        #endregion
    }
}

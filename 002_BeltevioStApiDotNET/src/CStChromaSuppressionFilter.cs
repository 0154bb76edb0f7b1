using System;

namespace Beltevio.StApiDotNET
{
    public partial class CStChromaSuppressionFilter : CStFilter, IStChromaSuppressionFilter, IDisposable
    {
        private unsafe StApi.IStChromaSuppressionFilter* m_pIStChromaSuppressionFilter;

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
        /// A null filter pointer means the object is disposed; callers throw
        /// InvalidOperationException instead of touching native memory.
        /// </summary>
        private unsafe void CheckStatus()
        {
            if (m_pIStChromaSuppressionFilter == null)
            {
                throw new InvalidOperationException("CStChromaSuppressionFilter has been disposed");
            }
        }
        #endregion
    }
}

using System;

namespace Beltevio.StApiDotNET
{
    public partial class CStColorTransformationFilter : CStFilter, IStColorTransformationFilter, IDisposable
    {
        private unsafe StApi.IStColorTransformationFilter* m_pIStColorTransformationFilter;
        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;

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
        #endregion
    }
}

/*
 * Wraps one native color transformation filter. It exposes the enable flag, the per-selector
 * transformation values, hue correction and saturation correction as calls on that object. Each
 * accessor runs CheckStatus before touching the pointer and uses GC.KeepAlive to hold the wrapper
 * alive until the native call returns. Setters and the selector-based calls rethrow native
 * GenTLException errors as the managed exception from Module1.ToManagedException. Dispose releases
 * the native object through its releasable view and nulls both views, so repeated Dispose calls do
 * nothing and later accessor calls fail in CheckStatus.
 */
using System;

namespace Beltevio.StApiDotNET
{
    public partial class CStColorTransformationFilter : CStFilter, IStColorTransformationFilter, IDisposable
    {
        /// <summary>
        /// Typed view used for every filter call; it is set to null on dispose.
        /// </summary>
        private unsafe StApi.IStColorTransformationFilter* m_pIStColorTransformationFilter;
        /// <summary>
        /// Releasable view of the same native object; only this one is passed to Release.
        /// </summary>
        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;

        private void DisposeManaged()
        {
            DisposeUnmanaged();
        }

        /// <summary>
        /// Creates the native color transformation filter.
        /// </summary>
        public unsafe CStColorTransformationFilter() : this(Module1.CreateFilter((StApi.EStFilterType_t)eStFilterType.ColorTransformation))
        {
        }

        /// <summary>
        /// Keeps the releasable view of the new native object and its typed view.
        /// </summary>
        private unsafe CStColorTransformationFilter(StApi.IStFilterReleasable* pIStFilterReleasable) : base((System.IntPtr)pIStFilterReleasable)
        {
            m_pIStFilterReleasable = pIStFilterReleasable;
            // Same address as the releasable pointer, taken from Module1.CreateFilter for the
            // ColorTransformation type.
            m_pIStColorTransformationFilter = (StApi.IStColorTransformationFilter*)pIStFilterReleasable;
        }

        /// <summary>
        /// Releases the native object once; a second call finds the pointers null and does nothing.
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            if (m_pIStFilterReleasable != null)
            {
                m_pIStFilterReleasable->Release();
            }
            // Once both views are null, the object is in its disposed state.
            m_pIStFilterReleasable = null;
            m_pIStColorTransformationFilter = null;
        }

        public unsafe bool ColorTransformationEnable
        {
            get
            {
                CheckStatus();
                bool value = m_pIStColorTransformationFilter->GetColorTransformationEnable();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                CheckStatus();
                try
                {
                    // A native GenTLException thrown here becomes the managed exception in the
                    // catch below.
                    m_pIStColorTransformationFilter->SetColorTransformationEnable(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe double GetColorTransformationValue(eStColorTransformationValueSelector colorTransformationValueSelector)
        {
            CheckStatus();
            try
            {
                // ToNative_CTVS converts the selector, which chooses which transformation entry is
                // read.
                double value = m_pIStColorTransformationFilter->GetColorTransformationValue(ToNative_CTVS(colorTransformationValueSelector));
                GC.KeepAlive(this);
                return value;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe void SetColorTransformationValue(eStColorTransformationValueSelector colorTransformationValueSelector, double value)
        {
            CheckStatus();
            try
            {
                // The selector picks the entry written; any GenTLException from the native setter
                // is converted below.
                m_pIStColorTransformationFilter->SetColorTransformationValue(ToNative_CTVS(colorTransformationValueSelector), value);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe double HueCorrection
        {
            get
            {
                CheckStatus();
                double value = m_pIStColorTransformationFilter->GetHueCorrection();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                CheckStatus();
                try
                {
                    // Errors from the native setter come back to the caller as managed exceptions.
                    m_pIStColorTransformationFilter->SetHueCorrection(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe double SaturationCorrection
        {
            get
            {
                CheckStatus();
                double value = m_pIStColorTransformationFilter->GetSaturationCorrection();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                CheckStatus();
                try
                {
                    m_pIStColorTransformationFilter->SetSaturationCorrection(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        #region Dispose

#pragma warning disable
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both branches take the same release path.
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

        public void Dispose()
        {
            this.Dispose(true);
            // The native object is gone, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
        #region internal
        #endregion
    }
}

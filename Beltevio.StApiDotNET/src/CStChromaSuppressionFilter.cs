/*
 * Wraps one native chroma suppression filter and forwards per-part get and set of the threshold
 * and suppression values to it. Each value is keyed by a part selector that ToNative_CSPS maps to
 * its native form. Every accessor calls CheckStatus first, so after Dispose it throws
 * InvalidOperationException. Native GenTLException errors are rethrown through
 * Module1.ToManagedException. Dispose releases the native object through m_pIStFilterReleasable
 * and nulls both pointers, so a second Dispose does nothing.
 */
using System;

namespace Beltevio.StApiDotNET
{
    public partial class CStChromaSuppressionFilter : CStFilter, IStChromaSuppressionFilter, IDisposable
    {
        /// <summary>
        /// Typed view of the native filter. Null means disposed, which is what CheckStatus tests.
        /// </summary>
        private unsafe StApi.IStChromaSuppressionFilter* m_pIStChromaSuppressionFilter;

        private void DisposeManaged()
        {
            DisposeUnmanaged();
        }

        /// <summary>
        /// Creates the native chroma suppression filter.
        /// </summary>
        public unsafe CStChromaSuppressionFilter() : this(Module1.CreateFilter((StApi.EStFilterType_t)eStFilterType.ChromaSuppression))
        {
        }

        /// <summary>
        /// Keeps the releasable view of the new native object and its typed view.
        /// </summary>
        private unsafe CStChromaSuppressionFilter(StApi.IStFilterReleasable* pIStFilterReleasable) : base((System.IntPtr)pIStFilterReleasable)
        {
            m_pIStFilterReleasable = pIStFilterReleasable;
            // Both pointers hold the address that Module1.CreateFilter returned for the
            // ChromaSuppression type.
            m_pIStChromaSuppressionFilter = (StApi.IStChromaSuppressionFilter*)pIStFilterReleasable;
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
            // Clearing both pointers makes later accessor calls fail in CheckStatus rather than
            // reach the released object.
            m_pIStFilterReleasable = null;
            m_pIStChromaSuppressionFilter = null;
        }

        public unsafe uint GetThresholdValue(eStChromaSuppressionPartSelector chromaSuppressionPartSelector)
        {
            CheckStatus();
            try
            {
                // The value is unsigned, and the selector picks which part's threshold is read.
                uint value = m_pIStChromaSuppressionFilter->GetThresholdValue(ToNative_CSPS(chromaSuppressionPartSelector));
                // Holds the wrapper alive until the native call returns, so its pointer stays
                // valid for the whole call.
                GC.KeepAlive(this);
                return value;
            }
            catch (StApi.GenTLException e)
            {
                // Callers receive the managed form of the native error, never
                // StApi.GenTLException.
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe void SetThresholdValue(eStChromaSuppressionPartSelector chromaSuppressionPartSelector, uint value)
        {
            CheckStatus();
            try
            {
                // Any GenTLException from the native setter is converted in the catch below.
                m_pIStChromaSuppressionFilter->SetThresholdValue(ToNative_CSPS(chromaSuppressionPartSelector), value);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe uint GetSuppressionValue(eStChromaSuppressionPartSelector chromaSuppressionPartSelector)
        {
            CheckStatus();
            try
            {
                uint value = m_pIStChromaSuppressionFilter->GetSuppressionValue(ToNative_CSPS(chromaSuppressionPartSelector));
                GC.KeepAlive(this);
                return value;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe void SetSuppressionValue(eStChromaSuppressionPartSelector chromaSuppressionPartSelector, uint value)
        {
            CheckStatus();
            try
            {
                m_pIStChromaSuppressionFilter->SetSuppressionValue(ToNative_CSPS(chromaSuppressionPartSelector), value);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        #region Dispose

#pragma warning disable
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both paths release the native object through DisposeUnmanaged.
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
            // No finalizer work is left once the native object has been released.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion

        #region internal

        /// <summary>
        /// Only the typed pointer decides disposal; DisposeUnmanaged is what nulls it.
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

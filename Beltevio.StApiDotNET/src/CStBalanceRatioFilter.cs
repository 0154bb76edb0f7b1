/*
 * Wraps one native balance ratio filter. Each per-selector get and set of the balance ratio and of
 * the offset levels before and after gain is forwarded to it, as is the BalanceWhiteAuto mode.
 * Every member calls CheckStatus first, so after Dispose each one throws InvalidOperationException
 * instead of touching a released pointer. Native GenTLException errors from the setters and the
 * selector-based getters are rethrown as the exception that Module1.ToManagedException builds.
 * Dispose, with or without disposing, goes through DisposeUnmanaged, which releases the native
 * object once and nulls both pointers.
 */
using System;

namespace Beltevio.StApiDotNET
{
    public partial class CStBalanceRatioFilter : CStFilter, IStBalanceRatioFilter, IDisposable
    {
        /// <summary>
        /// Both fields point at the same native object. This typed view serves the filter calls,
        /// and CheckStatus treats it being null as the disposed state.
        /// </summary>
        private unsafe StApi.IStBalanceRatioFilter* m_pIStBalanceRatioFilter;
        /// <summary>
        /// Releasable view of the same object; it is the only pointer used to call Release.
        /// </summary>
        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;

        private void DisposeManaged()
        {
            DisposeUnmanaged();
        }

        /// <summary>
        /// Creates the native balance ratio filter.
        /// </summary>
        public unsafe CStBalanceRatioFilter() : this(Module1.CreateFilter((StApi.EStFilterType_t)eStFilterType.BalanceRatio))
        {
        }

        /// <summary>
        /// Keeps the releasable view of the new native object and its typed view.
        /// </summary>
        private unsafe CStBalanceRatioFilter(StApi.IStFilterReleasable* pIStFilterReleasable) : base((System.IntPtr)pIStFilterReleasable)
        {
            m_pIStFilterReleasable = pIStFilterReleasable;
            // The cast reuses the pointer that Module1.CreateFilter returned for the BalanceRatio
            // type, so both views hold one address and are cleared together.
            m_pIStBalanceRatioFilter = (StApi.IStBalanceRatioFilter*)pIStFilterReleasable;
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
            // Nulling both pointers afterwards is what makes CheckStatus reject every later call.
            m_pIStFilterReleasable = null;
            m_pIStBalanceRatioFilter = null;
        }

        public unsafe double GetBalanceRatio(eStBalanceRatioSelector balanceRatioSelector)
        {
            // Throws before the native call if the filter has already been disposed.
            CheckStatus();
            try
            {
                // ToNative_BRS maps the managed selector to the native one before the call.
                double value = m_pIStBalanceRatioFilter->GetBalanceRatio(ToNative_BRS(balanceRatioSelector));
                // Keeps the wrapper reachable until the native call has returned, so the object
                // cannot be collected while its pointer is still in use.
                GC.KeepAlive(this);
                return value;
            }
            catch (StApi.GenTLException e)
            {
                // Rethrown as the managed exception built from the native one, so callers never
                // see StApi.GenTLException.
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe void SetBalanceRatio(eStBalanceRatioSelector balanceRatioSelector, double value)
        {
            CheckStatus();
            try
            {
                m_pIStBalanceRatioFilter->SetBalanceRatio(ToNative_BRS(balanceRatioSelector), value);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe int GetOffsetLevelBeforeGain(eStBalanceRatioSelector balanceRatioSelector)
        {
            CheckStatus();
            try
            {
                int value = m_pIStBalanceRatioFilter->GetOffsetLevelBeforeGain(ToNative_BRS(balanceRatioSelector));
                GC.KeepAlive(this);
                return value;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe void SetOffsetLevelBeforeGain(eStBalanceRatioSelector balanceRatioSelector, int value)
        {
            CheckStatus();
            try
            {
                m_pIStBalanceRatioFilter->SetOffsetLevelBeforeGain(ToNative_BRS(balanceRatioSelector), value);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe int GetOffsetLevelAfterGain(eStBalanceRatioSelector balanceRatioSelector)
        {
            CheckStatus();
            try
            {
                int value = m_pIStBalanceRatioFilter->GetOffsetLevelAfterGain(ToNative_BRS(balanceRatioSelector));
                GC.KeepAlive(this);
                return value;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe void SetOffsetLevelAfterGain(eStBalanceRatioSelector balanceRatioSelector, int value)
        {
            CheckStatus();
            try
            {
                m_pIStBalanceRatioFilter->SetOffsetLevelAfterGain(ToNative_BRS(balanceRatioSelector), value);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe eStBalanceWhiteAuto BalanceWhiteAuto
        {
            get
            {
                CheckStatus();
                // A direct cast of the native integer, so both enums must number the modes the
                // same way.
                eStBalanceWhiteAuto value = (eStBalanceWhiteAuto)m_pIStBalanceRatioFilter->GetBalanceWhiteAuto();
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                CheckStatus();
                try
                {
                    // The mode is sent to the native filter as the enum's integer value.
                    m_pIStBalanceRatioFilter->SetBalanceWhiteAuto((int)value);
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
            // Both branches release the native object in the same way.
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
            // Tells the runtime no finalizer work is needed, since the native object is already
            // released.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion

        #region internal

        /// <summary>
        /// Disposal is judged only by the typed pointer, which DisposeUnmanaged sets to null.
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

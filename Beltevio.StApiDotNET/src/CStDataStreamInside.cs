/*
 * Forwards data stream operations to a native stream pointer. It returns wrappers for the stream's
 * device, port and info, reads and sets the buffer count, retrieves buffers, and starts and stops
 * both acquisition and the event thread. Callbacks registered on the stream are kept in m_Dict
 * under the handle each registration returns, which DeregisterCallbackMethod needs later. Native
 * GenTLException errors from the buffer count setter, RetrieveBuffer and StartAcquisition are
 * rethrown through Module1.ToManagedException. The overloads without flags or a handling mode pass
 * the defaults.
 */
using System;
using System.Collections.Generic;

namespace Beltevio.StApiDotNET
{
    partial class CStDataStreamInside : IStDataStream
    {
        /// <summary>
        /// Registrations by handle; each entry is disposed when it is deregistered.
        /// </summary>
        private Dictionary<nint, CCallback> m_Dict;

        #region

        public virtual CStStreamBuffer RetrieveBuffer(uint timeoutTime)
        {
            return RetrieveBuffer(timeoutTime, eStTimeoutHandling.ThrowException);
        }

        public virtual void StartAcquisition(ulong numToAcquire)
        {
            StartAcquisition(numToAcquire, eAcqStartFlags.DEFAULT);
        }

        public virtual void StopAcquisition()
        {
            StopAcquisition(eAcqStopFlags.DEFAULT);
        }

        public virtual unsafe nint RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
        {
            var register = new IntPtr(m_pIStDataStream);
            // The callback wraps the stream's own native pointer, which RegisterMethod passes to
            // the native registration.
            var callback = new CCallback(register);
            var handle = callback.RegisterMethod(handler, param);
            // Keeps a managed reference to the callback until it is deregistered.
            m_Dict.Add(handle, callback);

            GC.KeepAlive(this);

            // Callers must keep this handle to deregister the handler later.
            return handle;
        }

        public virtual nint RegisterCallbackMethod(CallbackEventHandler handler)
        {
            // 引数無しでキャラバックを登録し Handle を返すパブリックメソッド
            return RegisterCallbackMethod(handler, null);
        }

        public virtual unsafe IStDevice GetIStDevice()
        {
            // A null device pointer makes the CStDeviceInside constructor throw
            // InvalidCastException.
            IStDevice device = new CStDeviceInside((IntPtr)this.m_pIStDataStream->GetIStDevice());
            GC.KeepAlive(this);
            return device;
        }

        /// <summary>
        /// The port of the data stream module.
        /// </summary>
        public virtual unsafe IStPort GetIStPort()
        {
            IStPort port = new CStPort((IntPtr)this.m_pIStDataStream->GetIStPort());
            GC.KeepAlive(this);
            return port;
        }

        public virtual unsafe IStDataStreamInfo GetIStDataStreamInfo()
        {
            IStDataStreamInfo info = new CStDataStreamInfo((IntPtr)this.m_pIStDataStream->GetIStDataStreamInfo());
            GC.KeepAlive(this);
            return info;
        }

        /// <summary>
        /// The number of buffers the next StartAcquisition announces; it cannot change while the
        /// stream grabs.
        /// </summary>
        public virtual unsafe uint StreamBufferCount
        {
            get
            {
                uint count = this.m_pIStDataStream->GetStreamBufferCount();
                GC.KeepAlive(this);
                return count;
            }
            set
            {
                try
                {
                    // Any GenTLException from the native setter is rethrown in its managed form
                    // below.
                    this.m_pIStDataStream->SetStreamBufferCount(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public virtual unsafe bool IsGrabbing
        {
            get
            {
                bool grabbing = this.m_pIStDataStream->IsGrabbing();
                GC.KeepAlive(this);
                return grabbing;
            }
        }

        public virtual unsafe double CurrentFPS
        {
            get
            {
                double fps = this.m_pIStDataStream->GetCurrentFPS();
                GC.KeepAlive(this);
                return fps;
            }
        }

        public virtual unsafe double CurrentBPS
        {
            get
            {
                double bps = this.m_pIStDataStream->GetCurrentBPS();
                GC.KeepAlive(this);
                return bps;
            }
        }

        /// <summary>
        /// Waits up to timeoutTime ms for the next delivered buffer; then throws a TimeoutException
        /// or returns null, as timeoutHandling says.
        /// </summary>
        public virtual unsafe CStStreamBuffer RetrieveBuffer(uint timeoutTime, eStTimeoutHandling timeoutHandling)
        {
            try
            {
                StApi.IStStreamBufferReleasable* pBuffer = this.m_pIStDataStream->RetrieveBuffer(timeoutTime, (StApi.EStTimeoutHandling_t)timeoutHandling);
                // When the native call returns null, the caller gets null rather than a wrapper.
                CStStreamBuffer buffer = pBuffer == null ? null : new CStStreamBuffer((IntPtr)pBuffer);
                GC.KeepAlive(this);
                return buffer;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public virtual unsafe void StartAcquisition(ulong numToAcquire, eAcqStartFlags acqStartFlags)
        {
            try
            {
                // Flags are passed to the native call as their integer value.
                this.m_pIStDataStream->StartAcquisition(numToAcquire, (int)acqStartFlags);
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public virtual unsafe void StopAcquisition(eAcqStopFlags acqStopFlags)
        {
            this.m_pIStDataStream->StopAcquisition((int)acqStopFlags);
            GC.KeepAlive(this);
        }

        public virtual void DeregisterCallbackMethod(IntPtr handle)
        {
            // An unknown handle makes the dictionary lookup in DisposeOne throw
            // KeyNotFoundException before anything is disposed.
            CCallback.DisposeOne(m_Dict, handle);
        }

        public virtual void DeregisterCallbackMethods()
        {
            // After this call, handles from earlier registrations are no longer in the table, so
            // deregistering one of them throws KeyNotFoundException.
            CCallback.DisposeAll(m_Dict);
        }

        public virtual unsafe void StartEventAcquisitionThread()
        {
            this.m_pIStDataStream->StartEventAcquisitionThread();
            GC.KeepAlive(this);
        }

        public virtual unsafe void StopEventAcquisitionThread()
        {
            this.m_pIStDataStream->StopEventAcquisitionThread();
            GC.KeepAlive(this);
        }

        #endregion
    }
}

/*
 * Public data-stream wrapper that guards stream operations with CheckStatus and then forwards them
 * to a CStDataStreamInside built over the same native stream pointer. The Inside property creates
 * that helper anew on each access, so a disposed stream fails with InvalidOperationException
 * before any native call. Each callback registration creates a CCallback bound to the native
 * stream and keeps it in m_Dict under its returned handle until DeregisterCallbackMethod or
 * DeregisterCallbackMethods disposes it. Overloads without a timeout mode or start flags fill in
 * ThrowException and DEFAULT.
 */
using System;
using System.Runtime.InteropServices;

using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi data stream wrapper class
    /// </summary>
    public partial class CStDataStream : IStDataStream, System.IDisposable
    {

        /// <summary>
        /// Maps each callback handle returned to the caller to the CCallback object that owns that
        /// registration.
        /// </summary>
        private System.Collections.Generic.Dictionary<IntPtr, CCallback> m_Dict;

        public CStStreamBuffer RetrieveBuffer(uint timeoutTime)
      {
         return RetrieveBuffer(timeoutTime, eStTimeoutHandling.ThrowException);
      }

      public void StartAcquisition(UInt64 numToAcquire)
      {
         StartAcquisition(numToAcquire, eAcqStartFlags.DEFAULT);
      }

       public unsafe IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
       {
           IntPtr pStream = new IntPtr(m_pIStDataStream);

           CCallback cCallback = new CCallback(pStream);
           IntPtr callbackHandle = cCallback.RegisterMethod(handler, param);

           // Dictionary.Add throws if the handle is already a key, so each handle from CCallback
           // must be unique within this stream.
           m_Dict.Add(callbackHandle, cCallback);

           return callbackHandle;
       }

        /// <summary>
        /// Disposes the held callbacks and forgets them; does nothing when none are held.
        /// </summary>
        public void DeregisterCallbackMethods()
        {
            CCallback.DisposeAll(m_Dict);
            // Keeps the stream wrapper reachable until the callbacks have been disposed.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The stream's members over the same native stream, once the stream is known to be open.
        /// </summary>
        private unsafe CStDataStreamInside Inside
        {
            get
            {
                CheckStatus();
                // A new helper is made on every access, and its constructor gives it its own empty
                // callback dictionary. Nothing stored in one helper is therefore seen through the
                // next.
                return new CStDataStreamInside((IntPtr)m_pIStDataStream);
            }
        }

        public IStDevice GetIStDevice()
        {
            return Inside.GetIStDevice();
        }

        public IStPort GetIStPort()
        {
            return Inside.GetIStPort();
        }

        public IStDataStreamInfo GetIStDataStreamInfo()
        {
            return Inside.GetIStDataStreamInfo();
        }

        public uint StreamBufferCount
        {
            get { return Inside.StreamBufferCount; }
            // The setter builds a helper and assigns through it, so the value is written to the
            // native stream rather than kept in this wrapper.
            set { Inside.StreamBufferCount = value; }
        }

        public bool IsGrabbing
        {
            get { return Inside.IsGrabbing; }
        }

        public double CurrentFPS
        {
            get { return Inside.CurrentFPS; }
        }

        public double CurrentBPS
        {
            get { return Inside.CurrentBPS; }
        }

        public CStStreamBuffer RetrieveBuffer(uint timeoutTime, eStTimeoutHandling timeoutHandling)
        {
            return Inside.RetrieveBuffer(timeoutTime, timeoutHandling);
        }

        public void StartAcquisition(ulong numToAcquire, eAcqStartFlags acqStartFlags)
        {
            Inside.StartAcquisition(numToAcquire, acqStartFlags);
        }

        public void StopAcquisition(eAcqStopFlags acqStopFlags)
        {
            Inside.StopAcquisition(acqStopFlags);
        }

        public void DeregisterCallbackMethod(IntPtr handle)
        {
            // There is no CheckStatus here, so a handle can still be deregistered after the stream
            // pointer has been cleared.
            CCallback.DisposeOne(m_Dict, handle);
        }

        public void StartEventAcquisitionThread()
        {
            Inside.StartEventAcquisitionThread();
        }

        public void StopEventAcquisitionThread()
        {
            Inside.StopEventAcquisitionThread();
        }

        #region Other members

        /// <summary>
        /// An exception is thrown if the CStDataStream already has been disposed
        /// </summary>
        private unsafe void CheckStatus()
        {
            // A null native pointer is taken to mean the stream was disposed.
            if (m_pIStDataStream == null)
            {
                throw new InvalidOperationException("DataStream has been disposed");
            }
        }
        #endregion //Other members
        #region IDisposable members

      public void Dispose()
      {
         // Dispose(true) runs the full release. SuppressFinalize then tells the runtime not to
         // call a finalizer for this object.
         Dispose(true);
         GC.SuppressFinalize(this);
      }
        #endregion //IDisposable members
    }
}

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

        private System.Collections.Generic.Dictionary<IntPtr, CCallback> m_Dict;

        /// <summary>
        /// On timeout an exception is thrown instead of returning no buffer.
        /// </summary>
        public CStStreamBuffer RetrieveBuffer(uint timeoutTime)
      {
         return RetrieveBuffer(timeoutTime, eStTimeoutHandling.ThrowException);
      }

      /// <summary>
      /// Starts with the default flags.
      /// </summary>
      public void StartAcquisition(UInt64 numToAcquire)
      {
         StartAcquisition(numToAcquire, eAcqStartFlags.DEFAULT);
      }

       /// <summary>
       /// Each call creates a new CCallback bound to this stream's pointer. A repeated handle makes
       /// Dictionary.Add throw.
       /// </summary>
       public unsafe IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
       {
           IntPtr pStream = new IntPtr(m_pIStDataStream);

           CCallback cCallback = new CCallback(pStream);
           IntPtr callbackHandle = cCallback.RegisterMethod(handler, param);

           m_Dict.Add(callbackHandle, cCallback);

           return callbackHandle;
       }

        /// <summary>
        /// Disposes the held callbacks and forgets them; does nothing when none are held.
        /// </summary>
        public void DeregisterCallbackMethods()
        {
            CCallback.DisposeAll(m_Dict);
            GC.KeepAlive(this);
        }

        public IStDevice GetIStDevice()
        {
            throw new NotImplementedException("acquire");
        }

        public IStPort GetIStPort()
        {
            throw new NotImplementedException("acquire");
        }

        public IStDataStreamInfo GetIStDataStreamInfo()
        {
            throw new NotImplementedException("acquire");
        }

        public uint StreamBufferCount
        {
            get { throw new NotImplementedException("acquire"); }
            set { throw new NotImplementedException("acquire"); }
        }

        public bool IsGrabbing
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public double CurrentFPS
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public double CurrentBPS
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public CStStreamBuffer RetrieveBuffer(uint timeoutTime, eStTimeoutHandling timeoutHandling)
        {
            throw new NotImplementedException("acquire");
        }

        public void StartAcquisition(ulong numToAcquire, eAcqStartFlags acqStartFlags)
        {
            throw new NotImplementedException("acquire");
        }

        public void StopAcquisition(eAcqStopFlags acqStopFlags)
        {
            throw new NotImplementedException("acquire");
        }

        public void DeregisterCallbackMethod(IntPtr handle)
        {
            throw new NotImplementedException("events");
        }

        public void StartEventAcquisitionThread()
        {
            throw new NotImplementedException("events");
        }

        public void StopEventAcquisitionThread()
        {
            throw new NotImplementedException("events");
        }

        #region Other members

        /// <summary>
        /// An exception is thrown if the CStDataStream already has been disposed
        /// </summary>
        private unsafe void CheckStatus()
        {
            if (m_pIStDataStream == null)
            {
                throw new InvalidOperationException("DataStream has been disposed");
            }
        }
        #endregion //Other members
        #region IDisposable members

      /// <summary>
      /// Suppresses finalization after explicit dispose so the native stream is not released
      /// twice.
      /// </summary>
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
        #endregion //IDisposable members
    }
}

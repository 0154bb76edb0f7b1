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

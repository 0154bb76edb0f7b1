using System;
using System.Collections.Generic;

using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi data stream wrapper (DLL-IN)
    /// </summary>
    internal partial class CStDataStreamInside : IStDataStream
    {

        // Pointer to the unmanaged object
        private unsafe StApi.IStDataStream* m_pIStDataStream;
     
        private System.Collections.Generic.Dictionary<IntPtr, CCallback> m_Dict;

        /// <summary>Constructor</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStDataStreamInside(IntPtr handle)
        {
            // This wrapper holds the non-releasable interface, so it never releases the native
            // stream; its owner does.
            m_pIStDataStream = (StApi.IStDataStream*)handle.ToPointer();

            if (this.m_pIStDataStream == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDataStream object");
            }

            // Keeps each CCallback reachable for as long as this wrapper lives.
            m_Dict = new Dictionary<IntPtr, CCallback>();
        }

        public virtual CStStreamBuffer RetrieveBuffer(uint timeoutTime)
      {
         return RetrieveBuffer(timeoutTime, eStTimeoutHandling.ThrowException);
      }

      public virtual void StartAcquisition(UInt64 numToAcquire)
      {
         StartAcquisition(numToAcquire, eAcqStartFlags.DEFAULT);
      }

      public virtual void StartAcquisition()
      {
         // UInt64.MaxValue is passed as the count, meaning acquire without a limit.
         StartAcquisition(System.UInt64.MaxValue, eAcqStartFlags.DEFAULT);
      }

      public virtual void StopAcquisition()
      {
         StopAcquisition(eAcqStopFlags.DEFAULT);
      }

       /// <summary>
       /// The overloads are virtual so that partial or derived code can replace them.
       /// </summary>
       public virtual unsafe IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
       {
           IntPtr pStream = new IntPtr(m_pIStDataStream);

           CCallback cCallback = new CCallback(pStream);
           IntPtr callbackHandle = cCallback.RegisterMethod(handler, param);

           m_Dict.Add(callbackHandle, cCallback);

           return callbackHandle;
       }

       public virtual IntPtr RegisterCallbackMethod(CallbackEventHandler handler)
       {
           return RegisterCallbackMethod(handler, null);
       }

    }
}

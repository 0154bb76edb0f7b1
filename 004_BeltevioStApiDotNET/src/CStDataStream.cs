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
        // Pointer to the unmanaged object
        private unsafe StApi.IStDataStreamReleasable* m_pIStDataStream;

        private System.Collections.Generic.Dictionary<IntPtr, CCallback> m_Dict;

        /// <summary>Constructor</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStDataStream(IntPtr handle)
        {
            // This class holds the releasable interface, and its disposal path releases the native
            // stream.
            m_pIStDataStream = (StApi.IStDataStreamReleasable*)handle.ToPointer();

            if (this.m_pIStDataStream == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDataStreamReleasable object");
            }

            // Keeps each CCallback reachable for as long as this stream lives, keyed by its
            // callback handle.
            m_Dict = new System.Collections.Generic.Dictionary<IntPtr, CCallback>();
        }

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
      /// UInt64.MaxValue is passed as the count, which the native API takes to mean acquire without
      /// a limit.
      /// </summary>
      public void StartAcquisition()
      {
         StartAcquisition(System.UInt64.MaxValue, eAcqStartFlags.DEFAULT);
      }

      public void StopAcquisition()
      {
         StopAcquisition(eAcqStopFlags.DEFAULT);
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

       public IntPtr RegisterCallbackMethod(CallbackEventHandler handler)
       {
           return RegisterCallbackMethod(handler, null);
       }

        #region Other members
        /// <summary>
        /// Retrieves the unmanaged object pointer as a handle
        /// </summary>
        public unsafe IntPtr Handle
        {
            get
            {
                IntPtr handle = new IntPtr(m_pIStDataStream);
                return handle;
            }
        }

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
        /// True also disposes managed resources, including the held callbacks. False runs only
        /// DisposeCore.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
      {
         if (t)
         {
            DisposeManagedResourcesAlso();
         }
         else
         {
            DisposeCore();
         }
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
        #endregion //IDisposable members
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StreamBuffer: A stream buffer wrapper which allows setting callback methods.
    /// </summary>
    public partial class CStStreamBuffer : IStStreamBuffer, System.IDisposable
    {
       // Unmanaged object pointer
      private unsafe StApi.IStStreamBufferReleasable* m_pIStStreamBuffer;
      private Dictionary<IntPtr, CCallback> m_Dict;

        /// <summary>Constructor</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStStreamBuffer(IntPtr handle)
        {
            // This class holds the releasable interface and owns the native buffer until
            // MoveHandle is called.
            m_pIStStreamBuffer = (StApi.IStStreamBufferReleasable*)handle.ToPointer();

            if (this.m_pIStStreamBuffer == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStStreamBufferReleasable object");
            }

            // Keeps each CCallback reachable for as long as this buffer lives.
            m_Dict = new Dictionary<IntPtr, CCallback>();
        }

      /// <summary>
      /// Hands ownership of the native buffer to the caller. After this call the pointer is null,
      /// so CheckStatus throws and disposal no longer reaches that buffer.
      /// </summary>
      public unsafe IntPtr MoveHandle()
      {

         StApi.IStStreamBufferReleasable* tmpPtr = m_pIStStreamBuffer;
         if (tmpPtr == null)
            throw new System.InvalidOperationException("The handle is not a valid IStStreamBufferReleasable object");
         IntPtr handle;
         // Detach the unmanaged object pointer from this object after it has been saved.
         StApi.IStStreamBufferReleasable* savePtr = tmpPtr;
         // The pointer is cleared before the handle is returned, so this object and the caller
         // never both own the buffer.
         m_pIStStreamBuffer = null;
         handle = new IntPtr(savePtr);
         return handle;
      }

       /// <summary>
       /// A repeated callback handle makes Dictionary.Add throw.
       /// </summary>
       public unsafe IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
       {
           IntPtr pDataStream = new IntPtr(m_pIStStreamBuffer);

           CCallback cCallback = new CCallback(pDataStream);
           IntPtr callbackHandle = cCallback.RegisterMethod(handler, param);

           m_Dict.Add(callbackHandle, cCallback);

           return callbackHandle;
       }

       public IntPtr RegisterCallbackMethod(CallbackEventHandler handler)
       {
           return RegisterCallbackMethod(handler, null);
       }
 
        /// <summary>
        /// An exception is thrown if the CStStreamBuffer already has been disposed
        /// </summary>
      private unsafe void CheckStatus()
         {
         // Null means the buffer was disposed or its handle was moved out with MoveHandle.
         if (this.m_pIStStreamBuffer == null)
            {
               throw new System.InvalidOperationException("The handle is not a valid IStStreamBufferReleasable object");
            }
         }

      #region IDisposable members
      /// <summary>Dispose</summary>
      /// <param name="t">If true, release the managed and unmanaged resources</param>
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
      {
         // Only the managed path releases anything. False does nothing here.
         if (t)
         {
            DisposeManagedResourcesAlso();
         }
      }

        /// <summary>Dispose</summary>
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
      #endregion //IDisposable members
    }
}

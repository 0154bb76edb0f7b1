using System;
using System.Collections.Generic;

using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi stream buffer wrapper (DLL-IN)
    /// </summary>
    internal class CStStreamBufferInside : IStStreamBuffer
    {
        // Pointer to the unmanaged object
        private unsafe StApi.IStStreamBuffer* m_pIStStreamBuffer;
     
        private System.Collections.Generic.Dictionary<IntPtr, CCallback> m_Dict;

        /// <summary>Constructor</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStStreamBufferInside(IntPtr handle)
        {
            // This wrapper holds the non-releasable interface and never releases the buffer.
            m_pIStStreamBuffer = (StApi.IStStreamBuffer*)handle.ToPointer();

            if (this.m_pIStStreamBuffer == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStStreamBuffer object");
            }

            // Keeps each CCallback reachable for as long as this wrapper lives.
            m_Dict = new Dictionary<IntPtr, CCallback>();
        }

        /// <summary>
        /// The overloads are virtual so that derived code can replace them.
        /// </summary>
        public virtual unsafe IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
        {
            IntPtr pDataStream = new IntPtr(m_pIStStreamBuffer);

            CCallback cCallback = new CCallback(pDataStream);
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

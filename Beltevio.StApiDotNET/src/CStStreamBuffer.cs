/*
 * Public stream-buffer wrapper over a releasable native buffer pointer. Members that need the
 * native buffer go through the Inside property, which runs CheckStatus and forwards to a new
 * CStStreamBufferInside over the same pointer. Each callback registration binds a CCallback to the
 * native buffer and lives in m_Dict under its returned handle until it is deregistered.
 */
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
      /// <summary>
      /// Maps each returned callback handle to the CCallback that owns it. It is created in the
      /// constructor, so it is never null.
      /// </summary>
      private Dictionary<IntPtr, CCallback> m_Dict;

        /// <summary>Constructor</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStStreamBuffer(IntPtr handle)
        {
            m_pIStStreamBuffer = (StApi.IStStreamBufferReleasable*)handle.ToPointer();

            // A zero handle is refused, so the pointer is valid from construction on.
            if (this.m_pIStStreamBuffer == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStStreamBufferReleasable object");
            }

            m_Dict = new Dictionary<IntPtr, CCallback>();
        }

       public unsafe IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
       {
           IntPtr pDataStream = new IntPtr(m_pIStStreamBuffer);

           CCallback cCallback = new CCallback(pDataStream);
           IntPtr callbackHandle = cCallback.RegisterMethod(handler, param);

           // Dictionary.Add throws if the handle is already a key.
           m_Dict.Add(callbackHandle, cCallback);

           return callbackHandle;
       }

        /// <summary>
        /// Disposes the held callbacks and forgets them; does nothing when none are held.
        /// </summary>
        public void DeregisterCallbackMethods()
        {
            CCallback.DisposeAll(m_Dict);
            // Keeps the wrapper reachable until every callback has been disposed.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The buffer's members over the same native buffer, once the buffer is known to be held.
        /// </summary>
        private unsafe CStStreamBufferInside Inside
        {
            get
            {
                CheckStatus();
                // A fresh helper is made on each access, so nothing set on one helper carries over
                // to the next.
                return new CStStreamBufferInside((IntPtr)m_pIStStreamBuffer);
            }
        }

        public IStDataStream GetIStDataStream()
        {
            return Inside.GetIStDataStream();
        }

        public IStPort GetIStPort()
        {
            return Inside.GetIStPort();
        }

        public IStStreamBufferInfo GetIStStreamBufferInfo()
        {
            return Inside.GetIStStreamBufferInfo();
        }

        public IStImage GetIStImage()
        {
            // Goes through a new helper, so CheckStatus runs before this forwarded call.
            return Inside.GetIStImage();
        }

        public Beltevio.GenApiDotNET.INodeMap GetChunkINodeMap()
        {
            return Inside.GetChunkINodeMap();
        }

        public void DeregisterCallbackMethod(IntPtr handle)
        {
            // Needs only m_Dict and no native pointer, so it runs without CheckStatus.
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

      #region IDisposable members
      #endregion //IDisposable members
    }
}

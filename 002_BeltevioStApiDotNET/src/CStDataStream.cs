using System;
using System.Collections.Generic;

namespace Beltevio.StApiDotNET
{
    public partial class CStDataStream : IStDataStream, IDisposable
    {
        private unsafe StApi.IStDataStreamReleasable* m_pIStDataStream;
        private Dictionary<nint, CCallback> m_Dict;

        /// <summary>
        /// Wraps a releasable native stream. A zero handle throws InvalidCastException. m_Dict
        /// keeps registered callbacks alive.
        /// </summary>
        public unsafe CStDataStream(nint handle)
        {
            m_pIStDataStream = (StApi.IStDataStreamReleasable*)((IntPtr)handle).ToPointer();
            if (m_pIStDataStream == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDataStreamReleasable object");

            }

            m_Dict = new Dictionary<nint, CCallback>();
        }

        #region

        /// <summary>
        /// With this overload, a timeout throws instead of returning normally.
        /// </summary>
        public CStStreamBuffer RetrieveBuffer(uint timeoutTime)
        {
            return RetrieveBuffer(timeoutTime, eStTimeoutHandling.ThrowException);
        }

        public void StartAcquisition(ulong numToAcquire)
        {
            StartAcquisition(numToAcquire, eAcqStartFlags.DEFAULT);
        }

        /// <summary>
        /// Passes the all-ones 64-bit value, 18446744073709551615, as the frame count; the
        /// no-argument overload uses this maximum in place of a specific count.
        /// </summary>
        public void StartAcquisition()
        {
            ulong numToAcquire;
            numToAcquire = (0xFFFFFFFFFFFFFFFF);
            StartAcquisition(numToAcquire, eAcqStartFlags.DEFAULT);
        }

        public void StopAcquisition()
        {
            StopAcquisition(eAcqStopFlags.DEFAULT);
        }

        /// <summary>
        /// Registers a handler against this stream. Dictionary.Add throws if a handle is returned
        /// twice.
        /// </summary>
        public unsafe nint RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
        {
            var register = new IntPtr(m_pIStDataStream);
            var callback = new CCallback(register);
            var handle = callback.RegisterMethod(handler, param);
            m_Dict.Add(handle, callback);

            GC.KeepAlive(this);

            return handle;
        }

        public nint RegisterCallbackMethod(CallbackEventHandler handler)
        {
            // 引数無しでキャラバックを登録し Handle を返すパブリックメソッド
            return RegisterCallbackMethod(handler, null);
        }

        #endregion

        #region 

        public unsafe nint Handle
        {
            get { var @int = new IntPtr(m_pIStDataStream); 
            nint @nint = @int;
                GC.KeepAlive(this);
                return @nint;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// A null stream pointer means the object is disposed; callers throw
        /// InvalidOperationException instead.
        /// </summary>
        private unsafe void CheckStatus()
        {
            if (m_pIStDataStream == null)
            {
                throw new InvalidOperationException("DataStream has been disposed");
            }
        }

#pragma warning disable
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
            }
            else
            {
                this.DisposeUnmanaged();
            }
        }
#pragma warning restore

        /// <summary>
        /// Suppresses finalization after explicit dispose so the native stream is not released
        /// twice.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;

namespace Beltevio.StApiDotNET
{
    public partial class CStDevice : IStDevice, IDisposable
    {
        private unsafe StApi.IStDeviceReleasable* m_pIStDevice;
        private Dictionary<nint, CCallback> m_Dict;

        /// <summary>
        /// Wraps a releasable native device. A zero handle throws InvalidCastException. m_Dict
        /// keeps registered callbacks alive.
        /// </summary>
        public unsafe CStDevice(nint handle)
        {
            m_pIStDevice = (StApi.IStDeviceReleasable*)((IntPtr)handle).ToPointer();
            if (m_pIStDevice == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDeviceReleasable object");
            }

            m_Dict = new Dictionary<nint, CCallback>();
        }

        #region

        /// <summary>
        /// Creates the stream at index 0.
        /// </summary>
        public CStDataStream CreateStDataStream()
        {
            return CreateStDataStream(0);
        }

        /// <summary>
        /// Registers a handler against this device. Dictionary.Add throws if a handle is returned
        /// twice.
        /// </summary>
        public unsafe nint RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
        {
            var register = new IntPtr(m_pIStDevice);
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

        #region Dispose

        /// <summary>
        /// A null device pointer means the object is disposed; callers throw
        /// InvalidOperationException instead.
        /// </summary>
        private unsafe void CheckStatus()
        {
            if (m_pIStDevice == null)
            {
                throw new InvalidOperationException("Device has been disposed");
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
        /// Suppresses finalization after explicit dispose so the native device is not released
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

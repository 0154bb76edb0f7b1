/*
 * Registers callbacks on the device's native pointer, keeping each one in m_Dict under the
 * returned handle, and checks whether the device has been disposed.
 */
using System;
using System.Collections.Generic;

namespace Beltevio.StApiDotNET
{
    public partial class CStDevice : IStDevice, IDisposable
    {
        private Dictionary<nint, CCallback> m_Dict;
        #region

        public unsafe nint RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
        {
            var register = new IntPtr(m_pIStDevice);
            // A null device pointer makes the CCallback constructor throw InvalidCastException
            // before anything is registered.
            var callback = new CCallback(register);
            var handle = callback.RegisterMethod(handler, param);
            // The table keeps the callback until it is deregistered or the device is disposed.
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

        private unsafe void CheckStatus()
        {
            // A null device pointer is the disposed state.
            if (m_pIStDevice == null)
            {
                throw new InvalidOperationException("Device has been disposed");
            }
        }
#pragma warning disable 
#pragma warning restore

        #endregion
    }
}

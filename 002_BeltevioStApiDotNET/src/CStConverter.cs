using System;
using System.Collections.Generic;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Wraps a native converter pointer. m_Dict keeps each registered CCallback reachable under the
    /// handle its registration returned.
    /// </summary>
    public class CStConverter : IStConverter
    {
        private unsafe StApi.IStConverter* m_pIStConverter;
        private Dictionary<nint, CCallback> m_Dict;

        public unsafe CStConverter(nint handle)
        {
            m_pIStConverter = (StApi.IStConverter*)((IntPtr)handle).ToPointer();
            if (m_pIStConverter == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStConverter object");
            }

            m_Dict = new Dictionary<nint, CCallback>();
        }

        #region Property

        public unsafe nint Handle
        {
            get { var @int = new IntPtr(m_pIStConverter);
                nint @nint = @int;
                GC.KeepAlive(this);
                return @nint;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Registers a handler against this converter. Dictionary.Add throws if a handle is
        /// returned twice.
        /// </summary>
        public unsafe nint RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
        {
            var register = new IntPtr(m_pIStConverter);
            var callback = new CCallback(register);
            var handle = callback.RegisterMethod(handler, param);
            m_Dict.Add(handle, callback);

            GC.KeepAlive(this);

            return handle;
        }

        /// <summary>
        /// Same as the two-argument overload with a null parameter array.
        /// </summary>
        public nint RegisterCallbackMethod(CallbackEventHandler handler)
        {
            // 引数無しでキャラバックを登録し Handle を返すパブリックメソッド
            return RegisterCallbackMethod(handler, null);
        }

        #endregion
    }
}

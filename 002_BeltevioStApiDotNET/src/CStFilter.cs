using System;
using System.Collections.Generic;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Wraps a native filter pointer. m_Dict keeps every CCallback created here, keyed by the
    /// handle its registration returned, so the wrappers stay reachable while registered.
    /// </summary>
    public class CStFilter : IStFilter
    {
        private unsafe StApi.IStFilter* m_pIStFilter;
        private Dictionary<nint, CCallback> m_Dict;

        public unsafe CStFilter(nint handle)
        {
            m_pIStFilter = (StApi.IStFilter*)((IntPtr)handle).ToPointer();
            if (m_pIStFilter == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStFilter object");
            }

            m_Dict = new Dictionary<nint, CCallback>();
        }

        #region Property

        public unsafe nint Handle
        {
            get { var @int = new IntPtr(m_pIStFilter);
                nint @nint = @int;
                GC.KeepAlive(this);
                return @nint;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Registers a handler against this filter. The returned handle is the dictionary key;
        /// Dictionary.Add throws if the same handle is returned twice.
        /// </summary>
        public unsafe nint RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
        {
            var register = new IntPtr(m_pIStFilter);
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

/*
 * Holds the native converter pointer for CStConverter and exposes it as Handle. It also offers
 * callback registration without parameters by passing null to the two-argument overload.
 */
using System;
using System.Collections.Generic;

namespace Beltevio.StApiDotNET
{
    public partial class CStConverter : IStConverter
    {
        private unsafe StApi.IStConverter* m_pIStConverter;
        private Dictionary<nint, CCallback> m_Dict;

        #region Property

        public unsafe nint Handle
        {
            // Yields IntPtr.Zero when no native converter is held.
            get { var handle = new IntPtr(m_pIStConverter);
                GC.KeepAlive(this);
                return handle;
            }
        }
        #endregion
        #region Method

        public nint RegisterCallbackMethod(CallbackEventHandler handler)
        {
            // 引数無しでキャラバックを登録し Handle を返すパブリックメソッド
            return RegisterCallbackMethod(handler, null);
        }

        #endregion
    }
}

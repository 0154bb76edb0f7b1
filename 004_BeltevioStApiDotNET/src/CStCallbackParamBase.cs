using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Class to handle IStCallbackParamBase.
    /// </summary>
    internal unsafe partial class CStCallbackParamBase : IStCallbackParamBase
    {
        // Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="handle">IStCallbackParamBaseハンドル</param>
        public CStCallbackParamBase(IntPtr handle)
        {
            // The handle is cast without any type check; only a zero handle is rejected here.
            void* vbase = handle.ToPointer();
            m_pIStCallbackParamBase = (StApi.IStCallbackParamBase*)vbase;
            // A zero handle throws InvalidCastException rather than ArgumentNullException.
            if (null == m_pIStCallbackParamBase)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStCallbackParamBase object");
            }
        }

        public eStCallbackType CallbackType
        {
            get { throw new NotImplementedException("events"); }
        }
    }
}

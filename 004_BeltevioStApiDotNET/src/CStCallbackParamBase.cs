using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Class to handle IStCallbackParamBase.
    /// </summary>
    internal unsafe class CStCallbackParamBase : IStCallbackParamBase
    {
        // Constructor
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

        /// <summary>
        /// Pointer to the IStCallbackParamBase interface.
        /// </summary>
        StApi.IStCallbackParamBase* m_pIStCallbackParamBase = null;
    }
}

using System;

namespace Beltevio.StApiDotNET
{
    class CStFilterInfo : IStFilterInfo
    {
        private unsafe StApi.IStFilterInfo* m_pIStFilterInfo;

        /// <summary>
        /// Rejects a zero handle, so a constructed instance never holds a null pointer.
        /// </summary>
        public unsafe CStFilterInfo(nint handle)
        {
            m_pIStFilterInfo = (StApi.IStFilterInfo*)((IntPtr)handle).ToPointer();
            if (m_pIStFilterInfo == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStFilterInfo object");
            }
        }
    }
}

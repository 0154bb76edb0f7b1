using System;

namespace Beltevio.StApiDotNET
{
    class CStConverterInfo : IStConverterInfo
    {
        private unsafe StApi.IStConverterInfo* m_pIStConverterInfo;

        /// <summary>
        /// Rejects a zero handle, so a constructed instance never holds a null pointer.
        /// </summary>
        public unsafe CStConverterInfo(nint handle)
        {
            m_pIStConverterInfo = (StApi.IStConverterInfo*)((IntPtr)handle).ToPointer();
            if (m_pIStConverterInfo == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStConverterInfo object");
            }
        }
    }
}

using System;

namespace Beltevio.StApiDotNET
{
    class CStDataStreamInfo : IStDataStreamInfo
    {
        private unsafe StApi.IStDataStreamInfo* m_pIStDataStreamInfo;

        /// <summary>
        /// Rejects a zero handle, so a constructed instance never holds a null pointer.
        /// </summary>
        public unsafe CStDataStreamInfo(nint handle)
        {
            m_pIStDataStreamInfo = (StApi.IStDataStreamInfo*)((IntPtr)handle).ToPointer();
            if (m_pIStDataStreamInfo == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDataStreamInfo object");
            }
        }
    }
}

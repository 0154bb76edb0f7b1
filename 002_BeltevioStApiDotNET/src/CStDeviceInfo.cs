using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// DLL-Internal wrapper: Creates a StApiDotNET object from an unmanaged object
    /// </summary>
    class CStDeviceInfo : IStDeviceInfo
    {
        private unsafe StApi.IStDeviceInfo* m_pIStDeviceInfo;

        /// <summary>
        /// Rejects a zero handle, so a constructed instance never holds a null pointer.
        /// </summary>
        public unsafe CStDeviceInfo(nint handle)
        {
            m_pIStDeviceInfo = (StApi.IStDeviceInfo*)((IntPtr)handle).ToPointer();
            if (m_pIStDeviceInfo == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDeviceInfo object");
            }
        }
    }
}

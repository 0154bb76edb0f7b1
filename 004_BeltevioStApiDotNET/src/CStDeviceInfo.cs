using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// DLL-Internal wrapper: Creates a StApiDotNET object from an unmanaged object
    /// </summary>
   internal class CStDeviceInfo : IStDeviceInfo
    {
       // Pointer to the unmanaged object
        private unsafe StApi.IStDeviceInfo* m_pIStDeviceInfo;

        /// <summary>Constructor</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStDeviceInfo(IntPtr handle)
        {
           // The handle is only reinterpreted as a native pointer; only zero is rejected.
           m_pIStDeviceInfo = (StApi.IStDeviceInfo*)handle.ToPointer();

           if (this.m_pIStDeviceInfo == null)
           {
              throw new InvalidCastException("The given handle is not a valid IStDeviceInfo object");
           }
        }
    }
}

using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// DLL-Internal wrapper: Creates a StApiDotNET object from an unmanaged object
    /// </summary>
   internal class CStStreamBufferInfo : IStStreamBufferInfo
    {
       // Pointer to the unmanaged object
        private unsafe StApi.IStStreamBufferInfo* m_pIStStreamBufferInfo;

        /// <summary>Constructor</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStStreamBufferInfo(IntPtr handle)
        {
           // The handle is only reinterpreted as a native pointer; only zero is rejected.
           m_pIStStreamBufferInfo = (StApi.IStStreamBufferInfo*)handle.ToPointer();

           if (this.m_pIStStreamBufferInfo == null)
           {
              throw new InvalidCastException("The given handle is not a valid IStStreamBufferInfo object");
           }
        }
    }
}

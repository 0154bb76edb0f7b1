using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// DLL-Internal wrapper: Creates a StApiDotNET object from an unmanaged object
    /// </summary>
   internal class CStDataStreamInfo : IStDataStreamInfo
    {
       // Pointer to the unmanaged object
        private unsafe StApi.IStDataStreamInfo* m_pIStDataStreamInfo;

        /// <summary>Constructor</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStDataStreamInfo(IntPtr handle)
        {
           // The handle is only reinterpreted as a native pointer; only zero is rejected.
           m_pIStDataStreamInfo = (StApi.IStDataStreamInfo*)handle.ToPointer();

            if (this.m_pIStDataStreamInfo == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDataStreamInfo object");
            }
        }
    }
}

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

        public string ID
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public ulong NumDelivered
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public ulong NumUnderrun
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public uint NumAnnounced
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public uint NumQueued
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public uint NumAwaitDelivery
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public ulong NumStarted
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public long PayloadSize
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public bool IsGrabbing
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public bool DefinesPayloadSize
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public string TLType
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public uint NumChunksMax
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public uint BufAnnounceMin
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public uint BufAlignment
        {
            get { throw new NotImplementedException("acquire"); }
        }
    }
}

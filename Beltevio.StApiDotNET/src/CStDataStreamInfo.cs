/*
 * Read-only wrapper over a native data-stream info pointer that reports the stream's identity,
 * buffer counters, payload size and grabbing state. Every property makes one native call per read
 * with no caching, so each read reflects the native value at that moment. Each property then calls
 * GC.KeepAlive so the wrapper stays reachable until the native call returns. String results are
 * copied into new managed strings through Module1.ToManagedString.
 */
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
           m_pIStDataStreamInfo = (StApi.IStDataStreamInfo*)handle.ToPointer();

            // A zero handle is refused, so the getters can dereference the pointer without checks.
            if (this.m_pIStDataStreamInfo == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDataStreamInfo object");
            }
        }

        public unsafe string ID
        {
            get
            {
                // Builds a new managed string from the native ID on every read.
                string value = Module1.ToManagedString(this.m_pIStDataStreamInfo->GetID());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe ulong NumDelivered
        {
            get
            {
                // This count is a 64-bit ulong, unlike NumAnnounced and NumQueued, which are
                // 32-bit uint.
                ulong value = this.m_pIStDataStreamInfo->GetNumDelivered();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe ulong NumUnderrun
        {
            get
            {
                // Also 64-bit, and read fresh from the native info on each access.
                ulong value = this.m_pIStDataStreamInfo->GetNumUnderrun();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint NumAnnounced
        {
            get
            {
                // This count fits a 32-bit uint, as do NumQueued and NumAwaitDelivery.
                uint value = this.m_pIStDataStreamInfo->GetNumAnnounced();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint NumQueued
        {
            get
            {
                uint value = this.m_pIStDataStreamInfo->GetNumQueued();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint NumAwaitDelivery
        {
            get
            {
                uint value = this.m_pIStDataStreamInfo->GetNumAwaitDelivery();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe ulong NumStarted
        {
            get
            {
                // Another 64-bit counter, like NumDelivered and NumUnderrun.
                ulong value = this.m_pIStDataStreamInfo->GetNumStarted();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe long PayloadSize
        {
            get
            {
                // A signed 64-bit value, and the only signed size this wrapper reports.
                long value = this.m_pIStDataStreamInfo->GetPayloadSize();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe bool IsGrabbing
        {
            get
            {
                bool value = this.m_pIStDataStreamInfo->IsGrabbing();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe bool DefinesPayloadSize
        {
            get
            {
                // Passes the native flag through as returned; PayloadSize is read independently of
                // it.
                bool value = this.m_pIStDataStreamInfo->DefinesPayloadSize();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string TLType
        {
            get
            {
                // Returns a new managed string on each read.
                string value = Module1.ToManagedString(this.m_pIStDataStreamInfo->GetTLType());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint NumChunksMax
        {
            get
            {
                uint value = this.m_pIStDataStreamInfo->GetNumChunksMax();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint BufAnnounceMin
        {
            get
            {
                uint value = this.m_pIStDataStreamInfo->GetBufAnnounceMin();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint BufAlignment
        {
            get
            {
                // The alignment is passed through unchanged as a 32-bit uint.
                uint value = this.m_pIStDataStreamInfo->GetBufAlignment();
                GC.KeepAlive(this);
                return value;
            }
        }
    }
}

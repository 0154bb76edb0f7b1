/*
 * Reads identity and status fields of one device from a native device info object. Each string
 * property is converted from the native string by Module1.ToManagedString. The access status is
 * cast to the managed enum, and the timestamp frequency is passed through unchanged. The
 * constructor rejects a null handle, and every getter keeps the wrapper alive until its native
 * call has returned. Nothing here writes to or releases the native object.
 */
using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// DLL-Internal wrapper: Creates a StApiDotNET object from an unmanaged object
    /// </summary>
    class CStDeviceInfo : IStDeviceInfo
    {

        public unsafe string ID
        {
            get
            {
                // Every string property follows this pattern: native call, conversion, then
                // GC.KeepAlive.
                string value = Module1.ToManagedString(this.m_pIStDeviceInfo->GetID());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string Vendor
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStDeviceInfo->GetVendor());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string Model
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStDeviceInfo->GetModel());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string TLType
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStDeviceInfo->GetTLType());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string DisplayName
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStDeviceInfo->GetDisplayName());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string UserDefinedName
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStDeviceInfo->GetUserDefinedName());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string SerialNumber
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStDeviceInfo->GetSerialNumber());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string Version
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStDeviceInfo->GetVersion());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe eDeviceAccessStatus AccessStatus
        {
            get
            {
                // A direct cast, so the managed enum must number access states the same way as the
                // native one.
                eDeviceAccessStatus value = (eDeviceAccessStatus)this.m_pIStDeviceInfo->GetAccessStatus();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe ulong TimestampFrequency
        {
            get
            {
                // Ticks per second of the device timestamps. For example, at 1,000,000,000 a
                // timestamp difference of 500,000,000 is half a second.
                ulong value = this.m_pIStDeviceInfo->GetTimestampFrequency();
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// Not owned by this wrapper: no member here releases it.
        /// </summary>
        private unsafe StApi.IStDeviceInfo* m_pIStDeviceInfo;

        public unsafe CStDeviceInfo(nint handle)
        {
            m_pIStDeviceInfo = (StApi.IStDeviceInfo*)((IntPtr)handle).ToPointer();
            // Only null is rejected; any other address is taken as a device info object.
            if (m_pIStDeviceInfo == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDeviceInfo object");
            }
        }
    }
}

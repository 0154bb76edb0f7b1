/*
 * Forwards device operations to a native device pointer. It wraps the interface, ports and device
 * info that the device returns, opens data streams, starts and stops acquisition and the event
 * thread, and reports device loss. Opening a stream with a managed allocator first builds a native
 * allocator around it. The new CStDataStream then owns that allocator, or it is destroyed here if
 * the native call fails. Callbacks are kept in m_Dict by handle for later deregistration.
 */
using System;
using System.Collections.Generic;

namespace Beltevio.StApiDotNET
{
    partial class CStDeviceInside : IStDevice
    {

        public virtual unsafe IStInterface GetIStInterface()
        {
            IStInterface iInterface = new CStInterface((IntPtr)this.m_pIStDevice->GetIStInterface());
            GC.KeepAlive(this);
            return iInterface;
        }

        /// <summary>
        /// The port of the device module on the host.
        /// </summary>
        public virtual unsafe IStPort GetLocalIStPort()
        {
            IStPort port = new CStPort((IntPtr)this.m_pIStDevice->GetLocalIStPort());
            GC.KeepAlive(this);
            return port;
        }

        /// <summary>
        /// The port of the camera itself, whose node map holds the camera's features.
        /// </summary>
        public virtual unsafe IStPort GetRemoteIStPort()
        {
            IStPort port = new CStPort((IntPtr)this.m_pIStDevice->GetRemoteIStPort());
            GC.KeepAlive(this);
            return port;
        }

        public virtual unsafe IStDeviceInfo GetIStDeviceInfo()
        {
            IStDeviceInfo info = new CStDeviceInfo((IntPtr)this.m_pIStDevice->GetIStDeviceInfo());
            GC.KeepAlive(this);
            return info;
        }

        public virtual unsafe uint DataStreamCount
        {
            get
            {
                uint count = this.m_pIStDevice->GetDataStreamCount();
                GC.KeepAlive(this);
                return count;
            }
        }

        /// <summary>
        /// Opens the data stream at index; its buffers' memory comes from the caller's allocator.
        /// </summary>
        public virtual unsafe CStDataStream CreateStDataStream(uint index, IStAllocatorManaged allocator)
        {
            // Created before the stream because the native call needs the allocator.
            CStAllocatorNative* pAllocator = Module1.CreateAllocatorNative(allocator);
            try
            {
                // On success, the stream wrapper owns pAllocator and destroys it after releasing
                // the stream.
                CStDataStream stream = new CStDataStream((IntPtr)this.m_pIStDevice->CreateIStDataStream(index, (StApi.IStAllocator*)pAllocator), pAllocator);
                GC.KeepAlive(this);
                return stream;
            }
            catch (StApi.GenTLException e)
            {
                // When the native call fails, no stream owns the allocator, so it is destroyed
                // before the exception is rethrown.
                Module1.DestroyAllocatorNative(pAllocator);
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// Opens the data stream at index with managed buffers of the library's own allocator.
        /// </summary>
        public virtual CStDataStream CreateStDataStream(uint index)
        {
            // A new CStAllocatorManaged is made for each call, so each stream gets its own
            // allocator.
            return CreateStDataStream(index, new CStAllocatorManaged());
        }

        public virtual unsafe void AcquisitionStart()
        {
            this.m_pIStDevice->AcquisitionStart();
            GC.KeepAlive(this);
        }

        public virtual unsafe void AcquisitionStop()
        {
            this.m_pIStDevice->AcquisitionStop();
            GC.KeepAlive(this);
        }

        public virtual unsafe bool IsDeviceLost
        {
            get
            {
                bool lost = this.m_pIStDevice->IsDeviceLost();
                GC.KeepAlive(this);
                return lost;
            }
        }

        public virtual void DeregisterCallbackMethod(IntPtr handle)
        {
            CCallback.DisposeOne(m_Dict, handle);
        }

        public virtual void DeregisterCallbackMethods()
        {
            CCallback.DisposeAll(m_Dict);
        }

        public virtual unsafe void StartEventAcquisitionThread()
        {
            this.m_pIStDevice->StartEventAcquisitionThread();
            GC.KeepAlive(this);
        }

        public virtual unsafe void StopEventAcquisitionThread()
        {
            this.m_pIStDevice->StopEventAcquisitionThread();
            GC.KeepAlive(this);
        }

        private unsafe StApi.IStDevice* m_pIStDevice;
        private Dictionary<nint,CCallback> m_Dict;

        public unsafe CStDeviceInside(nint handle)
        {
            // Only a null handle is rejected.
            m_pIStDevice = (StApi.IStDevice*)((IntPtr)handle).ToPointer();
            if (m_pIStDevice == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDevice object");
            }

            // Empty callback table, filled later by RegisterCallbackMethod.
            m_Dict = new Dictionary<nint, CCallback>();
        }

        #region

        public virtual CStDataStream CreateStDataStream()
        {
            // Index 0 opens the device's first data stream with the default allocator.
            return CreateStDataStream(0);
        }
        #region

        #endregion

        #endregion
    }
}

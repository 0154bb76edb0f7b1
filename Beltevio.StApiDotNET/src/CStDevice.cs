/*
 * Public device wrapper that owns a releasable native device pointer. Most members go through the
 * Inside property, which runs CheckStatus and forwards to a new CStDeviceInside over the same
 * pointer. Callback registrations are kept in m_Dict and are disposed through
 * DeregisterCallbackMethod or DeregisterCallbackMethods. Dispose() calls Dispose(true), which
 * deregisters all callbacks before DisposeCore releases the native device once and clears the
 * pointer. Dispose(false) runs only DisposeCore.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;


namespace Beltevio.StApiDotNET
{
   /// <summary>
   /// CStDevice: A device wrapper which allows setting callback methods.
   /// </summary>
   public partial class CStDevice : IStDevice, System.IDisposable
   {

        /// <summary>
        /// The device's members over the same native device, once the device is known to be open.
        /// </summary>
        private unsafe CStDeviceInside Inside
        {
            get
            {
                CheckStatus();
                // Each access builds a fresh helper over the same pointer, so nothing set on one
                // helper instance carries over to the next.
                return new CStDeviceInside((IntPtr)m_pIStDevice);
            }
        }

        public IStInterface GetIStInterface()
        {
            return Inside.GetIStInterface();
        }

        public IStPort GetLocalIStPort()
        {
            return Inside.GetLocalIStPort();
        }

        public IStPort GetRemoteIStPort()
        {
            return Inside.GetRemoteIStPort();
        }

        public IStDeviceInfo GetIStDeviceInfo()
        {
            return Inside.GetIStDeviceInfo();
        }

        public CStDataStream CreateStDataStream(uint index, IStAllocatorManaged allocator)
        {
            return Inside.CreateStDataStream(index, allocator);
        }

        /// <summary>
        /// Without an allocator argument, the helper's own overload is used. The parameterless
        /// overload further down asks for stream index 0.
        /// </summary>
        public CStDataStream CreateStDataStream(uint index)
        {
            return Inside.CreateStDataStream(index);
        }

        public void AcquisitionStart()
        {
            Inside.AcquisitionStart();
        }

        public void AcquisitionStop()
        {
            Inside.AcquisitionStop();
        }

        public uint DataStreamCount
        {
            get { return Inside.DataStreamCount; }
        }

        public bool IsDeviceLost
        {
            get { return Inside.IsDeviceLost; }
        }

        /// <summary>
        /// Deregisters the callbacks, then releases the device.
        /// </summary>
        private void DisposeManagedResourcesAlso()
        {
            DeregisterCallbackMethods();
            // Callbacks are disposed first, while the native device they were registered against
            // is still held; DisposeCore then releases that device.
            DisposeCore();
        }

        /// <summary>
        /// Closes the native device; later calls do nothing.
        /// </summary>
        private unsafe void DisposeCore()
        {
            if (m_pIStDevice != null)
            {
                // Release runs once, because the pointer is cleared right after it. A second
                // Dispose finds null and does nothing.
                m_pIStDevice->Release();
                m_pIStDevice = null;
            }
        }

        public void DeregisterCallbackMethod(IntPtr handle)
        {
            // Works even after disposal, since it only touches m_Dict.
            CCallback.DisposeOne(m_Dict, handle);
        }

        public void DeregisterCallbackMethods()
        {
            CCallback.DisposeAll(m_Dict);
        }

        public void StartEventAcquisitionThread()
        {
            Inside.StartEventAcquisitionThread();
        }

        public void StopEventAcquisitionThread()
        {
            Inside.StopEventAcquisitionThread();
        }

        // Pointer to the DLL (C,C++) side object
        private unsafe StApi.IStDeviceReleasable* m_pIStDevice;

        /// <summary>Constructor of the StApi device wrapper class</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStDevice(IntPtr handle)
        {
            m_pIStDevice = (StApi.IStDeviceReleasable*)handle.ToPointer();

            // A zero handle is refused, so the wrapper never holds a null pointer until
            // DisposeCore clears it.
            if (this.m_pIStDevice == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDeviceReleasable object");
            }

            // Each device has its own callback dictionary, keyed by the handles that registration
            // returns.
            m_Dict = new Dictionary<IntPtr, CCallback>();
        }

        public CStDataStream CreateStDataStream()
      {
         // Equivalent to asking for the first stream, index 0.
         return CreateStDataStream((uint)0);
      }

        #region IDisposable members
        /// <summary>
        /// With disposing false, only the native pointer is released and m_Dict and its callbacks
        /// are left alone. This follows the dispose pattern, in which other managed objects may
        /// already have been finalized.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            DisposeManagedResourcesAlso();
         }
         else
         {
            DisposeCore();
         }
      }

      public void Dispose()
      {
         Dispose(true);
         // After the explicit release, the runtime is told not to call a finalizer for this
         // object.
         GC.SuppressFinalize(this);
      }
        #endregion //IDisposable members
    }
}

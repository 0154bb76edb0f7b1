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
        // Pointer to the DLL (C,C++) side object
        private unsafe StApi.IStDeviceReleasable* m_pIStDevice;

        /// <summary>Constructor of the StApi device wrapper class</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStDevice(IntPtr handle)
        {
            // This class holds the releasable interface, and its disposal path releases the native
            // device.
            m_pIStDevice = (StApi.IStDeviceReleasable*)handle.ToPointer();

            if (this.m_pIStDevice == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDeviceReleasable object");
            }

            // Keeps each CCallback reachable for as long as this device lives.
            m_Dict = new Dictionary<IntPtr, CCallback>();
        }

        /// <summary>
        /// Creates the stream at index 0.
        /// </summary>
        public CStDataStream CreateStDataStream()
      {
         // Opens stream index 0.
         return CreateStDataStream((uint)0);
      }

        #region IDisposable members
        /// <summary>
        /// True also disposes managed resources. False runs only DisposeCore.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
      {
         if (t)
         {
            DisposeManagedResourcesAlso();
         }
         else
         {
            DisposeCore();
         }
      }

      /// <summary>
      /// Suppresses finalization after explicit dispose so the native device is not released
      /// twice.
      /// </summary>
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
        #endregion //IDisposable members
    }
}

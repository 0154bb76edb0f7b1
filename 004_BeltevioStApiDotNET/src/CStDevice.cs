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

        private Dictionary<IntPtr, CCallback> m_Dict;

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

        public CStDataStream CreateStDataStream()
      {
         // Opens stream index 0.
         return CreateStDataStream((uint)0);
      }

        /// <summary>
        /// A repeated callback handle makes Dictionary.Add throw.
        /// </summary>
        public unsafe IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
        {
            IntPtr pDevice = new IntPtr(m_pIStDevice);

            CCallback cCallback = new CCallback(pDevice);
            IntPtr callbackHandle = cCallback.RegisterMethod(handler, param);

            m_Dict.Add(callbackHandle, cCallback);

            return callbackHandle;
        }

        public IntPtr RegisterCallbackMethod(CallbackEventHandler handler)
        {
            return RegisterCallbackMethod(handler, null);
        }

        private unsafe void CheckStatus()
        {
            if (m_pIStDevice == null)
            {
                throw new InvalidOperationException("Device has been disposed");
            }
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

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
        #endregion //IDisposable members
    }
}

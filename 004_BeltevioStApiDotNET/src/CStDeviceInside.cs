using StApi;
using System;
using System.Collections.Generic;
using System.Reflection;


namespace Beltevio.StApiDotNET
{
   /// <summary>
   /// DLL-internal wrapper, creates a StApiDotNET object from unmanaged object.
   /// </summary>
   internal partial class CStDeviceInside : IStDevice
   {
      // Pointer to the unmanaged object
      private unsafe StApi.IStDevice* m_pIStDevice;
      private Dictionary<IntPtr, CCallback> m_Dict;

      /// <summary>Construct a StApiDotNet object from unmanaged object</summary>
      /// <param name="handle">Unmanaged object pointer for initialization</param>
      public unsafe CStDeviceInside(IntPtr handle)
      {
         // This wrapper holds the non-releasable interface and never releases the device.
         m_pIStDevice = (StApi.IStDevice*)handle.ToPointer();

         if (this.m_pIStDevice == null)
         {
            throw new InvalidCastException("The given handle is not a valid IStDevice object");
         }

         // Keeps each CCallback reachable for as long as this wrapper lives.
         m_Dict = new Dictionary<IntPtr, CCallback>();
      }

      public virtual CStDataStream CreateStDataStream()
      {
         // Opens stream index 0.
         return CreateStDataStream((uint)0);
      }

      public virtual unsafe IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
      {
         IntPtr pDevice = new IntPtr(m_pIStDevice);

         CCallback cCallback = new CCallback(pDevice);
         IntPtr callbackHandle = cCallback.RegisterMethod(handler, param);

         m_Dict.Add(callbackHandle, cCallback);

         return callbackHandle;
      }

      public virtual IntPtr RegisterCallbackMethod(CallbackEventHandler handler)
      {
         return RegisterCallbackMethod(handler, null);
      }
   };
}

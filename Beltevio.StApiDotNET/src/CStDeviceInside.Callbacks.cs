/*
 * Registers callbacks against the native device pointer held by the internal device helper.
 */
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

      public virtual unsafe IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
      {
         IntPtr pDevice = new IntPtr(m_pIStDevice);

         CCallback cCallback = new CCallback(pDevice);
         IntPtr callbackHandle = cCallback.RegisterMethod(handler, param);

         // The handle from CCallback is the dictionary key, so a repeated handle makes
         // Dictionary.Add throw.
         m_Dict.Add(callbackHandle, cCallback);

         return callbackHandle;
      }

      public virtual IntPtr RegisterCallbackMethod(CallbackEventHandler handler)
      {
         // Passes null as the parameter array.
         return RegisterCallbackMethod(handler, null);
      }
   };
}

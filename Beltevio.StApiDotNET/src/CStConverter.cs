/*
 * Wraps a native StApi image converter behind IStConverter. The constructor takes a raw pointer
 * handle and rejects null. Each callback registration creates a CCallback bound to the same native
 * pointer and keeps it in a dictionary under the handle it returns, which the deregistration
 * methods later look up. Native calls that catch StApi.GenTLException rethrow the managed form
 * from Module1.ToManagedException. Each native call is followed by GC.KeepAlive so the wrapper
 * stays reachable until that call returns.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Beltevio.StApiDotNET
{
   /// <summary>
   /// CStConverter: An image converter wrapper which allows setting callback methods.
   /// </summary>
   public partial class CStConverter : IStConverter
   {

      public unsafe CStConverter(IntPtr handle)
      {
         m_pIStConverter = (StApi.IStConverter*)handle.ToPointer();

         // A zero handle becomes a null pointer and is refused here, so later members can
         // dereference the pointer without checking.
         if (this.m_pIStConverter == null)
         {
            throw new InvalidCastException("The given handle is not a valid IStConverter object");
         }

         // Each converter gets its own dictionary, so one converter's registrations never mix with
         // another's.
         m_Dict = new Dictionary<IntPtr, CCallback>();
      }

      public unsafe IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
      {
         IntPtr pConverter = new IntPtr(m_pIStConverter);

         CCallback cCallback = new CCallback(pConverter);
         // The handle from CCallback is both the return value and the dictionary key.
         // Dictionary.Add throws if that handle is already present.
         IntPtr callbackHandle = cCallback.RegisterMethod(handler, param);

         m_Dict.Add(callbackHandle, cCallback);

         return callbackHandle;
      }

      public void DeregisterCallbackMethod(IntPtr handle)
      {
         // Looks the handle up in this converter's dictionary only, so a handle registered on
         // another object is not found here.
         CCallback.DisposeOne(m_Dict, handle);
      }

      public void DeregisterCallbackMethods()
      {
         CCallback.DisposeAll(m_Dict);
      }

      public unsafe IStConverterInfo GetIStConverterInfo()
      {
         // Each call builds a new CStConverterInfo over the native info pointer. That wrapper only
         // reads through the pointer.
         IStConverterInfo info = new CStConverterInfo((IntPtr)m_pIStConverter->GetIStConverterInfo());
         GC.KeepAlive(this);
         return info;
      }

      /// <summary>
      /// Makes the image buffer hold the source image converted by this converter's settings.
      /// </summary>
      public unsafe void Convert(IStImage srcImage, IStImageBuffer dstImageBuffer)
      {
         try
         {
            // Both handles are turned into native image and image-buffer pointers, and the native
            // converter writes its result into the destination buffer.
            m_pIStConverter->Convert(Module1.ToNativeImage(srcImage.Handle), Module1.ToNativeImageBuffer(dstImageBuffer.Handle));
            GC.KeepAlive(this);
         }
         catch (StApi.GenTLException e)
         {
            throw Module1.ToManagedException(e);
         }
      }

      /// <summary>
      /// The converter's settings as a node map.
      /// </summary>
      public unsafe Beltevio.GenApiDotNET.INodeMap GetINodeMap()
      {
         Beltevio.GenApiDotNET.INodeMap nodeMap = new Beltevio.GenApiDotNET.NodeMap(m_pIStConverter->GetINodeMap());
         GC.KeepAlive(this);
         return nodeMap;
      }

      public unsafe UInt32 LinePitchAlignment
      {
         get
         {
            UInt32 value = m_pIStConverter->GetLinePitchAlignment();
            GC.KeepAlive(this);
            return value;
         }
         set
         {
            try
            {
               // A value the native converter refuses surfaces as the managed exception from
               // Module1.ToManagedException.
               m_pIStConverter->SetLinePitchAlignment(value);
               GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
               throw Module1.ToManagedException(e);
            }
         }
      }

      /// <summary>
      /// Takes the settings of another converter of the same type.
      /// </summary>
      public unsafe void CopySettings(IStConverter converter)
      {
         try
         {
            // The other converter is reached only through its raw Handle pointer.
            m_pIStConverter->CopySettings((StApi.IStConverter*)converter.Handle.ToPointer());
            GC.KeepAlive(this);
         }
         catch (StApi.GenTLException e)
         {
            throw Module1.ToManagedException(e);
         }
      }
   }
}

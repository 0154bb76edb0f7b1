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
         // The native pointer is not owned, and this class never releases it.
         m_pIStConverter = (StApi.IStConverter*)handle.ToPointer();

         if (this.m_pIStConverter == null)
         {
            throw new InvalidCastException("The given handle is not a valid IStConverter object");
         }

         // Keeps each CCallback reachable for as long as this converter lives, keyed by its
         // callback handle.
         m_Dict = new Dictionary<IntPtr, CCallback>();
      }

      /// <summary>
      /// A repeated callback handle makes Dictionary.Add throw, and the CCallback that was just
      /// created is then not tracked.
      /// </summary>
      public unsafe IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
      {
         IntPtr pConverter = new IntPtr(m_pIStConverter);

         CCallback cCallback = new CCallback(pConverter);
         IntPtr callbackHandle = cCallback.RegisterMethod(handler, param);

         m_Dict.Add(callbackHandle, cCallback);

         return callbackHandle;
      }

      public void DeregisterCallbackMethod(IntPtr handle)
      {
         CCallback.DisposeOne(m_Dict, handle);
      }

      public void DeregisterCallbackMethods()
      {
         CCallback.DisposeAll(m_Dict);
      }

      public IStConverterInfo GetIStConverterInfo()
      {
         throw new NotImplementedException("convert");
      }

      public void Convert(IStImage srcImage, IStImageBuffer dstImageBuffer)
      {
         throw new NotImplementedException("convert");
      }

      public Beltevio.GenApiDotNET.INodeMap GetINodeMap()
      {
         throw new NotImplementedException("convert");
      }

      public UInt32 LinePitchAlignment
      {
         get { throw new NotImplementedException("convert"); }
         set { throw new NotImplementedException("convert"); }
      }

      public void CopySettings(IStConverter converter)
      {
         throw new NotImplementedException("convert");
      }
   }
}

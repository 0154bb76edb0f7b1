using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// DLL-Internal wrapper: Creates a StApiDotNET object from an unmanaged object
    /// </summary>
   internal class CStFilterInfo : IStFilterInfo
    {
       // Pointer to the unmanaged object
        private unsafe StApi.IStFilterInfo* m_pIStFilterInfo;

        /// <summary>Constructor</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStFilterInfo(IntPtr handle)
        {
           // The handle is only reinterpreted as a native pointer; nothing checks that it really
           // points at an IStFilterInfo object.
           m_pIStFilterInfo = (StApi.IStFilterInfo*)handle.ToPointer();

           // A zero handle is the only input rejected here, so this wrapper never holds a null
           // pointer.
           if (this.m_pIStFilterInfo == null)
           {
              throw new InvalidCastException("The given handle is not a valid IStFilterInfo object");
           }
        }

        public unsafe eStFilterType FilterType
        {
            get
            {
                eStFilterType value = (eStFilterType)m_pIStFilterInfo->GetFilterType();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe String FilterName
        {
            get
            {
                String value = Module1.ToManagedString(m_pIStFilterInfo->GetFilterName());
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// True when the filter handles images of this pixel format.
        /// </summary>
        public unsafe bool IsSupported(eStPixelFormatNamingConvention pixelFormatNamingConvention)
        {
            bool supported = m_pIStFilterInfo->IsSupported(Module1.MapPixelFormat(pixelFormatNamingConvention));
            GC.KeepAlive(this);
            return supported;
        }
    }
}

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

        public eStFilterType FilterType
        {
            get { throw new System.NotImplementedException("filters-1"); }
        }

        public String FilterName
        {
            get { throw new System.NotImplementedException("filters-1"); }
        }

        public bool IsSupported(eStPixelFormatNamingConvention pixelFormatNamingConvention)
        {
            throw new System.NotImplementedException("filters-1");
        }
    }
}

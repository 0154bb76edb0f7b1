using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Image converter information wrapper (DLL-IN)
    /// </summary>
   internal class CStConverterInfo : IStConverterInfo
    {
       // Pointer to the unmanaged object
        private unsafe StApi.IStConverterInfo* m_pIStConverterInfo;

        /// <summary>Constructor</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStConverterInfo(IntPtr handle)
        {
            // The handle is only reinterpreted as a native pointer; its type is not verified. A
            // zero handle is the only input rejected.
            m_pIStConverterInfo = (StApi.IStConverterInfo*)handle.ToPointer();

            if (this.m_pIStConverterInfo == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStConverterInfo object");
            }
        }
    

        public eStConverterType ConverterType
        {
            get { throw new System.NotImplementedException("convert"); }
        }

        public String ConverterName
        {
            get { throw new System.NotImplementedException("convert"); }
        }

        public bool IsSupported(eStPixelFormatNamingConvention pixelFormatNamingConvention)
        {
            throw new System.NotImplementedException("convert");
        }
    }
}

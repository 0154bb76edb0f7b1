/*
 * Read-only wrapper over a native converter-info pointer that reports the converter's type, its
 * name and which source pixel formats it takes. Each getter calls the native method and then
 * GC.KeepAlive, so the wrapper stays reachable until the native call returns.
 */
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
            m_pIStConverterInfo = (StApi.IStConverterInfo*)handle.ToPointer();

            // A zero handle is refused, so the getters can dereference the pointer unchecked.
            if (this.m_pIStConverterInfo == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStConverterInfo object");
            }
        }
    

        public unsafe eStConverterType ConverterType
        {
            get
            {
                // This is a plain numeric cast, so the managed eStConverterType must use the same
                // numbers as the native type for the result to be right.
                eStConverterType value = (eStConverterType)m_pIStConverterInfo->GetConverterType();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe String ConverterName
        {
            get
            {
                // Converts the native name into a new managed string on each read.
                String value = Module1.ToManagedString(m_pIStConverterInfo->GetConverterName());
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// Whether the converter takes source images of this pixel format.
        /// </summary>
        public unsafe bool IsSupported(eStPixelFormatNamingConvention pixelFormatNamingConvention)
        {
            // The managed format is translated with Module1.MapPixelFormat before the native
            // check, since the native call takes only the native enum.
            StApi.EStPixelFormatNamingConvention_t format = Module1.MapPixelFormat(pixelFormatNamingConvention);
            bool value = m_pIStConverterInfo->IsSupported(format);
            GC.KeepAlive(this);
            return value;
        }
    }
}

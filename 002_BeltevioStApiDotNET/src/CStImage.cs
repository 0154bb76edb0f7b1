using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi image wrapper (DLL-IN)
    /// </summary>
    class CStImage : IStImage
    {
        private unsafe StApi.IStImage* m_pIStImage;

        /// <summary>
        /// Rejects a zero handle; the wrapped image pointer is not released by this class.
        /// </summary>
        public unsafe CStImage(nint handle)
        {
            m_pIStImage = (StApi.IStImage*)((IntPtr)handle).ToPointer();
            if (m_pIStImage == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStImage object");
            }
        }

        #region 

        /// <summary>
        /// Virtual, so derived image types can report a different native pointer.
        /// </summary>
        public virtual unsafe nint Handle
        {
            get { var @int = new IntPtr(m_pIStImage); 
                nint @nint = @int;
                GC.KeepAlive(this);
                return @nint; 
            }
        }

        #endregion
    }
}

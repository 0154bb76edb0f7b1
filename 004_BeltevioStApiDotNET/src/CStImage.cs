using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi image wrapper (DLL-IN)
    /// </summary>
   internal class CStImage : IStImage
    {
       // Pointer to the unmanaged object
        private unsafe StApi.IStImage* m_pIStImage;
     
        /// <summary>Constructor</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStImage(IntPtr handle)
        {
            // The handle is only reinterpreted as a native pointer; only zero is rejected.
            m_pIStImage = (StApi.IStImage*)handle.ToPointer();

            if (this.m_pIStImage == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStImage object");
            }
        }

      /// <summary>
      /// Returns the stored pointer unchanged, so a new wrapper built from this handle refers to
      /// the same native image.
      /// </summary>
      public virtual unsafe IntPtr Handle
      {
         get
         {
            IntPtr handle = new IntPtr(m_pIStImage);
            return handle;
         }
      }
    }
}

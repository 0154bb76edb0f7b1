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

        public uint ImageWidth
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public uint ImageHeight
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public uint ImageLinePitch
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public uint ImagePlanePitch
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public eStPixelFormatNamingConvention ImagePixelFormat
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public byte[] GetByteArray()
        {
            throw new NotImplementedException("acquire");
        }

        public object ImageData
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public uint ImageOffset
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public object UserContext
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public IStImage GetROIImage(uint x, uint y, uint width, uint height)
        {
            throw new NotImplementedException("acquire");
        }

        public IStPixelComponentValue GetIStPixelComponentValue(uint x, uint y)
        {
            throw new NotImplementedException("acquire");
        }

        public void ClearComponentData(eStPixelComponent pixelComponent)
        {
            throw new NotImplementedException("acquire");
        }

        public void ImportComponentData(eStPixelComponent pixelComponent, IStImage image)
        {
            throw new NotImplementedException("acquire");
        }

        public void ExportComponentData(eStPixelComponent pixelComponent, IStImageBuffer imageBuffer)
        {
            throw new NotImplementedException("acquire");
        }

        public bool IsSameImage(IStImage image)
        {
            throw new NotImplementedException("acquire");
        }

        #endregion
    }
}

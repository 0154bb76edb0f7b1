/*
 * Reads one native image: its size, pitches, pixel format, pixel bytes and user context. It also
 * returns new wrappers for regions and single pixels. One pixel component can be cleared, imported
 * or exported by passing the native handles of other images or buffers. Calls that can fail
 * rethrow native GenTLException errors through Module1.ToManagedException, and every call holds
 * the wrapper alive until its native work returns. Nothing here releases the native image.
 */
using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi image wrapper (DLL-IN)
    /// </summary>
    class CStImage : IStImage
    {
        private unsafe StApi.IStImage* m_pIStImage;

        public unsafe CStImage(nint handle)
        {
            // A null handle is rejected; any other address is used as an image.
            m_pIStImage = (StApi.IStImage*)((IntPtr)handle).ToPointer();
            if (m_pIStImage == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStImage object");
            }
        }

        #region 

        public virtual unsafe nint Handle
        {
            // The native image address, which ImportComponentData and IsSameImage pass on through
            // Module1.ToNativeImage.
            get { var handle = new IntPtr(m_pIStImage);
                GC.KeepAlive(this);
                return handle;
            }
        }

        public unsafe uint ImageWidth
        {
            get
            {
                uint value = m_pIStImage->GetImageWidth();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint ImageHeight
        {
            get
            {
                uint value = m_pIStImage->GetImageHeight();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint ImageLinePitch
        {
            get
            {
                // Row y begins at ImageOffset + y × ImageLinePitch bytes into ImageData. For
                // example, with a pitch of 2048, row 3 starts 6144 bytes past the offset.
                uint value = m_pIStImage->GetImageLinePitch();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint ImagePlanePitch
        {
            get
            {
                uint value = m_pIStImage->GetImagePlanePitch();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe eStPixelFormatNamingConvention ImagePixelFormat
        {
            get
            {
                // The native pixel format is converted by Module1.ToManagedPixelFormat.
                eStPixelFormatNamingConvention value = Module1.ToManagedPixelFormat(m_pIStImage->GetImagePixelFormat());
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// A copy of the pixels, line by line.
        /// </summary>
        public unsafe byte[] GetByteArray()
        {
            byte[] bytes = m_pIStImage->GetByteArray();
            GC.KeepAlive(this);
            return bytes;
        }

        /// <summary>
        /// The buffer the image lies in, as a byte array; the image starts at ImageOffset.
        /// </summary>
        public unsafe object ImageData
        {
            get
            {
                object value = m_pIStImage->GetImageBuffer();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint ImageOffset
        {
            get
            {
                uint value = m_pIStImage->GetImageOffset();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe object UserContext
        {
            get
            {
                object value = m_pIStImage->GetUserContext();
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// A rectangle of the same pixels; one that reaches past the image throws.
        /// </summary>
        public unsafe IStImage GetROIImage(uint x, uint y, uint width, uint height)
        {
            try
            {
                // A null region pointer makes the new CStImage throw InvalidCastException.
                IStImage image = new CStImage((IntPtr)m_pIStImage->GetROIImage(x, y, width, height));
                GC.KeepAlive(this);
                return image;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public unsafe IStPixelComponentValue GetIStPixelComponentValue(uint x, uint y)
        {
            try
            {
                // Each call returns a new wrapper for the pixel at (x, y).
                IStPixelComponentValue value = new CStPixelComponentValue((IntPtr)m_pIStImage->GetIStPixelComponentValue(x, y));
                GC.KeepAlive(this);
                return value;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// Sets one component of every pixel to 0.
        /// </summary>
        public unsafe void ClearComponentData(eStPixelComponent pixelComponent)
        {
            try
            {
                // Module1.ToNativePixelComponent maps the managed component to the native one.
                m_pIStImage->ClearComponentData(Module1.ToNativePixelComponent(pixelComponent));
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// Takes one component of every pixel from a single-component image of the same size.
        /// </summary>
        public unsafe void ImportComponentData(eStPixelComponent pixelComponent, IStImage image)
        {
            try
            {
                // A null image fails at image.Handle with NullReferenceException before the native
                // call is made.
                m_pIStImage->ImportComponentData(Module1.ToNativePixelComponent(pixelComponent), Module1.ToNativeImage(image.Handle));
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// Writes one component of every pixel into the image buffer as a Mono image.
        /// </summary>
        public unsafe void ExportComponentData(eStPixelComponent pixelComponent, IStImageBuffer imageBuffer)
        {
            try
            {
                // The target buffer is passed to the native call by its handle.
                m_pIStImage->ExportComponentData(Module1.ToNativePixelComponent(pixelComponent), Module1.ToNativeImageBuffer(imageBuffer.Handle));
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// True when both images are the same pixels of the same memory.
        /// </summary>
        public unsafe bool IsSameImage(IStImage image)
        {
            // The comparison is made on the native side, through the other image's handle.
            bool same = m_pIStImage->IsSameImage(Module1.ToNativeImage(image.Handle));
            GC.KeepAlive(this);
            return same;
        }

        #endregion
    }
}

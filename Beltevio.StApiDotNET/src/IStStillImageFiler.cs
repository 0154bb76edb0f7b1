/*
 * Contract for saving an IStImage to a still-image file and loading a file into an IStImageBuffer.
 * IsSaveSupported and IsLoadSupported let callers check a pixel-format naming convention and file
 * format before calling Save or Load.
 */
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
    public interface IStStillImageFiler : IStFiler
    {
        /// <summary>
        /// The bool result crosses the native boundary as a one-byte value.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
        bool IsSaveSupported(eStPixelFormatNamingConvention pixelFormatNamingConvention, eStStillImageFileFormat stillImageFileFormat);
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
        bool IsLoadSupported(eStPixelFormatNamingConvention pixelFormatNamingConvention, eStStillImageFileFormat stillImageFileFormat);
        void Save(IStImage image, eStStillImageFileFormat stillImageFileFormat, string fileName);
        /// <summary>
        /// Load writes into a caller-supplied buffer instead of returning a new image.
        /// </summary>
        void Load(IStImageBuffer imageBuffer, string fileName);
        uint Quality { get; set; }
        int CompressionLevel { get; set; }
    }
}

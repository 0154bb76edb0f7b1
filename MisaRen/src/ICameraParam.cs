using System.Drawing;

namespace MisaRen
{
    /// <summary>
    /// Camera link types; the values run 0, 1, 2 and so on, so a list index equals the value.
    /// </summary>
    public enum InterfaceType_t
    {
        InterfaceType_1G,
        InterfaceType_2_5G,
        InterfaceType_5G,
        InterfaceType_10G
    }

    /// <summary>
    /// Pixel bit depths that decide the payload size.
    /// </summary>
    public enum PixelFormat_t
    {
        PixelFormat_8,
        PixelFormat_16,
        PixelFormat_24,
        PixelFormat_32,
        PixelFormat_10p,
        PixelFormat_10Packed_12Packed_12p
    }

    /// <summary>
    /// One camera's stream settings and the sizes and times derived from them.
    /// </summary>
    public interface ICameraParam
    {
        int CameraNo { get; }
        InterfaceType_t InterfaceType { get; set; }
        bool IsExtendedMode { get; set; }
        uint Width { get; set; }
        uint Height { get; set; }
        PixelFormat_t PixelFormat { get; set; }
        uint PacketSize { get; set; }
        uint GevSCFTD { get; set; }
        uint GevSCPD { get; set; }
        uint PayloadSize { get; }
        uint PayloadPacketCount { get; }
        uint TotalDataSize { get; }
        double TheoreticalMaximumFrameRate { get; }
        Color PacketColor { get; }
        float FrameTimeNs { get; }
        uint LeaderDataSize { get; }
        uint TrailerDataSize { get; }
        uint EachPacketOverheadSize { get; }
        uint EachPacketMaxDataSize { get; }
        uint LastPayloadPacketDataSize { get; }
    }
}

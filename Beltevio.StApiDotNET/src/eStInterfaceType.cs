using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// A bit set of interface types, so values can be combined with OR, for example USB3Vision |
    /// GigEVision = 0x03.
    /// </summary>
    [Flags]
    public enum eStInterfaceType : int
    {
        Unknown = 0x00,                           // undefined interface type
        USB3Vision = 0x01,                        // USB3 Vision Interface
        GigEVision = 0x02,                        // GigE Vision Interface
        CoaXPress = 0x04,                         // CoaXPress Interface
        CameraLink = 0x08,                        // CameraLink Interface
        VirtualFrameGrabber = 0x10,               // Virtual Frame Grabber
        /// <summary>
        /// All is -1, which sets every bit, so it also matches any interface bits defined later.
        /// </summary>
        All = -1                                  // all interfaces types
    }
}

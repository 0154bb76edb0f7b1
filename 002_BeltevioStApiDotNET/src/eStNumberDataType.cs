using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// The low byte holds the bit width and the bits above it mark signed or floating-point values,
    /// so Int32 = 0x010020 is a signed 32-bit type.
    /// </summary>
    public enum eStNumberDataType
    {
        Unknown = 0,
        Byte = 0x000008,
        SByte = 0x010008,
        UInt16 = 0x000010,
        Int16 = 0x010010,
        UInt32 = 0x000020,
        Int32 = 0x010020,
        Single = 0x030020,
        UInt64 = 0x000040,
        Int64 = 0x010040,
        Double = 0x030040,
    }
}

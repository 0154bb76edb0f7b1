using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// The low 16 bits hold the size in bits, 0x10000 marks a signed type, and 0x30000 marks a
    /// floating-point type. For example, SByte = 0x10008 (signed, 8 bits) and Double = 0x30040
    /// (float, 64 bits).
    /// </summary>
    public enum eStNumberDataType : int
    {
        Unknown = 0,    // Unknown data type
        SByte = 65544,  // 8bit signed integer
        Byte = 8,       // 8bit unsigned integer
        Int16 = 65552,  // 16bit signed integer
        UInt16 = 16,    // 16bit unsigned integer
        Int32 = 65568,  // 32bit signed integer
        UInt32 = 32,    // 32bit unsigned integer
        Int64 = 65600,  // 64bit signed integer
        UInt64 = 64,    // 64bit unsigned integer
        Single = 196640, // 32bit floating point
        Double = 196672 // 64bit floating point
    }
}

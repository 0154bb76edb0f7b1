using System.Runtime.InteropServices;

namespace GenApi_3_4_Beltevio
{
    /// <summary>
    /// Size attributes mirror the native object sizes; only pointers to these are used, never their
    /// fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CNodeCallback
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord16A
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord16B
    {
        private long data;
    }

    /// <summary>
    /// 8 bytes, the size of a single pointer on 64-bit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IBase
    {
        private long data;
    }

    /// <summary>
    /// Interface records of 40 bytes match the shared native size of these node kinds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct IBoolean
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct ICategory
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct ICommand
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IDeviceInfo
    {
        private long data;
    }
}

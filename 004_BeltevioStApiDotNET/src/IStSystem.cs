using System;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// A transport-layer system. Call UpdateInterfaceList before reading InterfaceCount so that the
    /// interface list is current.
    /// </summary>
    public interface IStSystem : IStRegisterCallback, IStEventCtrl
    {
        eStSystemVendor SystemVendor { get; }
        IStPort GetIStPort();
        IStSystemInfo GetIStSystemInfo();

        /// <summary>
        /// Refreshes the interface list; indices taken before the refresh may no longer refer to
        /// the same interface.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
        bool UpdateInterfaceList();

        UInt32 InterfaceCount { get; }
        /// <summary>
        /// The index must be less than InterfaceCount.
        /// </summary>
        IStInterface GetIStInterface(UInt32 index);
        CStDevice CreateFirstStDevice(eDeviceAccessFlags deviceAccessFlags);
        /// <summary>
        /// Uses the default access flags, unlike the overload that takes eDeviceAccessFlags.
        /// </summary>
        CStDevice CreateFirstStDevice();
        /// <summary>
        /// A native handle, exposed for interop only.
        /// </summary>
        IntPtr Handle { get; }
    }
}

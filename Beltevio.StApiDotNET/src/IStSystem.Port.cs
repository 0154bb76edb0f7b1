using System;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// A transport-layer system. Call UpdateInterfaceList before reading InterfaceCount so that the
    /// interface list is current.
    /// </summary>
    public partial interface IStSystem : IStRegisterCallback, IStEventCtrl
    {
        /// <summary>
        /// Gets an IStPort object for StApi System module.
        /// </summary>
        /// <returns>An IStPort object for StApi System module.</returns>
        IStPort GetIStPort();
        /// <summary>
        /// Uses the default access flags, unlike the overload that takes eDeviceAccessFlags.
        /// </summary>
        CStDevice CreateFirstStDevice();
    }
}

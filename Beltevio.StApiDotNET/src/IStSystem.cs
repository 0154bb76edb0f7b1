using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Root of one GenTL producer, used to enumerate interfaces and open devices.
    /// </summary>
    public partial interface IStSystem : IStRegisterCallback, IStEventCtrl
    {
        /// <summary>
        /// Gets a value of enum eStSystemVendor.
        /// </summary>
        eStSystemVendor SystemVendor { get; }

        /// <summary>
        /// Returns identity and GenTL version information for this system.
        /// </summary>
        IStSystemInfo GetIStSystemInfo();

        /// <summary>
        /// Updates the list of transport layers and interfaces grabbed by a GenTL producer.
        /// </summary>
        /// <returns>true if the function succeeded, false if not.</returns>
        bool UpdateInterfaceList();

        /// <summary>
        /// Gets an interface count detected by GenTL producer.
        /// </summary>
        uint InterfaceCount { get; }

        /// <summary>
        /// Gets an IStInterface object for specified index.
        /// </summary>
        /// <param name="index">An interface index.</param>
        /// <returns>An IStInterface object.</returns>
        IStInterface GetIStInterface(uint index);

        /// <summary>
        /// Creates the first IStDevice object that has the highest priority for the transport layer type of that interface.
        /// </summary>
        /// <param name="deviceAccessFlags">Selects the device access mode.</param>
        /// <returns>An IStDevice object.</returns>
        CStDevice CreateFirstStDevice(eDeviceAccessFlags deviceAccessFlags);

        /// <summary>
        /// Gets a GenTL system handle.
        /// </summary>
        IntPtr Handle { get; }
    }
}

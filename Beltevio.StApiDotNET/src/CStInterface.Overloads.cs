using StApi;
namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// The object to handle an interface.<br/>
    /// </summary>
    internal partial class CStInterface : IStInterface
    {
		/// <summary>
		/// Keeps every CCallback reachable for as long as this interface object lives.
		/// </summary>
		private System.Collections.Generic.Dictionary<System.IntPtr, CCallback> m_Dict;
		/// <summary>
		/// Not owned: this class does not implement IDisposable and never releases the interface.
		/// </summary>
		private unsafe StApi.IStInterface* m_pIStInterface;

		/// <summary>
		/// It creates a <see cref="CStDevice"/> of the connected device whose ID is detected as specified 
		/// string (StDeviceID), and passes back the <see cref="CStDevice"/>.
		/// </summary>
		/// <param name="deviceID">The string of device ID. (e.g."VID_152d&PID_4741&0000:S00000000")</param>
		/// <returns><see cref="CStDevice"/> connected with device specified by StDeviceID.</returns>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown when the object is already disposed.
		/// </exception>
		public virtual CStDevice CreateStDevice(string deviceID)
        {
            // Defaults to CONTROL access; use the overload with flags for other access modes.
            return CreateStDevice(deviceID, eDeviceAccessFlags.CONTROL);
        }

		/// <summary>
		/// It creates a <see cref="CStDevice"/> of the connected device whose index number is detected as specified 
		/// number (StIndex), and passes back the <see cref="CStDevice"/>.
		/// </summary>
		/// <param name="index">The index number of the device. </param>
		/// <returns><see cref="CStDevice"/> connected with device specified by StIndex.</returns>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown when the object is already disposed.
		/// </exception>
		public virtual CStDevice CreateStDevice(uint index)
        {
            // Same CONTROL default as the ID overload.
            return CreateStDevice(index, eDeviceAccessFlags.CONTROL);
        }

		/// <summary>
		/// It creates a <see cref="CStDevice"/> of the connected first detected device, and passes back the <see cref="CStDevice"/>.
		/// </summary>
		/// <returns><see cref="CStDevice"/> of the connected first detected device.</returns>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown when the object is already disposed.
		/// </exception>
		public virtual CStDevice CreateFirstStDevice()
        {
            // Opens the first device found with CONTROL access.
            return CreateFirstStDevice(eDeviceAccessFlags.CONTROL);
        }
	}
}

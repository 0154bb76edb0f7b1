using StApi;
namespace Beltevio.StApiDotNET
{
	internal partial class CStSystemInside : IStSystem
	{
		/// <summary>
		/// Holds callbacks for a system this class does not own.
		/// </summary>
		private System.Collections.Generic.Dictionary<System.IntPtr, CCallback> m_Dict;
		/// <summary>
		/// Borrowed pointer; no Dispose, so the owner must outlive this wrapper.
		/// </summary>
		private unsafe StApi.IStSystem* m_pIStSystem;

		/// <summary>
		/// Creates first <see cref="CStDevice"/> of device that matches the specified conditions, and
		/// passes back the <see cref="CStDevice"/> object.
		/// </summary>
		/// <returns><see cref="CStDevice"/> associated with device that matches the specified conditions.</returns>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown when the object is already disposed.
		/// </exception>
		public virtual CStDevice CreateFirstStDevice()
        {
            // Opens the first matching device with CONTROL access.
            return CreateFirstStDevice(eDeviceAccessFlags.CONTROL);
        }

		/// <summary>
		/// Registers an event handler.
		/// </summary>
		/// <param name="handler">A callback handler method.</param>
		/// <param name="param">An object array to be passed to the callback method.</param>
		/// <returns>A reference value to deregister.</returns>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown when the object is already disposed.
		/// </exception>
		public virtual unsafe System.IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
		{
			// Not checked for null; the constructor is the only guard.
			StApi.IStSystem* p = m_pIStSystem;
			System.IntPtr pIStObject = (System.IntPtr)p;
			CCallback callback = new CCallback(pIStObject);
			System.IntPtr callbackPointer = callback.RegisterMethod(handler, param);
			// A repeated pointer makes Add throw.
			m_Dict.Add(callbackPointer, callback);
			System.GC.KeepAlive(this);
			return callbackPointer;
		}

		/// <summary>
		/// Registers an event handler.
		/// </summary>
		/// <param name="handler">A callback handler method.</param>
		/// <returns>A reference value to deregister.</returns>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown when the object is already disposed.
		/// </exception>
		public virtual System.IntPtr RegisterCallbackMethod(CallbackEventHandler handler)
		{
			return RegisterCallbackMethod(handler, null);
		}
	}

}

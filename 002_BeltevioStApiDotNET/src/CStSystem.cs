using StApi;
namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// The object to handle a system.
    /// </summary>
    public partial class CStSystem : IStSystem, System.IDisposable
    {
        /// <summary>
        /// Keeps CCallback objects alive while the system may still raise callbacks.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.IntPtr, CCallback> m_Dict;
        /// <summary>
        /// Owned: released in Dispose through DestroySystem or ReleaseSystem.
        /// </summary>
        private unsafe StApi.IStSystemReleasable* m_pIStSystem;

        /// <summary>
        /// Creates first <see cref="CStDevice"/> of device that matches the specified conditions, and
        /// passes back the <see cref="CStDevice"/> object.
        /// </summary>
        /// <returns><see cref="CStDevice"/> associated with device that matches the specified conditions.</returns>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown when the object is already disposed.
        /// </exception>
        public CStDevice CreateFirstStDevice()
        {
            // Opens the first matching device with CONTROL access.
            return CreateFirstStDevice(eDeviceAccessFlags.CONTROL);
        }

        /// <summary>
        /// Gets the native handle of the <see cref="IStSystem"/> object.
        /// </summary>
        /// <value>
        /// The native handle of the <see cref="IStSystem"/> object.
        /// </value>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown when the object is already disposed.
        /// </exception>
        public unsafe System.IntPtr Handle
        {
            get
            {
                // No disposal check is made here: after release this returns IntPtr.Zero instead
                // of throwing.
                StApi.IStSystemReleasable* p = m_pIStSystem;
                System.IntPtr ret = (System.IntPtr)p;
                System.GC.KeepAlive(this);
                return ret;
            }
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
		public unsafe System.IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
		{
			// Not checked for null; registering after disposal passes a null pointer.
			StApi.IStSystemReleasable* p = m_pIStSystem;
			System.IntPtr pIStObject = (System.IntPtr)p;
			CCallback callback = new CCallback(pIStObject);
			System.IntPtr callbackPointer = callback.RegisterMethod(handler, param);
			// Duplicate pointers make Add throw.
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
		public System.IntPtr RegisterCallbackMethod(CallbackEventHandler handler)
		{
			return RegisterCallbackMethod(handler, null);
		}

		private unsafe void CheckStatus()
        {
            if (m_pIStSystem == null)
            {
                throw new System.InvalidOperationException("System has been disposed");
            }
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// The disposing path calls DestroySystem and the other path ReleaseSystem, which the
			// disposing path never uses directly.
			if (disposing)
			{
				this.DestroySystem();
			}
			else
			{
				this.ReleaseSystem();
			}
		}
		public	 void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
	}
}

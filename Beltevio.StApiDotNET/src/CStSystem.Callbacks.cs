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
			CheckStatus();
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
		/// m_pIStSystem の状態確認
		/// </summary>
		private unsafe void CheckStatus()
        {
            if (m_pIStSystem == null)
            {
                throw new System.InvalidOperationException("System has been disposed");
            }
		}
		/// <summary>
		/// 資源の解放
		/// </summary>
		/// <param name="disposing">Dispose() から呼び出された場合 true</param>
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
	}
}

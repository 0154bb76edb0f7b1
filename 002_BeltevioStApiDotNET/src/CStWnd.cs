using StApi;
namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// The base class for a window to display received image.
    /// </summary>
    public class CStWnd : IStWnd
    {
        /// <summary>
        /// Holds each registered CCallback so it is not collected while native code can still call
        /// it.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.IntPtr, CCallback> m_Dict;
        /// <summary>
        /// This base class has no Dispose; releasing is left to derived classes.
        /// </summary>
        private unsafe StApi.IStWnd* m_pIStWnd;
        /// <summary>
        ///  Initializes a new instance of the <see cref="CStWnd"/> class.
        /// </summary>
        /// <param name="handle">The handle is a <see cref="StApi.IStWnd"/> object.</param>
        /// <exception cref="System.InvalidCastException">
        /// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
        /// </exception>
        public unsafe CStWnd(System.IntPtr handle)
		{
			// The pointer is stored first and then checked, so a throw leaves no usable instance.
			StApi.IStWnd* p = (StApi.IStWnd*)(handle.ToPointer());
            m_pIStWnd = p;
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStWnd object");
            }
            m_Dict = new System.Collections.Generic.Dictionary<System.IntPtr, CCallback>();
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
			// No null check is made here, so a released window gives CCallback a null pointer.
			StApi.IStWnd* p = m_pIStWnd;
			System.IntPtr pIStObject = (System.IntPtr)p;
			CCallback callback = new CCallback(pIStObject);
			System.IntPtr callbackPointer = callback.RegisterMethod(handler, param);
			// Add throws on a duplicate callback pointer.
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
	}
}

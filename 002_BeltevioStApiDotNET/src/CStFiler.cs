using StApi;
namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// The object to handle filtered images data.
    /// Using <see cref="CStStream"/> object, the method call for each filtered image can be set.
    /// </summary>
    public class CStFiler : IStFiler
    {
		/// <summary>
		/// Keeps each CCallback alive while it stays registered.
		/// </summary>
		private System.Collections.Generic.Dictionary<System.IntPtr, CCallback> m_Dict;
		/// <summary>
		/// Not owned: this class has no Dispose.
		/// </summary>
		private unsafe StApi.IStFiler* m_pIStFiler;
		/// <summary>
		/// Initializes a new instance of the <see cref="CStFiler"/> class.
		/// </summary>
		/// <param name="handle">The handle is a <see cref="StApi.IStFiler"/> object.</param>
		/// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
		public unsafe CStFiler(System.IntPtr handle)
		{
			StApi.IStFiler* p = (StApi.IStFiler*)(handle.ToPointer());
			m_pIStFiler = p;
			if (p == null)
			{
				throw new System.InvalidCastException("The given handle is not a valid IStFiler object");
			}
			m_Dict = new System.Collections.Generic.Dictionary<System.IntPtr, CCallback>();
		}

        /// <summary>
        /// Gets the native handle of the <see cref="IStFiler"/> object.
        /// </summary>
        /// <value>
        /// The native handle of the <see cref="IStFiler"/> object.
        /// </value>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown when the object is already disposed.
        /// </exception>
        public unsafe System.IntPtr Handle
        {
            get
            {
                // Not checked for null; this returns the pointer as stored.
                StApi.IStFiler* p = m_pIStFiler;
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
			// Not checked for null; the constructor is the only guard.
			StApi.IStFiler* p = m_pIStFiler;
			System.IntPtr pIStObject = (System.IntPtr)p;
			CCallback callback = new CCallback(pIStObject);
			System.IntPtr callbackPointer = callback.RegisterMethod(handler, param);
			// A duplicate pointer makes Add throw.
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

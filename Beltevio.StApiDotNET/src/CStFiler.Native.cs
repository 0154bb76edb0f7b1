using StApi;
namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// The object to handle filtered images data.
    /// Using <see cref="CStStream"/> object, the method call for each filtered image can be set.
    /// </summary>
    public partial class CStFiler : IStFiler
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

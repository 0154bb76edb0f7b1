using StApi;
namespace Beltevio.StApiDotNET
{
	public partial class CStStreamBuffer : IStStreamBuffer, System.IDisposable
	{
		/// <summary>
		/// Keyed by the pointer RegisterMethod returns; each CCallback is kept here so it stays
		/// reachable while native code may still call it.
		/// </summary>
		private System.Collections.Generic.Dictionary<System.IntPtr, CCallback> m_Dict;
		private unsafe StApi.IStStreamBufferReleasable* m_pIStStreamBuffer;
		/// <summary>
		///  Initializes a new instance of the <see cref="CStStreamBuffer"/> class.
		/// </summary>
		/// <param name="handle">The handle is a <see cref="StApi.IStStreamBufferReleasable"/> object.</param>
		/// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
		public unsafe CStStreamBuffer(System.IntPtr handle)
		{
			StApi.IStStreamBufferReleasable* p = (StApi.IStStreamBufferReleasable*)(handle.ToPointer());
			m_pIStStreamBuffer = p;
			if (p == null)
			{
				throw new System.InvalidCastException("The given handle is not a valid IStStreamBufferReleasable object");
			}
			m_Dict = new System.Collections.Generic.Dictionary<System.IntPtr, CCallback>();
		}

		/// <summary>
		/// Gets the handle of this object, and detaches the handle from this object.
		/// </summary>
		/// <returns>The handle of this object.</returns>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown when the handle is invalid.
		/// </exception>
		public unsafe System.IntPtr MoveHandle()
		{
			// Ownership of the native buffer moves to the caller; after this the field is null, so
			// CheckStatus throws and further calls fail.
			StApi.IStStreamBufferReleasable* p = m_pIStStreamBuffer;
			if (p == null)
			{
				throw new System.InvalidOperationException("The handle is not a valid IStStreamBufferReleasable object");
			}
			// The returned handle is the same value given to the constructor, so it can be passed
			// to a new CStStreamBuffer.
			System.IntPtr handle = (System.IntPtr)p;
			m_pIStStreamBuffer = null;
			System.GC.KeepAlive(this);
			return handle;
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
			// No disposal check is made here, so after MoveHandle the callback is bound to a null
			// pointer.
			StApi.IStStreamBufferReleasable* p = m_pIStStreamBuffer;
			System.IntPtr pIStObject = (System.IntPtr)p;
			CCallback callback = new CCallback(pIStObject);
			System.IntPtr callbackPointer = callback.RegisterMethod(handler, param);
			// Dictionary.Add throws if the same pointer is returned twice, so each registration
			// needs a distinct pointer.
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
			if (m_pIStStreamBuffer == null)
			{
				throw new System.InvalidOperationException("The handle is not a valid IStStreamBufferReleasable object");
			}
		}
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Only the disposing path releases the buffer; with disposing false nothing is freed
			// here.
			if(disposing)
			{
				this.DestroyStreamBuffer();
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

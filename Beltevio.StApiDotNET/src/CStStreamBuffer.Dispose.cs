using StApi;
namespace Beltevio.StApiDotNET
{
	public partial class CStStreamBuffer : IStStreamBuffer, System.IDisposable
	{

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
		/// <returns>A reference value to deregister.</returns>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown when the object is already disposed.
		/// </exception>
		public System.IntPtr RegisterCallbackMethod(CallbackEventHandler handler)
		{
			return RegisterCallbackMethod(handler, null);
		}

		/// <summary>
		/// An exception is thrown if the CStStreamBuffer already has been disposed
		/// </summary>
		private unsafe void CheckStatus()
		{
			if (m_pIStStreamBuffer == null)
			{
				throw new System.InvalidOperationException("The handle is not a valid IStStreamBufferReleasable object");
			}
		}
		/// <summary>Dispose</summary>
		/// <param name="t">If true, release the managed and unmanaged resources</param>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Only the disposing path releases the buffer; with disposing false nothing is freed
			// here.
			if(disposing)
			{
				this.DestroyStreamBuffer();
			}
		}
		/// <summary>
		/// Disposes the held callbacks, then releases the native buffer unless MoveHandle handed
		/// it on; safe to call more than once.
		/// </summary>
		private unsafe void DestroyStreamBuffer()
		{
			DeregisterCallbackMethods();
			if (m_pIStStreamBuffer != null)
			{
				m_pIStStreamBuffer->Release();
				m_pIStStreamBuffer = null;
			}
			System.GC.KeepAlive(this);
		}
		/// <summary>Dispose</summary>
		public	 void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
    }
}

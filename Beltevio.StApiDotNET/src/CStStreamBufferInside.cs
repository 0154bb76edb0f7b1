using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Wraps a buffer it does not own: there is no Dispose, and the pointer is never released here.
	/// </summary>
	internal class CStStreamBufferInside : IStStreamBuffer
	{
		private System.Collections.Generic.Dictionary<System.IntPtr, CCallback> m_Dict;
		/// <summary>
		/// Borrowed pointer, valid only while the owning native object keeps the buffer alive.
		/// </summary>
		private unsafe StApi.IStStreamBuffer* m_pIStStreamBuffer;
		/// <summary>
		/// Initializes a new instance of the <see cref="CStStreamBufferInside"/> class.
		/// </summary>
        /// <param name="handle">The handle is a <see cref="StApi.IStStreamBuffer"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStStreamBufferInside(System.IntPtr handle)
       {
           StApi.IStStreamBuffer* p = (StApi.IStStreamBuffer*)(handle.ToPointer());
           m_pIStStreamBuffer = p;
           if (p == null)
           {
               throw new System.InvalidCastException("The given handle is not a valid IStStreamBuffer object");
           }
           // Created after the null check, so a failed construction leaves no dictionary behind.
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
		public virtual unsafe System.IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
		{
			// The pointer is read without a null check; the constructor is the only guard that it
			// is set.
			StApi.IStStreamBuffer* p = m_pIStStreamBuffer;
			System.IntPtr pIStObject = (System.IntPtr)p;
			CCallback callback = new CCallback(pIStObject);
			System.IntPtr callbackPointer = callback.RegisterMethod(handler, param);
			// Keeping the callback in the dictionary stops the garbage collector from collecting
			// it while registered.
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

		public virtual unsafe IStDataStream GetIStDataStream()
		{
			IStDataStream stream = new CStDataStreamInside((System.IntPtr)m_pIStStreamBuffer->GetIStDataStream());
			System.GC.KeepAlive(this);
			return stream;
		}

		/// <summary>
		/// The port of the data stream module that holds the buffer.
		/// </summary>
		public virtual unsafe IStPort GetIStPort()
		{
			IStPort port = new CStPort((System.IntPtr)m_pIStStreamBuffer->GetIStPort());
			System.GC.KeepAlive(this);
			return port;
		}

		public virtual unsafe IStStreamBufferInfo GetIStStreamBufferInfo()
		{
			IStStreamBufferInfo info = new CStStreamBufferInfo((System.IntPtr)m_pIStStreamBuffer->GetIStStreamBufferInfo());
			System.GC.KeepAlive(this);
			return info;
		}

		/// <summary>
		/// The image of the frame the buffer holds; it may be used until the buffer is given back.
		/// </summary>
		public virtual unsafe IStImage GetIStImage()
		{
			IStImage image = new CStImage((System.IntPtr)m_pIStStreamBuffer->GetIStImage());
			System.GC.KeepAlive(this);
			return image;
		}

		public virtual unsafe Beltevio.GenApiDotNET.INodeMap GetChunkINodeMap()
		{
			Beltevio.GenApiDotNET.INodeMap nodeMap = new Beltevio.GenApiDotNET.NodeMap(m_pIStStreamBuffer->GetChunkINodeMap());
			System.GC.KeepAlive(this);
			return nodeMap;
		}

		public virtual void DeregisterCallbackMethod(System.IntPtr handle)
		{
			CCallback.DisposeOne(m_Dict, handle);
		}

		public virtual void DeregisterCallbackMethods()
		{
			CCallback.DisposeAll(m_Dict);
		}

		public virtual unsafe void StartEventAcquisitionThread()
		{
			this.m_pIStStreamBuffer->StartEventAcquisitionThread();
			System.GC.KeepAlive(this);
		}

		public virtual unsafe void StopEventAcquisitionThread()
		{
			this.m_pIStStreamBuffer->StopEventAcquisitionThread();
			System.GC.KeepAlive(this);
		}
	}

}

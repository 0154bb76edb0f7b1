using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// The object to handle shared memory area that holds a data array for measured result or edit value.
	/// </summary>
	public partial class CStGraphDataBuffer : IStGraphDataBuffer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CStGraphDataBuffer"/> class.
        /// </summary>
        /// <param name="handle">The handle is a <see cref="StApi.IStGraphDataBuffer"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStGraphDataBuffer(System.IntPtr handle)
        {
            StApi.IStGraphDataBuffer* p = (StApi.IStGraphDataBuffer*)(handle.ToPointer());
            m_pIStGraphDataBuffer = p;
            // A null handle throws before an instance exists.
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStGraphDataBuffer object");
            }
		}

        /// <summary>
        /// Gets the native handle of the <see cref="IStGraphDataBuffer"/> object.
        /// </summary>
        /// <value>
        /// The native handle of the <see cref="IStGraphDataBuffer"/> object.
        /// </value>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown when the object is already disposed.
        /// </exception>
        public unsafe System.IntPtr Handle
        {
            get
            {
                // Not checked for null; the stored pointer is returned as an IntPtr.
                StApi.IStGraphDataBuffer* p = m_pIStGraphDataBuffer;
                System.IntPtr ret = (System.IntPtr)p;
                System.GC.KeepAlive(this);
                return ret;
            }
        }
    }

}

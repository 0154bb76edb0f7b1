using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Wraps a borrowed port pointer; this class never frees it.
	/// </summary>
	internal class CStPort : IStPort
	{
		private unsafe StApi.IStPort* m_pIStPort;
		/// <summary>
		/// Initializes a new instance of the <see cref="CStPort"/> class.
		/// </summary>
        /// <param name="handle">The handle is a <see cref="StApi.IStPort"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStPort(System.IntPtr handle)
        {
            StApi.IStPort* p = (StApi.IStPort*)(handle.ToPointer());
            m_pIStPort = p;
            // Null is the only invalid handle detected; any other value is taken as is.
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStPort object");
            }
		}
	}
}

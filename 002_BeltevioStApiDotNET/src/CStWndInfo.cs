using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Borrowed native pointer; no Dispose.
	/// </summary>
	internal class CStWndInfo : IStWndInfo
	{
		private unsafe StApi.IStWndInfo* m_pIStWndInfo;
		/// <summary>
		/// Initializes a new instance of the <see cref="CStWndInfo"/> class.
		/// </summary>
        /// <param name="handle">The handle is a <see cref="StApi.IStWndInfo"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStWndInfo(System.IntPtr handle)
        {
            StApi.IStWndInfo* p = (StApi.IStWndInfo*)(handle.ToPointer());
            m_pIStWndInfo = p;
            // A null handle throws InvalidCastException.
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStWndInfo object");
            }
		}
	}
}

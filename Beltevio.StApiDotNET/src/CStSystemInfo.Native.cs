using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Borrowed native pointer; no Dispose.
	/// </summary>
	internal partial class CStSystemInfo : IStSystemInfo
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CStSystemInfo"/> class.
		/// </summary>
        /// <param name="handle">The handle is a <see cref="StApi.IStSystemInfo"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStSystemInfo(System.IntPtr handle)
        {
            StApi.IStSystemInfo* p = (StApi.IStSystemInfo*)(handle.ToPointer());
            m_pIStSystemInfo = p;
            // A null handle throws before any instance is handed out.
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStSystemInfo object");
            }
		}
	}
}

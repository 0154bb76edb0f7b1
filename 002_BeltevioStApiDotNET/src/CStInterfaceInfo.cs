using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Borrowed native pointer; no Dispose, so never released here.
	/// </summary>
	internal class CStInterfaceInfo : IStInterfaceInfo
	{
		private unsafe StApi.IStInterfaceInfo* m_pIStInterfaceInfo;
		/// <summary>
		/// Initializes a new instance of the <see cref="CStInterfaceInfo"/> class.
		/// </summary>
        /// <param name="handle">The handle is a <see cref="StApi.IStInterfaceInfo"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStInterfaceInfo(System.IntPtr handle)
        {
            StApi.IStInterfaceInfo* p = (StApi.IStInterfaceInfo*)(handle.ToPointer());
            m_pIStInterfaceInfo = p;
            // A null handle throws before any instance is handed out.
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStInterfaceInfo object");
            }
		}
	}

}

using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Borrowed native pointer; no Dispose.
	/// </summary>
	internal class CStFilerInfo : IStFilerInfo
	{
		private unsafe StApi.IStFilerInfo* m_pIStFilerInfo;
		/// <summary>
		/// Initializes a new instance of the <see cref="CStFilerInfo"/> class.
		/// </summary>
        /// <param name="handle">The handle is a <see cref="StApi.IStFilerInfo"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStFilerInfo(System.IntPtr handle)
        {
            StApi.IStFilerInfo* p = (StApi.IStFilerInfo*)(handle.ToPointer());
            m_pIStFilerInfo = p;
            // A null handle throws before an instance exists.
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStFilerInfo object");
            }
		}
	}

}

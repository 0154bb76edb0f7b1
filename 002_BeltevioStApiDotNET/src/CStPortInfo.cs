using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Borrowed native pointer; lifetime depends on the object that handed it out.
	/// </summary>
	internal class CStPortInfo : IStPortInfo
	{
		private unsafe StApi.IStPortInfo* m_pIStPortInfo;
		/// <summary>
		/// Initializes a new instance of the <see cref="CStPortInfo"/> class.
		/// </summary>
        /// <param name="handle">The handle is a <see cref="StApi.IStPortInfo"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStPortInfo(System.IntPtr handle)
        {
            StApi.IStPortInfo* p = (StApi.IStPortInfo*)(handle.ToPointer());
            m_pIStPortInfo = p;
            // A null handle is rejected with InvalidCastException, not ArgumentNullException.
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStPortInfo object");
            }
		}
	}

}

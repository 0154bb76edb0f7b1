using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Holds a borrowed native pointer and has no Dispose, so it never releases the pointer.
	/// </summary>
	internal class CStPortURLInfo : IStPortURLInfo
	{
		private unsafe StApi.IStPortURLInfo* m_pIStPortURLInfo;
		/// <summary>
		/// Initializes a new instance of the <see cref="CStPortURLInfo"/> class.
		/// </summary>
        /// <param name="handle">The handle is a <see cref="StApi.IStPortURLInfo"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStPortURLInfo(System.IntPtr handle)
        {
            StApi.IStPortURLInfo* p = (StApi.IStPortURLInfo*)(handle.ToPointer());
            m_pIStPortURLInfo = p;
            // Throwing here means a null handle never yields an instance.
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStPortURLInfo object");
            }
		}
	}
}

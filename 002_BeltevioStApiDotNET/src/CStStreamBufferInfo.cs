using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Holds a borrowed native pointer only; this class has no Dispose, so it never releases that
	/// pointer.
	/// </summary>
	internal class CStStreamBufferInfo : IStStreamBufferInfo
	{
		private unsafe StApi.IStStreamBufferInfo* m_pIStStreamBufferInfo;
		/// <summary>
		/// Initializes a new instance of the <see cref="CStStreamBufferInfo"/> class.
		/// </summary>
        /// <param name="handle"> The handle is a <see cref="StApi.IStStreamBufferInfo"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStStreamBufferInfo(System.IntPtr handle)
        {
            StApi.IStStreamBufferInfo* p = (StApi.IStStreamBufferInfo*)(handle.ToPointer());
            m_pIStStreamBufferInfo = p;
            // The pointer is stored before the check, but the throw means no instance is handed
            // out with a null pointer.
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStStreamBufferInfo object");
            }
		}
	}
}

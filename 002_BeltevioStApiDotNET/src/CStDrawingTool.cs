using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Borrowed native pointer; never released here.
	/// </summary>
	internal class CStDrawingTool : IStDrawingTool
	{
		private unsafe StApi.IStDrawingTool* m_pIStDrawingTool;
		/// <summary>
		/// Initializes a new instance of the <see cref="CStDrawingTool"/> class.
		/// </summary>
        /// <param name="handle">The handle is a <see cref="StApi.IStDrawingTool"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStDrawingTool(System.IntPtr handle)
        {
            StApi.IStDrawingTool* p = (StApi.IStDrawingTool*)(handle.ToPointer());
            m_pIStDrawingTool = p;
            // A null handle throws before an instance exists.
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStDrawingTool object");
            }
		}
	}
}

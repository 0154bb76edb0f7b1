using StApi;
namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// The Filter class enables to do the flat field correction in raw image.<br/>
	/// Using the default white balance as the reference value in flat field correction<br/>
	/// user must register filter engine and auto white balance engine to the camera.<br/>
	/// If using other reference values, must register BufferReference node to the nodemap of the camera.
    /// </summary>
    public partial class CStFlatFieldCorrectionFilter : CStFilter, IStFlatFieldCorrectionFilter, System.IDisposable
    {
        /// <summary>
        /// The releasable view frees the filter; the other gives correction features.
        /// </summary>
        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;
        /// <summary>
        /// Used for filter operations; the releasable pointer next to it is what gets released.
        /// </summary>
        private unsafe StApi.IStFlatFieldCorrectionFilter* m_pIStFlatFieldCorrectionFilter;
		private void DestroyFilter()
		{
			ReleaseFilter();
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// ReleaseFilter runs whether or not disposing is true.
			if(disposing)
			{
				this.ReleaseFilter();
			}
			else
			{
				this.ReleaseFilter();
			}
		}
		/// <summary>
		/// CStFlatFieldCorrectionFilter デストラクタ
		/// </summary>
		public	 void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
    }
}

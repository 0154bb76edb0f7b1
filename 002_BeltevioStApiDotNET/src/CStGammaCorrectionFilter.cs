using StApi;
namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// The Filter class enables to do the gamma correction in raw image.
    /// </summary>
    public partial class CStGammaCorrectionFilter : CStFilter, IStGammaCorrectionFilter, System.IDisposable
	{
        /// <summary>
        /// The releasable view frees the filter; the other gives gamma features.
        /// </summary>
        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;
        private unsafe StApi.IStGammaCorrectionFilter* m_pIStGammaCorrectionFilter;
		private void DestroyFilter()
		{
			ReleaseFilter();
		}
        private unsafe void CheckStatus()
        {
            // Disposal is detected only through the feature pointer.
            if (m_pIStGammaCorrectionFilter == null)
            {
                throw new System.InvalidOperationException("CStGammaCorrectionFilter has been disposed");
            }
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// ReleaseFilter runs on both paths.
			if(disposing)
			{
				this.ReleaseFilter();
			}
			else
			{
				this.ReleaseFilter();
			}
		}
		public	 void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
	}
}

using StApi;
namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// The object to handle a window to choose device.
    /// </summary>
    public partial class CStDeviceSelectionWnd : CStWnd, IStDeviceSelectionWnd, System.IDisposable
    {
        /// <summary>
        /// The releasable pointer frees the window; the second pointer gives selection features.
        /// </summary>
        private unsafe StApi.IStWndReleasable* m_pIStWndReleasable;
        private unsafe StApi.IStDeviceSelectionWnd* m_pIStDeviceSelectionWnd;
		private void DestroyWnd()
		{
			// Callbacks are deregistered before the window is released, so none fire on a freed
			// window.
			DeregisterCallbackMethods();
			ReleaseWnd();
		}
        private unsafe void CheckStatus()
        {
            if (m_pIStDeviceSelectionWnd == null)
            {
                throw new System.InvalidOperationException("CStDeviceSelectionWnd has been disposed");
            }
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				DeregisterCallbackMethods();
				this.ReleaseWnd();
			}
			else
			{
				this.ReleaseWnd();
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

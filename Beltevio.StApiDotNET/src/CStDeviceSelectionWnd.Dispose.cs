using StApi;
namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// The object to handle a window to choose device.
    /// </summary>
    public partial class CStDeviceSelectionWnd : CStWnd, IStDeviceSelectionWnd, System.IDisposable
    {
        private unsafe StApi.IStDeviceSelectionWnd* m_pIStDeviceSelectionWnd;
		private void DestroyWnd()
		{
			// Callbacks are deregistered before the window is released, so none fire on a freed
			// window.
			DeregisterCallbackMethods();
			ReleaseWnd();
		}
		/// <summary>
		/// Releases the native window; safe to call more than once.
		/// </summary>
		private unsafe void ReleaseWnd()
		{
			if (m_pIStWndReleasable != null)
			{
				m_pIStWndReleasable->Release();
				m_pIStWndReleasable = null;
			}
			m_pIStDeviceSelectionWnd = null;
			System.GC.KeepAlive(this);
		}
		private void DisposeResources() => DestroyWnd();
		private void ReleaseUnmanagedMemory() => ReleaseWnd();
    }
}

using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// A class to store the status of camera.
	/// This feature bag can store camera's node map (status of camera) and load that. 
    /// </summary>
	public partial class CStFeatureBag : IStFeatureBag, System.IDisposable
    {
        /// <summary>
        /// Owned handle, released by ReleaseFeatureBag on Dispose.
        /// </summary>
        private unsafe StApi.IStFeatureBagReleasable* m_pIStFeatureBag;
		private void DestroyFeatureBag()
		{
			ReleaseFeatureBag();
		}
		/// <summary>
		/// Releases the native feature bag; safe to call more than once.
		/// </summary>
		private unsafe void ReleaseFeatureBag()
		{
			if (m_pIStFeatureBag != null)
			{
				m_pIStFeatureBag->Release();
				m_pIStFeatureBag = null;
			}
			System.GC.KeepAlive(this);
		}
		/// <summary>
		/// Stores node data in current node map to FeatureBag.
		/// </summary>
		/// <param name="nodeMap">Node map object to save.</param>
		/// <returns>Buffer size to save the data.</returns>
		public long StoreNodeMapToBag(Beltevio.GenApiDotNET.INodeMap nodeMap)
		{
			// The -1 is passed on to the two-argument overload.
			return StoreNodeMapToBag(nodeMap, -1);
		}
		/// <summary>
		/// m_pIStFeatureBag の状態確認
		/// </summary>
		private unsafe void CheckStatus()
		{
			// Null after release, so later calls throw InvalidOperationException.
			if (m_pIStFeatureBag == null)
			{
				throw new System.InvalidOperationException("FeatureBag has been disposed");
			}
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// ReleaseFeatureBag runs on both paths.
			if(disposing)
			{
				this.ReleaseFeatureBag();
			}
			else
			{
				this.ReleaseFeatureBag();
			}
		}
	}
}

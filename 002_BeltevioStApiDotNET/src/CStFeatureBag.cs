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
        /// <summary>
        /// Initializes a new instance of the <see cref="CStFeatureBag"/> class.
        /// </summary>
        /// <param name="handle">The handle is a <see cref="StApi.IStFeatureBagReleasable"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStFeatureBag(System.IntPtr handle)
        {
            StApi.IStFeatureBagReleasable* p = (StApi.IStFeatureBagReleasable*)(handle.ToPointer());
            m_pIStFeatureBag = p;
            // A null handle throws InvalidCastException.
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStFeatureBagReleasable object");
            }
		}
		private void DestroyFeatureBag()
		{
			ReleaseFeatureBag();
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
		public	 void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
	}
}

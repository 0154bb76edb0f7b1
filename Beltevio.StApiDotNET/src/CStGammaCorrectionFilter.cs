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
        /// <summary>
        /// Used for filter operations; the releasable pointer alongside is what gets released.
        /// </summary>
        private unsafe StApi.IStGammaCorrectionFilter* m_pIStGammaCorrectionFilter;
		private void DestroyFilter()
		{
			ReleaseFilter();
		}
		/// <summary>
		/// Creates the native gamma correction filter.
		/// </summary>
		public unsafe CStGammaCorrectionFilter() : this(Module1.CreateFilter((StApi.EStFilterType_t)eStFilterType.GammaCorrection))
		{
		}

		/// <summary>
		/// Keeps the releasable view of the new native object and its typed view.
		/// </summary>
		private unsafe CStGammaCorrectionFilter(StApi.IStFilterReleasable* pIStFilterReleasable) : base((System.IntPtr)pIStFilterReleasable)
		{
			m_pIStFilterReleasable = pIStFilterReleasable;
			m_pIStGammaCorrectionFilter = (StApi.IStGammaCorrectionFilter*)pIStFilterReleasable;
		}

		/// <summary>
		/// Releases the native object once; a second call finds the pointers null and does nothing.
		/// </summary>
		private unsafe void ReleaseFilter()
		{
			if (m_pIStFilterReleasable != null)
			{
				m_pIStFilterReleasable->Release();
			}
			m_pIStFilterReleasable = null;
			m_pIStGammaCorrectionFilter = null;
		}

		public unsafe double GammaValue
		{
			get
			{
				CheckStatus();
				double value = m_pIStGammaCorrectionFilter->GetGammaValue();
				System.GC.KeepAlive(this);
				return value;
			}
			set
			{
				CheckStatus();
				try
				{
					m_pIStGammaCorrectionFilter->SetGammaValue(value);
					System.GC.KeepAlive(this);
				}
				catch (StApi.GenTLException e)
				{
					throw Module1.ToManagedException(e);
				}
			}
		}

        /// <summary>
        /// m_pIStGammaCorrectionFilter の状態確認 (Check the status of m_pIStGammaCorrectionFilter)
        /// </summary>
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
	}
}

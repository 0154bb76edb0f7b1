using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// The object to handle a filter for image sharpening.
	/// </summary>
	public partial class CStEdgeEnhancementFilter : CStFilter, IStEdgeEnhancementFilter, System.IDisposable
	{
		/// <summary>
		/// The releasable view frees the filter; the other gives sharpening features.
		/// </summary>
		private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;
		/// <summary>
		/// Separate from the releasable pointer: this one is used for filter operations, the other
		/// for release.
		/// </summary>
		private unsafe StApi.IStEdgeEnhancementFilter* m_pIStEdgeEnhancementFilter;
		private void DestroyFilter()
		{
			ReleaseFilter();
		}
		/// <summary>
		/// Creates the native edge enhancement filter.
		/// </summary>
		public unsafe CStEdgeEnhancementFilter() : this(Module1.CreateFilter((StApi.EStFilterType_t)eStFilterType.EdgeEnhancement))
		{
		}

		/// <summary>
		/// Keeps the releasable view of the new native object and its typed view.
		/// </summary>
		private unsafe CStEdgeEnhancementFilter(StApi.IStFilterReleasable* pIStFilterReleasable) : base((System.IntPtr)pIStFilterReleasable)
		{
			m_pIStFilterReleasable = pIStFilterReleasable;
			m_pIStEdgeEnhancementFilter = (StApi.IStEdgeEnhancementFilter*)pIStFilterReleasable;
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
			m_pIStEdgeEnhancementFilter = null;
		}

		public unsafe double Strength
		{
			get
			{
				CheckStatus();
				double value = m_pIStEdgeEnhancementFilter->GetStrength();
				System.GC.KeepAlive(this);
				return value;
			}
			set
			{
				CheckStatus();
				try
				{
					m_pIStEdgeEnhancementFilter->SetStrength(value);
					System.GC.KeepAlive(this);
				}
				catch (StApi.GenTLException e)
				{
					throw Module1.ToManagedException(e);
				}
			}
		}

		public unsafe uint Threshold
		{
			get
			{
				CheckStatus();
				uint value = m_pIStEdgeEnhancementFilter->GetThreshold();
				System.GC.KeepAlive(this);
				return value;
			}
			set
			{
				CheckStatus();
				try
				{
					m_pIStEdgeEnhancementFilter->SetThreshold(value);
					System.GC.KeepAlive(this);
				}
				catch (StApi.GenTLException e)
				{
					throw Module1.ToManagedException(e);
				}
			}
		}

		/// <summary>
		/// m_pIStEdgeEnhancementFilter の状態確認 (Check the status of m_pIStEdgeEnhancementFilter)
		/// </summary>
		private unsafe void CheckStatus()
		{
			// Only the feature pointer is checked to tell whether the filter is disposed.
			if (m_pIStEdgeEnhancementFilter == null)
			{
				throw new System.InvalidOperationException("CStEdgeEnhancementFilter has been disposed");
			}
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// ReleaseFilter runs in both cases.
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

using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// The object to handle a defective pixel detection filter.<br/>
	/// A class for a filter that detects defective pixels from image data.<br/>
	/// This filter can detect defective pixels by obtaining difference between the evaluated<br/>
	/// value which is extracted from image and the reference value specified by Color.
	/// </summary>
    public partial class CStDefectivePixelDetectionFilter : CStFilter, IStDefectivePixelDetectionFilter, System.IDisposable
    {
        /// <summary>
        /// Two views of one native filter: the releasable one frees it, the other gives filter
        /// features.
        /// </summary>
        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;
        /// <summary>
        /// Kept next to the releasable pointer so the filter can be used through its specific
        /// interface while release goes through the other.
        /// </summary>
        private unsafe StApi.IStDefectivePixelDetectionFilter* m_pIStDefectivePixelDetectionFilter;
		private void DestroyFilter()
		{
			ReleaseFilter();
		}
		/// <summary>
		/// Creates the native defective pixel detection filter.
		/// </summary>
		public unsafe CStDefectivePixelDetectionFilter() : this(Module1.CreateFilter((StApi.EStFilterType_t)eStFilterType.DefectivePixelDetection))
		{
		}

		/// <summary>
		/// Keeps the releasable view of the new native object and its typed view.
		/// </summary>
		private unsafe CStDefectivePixelDetectionFilter(StApi.IStFilterReleasable* pIStFilterReleasable) : base((System.IntPtr)pIStFilterReleasable)
		{
			m_pIStFilterReleasable = pIStFilterReleasable;
			m_pIStDefectivePixelDetectionFilter = (StApi.IStDefectivePixelDetectionFilter*)pIStFilterReleasable;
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
			m_pIStDefectivePixelDetectionFilter = null;
		}

		public CStDefectivePixelInformation[] GetDetectionResult(out eStDefectivePixelDetectionStatus defectivePixelDetectionStatus)
		{
			throw new System.NotImplementedException("filters-2");
		}

		public void GetDetectionResult(out eStDefectivePixelDetectionStatus defectivePixelDetectionStatus, uint count, out CStDefectivePixelInformation[] defectivePixelInfoList)
		{
			throw new System.NotImplementedException("filters-2");
		}

		public void GetDetectionResult(out eStDefectivePixelDetectionStatus defectivePixelDetectionStatus, out uint count)
		{
			throw new System.NotImplementedException("filters-2");
		}

		public void ClearDetectionResult()
		{
			throw new System.NotImplementedException("filters-2");
		}

		public double GetThreshold(eStDefectivePixelDetectionThresholdTarget defectivePixelDetectionThresholdTarget)
		{
			throw new System.NotImplementedException("filters-2");
		}

		public void SetThreshold(eStDefectivePixelDetectionThresholdTarget defectivePixelDetectionThresholdTarget, double value)
		{
			throw new System.NotImplementedException("filters-2");
		}

		public eStDefectivePixelDetectionAveragingArea DefectivePixelDetectionAveragingArea
		{
			get { throw new System.NotImplementedException("filters-2"); }
			set { throw new System.NotImplementedException("filters-2"); }
		}

		public uint PeripheralAreaSize
		{
			get { throw new System.NotImplementedException("filters-2"); }
			set { throw new System.NotImplementedException("filters-2"); }
		}

		public uint MaximumPixelCount
		{
			get { throw new System.NotImplementedException("filters-2"); }
			set { throw new System.NotImplementedException("filters-2"); }
		}


		/// <summary>
		/// Cast \ref eStDefectivePixelDetectionThresholdTarget_t to StApi._EStDefectivePixelDetectionThresholdTarget_t
		/// </summary>
        private StApi._EStDefectivePixelDetectionThresholdTarget_t ToNative_DPDTT(eStDefectivePixelDetectionThresholdTarget dpdtt)
		{
			// Maps each managed value to its native counterpart by name, not by numeric value, so
			// the two enums may be ordered differently.
			switch(dpdtt)
			{
				case eStDefectivePixelDetectionThresholdTarget.Mono:
					return StApi._EStDefectivePixelDetectionThresholdTarget_t.StDefectivePixelDetectionThresholdTarget_Mono;
				case eStDefectivePixelDetectionThresholdTarget.Red:
					return StApi._EStDefectivePixelDetectionThresholdTarget_t.StDefectivePixelDetectionThresholdTarget_Red;
				case eStDefectivePixelDetectionThresholdTarget.GreenR:
					return StApi._EStDefectivePixelDetectionThresholdTarget_t.StDefectivePixelDetectionThresholdTarget_GreenR;
				case eStDefectivePixelDetectionThresholdTarget.GreenB:
					return StApi._EStDefectivePixelDetectionThresholdTarget_t.StDefectivePixelDetectionThresholdTarget_GreenB;
				case eStDefectivePixelDetectionThresholdTarget.Blue:
					return StApi._EStDefectivePixelDetectionThresholdTarget_t.StDefectivePixelDetectionThresholdTarget_Blue;
				// Any value outside the five named targets, including a value cast from an int,
				// becomes Unknown instead of throwing.
				default:
					return _EStDefectivePixelDetectionThresholdTarget_t.StDefectivePixelDetectionThresholdTarget_Unknown;
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Both branches call ReleaseFilter, so the filter is released even from a finalizer
			// path.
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

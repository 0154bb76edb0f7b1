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

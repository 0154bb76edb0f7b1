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
		/// <summary>
		/// Creates the native flat field correction filter.
		/// </summary>
		public unsafe CStFlatFieldCorrectionFilter() : this(Module1.CreateFilter((StApi.EStFilterType_t)eStFilterType.FlatFieldCorrection))
		{
		}

		/// <summary>
		/// Keeps the releasable view of the new native object and its typed view.
		/// </summary>
		private unsafe CStFlatFieldCorrectionFilter(StApi.IStFilterReleasable* pIStFilterReleasable) : base((System.IntPtr)pIStFilterReleasable)
		{
			m_pIStFilterReleasable = pIStFilterReleasable;
			m_pIStFlatFieldCorrectionFilter = (StApi.IStFlatFieldCorrectionFilter*)pIStFilterReleasable;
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
			m_pIStFlatFieldCorrectionFilter = null;
		}

		public unsafe eStFlatFieldCorrectionMode FlatFieldCorrectionMode
		{
			get
			{
				CheckStatus();
				eStFlatFieldCorrectionMode value = (eStFlatFieldCorrectionMode)m_pIStFlatFieldCorrectionFilter->GetFlatFieldCorrectionMode();
				System.GC.KeepAlive(this);
				return value;
			}
			set
			{
				CheckStatus();
				try
				{
					m_pIStFlatFieldCorrectionFilter->SetFlatFieldCorrectionMode((int)value);
					System.GC.KeepAlive(this);
				}
				catch (StApi.GenTLException e)
				{
					throw Module1.ToManagedException(e);
				}
			}
		}

		/// <summary>
		/// While on, the filtered images are averaged into the calibration image and left as they
		/// are.
		/// </summary>
		public unsafe bool CalibrationEnable
		{
			get
			{
				CheckStatus();
				bool value = m_pIStFlatFieldCorrectionFilter->GetCalibrationEnable();
				System.GC.KeepAlive(this);
				return value;
			}
			set
			{
				CheckStatus();
				try
				{
					m_pIStFlatFieldCorrectionFilter->SetCalibrationEnable(value);
					System.GC.KeepAlive(this);
				}
				catch (StApi.GenTLException e)
				{
					throw Module1.ToManagedException(e);
				}
			}
		}

		public unsafe uint CalibrationTargetValue
		{
			get
			{
				CheckStatus();
				uint value = m_pIStFlatFieldCorrectionFilter->GetCalibrationTargetValue();
				System.GC.KeepAlive(this);
				return value;
			}
			set
			{
				CheckStatus();
				try
				{
					m_pIStFlatFieldCorrectionFilter->SetCalibrationTargetValue(value);
					System.GC.KeepAlive(this);
				}
				catch (StApi.GenTLException e)
				{
					throw Module1.ToManagedException(e);
				}
			}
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

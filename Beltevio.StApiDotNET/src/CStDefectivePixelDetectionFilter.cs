/*
 * Wraps a native defective pixel detection filter so managed code can set its thresholds,
 * averaging area, peripheral area size and maximum pixel count, and read back which pixels it
 * flagged. A public constructor asks Module1 to create the native filter and passes the pointer to
 * a private constructor, which keeps it in two typed fields over the same object. Each member
 * checks the filter is still live, calls through the typed pointer, and then keeps the wrapper
 * reachable until the call returns. Native GenTLException failures are rethrown as managed
 * exceptions where a try block is present. ReleaseFilter ends the native object's life and nulls
 * both pointers.
 */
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
        /// The owning view of the native object. Release is called only through this pointer.
        /// </summary>
        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;
        /// <summary>
        /// The same native object seen as the detection interface; every filter call goes through
        /// it, and it is nulled together with the owning view.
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
			// Only the pointer type changes, so both fields address one native object.
			m_pIStDefectivePixelDetectionFilter = (StApi.IStDefectivePixelDetectionFilter*)pIStFilterReleasable;
		}

		/// <summary>
		/// Releases the native object once; a second call finds the pointers null and does nothing.
		/// </summary>
		private unsafe void ReleaseFilter()
		{
			// The null check makes a second release harmless, as the summary above says, whether
			// it comes from Dispose(true) or Dispose(false).
			if (m_pIStFilterReleasable != null)
			{
				m_pIStFilterReleasable->Release();
			}
			m_pIStFilterReleasable = null;
			m_pIStDefectivePixelDetectionFilter = null;
		}

		/// <summary>
		/// All defective pixels the last filtered image showed.
		/// </summary>
		public CStDefectivePixelInformation[] GetDetectionResult(out eStDefectivePixelDetectionStatus defectivePixelDetectionStatus)
		{
			// First call: this asks only how many pixels were found. The second call then sizes
			// its buffer by that count, and its status overwrites the one from this call.
			GetDetectionResult(out defectivePixelDetectionStatus, out uint count);
			GetDetectionResult(out defectivePixelDetectionStatus, count, out CStDefectivePixelInformation[] defectivePixelInfoList);
			return defectivePixelInfoList;
		}

		/// <summary>
		/// The first count defective pixels (all of them when there are fewer), read through a
		/// native defective pixel list.
		/// </summary>
		public unsafe void GetDetectionResult(out eStDefectivePixelDetectionStatus defectivePixelDetectionStatus, uint count, out CStDefectivePixelInformation[] defectivePixelInfoList)
		{
			// The native list is built before the try block, so the finally block always has a
			// constructed list to dispose.
			CheckStatus();
			std.DefectivePixelVector list;
			Module1.ConstructDefectivePixelList(&list);
			try
			{
				// The buffer is grown to count entries before its first element is handed to
				// native code as the write target.
				Module1.DefectivePixelListResize(&list, count);
				// The native return is capped by count, so only filled entries are read. For
				// example, with count 5 and a native return of 8, found is 5; with a native return
				// of 3, found is 3.
				uint found = System.Math.Min(count, m_pIStDefectivePixelDetectionFilter->GetDetectionResult(out int status, Module1.DefectivePixelListAt(&list, 0), count));
				defectivePixelDetectionStatus = (eStDefectivePixelDetectionStatus)status;
				defectivePixelInfoList = new CStDefectivePixelInformation[found];
				StApi._SStDefectivePixelInformation_t* pixel = Module1.DefectivePixelListAt(&list, 0);
				// The pixel pointer walks the list one entry per loop pass, in step with i.
				for (uint i = 0; i < found; i++, Module1.IncrementIterator((std._Iterator_base_aux*)&pixel))
				{
					defectivePixelInfoList[i] = new CStDefectivePixelInformation(pixel->PosX, pixel->PosY, pixel->EvaluationValue, pixel->ReferenceValue, pixel->DeltaRatio);
				}
				System.GC.KeepAlive(this);
			}
			catch (StApi.GenTLException e)
			{
				// Native GenTLException is translated to the managed exception type. The finally
				// block still frees the list.
				throw Module1.ToManagedException(e);
			}
			finally
			{
				Module1.DisposeNativeObject(&list);
			}
		}

		/// <summary>
		/// The detection's status and how many defective pixels it found.
		/// </summary>
		public unsafe void GetDetectionResult(out eStDefectivePixelDetectionStatus defectivePixelDetectionStatus, out uint count)
		{
			CheckStatus();
			// No buffer and zero capacity are passed, so the call is used only for its return
			// value, taken as the count.
			count = m_pIStDefectivePixelDetectionFilter->GetDetectionResult(out int status, null, 0);
			defectivePixelDetectionStatus = (eStDefectivePixelDetectionStatus)status;
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Forgets the result: the status is NotRun again.
		/// </summary>
		public unsafe void ClearDetectionResult()
		{
			CheckStatus();
			m_pIStDefectivePixelDetectionFilter->ClearDetectionResult();
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Translates the managed colour target through ToNative_DPDTT before asking the native
		/// filter for its threshold.
		/// </summary>
		public unsafe double GetThreshold(eStDefectivePixelDetectionThresholdTarget defectivePixelDetectionThresholdTarget)
		{
			CheckStatus();
			try
			{
				double value = m_pIStDefectivePixelDetectionFilter->GetThreshold(ToNative_DPDTT(defectivePixelDetectionThresholdTarget));
				System.GC.KeepAlive(this);
				return value;
			}
			catch (StApi.GenTLException e)
			{
				throw Module1.ToManagedException(e);
			}
		}

		public unsafe void SetThreshold(eStDefectivePixelDetectionThresholdTarget defectivePixelDetectionThresholdTarget, double value)
		{
			CheckStatus();
			try
			{
				m_pIStDefectivePixelDetectionFilter->SetThreshold(ToNative_DPDTT(defectivePixelDetectionThresholdTarget), value);
				System.GC.KeepAlive(this);
			}
			catch (StApi.GenTLException e)
			{
				throw Module1.ToManagedException(e);
			}
		}

		public unsafe eStDefectivePixelDetectionAveragingArea DefectivePixelDetectionAveragingArea
		{
			get
			{
				CheckStatus();
				// The native int is cast straight to the managed enum, so a value with no matching
				// member still comes back as that number.
				eStDefectivePixelDetectionAveragingArea value = (eStDefectivePixelDetectionAveragingArea)m_pIStDefectivePixelDetectionFilter->GetDefectivePixelDetectionAveragingArea();
				System.GC.KeepAlive(this);
				return value;
			}
			set
			{
				CheckStatus();
				try
				{
					// Only the setters wrap the native call in a try block. A failing getter lets
					// the native exception pass through untranslated.
					m_pIStDefectivePixelDetectionFilter->SetDefectivePixelDetectionAveragingArea((int)value);
					System.GC.KeepAlive(this);
				}
				catch (StApi.GenTLException e)
				{
					throw Module1.ToManagedException(e);
				}
			}
		}

		public unsafe uint PeripheralAreaSize
		{
			get
			{
				CheckStatus();
				uint value = m_pIStDefectivePixelDetectionFilter->GetPeripheralAreaSize();
				System.GC.KeepAlive(this);
				return value;
			}
			set
			{
				CheckStatus();
				try
				{
					m_pIStDefectivePixelDetectionFilter->SetPeripheralAreaSize(value);
					System.GC.KeepAlive(this);
				}
				catch (StApi.GenTLException e)
				{
					throw Module1.ToManagedException(e);
				}
			}
		}

		public unsafe uint MaximumPixelCount
		{
			get
			{
				CheckStatus();
				uint value = m_pIStDefectivePixelDetectionFilter->GetMaximumPixelCount();
				System.GC.KeepAlive(this);
				return value;
			}
			set
			{
				CheckStatus();
				try
				{
					m_pIStDefectivePixelDetectionFilter->SetMaximumPixelCount(value);
					System.GC.KeepAlive(this);
				}
				catch (StApi.GenTLException e)
				{
					throw Module1.ToManagedException(e);
				}
			}
		}


		/// <summary>
		/// Cast \ref eStDefectivePixelDetectionThresholdTarget_t to StApi._EStDefectivePixelDetectionThresholdTarget_t
		/// </summary>
        private StApi._EStDefectivePixelDetectionThresholdTarget_t ToNative_DPDTT(eStDefectivePixelDetectionThresholdTarget dpdtt)
		{
			// Maps each named managed target to its native member. Any other value becomes the
			// native Unknown target.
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
				default:
					return _EStDefectivePixelDetectionThresholdTarget_t.StDefectivePixelDetectionThresholdTarget_Unknown;
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Both branches release the native filter, so disposing by hand and finalizing end the
			// same way.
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

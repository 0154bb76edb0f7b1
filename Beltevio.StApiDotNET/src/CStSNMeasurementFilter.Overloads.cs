using System;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle signal-to-noise ratio measurement filter.
	/// </summary>
	public unsafe partial class CStSNMeasurementFilter : CStFilter, IStSNMeasurementFilter, IDisposable
	{
		/// <summary>
		/// Pointer to the IStFilterReleasable interface.
		/// </summary>
		StApi.IStFilterReleasable* m_pIStFilterReleasable = null;

		/// <summary>
		/// Pointer to the IStSNMeasurementFilter interface.
		/// </summary>
		StApi.IStSNMeasurementFilter* m_pIStSNMeasurementFilter = null;

		/*! \brief Get the results of the signal-to-noise ratio measurement.\en
		 *  \brief
		 *  \Param timeout Maximum amount of time that this function should wait until receiving the results of the filter process.
		 *  \enbeg
		 *   In case it does not receive the results in this length of time, an exception will be thrown.
		 *  \enend
		 *  \Return Results of the signal-to-noise ratio measurement.
		 */
		/// <summary>
		/// RetrieveIStSNMeasurementResultのオーバーロード
		/// </summary>
		public IStSNMeasurementResult RetrieveIStSNMeasurementResult( UInt32 timeout )
		{
			// Defaults to throwing when the timeout passes with no result.
			return RetrieveIStSNMeasurementResult( timeout, eStTimeoutHandling.ThrowException );
		}
	}
}

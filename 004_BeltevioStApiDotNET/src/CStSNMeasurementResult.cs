using System;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle IStSNMeasurementResult.
	/// </summary>
	internal unsafe class CStSNMeasurementResult : IStSNMeasurementResult
	{
		// Constructor
		public CStSNMeasurementResult( IntPtr handle )
		{
			// A zero handle throws; any other value is taken as this interface.
			void* vbase = handle.ToPointer( );
			m_pIStSNMeasurementResult = (StApi.IStSNMeasurementResult*)vbase;
			if( null == m_pIStSNMeasurementResult )
			{
				throw new System.InvalidCastException( "The given handle is not a valid IStSNMeasurementResult object" );
			}
		}

		/// <summary>
		/// Pointer to the IStSNMeasurementResult interface.
		/// </summary>
		StApi.IStSNMeasurementResult* m_pIStSNMeasurementResult = null;
	}
}

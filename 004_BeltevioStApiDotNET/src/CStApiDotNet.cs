using System;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle StApiCLR
	/// </summary>
	public static class CStApiDotNet
	{
		/// <summary>
		/// The function that creates a StApiCLR system module instance.
		/// </summary>
		/// <param name="vendor">The system vendor.</param>
		/// <param name="interfaceType">The interface type.</param>
		/// <returns>System module object.</returns>
		public static CStSystem CreateStSystem( eStSystemVendor vendor, eStInterfaceType interfaceType )
		{
			return new CStSystem( vendor, interfaceType );
		}

		public static CStSystem CreateStSystem( eStSystemVendor vendor )
		{
			return new CStSystem( vendor );
		}

		public static CStSystem CreateStSystem( )
		{
			return new CStSystem( );
		}

		/// <summary>
		/// The function that creates a converter module instance.
		/// </summary>
		/// <param name="converterType">The converter type.</param>
		/// <returns>Converter object.</returns>
		public static CStConverter CreateStConverter( eStConverterType converterType )
		{
			// Types not listed below fall through and return null, so callers must check the
			// result.
			CStConverter pOutput = null;
			switch( converterType ) 
			{
				// The return type is the base class; cast to the concrete type to reach converter
				// settings.
				case eStConverterType.PixelFormat:

					pOutput = new CStPixelFormatConverter( );
					break;

				case eStConverterType.Reverse:

					pOutput = new CStReverseConverter( );
					break;
			}
			return pOutput;
		}

		/// <summary>
		/// The function that creates a filter module instance.
		/// </summary>
		/// <param name="filterType">The filter type.</param>
		/// <returns>Filter object.</returns>
		public static CStFilter CreateStFilter( eStFilterType filterType )
		{
			// An unlisted filter type returns null, not an exception.
			CStFilter pOutput = null;
			switch( filterType ) 
			{
				// Each case builds a new instance that the caller owns and must dispose.
				case eStFilterType.GammaCorrection:

					pOutput = new CStGammaCorrectionFilter( );							
					break;

				case eStFilterType.ColorTransformation:

					pOutput = new CStColorTransformationFilter( );
					break;

				case eStFilterType.EdgeEnhancement:

					pOutput = new CStEdgeEnhancementFilter( );
					break;

				case eStFilterType.BalanceRatio:

					pOutput = new CStBalanceRatioFilter( );
					break;

				case eStFilterType.NoiseReduction:

					pOutput = new CStNoiseReductionFilter( );
					break;

				case eStFilterType.FlatFieldCorrection:

					pOutput = new CStFlatFieldCorrectionFilter( );							
					break;

				case eStFilterType.ChromaSuppression:

					pOutput = new CStChromaSuppressionFilter( );					
					break;

				case eStFilterType.SNMeasurement:
					
					pOutput = new CStSNMeasurementFilter( );
					break;

				case eStFilterType.GraphData:

					pOutput = new CStGraphDataFilter( );
					break;

				case eStFilterType.ImageAveraging:

					pOutput = new CStImageAveragingFilter( );
					break;

				case eStFilterType.DefectivePixelDetection:

					pOutput = new CStDefectivePixelDetectionFilter( );							
					break;

				case eStFilterType.LevelAdjustment:
					
					pOutput = new CStLevelAdjustmentFilter( );
					break;

			}
			return pOutput;
		}

		/// <summary>
		/// The function that creates a StApiCLR file saving filter instance.
		/// </summary>
		/// <param name="filerType">The file saving filter type.</param>
		/// <returns>File saving filter object.</returns>
		public static CStFiler CreateStFiler( eStFilerType filerType )
		{
			// An unlisted filer type returns null.
			CStFiler pOutput = null;
			switch( filerType ) 
			{
				case eStFilerType.StillImage:

					pOutput = new CStStillImageFiler( );							
					break;

				case eStFilerType.Video:

					pOutput = new CStVideoFiler( );
					break;
			}
			return pOutput;
		}

		/// <summary>
		/// The function that creates a StApiCLR window handling module instance.
		/// </summary>
		/// <param name="windowType">The window type.</param>
		/// <returns>Window object.</returns>
		public static CStWnd CreateStWnd( eStWindowType windowType )
		{
			// An unlisted window type returns null; the caller owns any window returned.
			CStWnd pOutput = null;
			switch( windowType ) 
			{
				case eStWindowType.DeviceSelection:

					pOutput = new CStDeviceSelectionWnd( );
					break;

				case eStWindowType.ImageDisplay:

					pOutput = new CStImageDisplayWnd( );							
					break;

				case eStWindowType.NodeMapDisplay:

					pOutput = new CStNodeMapDisplayWnd( );
					break;

				case eStWindowType.GraphDisplay:

					pOutput = new CStGraphDisplayWnd( );
					break;
			}
			return pOutput;
		}
	}
}

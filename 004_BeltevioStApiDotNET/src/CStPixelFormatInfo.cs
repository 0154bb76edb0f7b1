using System;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle IStPixelFormatInfo.
	/// </summary>
	internal unsafe partial class CStPixelFormatInfo : IStPixelFormatInfo
	{
		// Constructor
		public CStPixelFormatInfo( IntPtr handle )
		{
			// Only a zero handle is rejected; the pointer type is not verified.
			void* vbase = handle.ToPointer( );
			m_pIStPixelFormatInfo = (StApi.IStPixelFormatInfo*)vbase;
			if( null == m_pIStPixelFormatInfo )
			{
				throw new System.InvalidCastException( "The given handle is not a valid IStPixelFormatInfo object" );
			}
		}

		/// <summary>
		/// Pointer to the IStPixelFormatInfo interface.
		/// </summary>
		StApi.IStPixelFormatInfo* m_pIStPixelFormatInfo = null;

		public virtual eStPixelColorFilter GetPixelColorFilter( )
		{
			// Uses position (0, 0), the color filter of the top-left pixel.
			return GetPixelColorFilter( 0, 0 );
		}
	}
}

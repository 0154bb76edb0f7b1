using System;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle IStPixelFormatInfo.
	/// </summary>
	internal unsafe partial class CStPixelFormatInfo : IStPixelFormatInfo
	{

		/// <summary>
		/// GetPixelColorFilterのオーバーロード
		/// </summary>
		public virtual eStPixelColorFilter GetPixelColorFilter( )
		{
			// Uses position (0, 0), the color filter of the top-left pixel.
			return GetPixelColorFilter( 0, 0 );
		}
	}
}

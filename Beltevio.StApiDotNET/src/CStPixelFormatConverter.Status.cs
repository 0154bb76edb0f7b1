using System;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle pixel format converter.
	/// </summary>
	public unsafe partial class CStPixelFormatConverter : CStConverter, IStPixelFormatConverter, IDisposable
	{
		/// <summary>
		/// Pointer to the IStConverterReleasable interface.
		/// </summary>
		StApi.IStConverterReleasable* m_pIStConverterReleasable = null;

		/// <summary>
		/// Pointer to the IStPixelFormatConverter interface.
		/// </summary>
		StApi.IStPixelFormatConverter* m_pIStPixelFormatConverter = null;

		/// <summary>
		/// Check if this instance has been disposed.
		/// </summary>
		private void CheckStatus()
		{
			// Called before native access; a null interface pointer is how this object marks
			// itself disposed.
			if( m_pIStPixelFormatConverter == null )
			{
				throw new InvalidOperationException( "CStPixelFormatConverter has been disposed" );
			}
		}
	}
}

using System;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle IStPixelComponentInfo.
	/// </summary>
	internal unsafe class CStPixelComponentInfo : IStPixelComponentInfo
	{
		// Constructor
		public CStPixelComponentInfo( IntPtr handle )
		{
			// Only a zero handle is rejected; any other value is trusted as this interface type.
			void* vbase = handle.ToPointer( );
			m_pIStPixelComponentInfo = (StApi.IStPixelComponentInfo*)vbase;
			if( null == m_pIStPixelComponentInfo )
			{
				throw new System.InvalidCastException( "The given handle is not a valid IStPixelComponentInfo object" );
			}
		}

		/// <summary>
		/// Pointer to the IStPixelComponentInfo interface.
		/// </summary>
		StApi.IStPixelComponentInfo* m_pIStPixelComponentInfo = null;
	}
}

using System;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle IStPixelComponentInfo.
	/// </summary>
	internal unsafe partial class CStPixelComponentInfo : IStPixelComponentInfo
	{
		// Constructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="handle">IStPixelComponentInfoハンドル</param>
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

		public eStPixelComponent Value
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public String Name
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public UInt32 BitCount
		{
			get { throw new System.NotImplementedException("convert"); }
		}
	}
}

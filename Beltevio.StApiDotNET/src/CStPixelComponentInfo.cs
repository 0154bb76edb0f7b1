/*
 * Reads a pixel component's value, name and bit count from a native info pointer, mapping the
 * value and the name to managed types through Module1.
 */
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
			// A zero handle is refused with InvalidCastException; other handles are not checked.
			void* vbase = handle.ToPointer( );
			m_pIStPixelComponentInfo = (StApi.IStPixelComponentInfo*)vbase;
			if( null == m_pIStPixelComponentInfo )
			{
				throw new System.InvalidCastException( "The given handle is not a valid IStPixelComponentInfo object" );
			}
		}

		public eStPixelComponent Value
		{
			get
			{
				eStPixelComponent value = Module1.ToManagedPixelComponent( m_pIStPixelComponentInfo->GetValue( ) );
				// Keeps the wrapper reachable until the native read has returned.
				GC.KeepAlive( this );
				return value;
			}
		}

		public String Name
		{
			get
			{
				String value = Module1.ToManagedString( m_pIStPixelComponentInfo->GetName( ) );
				GC.KeepAlive( this );
				return value;
			}
		}

		public UInt32 BitCount
		{
			get
			{
				UInt32 value = m_pIStPixelComponentInfo->GetBitCount( );
				GC.KeepAlive( this );
				return value;
			}
		}
	}
}

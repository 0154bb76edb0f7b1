using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle CStNodeMapDisplayWnd as an array.
	/// </summary>
	public partial class CStNodeMapDisplayWndArray : IEnumerable<CStNodeMapDisplayWnd>, IDisposable
	{

		/// <summary>
		/// Delete all objects allocated by this instance and has been stored in this instance.
		/// </summary>
		private void Cleanup( )
		{
			// Each item is removed before its Dispose call, so a throwing Dispose does not leave a
			// disposed item behind in the list; null entries are skipped.
			while( 0 < m_List.Count )
			{
				CStNodeMapDisplayWnd item = m_List[ 0 ];
				m_List.RemoveAt( 0 );
				if( null != item )
				{
					item.Dispose( );
				}
			}
		}

		/// <summary>
		/// Get the size of the array.
		/// </summary>
		/// <returns>Number of objects registered in array.</returns>
		public UInt32 GetSize( )
		{
			return (UInt32)m_List.Count;
		}

		/// <summary>
		/// CStWnd参照Indexerプロパティ
		/// </summary>
		/// <param name="index">参照するインデックス</param>
		public CStNodeMapDisplayWnd this[ UInt32 index ]
		{
			get
			{
				// Valid indices run from 0 to GetSize() minus 1.
				if( m_List.Count <= index )
				{
					throw new IndexOutOfRangeException( );
				}
				return m_List[ (int)index ];
			}
		}
	}
}

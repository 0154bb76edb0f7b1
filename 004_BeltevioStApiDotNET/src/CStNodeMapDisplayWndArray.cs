using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle CStNodeMapDisplayWnd as an array.
	/// </summary>
	public class CStNodeMapDisplayWndArray : IEnumerable<CStNodeMapDisplayWnd>, IDisposable
	{
		// Constructor
		public CStNodeMapDisplayWndArray()
		{
			// Created here so members never see a null list.
			m_List = new List<CStNodeMapDisplayWnd>( );
		}

		/// <summary>
		/// Object allocated by this instance and stored in this instance.
		/// </summary>
		private List<CStNodeMapDisplayWnd> m_List = null;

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
		/// Register object to this instance.
		/// </summary>
		/// <param name="item">CStNodeMapDisplayWnd object to register this instance.</param>
		/// <returns>Number of objects registered.</returns>
		public UInt32 Register( CStNodeMapDisplayWnd item )
		{
			// Null and duplicate entries are accepted; the return value is the new count, so the
			// first registration returns 1.
			m_List.Add( item );
			return (UInt32)m_List.Count;
		}

		/// <summary>
		/// Deregister object from this instance.
		/// </summary>
		/// <param name="index">Index of object to deregister.</param>
		/// <returns>CStNodeMapDisplayWnd object to deregister.</returns>
		public CStNodeMapDisplayWnd Deregister( UInt32 index )
		{
			// The unsigned index is checked before the cast to int, so very large values throw
			// instead of wrapping negative.
			if( m_List.Count <= index )
			{
				throw new IndexOutOfRangeException( );
			}

			// The removed item is not disposed; ownership passes to the caller.
			CStNodeMapDisplayWnd item = m_List[ (int)index ];
			m_List.RemoveAt( (int)index );
			return item;
		}

		/// <summary>
		/// Get the size of the array.
		/// </summary>
		/// <returns>Number of objects registered in array.</returns>
		public UInt32 GetSize( )
		{
			return (UInt32)m_List.Count;
		}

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

		public IEnumerator<CStNodeMapDisplayWnd> GetEnumerator()
		{
			return m_List.GetEnumerator();
		}

		protected virtual System.Collections.IEnumerator GetEnumeratorImpl()
		{
			return m_List.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumeratorImpl();
		}

		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool t )
		{
			// Both paths run the same cleanup.
			if( t )
			{
				Cleanup( );
			}
			else
			{
				Cleanup( );
			}
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
}

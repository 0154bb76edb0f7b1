using System;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle node map display window.
	/// </summary>
	public unsafe partial class CStNodeMapDisplayWnd : CStWnd, IStNodeMapDisplayWnd, IDisposable
	{
		/// <summary>
		/// Pointer to the IStWndReleasable interface.
		/// </summary>
		StApi.IStWndReleasable* m_pIStWndReleasable = null;

		/// <summary>
		/// Pointer to the IStNodeMapDisplayWnd interface.
		/// </summary>
		StApi.IStNodeMapDisplayWnd* m_pIStNodeMapDisplayWnd = null;

		/// <summary>
		/// Check if this instance has been disposed.
		/// </summary>
		private void CheckStatus()
		{
			// A null interface pointer marks this window as disposed.
			if( m_pIStNodeMapDisplayWnd == null )
			{
				throw new InvalidOperationException( "CStNodeMapDisplayWnd has been disposed" );
			}
		}

		/// <summary>
		/// Deregisters the callbacks, then releases the native window.
		/// </summary>
		private void CleanupIStWndReleasable() => allDispose();

		/// <summary>
		/// Releases the native window; safe to call more than once.
		/// </summary>
		private void CleanupIStWndReleasableOnFinalize()
		{
			if( m_pIStWndReleasable != null )
			{
				m_pIStWndReleasable->Release();
				m_pIStWndReleasable = null;
			}
			m_pIStNodeMapDisplayWnd = null;
			GC.KeepAlive( this );
		}

		public IntPtr RegisterINode( Beltevio.GenApiDotNET.INode rootNode, string caption )
		{
			throw new NotImplementedException("windows");
		}

		public void DeregisterINode( IntPtr hRegistered )
		{
			throw new NotImplementedException("windows");
		}

		public bool AlphabeticMode
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public Beltevio.GenApiDotNET.eVisibility Visibility
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public void Expand()
		{
			throw new NotImplementedException("windows");
		}

		public void Collapse()
		{
			throw new NotImplementedException("windows");
		}

		public void Refresh()
		{
			throw new NotImplementedException("windows");
		}

		public bool EnablePolling
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public bool VisibleAlphabeticMode
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public bool VisibleExpand
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public bool VisibleCollapse
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public bool VisibleRefresh
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public bool VisiblePolling
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public bool VisibleVisibility
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public bool VisibleDescription
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public bool VisibleDescriptionSampleCode
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public bool VisibleFilter
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public string FilterText
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public bool EnableFilter
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public bool EnableRegularExpression
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public eStDisplayNodeMaskType DisplayNodeMaskType
		{
			get { throw new NotImplementedException("windows"); }
			set { throw new NotImplementedException("windows"); }
		}

		public string GetFavoriteListName( uint favoriteListIndex )
		{
			throw new NotImplementedException("windows");
		}

		public void SetFavoriteListName( uint favoriteListIndex, string strListName )
		{
			throw new NotImplementedException("windows");
		}

		public void RegisterFavoriteNode( Beltevio.GenApiDotNET.INode node, uint favoriteListIndex )
		{
			throw new NotImplementedException("windows");
		}

		public void UnregisterFavoriteNode( Beltevio.GenApiDotNET.INode node, uint favoriteListIndex )
		{
			throw new NotImplementedException("windows");
		}

		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool t )
		{
			// Only the releasable window interface is cleaned up, with a separate routine for the
			// finalizer path.
			if ( t )
			{
				CleanupIStWndReleasable( );
			}
			else
			{
				CleanupIStWndReleasableOnFinalize( );
			}
		}
	}
}

/*
 * Exposes the node map display window's settings and actions by forwarding each one to a helper
 * built over the same native window pointer. The class holds two views of one native object: the
 * releasable view is used only to release it and the window view for every call. A null window
 * view marks the instance as disposed. Dispose(true) runs the fuller cleanup, while Dispose(false)
 * only releases the native window.
 */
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
			// The window view, not the releasable one, serves as the disposal flag, because
			// CleanupIStWndReleasableOnFinalize nulls it.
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
			// Release runs at most once because the pointer is nulled straight after, so a second
			// call skips it; the window view is cleared too, so CheckStatus rejects later use.
			if( m_pIStWndReleasable != null )
			{
				m_pIStWndReleasable->Release();
				m_pIStWndReleasable = null;
			}
			m_pIStNodeMapDisplayWnd = null;
			// Keeps the wrapper reachable until the native release has returned.
			GC.KeepAlive( this );
		}

		/// <summary>
		/// The window's members over the same native window, once the window is known to be open.
		/// </summary>
		private CStNodeMapDisplayWndInside Inside
		{
			get
			{
				// Each access checks disposal and then builds a fresh wrapper, so every member
				// below throws InvalidOperationException once the window view is null, and a get
				// followed by a set uses two separate wrappers.
				CheckStatus();
				return new CStNodeMapDisplayWndInside( (IntPtr)m_pIStNodeMapDisplayWnd );
			}
		}

		/// <summary>
		/// The IntPtr returned here is the kind of value DeregisterINode takes back.
		/// </summary>
		public IntPtr RegisterINode( Beltevio.GenApiDotNET.INode rootNode, string caption )
		{
			return Inside.RegisterINode( rootNode, caption );
		}

		public void DeregisterINode( IntPtr hRegistered )
		{
			Inside.DeregisterINode( hRegistered );
		}

		public bool AlphabeticMode
		{
			get { return Inside.AlphabeticMode; }
			set { Inside.AlphabeticMode = value; }
		}

		public Beltevio.GenApiDotNET.eVisibility Visibility
		{
			get { return Inside.Visibility; }
			set { Inside.Visibility = value; }
		}

		public void Expand()
		{
			Inside.Expand();
		}

		public void Collapse()
		{
			Inside.Collapse();
		}

		public void Refresh()
		{
			Inside.Refresh();
		}

		public bool EnablePolling
		{
			get { return Inside.EnablePolling; }
			set { Inside.EnablePolling = value; }
		}

		public bool VisibleAlphabeticMode
		{
			get { return Inside.VisibleAlphabeticMode; }
			set { Inside.VisibleAlphabeticMode = value; }
		}

		public bool VisibleExpand
		{
			get { return Inside.VisibleExpand; }
			set { Inside.VisibleExpand = value; }
		}

		public bool VisibleCollapse
		{
			get { return Inside.VisibleCollapse; }
			set { Inside.VisibleCollapse = value; }
		}

		public bool VisibleRefresh
		{
			get { return Inside.VisibleRefresh; }
			set { Inside.VisibleRefresh = value; }
		}

		public bool VisiblePolling
		{
			get { return Inside.VisiblePolling; }
			set { Inside.VisiblePolling = value; }
		}

		public bool VisibleVisibility
		{
			get { return Inside.VisibleVisibility; }
			set { Inside.VisibleVisibility = value; }
		}

		public bool VisibleDescription
		{
			get { return Inside.VisibleDescription; }
			set { Inside.VisibleDescription = value; }
		}

		public bool VisibleDescriptionSampleCode
		{
			get { return Inside.VisibleDescriptionSampleCode; }
			set { Inside.VisibleDescriptionSampleCode = value; }
		}

		public bool VisibleFilter
		{
			get { return Inside.VisibleFilter; }
			set { Inside.VisibleFilter = value; }
		}

		/// <summary>
		/// This class stores none of these settings itself; every read and write goes through
		/// Inside, so nothing is cached here.
		/// </summary>
		public string FilterText
		{
			get { return Inside.FilterText; }
			set { Inside.FilterText = value; }
		}

		public bool EnableFilter
		{
			get { return Inside.EnableFilter; }
			set { Inside.EnableFilter = value; }
		}

		public bool EnableRegularExpression
		{
			get { return Inside.EnableRegularExpression; }
			set { Inside.EnableRegularExpression = value; }
		}

		public eStDisplayNodeMaskType DisplayNodeMaskType
		{
			get { return Inside.DisplayNodeMaskType; }
			set { Inside.DisplayNodeMaskType = value; }
		}

		/// <summary>
		/// Favourite list indexes are passed to Inside without any range check in this class.
		/// </summary>
		public string GetFavoriteListName( uint favoriteListIndex )
		{
			return Inside.GetFavoriteListName( favoriteListIndex );
		}

		public void SetFavoriteListName( uint favoriteListIndex, string strListName )
		{
			Inside.SetFavoriteListName( favoriteListIndex, strListName );
		}

		public void RegisterFavoriteNode( Beltevio.GenApiDotNET.INode node, uint favoriteListIndex )
		{
			Inside.RegisterFavoriteNode( node, favoriteListIndex );
		}

		public void UnregisterFavoriteNode( Beltevio.GenApiDotNET.INode node, uint favoriteListIndex )
		{
			Inside.UnregisterFavoriteNode( node, favoriteListIndex );
		}

		/// <summary>
		/// With disposing true, CleanupIStWndReleasable also deregisters the callbacks; with false,
		/// only the native window is released.
		/// </summary>
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			if ( disposing )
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

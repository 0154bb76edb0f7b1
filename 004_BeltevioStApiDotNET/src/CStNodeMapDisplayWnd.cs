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

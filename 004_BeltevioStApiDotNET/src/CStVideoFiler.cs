using System;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle file saving object handling video.
	/// </summary>
	public unsafe partial class CStVideoFiler : CStFiler, IStVideoFiler, IDisposable
	{
		/// <summary>
		/// Pointer to the IStFilerReleasable interface.
		/// </summary>
		StApi.IStFilerReleasable* m_pIStFilerReleasable = null;

		/// <summary>
		/// Pointer to the IStVideoFiler interface.
		/// </summary>
		StApi.IStVideoFiler* m_pIStVideoFiler = null;

		/// <summary>
		/// Check if this instance has been disposed.
		/// </summary>
		private void CheckStatus()
		{
			// A null filer pointer marks this instance as disposed.
			if( m_pIStVideoFiler == null )
			{
				throw new InvalidOperationException( "CStVideoFiler has been disposed" );
			}
		}

		/// <summary>
		/// The finalizer path uses its own cleanup routine.
		/// </summary>
		protected virtual void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool t )
		{
			if( t )
			{
				Cleanup( );
			}
			else
			{
				CleanupOnFinalize( );
			}
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
}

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
		/// Creates a new native video filer.
		/// </summary>
		public CStVideoFiler() : this( Module1.CreateFiler( (StApi.EStFilerType_t)eStFilerType.Video ) )
		{
		}

		private CStVideoFiler( StApi.IStFilerReleasable* p ) : base( (IntPtr)p )
		{
			m_pIStFilerReleasable = p;
			m_pIStVideoFiler = (StApi.IStVideoFiler*)p;
		}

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

		/// <summary>
		/// Disposes the registered callbacks, then releases the native filer.
		/// </summary>
		private void Cleanup()
		{
			DeregisterCallbackMethods();
			CleanupOnFinalize();
		}

		/// <summary>
		/// Releases the native filer; safe to call more than once.
		/// </summary>
		private void CleanupOnFinalize()
		{
			if( m_pIStFilerReleasable != null )
			{
				m_pIStFilerReleasable->Release();
				m_pIStFilerReleasable = null;
			}
			m_pIStVideoFiler = null;
			GC.KeepAlive( this );
		}

		public eStVideoFileFormat VideoFileFormat
		{
			get { throw new NotImplementedException("files"); }
			set { throw new NotImplementedException("files"); }
		}

		public eStVideoFileCompression VideoFileCompression
		{
			get { throw new NotImplementedException("files"); }
			set { throw new NotImplementedException("files"); }
		}

		public double FPS
		{
			get { throw new NotImplementedException("files"); }
			set { throw new NotImplementedException("files"); }
		}

		public void RegisterFileName( string fileName )
		{
			throw new NotImplementedException("files");
		}

		public void RegisterIStImage( IStImage image, uint frameNumber )
		{
			throw new NotImplementedException("files");
		}

		public bool IsStopped
		{
			get { throw new NotImplementedException("files"); }
		}

		public void Reset()
		{
			throw new NotImplementedException("files");
		}

		public uint Quality
		{
			get { throw new NotImplementedException("files"); }
			set { throw new NotImplementedException("files"); }
		}

		public bool ReverseY
		{
			get { throw new NotImplementedException("files"); }
			set { throw new NotImplementedException("files"); }
		}

		public uint MaximumFrameCountPerFile
		{
			get { throw new NotImplementedException("files"); }
			set { throw new NotImplementedException("files"); }
		}
	}
}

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
		protected virtual void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
		{
			if( disposing )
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

		/// <summary>
		/// The filer's members over the same native filer, once the filer is known not to be disposed.
		/// </summary>
		private CStVideoFilerInside Inside
		{
			get
			{
				CheckStatus();
				return new CStVideoFilerInside( (IntPtr)m_pIStVideoFiler );
			}
		}

		public eStVideoFileFormat VideoFileFormat
		{
			get { return Inside.VideoFileFormat; }
			set { Inside.VideoFileFormat = value; }
		}

		public eStVideoFileCompression VideoFileCompression
		{
			get { return Inside.VideoFileCompression; }
			set { Inside.VideoFileCompression = value; }
		}

		public double FPS
		{
			get { return Inside.FPS; }
			set { Inside.FPS = value; }
		}

		public void RegisterFileName( string fileName )
		{
			Inside.RegisterFileName( fileName );
		}

		public void RegisterIStImage( IStImage image, uint frameNumber )
		{
			Inside.RegisterIStImage( image, frameNumber );
		}

		public bool IsStopped
		{
			get { return Inside.IsStopped; }
		}

		public void Reset()
		{
			Inside.Reset();
		}

		public uint Quality
		{
			get { return Inside.Quality; }
			set { Inside.Quality = value; }
		}

		public bool ReverseY
		{
			get { return Inside.ReverseY; }
			set { Inside.ReverseY = value; }
		}

		public uint MaximumFrameCountPerFile
		{
			get { return Inside.MaximumFrameCountPerFile; }
			set { Inside.MaximumFrameCountPerFile = value; }
		}
	}
}

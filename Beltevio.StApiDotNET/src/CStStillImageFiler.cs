/*
 * Saves and loads still images through a native filer and exposes its quality and compression
 * settings. The public constructor gets a native still-image filer from Module1 and hands the
 * pointer to the base class and to two fields. The releasable view is used only to release the
 * filer and the filer view for every call; a null filer view means disposed. Each call checks
 * disposal, translates managed enums to native ones and turns GenTL exceptions into managed ones
 * through Module1.
 */
using System;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle file saving object handling still image.
	/// </summary>
	public unsafe partial class CStStillImageFiler : CStFiler, IStStillImageFiler, IDisposable
	{
		/// <summary>
		/// Pointer to the IStFilerReleasable interface.
		/// </summary>
		StApi.IStFilerReleasable* m_pIStFilerReleasable = null;

		/// <summary>
		/// Pointer to the IStStillImageFiler interface.
		/// </summary>
		StApi.IStStillImageFiler* m_pIStStillImageFiler = null;

		/// <summary>
		/// Creates a new native still image filer.
		/// </summary>
		public CStStillImageFiler() : this( Module1.CreateFiler( (StApi.EStFilerType_t)eStFilerType.StillImage ) )
		{
		}

		/// <summary>
		/// Both fields hold the same pointer; the filer view is a cast of the releasable one.
		/// </summary>
		private CStStillImageFiler( StApi.IStFilerReleasable* p ) : base( (IntPtr)p )
		{
			m_pIStFilerReleasable = p;
			m_pIStStillImageFiler = (StApi.IStStillImageFiler*)p;
		}

		/// <summary>
		/// Check if this instance has been disposed.
		/// </summary>
		private void CheckStatus()
		{
			if( m_pIStStillImageFiler == null )
			{
				throw new InvalidOperationException( "CStStillImageFiler has been disposed" );
			}
		}

		/// <summary>
		/// Any format not listed maps to StillImage_Unsupported, which is then passed on to the
		/// native filer.
		/// </summary>
		private StApi.EStStillImageFileFormat_t ToNative_SIFF( eStStillImageFileFormat stillImageFileFormat )
		{
		    switch( stillImageFileFormat ) 
		    {
				case eStStillImageFileFormat.StApiRaw:
					return StApi.EStStillImageFileFormat_t.StillImage_StApiRaw;
				case eStStillImageFileFormat.Bitmap:
					return StApi.EStStillImageFileFormat_t.StillImage_Bitmap;
				case eStStillImageFileFormat.JPEG:
					return StApi.EStStillImageFileFormat_t.StillImage_JPEG;
				case eStStillImageFileFormat.TIFF:
					return StApi.EStStillImageFileFormat_t.StillImage_TIFF;
				case eStStillImageFileFormat.PNG:
					return StApi.EStStillImageFileFormat_t.StillImage_PNG;
				case eStStillImageFileFormat.CSV:
					return StApi.EStStillImageFileFormat_t.StillImage_CSV;
				default:
					return StApi.EStStillImageFileFormat_t.StillImage_Unsupported;
		    }
		}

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
			// Cleanup has already released the native filer, so no finalizer run is needed.
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Disposes the registered callbacks, then releases the native filer.
		/// </summary>
		private void Cleanup()
		{
			// Callbacks are removed while the native filer still exists; swapping the steps would
			// release the filer first.
			DeregisterCallbackMethods();
			CleanupOnFinalize();
		}

		/// <summary>
		/// Releases the native filer; safe to call more than once.
		/// </summary>
		private void CleanupOnFinalize()
		{
			// Nulling the pointer straight after Release stops a second call from releasing again;
			// clearing the filer view makes CheckStatus throw on later use.
			if( m_pIStFilerReleasable != null )
			{
				m_pIStFilerReleasable->Release();
				m_pIStFilerReleasable = null;
			}
			m_pIStStillImageFiler = null;
			GC.KeepAlive( this );
		}

		public bool IsSaveSupported( eStPixelFormatNamingConvention pixelFormatNamingConvention, eStStillImageFileFormat stillImageFileFormat )
		{
			CheckStatus();
			bool supported = m_pIStStillImageFiler->IsSaveSupported( Module1.MapPixelFormat( pixelFormatNamingConvention ), ToNative_SIFF( stillImageFileFormat ) );
			GC.KeepAlive( this );
			return supported;
		}

		public bool IsLoadSupported( eStPixelFormatNamingConvention pixelFormatNamingConvention, eStStillImageFileFormat stillImageFileFormat )
		{
			CheckStatus();
			bool supported = m_pIStStillImageFiler->IsLoadSupported( Module1.MapPixelFormat( pixelFormatNamingConvention ), ToNative_SIFF( stillImageFileFormat ) );
			GC.KeepAlive( this );
			return supported;
		}

		public void Save( IStImage image, eStStillImageFileFormat stillImageFileFormat, string fileName )
		{
			// CheckStatus runs outside the try, so use after disposal throws
			// InvalidOperationException directly instead of going through the GenTL translation.
			CheckStatus();
			try
			{
				// Module1 turns image.Handle into a native image; a null image throws when Handle
				// is read, before any native call.
				m_pIStStillImageFiler->Save( Module1.ToNativeImage( image.Handle ), ToNative_SIFF( stillImageFileFormat ), fileName );
				GC.KeepAlive( this );
			}
			catch( StApi.GenTLException e )
			{
				throw Module1.ToManagedException( e );
			}
		}

		/// <summary>
		/// A raw file loads in its own pixel format, a picture as Mono8 (8-bit gray) or RGB8.
		/// </summary>
		public void Load( IStImageBuffer imageBuffer, string fileName )
		{
			CheckStatus();
			try
			{
				m_pIStStillImageFiler->Load( Module1.ToNativeImageBuffer( imageBuffer.Handle ), fileName );
				GC.KeepAlive( this );
			}
			catch( StApi.GenTLException e )
			{
				throw Module1.ToManagedException( e );
			}
		}

		public uint Quality
		{
			get
			{
				CheckStatus();
				uint quality = m_pIStStillImageFiler->GetQuality();
				GC.KeepAlive( this );
				return quality;
			}
			set
			{
				CheckStatus();
				try
				{
					// The value is passed on unchecked, and any GenTLException from the native
					// setter comes back as a managed exception.
					m_pIStStillImageFiler->SetQuality( value );
					GC.KeepAlive( this );
				}
				catch( StApi.GenTLException e )
				{
					throw Module1.ToManagedException( e );
				}
			}
		}

		public int CompressionLevel
		{
			get
			{
				CheckStatus();
				int level = m_pIStStillImageFiler->GetCompressionLevel();
				GC.KeepAlive( this );
				return level;
			}
			set
			{
				CheckStatus();
				try
				{
					m_pIStStillImageFiler->SetCompressionLevel( value );
					GC.KeepAlive( this );
				}
				catch( StApi.GenTLException e )
				{
					throw Module1.ToManagedException( e );
				}
			}
		}
	}
}

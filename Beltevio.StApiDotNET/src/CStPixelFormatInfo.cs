/*
 * Answers questions about one pixel format by reading them from a native info pointer on every
 * access, with nothing cached. The format value and the strings go through Module1 converters. The
 * colour filter and the polarizer order are cast straight from native numbers, so those managed
 * enums must keep the native numbering. Every member is virtual and ends with GC.KeepAlive, so the
 * wrapper stays reachable until the native call has returned.
 */
using System;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle IStPixelFormatInfo.
	/// </summary>
	internal unsafe partial class CStPixelFormatInfo : IStPixelFormatInfo
	{

		/// <summary>
		/// GetPixelColorFilterのオーバーロード
		/// </summary>
		public virtual eStPixelColorFilter GetPixelColorFilter( )
		{
			// The parameterless form asks for the filter at the top-left pixel, (0, 0).
			return GetPixelColorFilter( 0, 0 );
		}

		public virtual eStPixelFormatNamingConvention Value
		{
			get
			{
				// Mapped through Module1 rather than cast, so the managed pixel format number need
				// not equal the native one.
				eStPixelFormatNamingConvention value = Module1.ToManagedPixelFormat( m_pIStPixelFormatInfo->GetValue( ) );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual String Name
		{
			get
			{
				String value = Module1.ToManagedString( m_pIStPixelFormatInfo->GetName( ) );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual String Description
		{
			get
			{
				String value = Module1.ToManagedString( m_pIStPixelFormatInfo->GetDescription( ) );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual UInt32 EachPixelTotalBitCount
		{
			get
			{
				UInt32 value = m_pIStPixelFormatInfo->GetEachPixelTotalBitCount( );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual UInt32 EachComponentTotalBitCount
		{
			get
			{
				UInt32 value = m_pIStPixelFormatInfo->GetEachComponentTotalBitCount( );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual UInt32 EachComponentValidBitCount
		{
			get
			{
				UInt32 value = m_pIStPixelFormatInfo->GetEachComponentValidBitCount( );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual UInt32 EachPixelTotalComponentCount
		{
			get
			{
				UInt32 value = m_pIStPixelFormatInfo->GetEachPixelTotalComponentCount( );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual UInt32 PlaneCount
		{
			get
			{
				UInt32 value = m_pIStPixelFormatInfo->GetPlaneCount( );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual UInt32 PixelIncrementX
		{
			get
			{
				UInt32 value = m_pIStPixelFormatInfo->GetPixelIncrementX( );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual UInt32 PixelIncrementY
		{
			get
			{
				UInt32 value = m_pIStPixelFormatInfo->GetPixelIncrementY( );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual bool IsColor
		{
			get
			{
				bool value = m_pIStPixelFormatInfo->IsColor( );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual bool IsMono
		{
			get
			{
				bool value = m_pIStPixelFormatInfo->IsMono( );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual bool IsBayer
		{
			get
			{
				bool value = m_pIStPixelFormatInfo->IsBayer( );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual bool IsCompressed
		{
			get
			{
				bool value = m_pIStPixelFormatInfo->IsCompressed( );
				GC.KeepAlive( this );
				return value;
			}
		}

		/// <summary>
		/// The colour filter over the pixel at (x, y), as the pattern seen from there.
		/// </summary>
		public virtual eStPixelColorFilter GetPixelColorFilter( UInt32 x, UInt32 y )
		{
			// x and y are passed as given; the result is cast with no mapping, so an unknown
			// native number comes out as an unnamed eStPixelColorFilter value.
			eStPixelColorFilter value = (eStPixelColorFilter)m_pIStPixelFormatInfo->GetPixelColorFilter( x, y );
			GC.KeepAlive( this );
			return value;
		}

		public virtual bool IsPolarization
		{
			get
			{
				bool value = m_pIStPixelFormatInfo->IsPolarization( );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual eStOrderOfPolarizedFilters OrderOfPolarizedFilters
		{
			get
			{
				// Cast like the colour filter, so it has the same need for matching numbers.
				eStOrderOfPolarizedFilters value = (eStOrderOfPolarizedFilters)m_pIStPixelFormatInfo->GetOrderOfPolarizedFilters( );
				GC.KeepAlive( this );
				return value;
			}
		}
	}
}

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
			// Uses position (0, 0), the color filter of the top-left pixel.
			return GetPixelColorFilter( 0, 0 );
		}

		public virtual eStPixelFormatNamingConvention Value
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual String Name
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual String Description
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual UInt32 EachPixelTotalBitCount
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual UInt32 EachComponentTotalBitCount
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual UInt32 EachComponentValidBitCount
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual UInt32 EachPixelTotalComponentCount
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual UInt32 PlaneCount
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual UInt32 PixelIncrementX
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual UInt32 PixelIncrementY
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual bool IsColor
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual bool IsMono
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual bool IsBayer
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual bool IsCompressed
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual eStPixelColorFilter GetPixelColorFilter( UInt32 x, UInt32 y )
		{
			throw new System.NotImplementedException("convert");
		}

		public virtual bool IsPolarization
		{
			get { throw new System.NotImplementedException("convert"); }
		}

		public virtual eStOrderOfPolarizedFilters OrderOfPolarizedFilters
		{
			get { throw new System.NotImplementedException("convert"); }
		}
	}
}

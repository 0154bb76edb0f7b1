using System;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle StApiCLR
	/// </summary>
	public static partial class CStApiDotNet
	{

        /// <summary>
        /// Starts the API; each call needs one StApiTerminate.
        /// </summary>
        public static void StApiInitialize()
        {
            StApi.Functions.StApiInitialize();
        }

        /// <summary>
        /// Ends one StApiInitialize; after the last one no system can be created.
        /// </summary>
        public static void StApiTerminate()
        {
            StApi.Functions.StApiTerminate();
        }

		/// <summary>
		/// The function that creates a StApiCLR system module instance.
		/// </summary>
		/// <param name="vendor">The system vendor.</param>
		/// <param name="interfaceType">The interface type.</param>
		/// <returns>System module object.</returns>
		public static CStSystem CreateStSystem( eStSystemVendor vendor, eStInterfaceType interfaceType )
		{
			return new CStSystem( vendor, interfaceType );
		}

		/// <summary>
		/// The function that creates a converter module instance.
		/// </summary>
		/// <param name="converterType">The converter type.</param>
		/// <returns>Converter object.</returns>
		public static CStConverter CreateStConverter( eStConverterType converterType )
		{
			// Types not listed below fall through and return null, so callers must check the
			// result.
			CStConverter pOutput = null;
			switch( converterType ) 
			{
				// The return type is the base class; cast to the concrete type to reach converter
				// settings.
				case eStConverterType.PixelFormat:

					pOutput = new CStPixelFormatConverter( );
					break;

				case eStConverterType.Reverse:

					pOutput = new CStReverseConverter( );
					break;
			}
			return pOutput;
		}

		/// <summary>
		/// The information of a pixel format: its bit counts, components, planes and filters.
		/// </summary>
		/// <param name="eStPixelFormatNamingConvention">The pixel format.</param>
		/// <returns>Pixel format information.</returns>
		public static unsafe IStPixelFormatInfo GetIStPixelFormatInfo( eStPixelFormatNamingConvention eStPixelFormatNamingConvention )
		{
			StApi.EStPixelFormatNamingConvention_t format = Module1.MapPixelFormat( eStPixelFormatNamingConvention );
			try
			{
				return new CStPixelFormatInfo( (IntPtr)Module1.GetPixelFormatInfo( format ) );
			}
			catch( StApi.GenTLException e )
			{
				throw Module1.ToManagedException( e );
			}
		}

		/// <summary>
		/// The information of a pixel component: its name and bit count.
		/// </summary>
		/// <param name="eStPixelComponent">The pixel component.</param>
		/// <returns>Pixel component information.</returns>
		public static unsafe IStPixelComponentInfo GetIStPixelComponentInfo( eStPixelComponent eStPixelComponent )
		{
			try
			{
				return new CStPixelComponentInfo( (IntPtr)Module1.GetPixelComponentInfo( Module1.ToNativePixelComponent( eStPixelComponent ) ) );
			}
			catch( StApi.GenTLException e )
			{
				throw Module1.ToManagedException( e );
			}
		}
	}
}

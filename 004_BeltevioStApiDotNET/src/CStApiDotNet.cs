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
	}
}

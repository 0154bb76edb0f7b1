using System;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle image reverser.
	/// </summary>
	public unsafe partial class CStReverseConverter : CStConverter, IStReverseConverter, IDisposable
	{

		/// <summary>
		/// Pointer to the IStReverseConverter interface.
		/// </summary>
		StApi.IStReverseConverter* m_pIStReverseConverter = null;

		/// <summary>
		/// Check if this instance has been disposed.
		/// </summary>
		private void CheckStatus()
		{
			// A null converter pointer marks this instance as disposed.
			if( m_pIStReverseConverter == null )
			{
				throw new InvalidOperationException( "CStReverseConverter has been disposed" );
			}
		}
	}
}

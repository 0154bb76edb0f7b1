using System;

namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle noise reduction filter.
	/// </summary>
	public unsafe partial class CStNoiseReductionFilter : CStFilter, IStNoiseReductionFilter, IDisposable
	{

		/// <summary>
		/// Pointer to the IStNoiseReductionFilter interface.
		/// </summary>
		StApi.IStNoiseReductionFilter* m_pIStNoiseReductionFilter = null;

		/// <summary>
		/// Check if this instance has been disposed.
		/// </summary>
		private void CheckStatus()
		{
			// A null filter pointer marks this instance as disposed; native calls must check it
			// first.
			if( m_pIStNoiseReductionFilter == null )
			{
				throw new InvalidOperationException( "CStNoiseReductionFilter has been disposed" );
			}
		}
	}
}

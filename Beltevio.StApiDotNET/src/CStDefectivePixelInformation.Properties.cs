using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>Represents defective pixel information.</summary>
    public partial class CStDefectivePixelInformation
	{
		private uint m_PosY;
		private double m_EvaluationValue;
		private double m_ReferenceValue;
		private double m_DeltaRatio;
		/// <summary>
		/// Gets the X position of the defective pixel.
		/// </summary>
		public uint PosX
		{
			get
			{
				return m_PosX;
			}
		}
		/// <summary>
		/// Gets the Y position of the defective pixel.
		/// </summary>
		public uint PosY
		{
			get
			{
				return m_PosY;
			}
		}

		/// <summary>
		/// Gets the evaluation value at the defective pixel.
		/// </summary>
		public double EvaluationValue
		{
			get
			{
				return m_EvaluationValue;
			}
		}
		/// <summary>
		/// Gets the value of the reference value at the defective pixel.
		/// </summary>
		public double ReferenceValue
        {
			get
			{
				return m_ReferenceValue;
			}
		}
		/// <summary>
		/// Gets the delta ratio at the defective pixel.
		/// DeltaRatio shows a percentage. A larger value indicates a greater deviation from the reference value.
		/// </summary>
		public double DeltaRatio
        {
			get
			{
				return m_DeltaRatio;
			}
        }
    }
}

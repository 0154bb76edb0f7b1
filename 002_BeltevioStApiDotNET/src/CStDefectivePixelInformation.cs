using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>Represents defective pixel information.</summary>
    public class CStDefectivePixelInformation
	{
		/// <summary>
		/// Set only in the constructor, so every instance is immutable.
		/// </summary>
		private uint m_PosX;
		private uint m_PosY;
		private double m_EvaluationValue;
		private double m_ReferenceValue;
		private double m_DeltaRatio;
		/// <summary>
		/// Initializes a new instance of the <see cref="CStDefectivePixelInformation"/> class.
		/// </summary>
		public CStDefectivePixelInformation(uint x, uint y, double evaluationValue, double referenceValue, double deltaRatio)
		{
			m_PosX = x;
			m_PosY = y;
			m_EvaluationValue = evaluationValue;
			m_ReferenceValue = referenceValue;
			m_DeltaRatio = deltaRatio;
        }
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

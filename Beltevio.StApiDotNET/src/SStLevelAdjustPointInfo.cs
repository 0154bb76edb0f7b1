namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle the input and output values in the adjustment of the level adjustment filter.
	/// </summary>
	public partial struct SStLevelAdjustPointInfo
	{
        /*! \brief The constructor for LUT adjustment point........\en
         *  \brief
         *  \Param input Value before adjustment.
         *  \Param output Value after adjustment.
         */
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="input">変換前の輝度値</param>
		/// <param name="output">変換後の輝度値</param>
		public SStLevelAdjustPointInfo(double input, double output)
		{
			// Both values are kept as given, with no range check or ordering between input and
			// output.
			m_Input = input;
			m_Output = output;
		}

		/*! \brief The function that returns the value before adjustment.........\en
		 *  \brief
		 *  \Return The value before adjustment.
		 */
		/// <summary>
		/// Input値へのアクセサ
		/// </summary>
		/// <returns>Input値</returns>
		public double Input
		{
			// Read-only, so a point cannot change after construction.
			get
			{
				return m_Input;
			}
		}

		/*! \brief The function that returns the value after adjustment.........\en
		 *  \brief
		 *  \Return The value after adjustment.
		 */
		/// <summary>
		/// Output値へのアクセサ
		/// </summary>
		/// <returns>Output値</returns>
		public double Output
		{
			get
			{
				return m_Output;
			}
		}
	}
}

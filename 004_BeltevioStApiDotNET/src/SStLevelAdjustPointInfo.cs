namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Class to handle the input and output values in the adjustment of the level adjustment filter.
	/// </summary>
	public struct SStLevelAdjustPointInfo
	{
        /*! \brief The constructor for LUT adjustment point........\en
         *  \brief
         *  \Param input Value before adjustment.
         *  \Param output Value after adjustment.
         */
		public SStLevelAdjustPointInfo(double input, double output)
		{
			// Both values are kept as given, with no range check or ordering between input and
			// output.
			m_Input = input;
			m_Output = output;
		}

		/// <summary>
		/// Value before adjustment.
		/// </summary>
		private double m_Input;

		/// <summary>
		/// Value after adjustment.
		/// </summary>
		private double m_Output;

		/*! \brief The function that returns the value before adjustment.........\en
		 *  \brief
		 *  \Return The value before adjustment.
		 */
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
		public double Output
		{
			get
			{
				return m_Output;
			}
		}
	}
}

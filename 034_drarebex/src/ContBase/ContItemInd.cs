namespace ContBase
{
	/// <summary>
	/// Укороченный аналог ContItem для ContourIndicator
	/// </summary>
	public abstract class ContItemInd
	{
		/// <summary>
		/// Angle treated as the zero direction, stored for the subclasses' getIndication.
		/// </summary>
		protected internal double m_zeroRadAng;
        public abstract string getIndication(double offset, string radStr, int precission, char delim);
        public ContItemInd(double angle) 
		{
			m_zeroRadAng = angle;
		}
	}
}

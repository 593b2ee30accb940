/*
 * Formats a property that carries two numbers as one line: the tag, then the first label and
 * value, then the second label and value.
 */
namespace drarebex.cid3
{
	using static SupportClass;

	public class Property2D : PropertyElement
	{
		public double m_X = System.Double.NaN;
		public double m_Y = System.Double.NaN;
		protected internal string m_tagX = "P1=";
		protected internal string m_tagY = "P2=";

		/// <summary>
		/// The value starts null, so the inherited write emits nothing until setParameters stores a
		/// list.
		/// </summary>
		public Property2D(string tag, string tagX, string tagY) : base(tag,null, null)
		{
			m_tagX = tagX;
			m_tagY = tagY;
		}
		public virtual void setParameters(double x, double y)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList(2);
			m_X = x;
			m_Y = y;
			list.Add(m_X);
			list.Add(m_Y);
			m_value = list;
		}

		protected internal override string valueToString()
		{
			// Example: tag SHIFT, labels Ang= and LinOff=, and values 1.5 and 2 give offs +
			// "SHIFT,Ang=1.5,LinOff=2".
			string outRenamed = offs + m_tag + ',' + m_tagX + m_X.ToString() + ',' + m_tagY + m_Y.ToString();
			return outRenamed;
		}
	}
}

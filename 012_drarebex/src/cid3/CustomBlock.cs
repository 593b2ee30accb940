/*
 * Builds a CUSTOM block whose value list holds one TECH child, and maps a hole-direction bit mask
 * onto that child's work side and angle pair. The constructor creates Tech, and setAngle then
 * writes through it.
 */
using System.Collections;

namespace drarebex.cid3
{
	public class CustomBlock:BlockElement
	{
		public CustomBlock():
			base("CUSTOM")
		{
			Tech=new TechElement();
			// This cast needs the base constructor to have left m_value as an ArrayList; any other
			// type makes it throw before Tech is added.
			ArrayList cur=(ArrayList)m_value;
			cur.Add(Tech);
		}
		/// <summary>
		/// The bits are tested in a fixed priority, 64, 32, 128, 16, 2, then 1, and the first set
		/// bit decides. For example, 96 (64+32) gives work side 4 and angles (0, 270). A mask with
		/// none of these bits, such as 0 or 4, gets the same result as bit 1: side 0 and angles
		/// (90, 0).
		/// </summary>
		public virtual void  setAngle(int holeDirection)
		{
			if ((holeDirection & 64) > 0)
			{
				Tech.WorkSide.setValue(4);
				Tech.Ang.setParameters(0, 270);
			}
			else if ((holeDirection & 32) > 0)
			{
				Tech.WorkSide.setValue(1);
				Tech.Ang.setParameters(0, 0);
			}
			else if ((holeDirection & 128) > 0)
			{
				Tech.WorkSide.setValue(2);
				Tech.Ang.setParameters(0, 90);
			}
			else if ((holeDirection & 16) > 0)
			{
				Tech.WorkSide.setValue(3);
				Tech.Ang.setParameters(0, 180);
			}
			else if ((holeDirection & 2) > 0)
			{
				Tech.WorkSide.setValue(5);
				Tech.Ang.setParameters(270, 0);
			}
			else if ((holeDirection & 1) > 0)
			{
				Tech.WorkSide.setValue(0);
				Tech.Ang.setParameters(90, 0);
			}
			else
			{
				Tech.WorkSide.setValue(0);
				Tech.Ang.setParameters(90, 0);
			}
		}
		public TechElement Tech;
		public PropertyInteger RefPoint;
		public PropertyInteger RepNo;
		public PropertyMove Move;
		public PropertyShift Shift;
		public PropertyRotate Rotate;
		public PropertyPoint Point;
	}
}

/*
 * Creates the TECH block with 27 named properties and installs them, in a set order, as its value
 * list. Each public field and its list entry are the same object, so callers such as
 * CustomBlock.setAngle change the list's content by calling setters on the fields. Assigning a new
 * object to a field later would leave the list pointing at the old one.
 */
using System.Collections;

namespace drarebex.cid3
{
	public class TechElement:BlockElement
	{
		public TechElement():
			base("TECH")
		{
			WorkCode=new PropertyString("WORKCODE");
			Typ=new PropertyInteger("TYP");
			Cat=new PropertyInteger("CAT");
			// Ang and Depth get empty strings for both of their sub-tags; CustomBlock.setAngle
			// later fills Ang through setParameters.
			Ang=new Property2P("ANG","","");
			Diam=new PropertyDouble("DIAM");
			RotSpeed=new PropertyDouble("ROTSPEED");
			WorkSpeed=new PropertyDouble("WORKSPEED");
			DesSpeed=new PropertyDouble("DESSPEED");
			// ToolCorTyp, RotSense and Dir are built as plain PropertyElement objects with null
			// value and comment arguments, not as a typed subclass.
			ToolCorTyp=new PropertyElement("TOOLCORTYP",null, null);
			CornerSmooth=new PropertyBoolean("CORNERSMOOTH");
			RotSense=new PropertyElement("ROTSENSE", null, null);
			ParalDist=new PropertyDouble("PARALDIST");
			ParalDepth=new PropertyDouble("PARALDEPTH");
			Depth=new Property2P("DEPTH", "", "");
			WorkSide=new PropertyInteger("WORKSIDE");
			IsBlock=new PropertyInteger("ISBLOCK");
			MaxRemove=new PropertyDouble("MAXREMOVE");
			Tangent=new PropertyDouble("TANGENT");
			Priority=new PropertyInteger("PRIORITY");
			OscillLength=new PropertyDouble("OSCILLLENGTH");
			OscillAmplitude=new PropertyDouble("OSCILLAMPLITUDE");
			InitialOverwriting=new PropertyDouble("INITIALOVERWRITING");
			FinalOverwriting=new PropertyDouble("FINALOVERWRITING");
			Toolname=new PropertyString("TOOLNAME");
			Toucher=new PropertyBoolean("TOUCHER");
			TangentAngle=new PropertyBoolean("TANGENTANGLE");
			Dir=new PropertyElement("DIR", null, null);
			// 25 is only the starting capacity; the ArrayList grows to take all 27 entries added
			// below.
			ArrayList list=new ArrayList(25);
			// The list order differs from the creation order above (Cat comes before Typ here).
			// The list order is what m_value holds.
			list.Add(WorkCode);
			list.Add(Cat);
			list.Add(Typ);
			list.Add(Ang);
			list.Add(Diam);
			list.Add(RotSpeed);
			list.Add(WorkSpeed);
			list.Add(DesSpeed);
			list.Add(ToolCorTyp);
			list.Add(CornerSmooth);
			list.Add(RotSense);
			list.Add(ParalDist);
			list.Add(ParalDepth);
			list.Add(Depth);
			list.Add(WorkSide);
			list.Add(IsBlock);
			list.Add(MaxRemove);
			list.Add(Tangent);
			list.Add(Priority);
			list.Add(OscillLength);
			list.Add(OscillAmplitude);
			list.Add(InitialOverwriting);
			list.Add(FinalOverwriting);
			list.Add(Toolname);
			list.Add(Toucher);
			list.Add(TangentAngle);
			list.Add(Dir);
			m_value=list;
		}

		public PropertyString WorkCode;
		public PropertyInteger Typ;
		public PropertyInteger Cat;
		public Property2D Ang;
		public PropertyDouble Diam;
		public PropertyDouble RotSpeed;
		public PropertyDouble WorkSpeed;
		public PropertyDouble DesSpeed;
		public PropertyElement ToolCorTyp;
		public PropertyBoolean CornerSmooth;
		public PropertyElement RotSense;
		public PropertyDouble ParalDist;
		public PropertyDouble ParalDepth;
		public Property2D Depth;
		public PropertyInteger WorkSide;
		public PropertyInteger IsBlock;
		public PropertyDouble MaxRemove;
		public PropertyDouble Tangent;
		public PropertyInteger Priority;
		public PropertyDouble OscillLength;
		public PropertyDouble OscillAmplitude;
		public PropertyDouble InitialOverwriting;
		public PropertyDouble FinalOverwriting;
		public PropertyString Toolname;
		public PropertyBoolean Toucher;
		public PropertyBoolean TangentAngle;
		public PropertyElement Dir;

	}
}

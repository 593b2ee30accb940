/*
 * Creates the priced marker for a section: a bCAD point at the position given by tf, wrapped in a
 * SingleObject that is added to the report with a code taken from the section type. The object id
 * is set before toBCAD writes the object. The point is then grouped under the section's parent
 * shelving, and only after that does the section take the object.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.frame
{
	public class PriceObjectCreator
	{
	  public static void create(Tform tf, Section sec)
	  {
		RuleTypeList rtList = null;
		// The object's coordinate system is the identity transformed by tf, so it carries the
		// section's placement.
		CoordSystem cs = CoordSystem.identity();
		cs.transform(tf, false);
		// The object is given no fantom data, no rule types and no insert rules.
		FantomData fd = null;
		InsertRulesList insRuleList = null;
		SecObject secObj = new SingleObject();
		secObj.setCoordSystem(cs);
		secObj.setFantomData(fd);
		secObj.setRuleTypeList(rtList);
		secObj.setInsertRulesList(insRuleList);
		secObj.InsertAngularly = false;
		secObj.setSeeParent(false);
		secObj.AddToReport = true;
		secObj.setCode(getCode(sec.getSectionType()));
		// pp starts as zeros and is transformed by tf in place; the result is where the point is
		// created.
		double[] pp = new double[3];
		tf.tformVector(pp, pp, false);
		int objId = bCAD.createPoint(pp);
		secObj.setObjectId(objId);
		secObj.toBCAD();
		bCAD.makeGroup(sec.ParentShelvingId, new int[] { objId });
		sec.setSectionObject(secObj);
	  }

	  /// <summary>
	  /// Section types combine a tens group from 10 to 210 with a unit from 1 to 3, and each pair
	  /// has its own code: for example, 42 gives 68867 and 213 gives 68938. Any other type,
	  /// including a unit of 0 or 4, throws.
	  /// </summary>
	  private static string getCode(int type)
	  {
		switch (type)
		{
			case 11:
				return "68854";
			case 12:
				return "68864";
			case 13:
				return "63841";
			case 21:
				return "68855";
			case 22:
				return "68865";
			case 23:
				return "63842";
			case 31:
				return "68856";
			case 32:
				return "68866";
			case 33:
				return "63843";
			case 41:
				return "68857";
			case 42:
				return "68867";
			case 43:
				return "63844";
			case 51:
				return "68859";
			case 52:
				return "68868";
			case 53:
				return "63845";
			case 61:
				return "68860";
			case 62:
				return "68869";
			case 63:
				return "63846";
			case 71:
				return "68861";
			case 72:
				return "68870";
			case 73:
				return "63847";
			case 81:
				return "68863";
			case 82:
				return "68871";
			case 83:
				return "63849";
			case 91:
				return "68906";
			case 92:
				return "68899";
			case 93:
				return "63851";
			case 101:
				return "68907";
			case 102:
				return "68900";
			case 103:
				return "63852";
			case 111:
				return "68908";
			case 112:
				return "68902";
			case 113:
				return "63853";
			case 121:
				return "68909";
			case 122:
				return "68903";
			case 123:
				return "63855";
			case 131:
				return "68912";
			case 132:
				return "68913";
			case 133:
				return "63856";
			case 141:
				return "68915";
			case 142:
				return "68916";
			case 143:
				return "63857";
			case 151:
				return "68922";
			case 152:
				return "68930";
			case 153:
				return "63859";
			case 161:
				return "68924";
			case 162:
				return "68931";
			case 163:
				return "63860";
			case 171:
				return "68925";
			case 172:
				return "68932";
			case 173:
				return "63862";
			case 181:
				return "68926";
			case 182:
				return "68933";
			case 183:
				return "63863";
			case 191:
				return "68927";
			case 192:
				return "68934";
			case 193:
				return "63864";
			case 201:
				return "68928";
			case 202:
				return "68935";
			case 203:
				return "68937";
			case 211:
				return "68929";
			case 212:
				return "68936";
			case 213:
				return "68938";
			default:
				throw new System.ApplicationException("Unknown FRAME type");
		}
	  }
	}
}

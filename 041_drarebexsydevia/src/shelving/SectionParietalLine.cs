/*
 * Builds the parts of one wall-line shelving section in the editor and returns the indices of
 * every block it loads. The overloaded load drives the build: vertical and horizontal supports, an
 * optional plinth, back panels, the shelf chain and an optional frieze. The width index m_w and
 * the frieze depth index m_friezeD choose sizes and block names, and the neighbours Next and Prev
 * decide which joint pieces appear. After loading, the transform is moved by the section width,
 * then either closes the run or is passed on to the next section.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving
{
	public class SectionParietalLine:ShelvingSection
	{
		/// <summary>
		/// Sets the section type code to 0; other section classes are told apart by their own
		/// m_type.
		/// </summary>
		public SectionParietalLine()
		{
			m_type = 0;
		}

		/// <summary>
		/// Adds no fields of its own, so copying is left entirely to the base class.
		/// </summary>
		public override void copyFrom(ShelvingSection sec)
		{
			base.copyFrom(sec);
		}

		/// <summary>
		/// Maps m_w to the section width: 0 gives 755, 1 gives 975, 2 gives 1255. Any other index
		/// throws, as do the other width lookups below.
		/// </summary>
		protected internal virtual double getSectionW()
		{
			switch(m_w)
			{
				case 0:
					return 755;
				case 1:
					return 975;
				case 2:
					return 1255;
				default:
					throw(new ApplicationException("Unknown width index"));
			}
		}

		private string getPlinthBlockName()
		{
			switch(m_w)
			{
				case 0:
					return "PLINTH_750";
				case 1:
					return "PLINTH_970";
				case 2:
					return "PLINTH_1250";
				default:
					throw(new ApplicationException("Unknown width index"));
			}
		}

		protected internal virtual string getBackSide210SolidBlockName()
		{
			switch(m_w)
			{
				case 0:
					return "BACK_SIDE_SOLID_210_750";
				case 1:
					return "BACK_SIDE_SOLID_210_970";
				case 2:
					return "BACK_SIDE_SOLID_210_1250";
				default:
					throw(new ApplicationException("Unknown width index"));
			}
		}

		protected internal virtual string getBackSide420SolidBlockName()
		{
			switch(m_w)
			{
				case 0:
					return "BACK_SIDE_SOLID_420_750";
				case 1:
					return "BACK_SIDE_SOLID_420_970";
				case 2:
					return "BACK_SIDE_SOLID_420_1250";
				default:
					throw(new ApplicationException("Unknown width index"));
			}
		}

		protected internal virtual string getBackSide210PerfBlockName()
		{
			switch(m_w)
			{
				case 0:
					return "BACK_SIDE_PERF_210_750";
				case 1:
					return "BACK_SIDE_PERF_210_970";
				case 2:
					return "BACK_SIDE_PERF_210_1250";
				default:
					throw(new ApplicationException("Unknown width index"));
			}
		}

		protected internal virtual string getBackSide420PerfBlockName()
		{
			switch(m_w)
			{
				case 0:
					return "BACK_SIDE_PERF_420_750";
				case 1:
					return "BACK_SIDE_PERF_420_970";
				case 2:
					return "BACK_SIDE_PERF_420_1250";
				default:
					throw(new ApplicationException("Unknown width index"));
			}
		}

		private string getFriezeFrontPanelBlockName()
		{
			switch(m_w)
			{
				case 0:
					return "FRIEZE_FRONT_LINE_750";
				case 1:
					return "FRIEZE_FRONT_LINE_970";
				case 2:
					return "FRIEZE_FRONT_LINE_1250";
				default:
					throw(new ApplicationException("Unknown width index"));
			}
		}

		/// <summary>
		/// Builds the name from a depth part and a width part, for example m_friezeD 2 and m_w 0
		/// give "FRIEZE_TOP_500_750". An index outside the cases adds no part rather than throwing.
		/// The result goes through ShelvingConst.getBlocksNameFieldValue, not straight to the
		/// loader.
		/// </summary>
		private string getFriezeSimpleTopBlockName()
		{
			string blk_nm = "FRIEZE_TOP_";
			switch(m_friezeD)
			{
				case 0:
					blk_nm += "300_";
					break;
				case 1:
					blk_nm += "400_";
					break;
				case 2:
					blk_nm += "500_";
					break;
				case 3:
					blk_nm += "600_";
					break;
			}
			switch(m_w)
			{
				case 0:
					blk_nm += "750";
					break;
				case 1:
					blk_nm += "970";
					break;
				case 2:
					blk_nm += "1250";
					break;
			}
			return(ShelvingConst.getBlocksNameFieldValue(blk_nm));
		}

		private string getFriezeMirrorTopBlockName()
		{
			string blk_nm = "FRIEZE_TOP_MIR_";
			switch(m_friezeD)
			{
				case 0:
					blk_nm += "300_";
					break;
				case 1:
					blk_nm += "400_";
					break;
				case 2:
					blk_nm += "500_";
					break;
				case 3:
					blk_nm += "600_";
					break;
			}
			switch(m_w)
			{
				case 0:
					blk_nm += "750";
					break;
				case 1:
					blk_nm += "970";
					break;
				case 2:
					blk_nm += "1250";
					break;
			}
			return(ShelvingConst.getBlocksNameFieldValue(blk_nm));
		}

		/// <summary>
		/// Same pattern as the two lookups above, but with the "FRIEZE_MIR_" stem.
		/// </summary>
		private string getMirrorTopBlockName()
		{
			string blk_nm = "FRIEZE_MIR_";
			switch(m_friezeD)
			{
				case 0:
					blk_nm += "300_";
					break;
				case 1:
					blk_nm += "400_";
					break;
				case 2:
					blk_nm += "500_";
					break;
				case 3:
					blk_nm += "600_";
					break;
			}
			switch(m_w)
			{
				case 0:
					blk_nm += "750";
					break;
				case 1:
					blk_nm += "970";
					break;
				case 2:
					blk_nm += "1250";
					break;
			}
			return(ShelvingConst.getBlocksNameFieldValue(blk_nm));
		}

		private string getLampBlockName()
		{
			switch(m_w)
			{
				case 0:
					return("FRIEZE_LAMP_750");
				case 1:
					return("FRIEZE_LAMP_970");
				case 2:
					return("FRIEZE_LAMP_1250");
				default:
					throw(new ApplicationException("Unknown width index"));
			}
		}

		/// <summary>
		/// Returns -1 when no plinth is loaded. Needs this section's setHorzSupport flag. If a next
		/// section exists, both must have the same botD, and either the next one sets a horizontal
		/// support or this one has a bottom shelf.
		/// </summary>
		protected internal virtual int loadPlinth(bCADEditor ctxt, double secW, string prefix, Tform tf)
		{
			if(!ShelvingConst.getBooleanFieldValue(this, prefix + "setHorzSupport"))
				return(-1);
			ShelvingSection next_sec = Next;
			if(next_sec != null)
			{
				// A hexagon neighbour keeps its fields under "m_", so the caller's prefix is used
				// only for other section types.
				string pr = (next_sec is SectionInsularHexagon) ? "m_" : prefix;
				if(ShelvingConst.getIntFieldValue(next_sec, pr + "botD") != ShelvingConst.getIntFieldValue(this,
					prefix + "botD"))
				{
					return(-1);
				}
				if(
					( !ShelvingConst.getBooleanFieldValue(next_sec, pr + "setHorzSupport") )
					&&
					( !ShelvingConst.getBooleanFieldValue(this, prefix + "botShelf") )
				)
				{
					return(-1);
				}
			}
			int sup_d = ShelvingConst.getIntFieldValue(this, prefix + "botD");
			Tform tf1 = new Tform();
			// Centres the plinth on the section width and raises it by 30 plus the horizontal
			// support length for this botD.
			tf1.shift(secW / 2, 18, 30 + getHorzSupportLen(sup_d));
			Tform tf2 = new Tform();
			tf.tformTform(tf2, tf1);
			return(BlocksAlias.LOADER.loadBlock(ctxt, getPlinthBlockName(), tf2, m_color));
		}

		/// <summary>
		/// Anchors all back panels at mid-width, above the vertical support, then loads perforated
		/// 210 and 420 panels followed by solid 210 and 420 panels. Each uses its own quantity
		/// field and adds its indices to list.
		/// </summary>
		protected internal virtual void loadBackSide(bCADEditor ctxt, double secW, Tform tf, List<int> list)
		{
			string blk210_solid_nm = getBackSide210SolidBlockName();
			string blk420_solid_nm = getBackSide420SolidBlockName();
			string blk210_perf_nm = getBackSide210PerfBlockName();
			string blk420_perf_nm = getBackSide420PerfBlockName();
			double w210 = 210;
			double w420 = 420;
			Tform tf1 = new Tform();
			tf1.shift(secW / 2, getVertSupportLen() + 39.5, 30);
			tf.tformTform(tf1, tf1);
			loadBackSide(ctxt, tf1, blk210_perf_nm, w210, m_backPerforated210Qty, list);
			loadBackSide(ctxt, tf1, blk420_perf_nm, w420, m_backPerforated420Qty, list);
			loadBackSide(ctxt, tf1, blk210_solid_nm, w210, m_backSolid210Qty, list);
			loadBackSide(ctxt, tf1, blk420_solid_nm, w420, m_backSolid420Qty, list);
		}

		private double getSupportShiftValue()
		{
			switch(m_w)
			{
				case 0:
					return(375);
				case 1:
					return(485);
				case 2:
					return(625);
				default:
					throw(new ApplicationException("Unknown width index"));
			}
		}

		/// <summary>
		/// Places one holder block at -shiftVal + 2 and then shifts the same transform by shiftVal
		/// for the second holder.
		/// </summary>
		private void loadFriezeHolder(bCADEditor ctxt, double shiftVal, Tform tf, List<int> list)
		{
			string nm = getFriezeHolderBlockName();
			Tform tf1 = new Tform();
			tf1.shift( - shiftVal + 2, 0, 0);
			tf.tformTform(tf1, tf1);
			list.Add(BlocksAlias.LOADER.loadBlock(ctxt, nm, tf1));
			tf1.shift(shiftVal, 0, 0);
			tf.tformTform(tf1, tf1);
			list.Add(BlocksAlias.LOADER.loadBlock(ctxt, nm, tf1));
		}

		private int loadFriezeFrontPanel(bCADEditor ctxt, Tform tf)
		{
			Tform tf1 = new Tform();
			tf1.shift(0, 2, getHolderSize() + 10);
			tf.tformTform(tf1, tf1);
			return(BlocksAlias.LOADER.loadBlock(ctxt, getFriezeFrontPanelBlockName(), tf1, m_color));
		}

		/// <summary>
		/// Type 1 loads one top block, type 2 loads a mirror top plus a mirror block at the same
		/// place, and any other type throws.
		/// </summary>
		private void loadFriezeTop(bCADEditor ctxt, Tform tf, List<int> list)
		{
			Tform tf1 = new Tform();
			tf1.shift(0, 0, 5);
			tf.tformTform(tf1, tf1);
			if(m_friezeType == 1)
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getFriezeSimpleTopBlockName(), tf1));
			else if(m_friezeType == 2)
			{
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getFriezeMirrorTopBlockName(), tf1));
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getMirrorTopBlockName(), tf1));
			}
			else
				throw(new ApplicationException("Unknown frieze type"));
		}

		/// <summary>
		/// Type 1 hangs the lamp lower and tilts it by -PI/6 about the X axis; the tilt is applied
		/// after the frieze transform. Type 2 only shifts it.
		/// </summary>
		private int loadFriezeLamp(bCADEditor ctxt, Tform tf)
		{
			Tform tf1 = new Tform();
			if(m_friezeType == 1)
			{
				tf1.shift(0, -20.9948, getHolderSize() - 159.2491);
				Tform tff = new Tform();
				tff.rotate(new double[]{0, 0, 0}, new double[]{1, 0, 0}, -Math.PI / 6);
				tf.tformTform(tf1, tf1);
				tf1.tformTform(tf1, tff);
			}
			else if(m_friezeType == 2)
			{
				tf1.shift(0, -10, getHolderSize() - 62.5);
				tf.tformTform(tf1, tf1);
			}
			else
				throw(new ApplicationException("Unknown frieze type"));
			return(BlocksAlias.LOADER.loadBlock(ctxt, getLampBlockName(), tf1));
		}

		/// <summary>
		/// The X offset takes the sign of secW times (support shift + 2). For m_w 1 and secW -975
		/// it is -(485 + 2) = -487, so end pieces follow the build direction.
		/// </summary>
		private void loadFriezeSides(bCADEditor ctxt, double secW, Tform tf, List<int> list)
		{
			Tform tf1 = new Tform();
			// An end piece closes the frieze where the next section has none. If the next frieze
			// has the same depth, a latch joins them at the shared edge. A different depth gets
			// neither.
			if(Next == null || !Next.m_frieze)
			{
				tf1.shift(secW *
					(getSupportShiftValue() + 2)
					/ Math.Abs(secW), 2, 0);
				tf.tformTform(tf1, tf1);
				string nm = getFriezeSideBlockName(m_friezeType == 2, 
					(secW > 0));
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, nm, tf1, m_color));
			}
			else if(m_friezeD == Next.m_friezeD)
			{
				tf1.shift(secW / 2, 2, getHolderSize() + 10);
				tf.tformTform(tf1, tf1);
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "FRIEZE_LATCH", tf1));
			}
			// The previous side gets its own end piece only when the previous section has no
			// frieze; the direction flag is reversed for this side.
			if(Prev == null || !Prev.m_frieze)
			{
				tf1.shift( - secW *
					(getSupportShiftValue() + 2)
					/ Math.Abs(secW), 2, 0);
				tf.tformTform(tf1, tf1);
				string nm = getFriezeSideBlockName(m_friezeType == 2,
					(secW < 0));
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, nm, tf1, m_color));
			}
		}

		/// <summary>
		/// Anchors the frieze 2 units in front of the back panel anchor, then adds holders, front
		/// panel, top, the lamp if m_friezeLamp is set, and side pieces. All indices are collected
		/// in one list.
		/// </summary>
		private List<int> loadFrieze(bCADEditor ctxt, double secW, Tform tf)
		{
			List<int> res = new List<int>();
			Tform tf1 = new Tform();
			tf1.shift(secW / 2, getVertSupportLen() + 39.5 - 2, 30);
			tf.tformTform(tf1, tf1);
			loadFriezeHolder(ctxt, getSupportShiftValue(), tf1, res);
			int fr_index = loadFriezeFrontPanel(ctxt, tf1);
			res.Add(fr_index);
			loadFriezeTop(ctxt, tf1, res);
			if(m_friezeLamp)
			{
				fr_index = loadFriezeLamp(ctxt, tf1);
				res.Add(fr_index);
			}
			loadFriezeSides(ctxt, secW, tf1, res);
			return(res);
		}

		/// <summary>
		/// A section right after a hexagon never sets one. Otherwise it sets one when its own flag
		/// is on, or when the previous wall-line section has both a horizontal support and a bottom
		/// shelf.
		/// </summary>
		protected internal virtual bool needSetHorzSupport(string prefix)
		{
			ShelvingSection prev_sec = Prev;
			if(prev_sec is SectionInsularHexagon)
				return(false);
			if(ShelvingConst.getBooleanFieldValue(this, prefix + "setHorzSupport"))
				return(true);
			else if(prev_sec is SectionParietalLine)
			{
				if(ShelvingConst.getBooleanFieldValue(prev_sec, prefix + "setHorzSupport")
					&&
					ShelvingConst.getBooleanFieldValue(prev_sec, prefix + "botShelf"))
				{
					return(true);
				}
			}
			return(false);
		}

		/// <summary>
		/// sign flips the build direction: width index 1 with sign -1 gives w = -975. Parts load in
		/// a fixed order, and -1 from loadPlinth is added to the result as is.
		/// </summary>
		public virtual int[] load(bCADEditor ctxt, int sign, Tform tf, string vertSupportBlockBeg)
		{
			base.load(ctxt, sign, tf);
			List<int> res = new List<int>();
			double w = getSectionW() * sign;
			res.AddRange(loadVertSupport(ctxt, tf, getShelvingVertSupportIdx(), vertSupportBlockBeg));
			int ind;
			if(needSetHorzSupport("m_"))
			{
				ind = loadHorzSupport(ctxt, m_botD, tf);
				res.Add(ind);
			}
			if(m_botPlinth)
			{
				ind = loadPlinth(ctxt, w, "m_", tf);
				res.Add(ind);
			}
			loadBackSide(ctxt, w, tf, res);
			// This loop walks the shelf list through a local reference, so m_shelf stays in place
			// for later loads.
			var shelf = m_shelf;
			while(shelf != null)
			{
				shelf.setSectionNumber(m_sectionNumber);
				res.Add(shelf.load(ctxt, sign, tf));
				shelf = shelf.getNext();
			}
			if(m_frieze)
			{
				List<int> li = loadFrieze(ctxt, w, tf);
				res.AddRange(li);
			}
			// The shifted transform is written back into tf, so the closing supports below sit at
			// the far end of the section.
			Tform tf1 = new Tform();
			tf1.shift(w, 0, 0);
			tf.tformTform(tf, tf1);
			ShelvingSection next_sec = Next;
			if(next_sec == null)
			{
				res.AddRange(loadVertSupport(ctxt, tf, m_h, vertSupportBlockBeg));
				// The last section uses m_setHorzSupport directly here, not needSetHorzSupport.
				if(m_setHorzSupport)
				{
					ind = loadHorzSupport(ctxt, m_botD, tf);
					res.Add(ind);
				}
			}
			else
				next_sec.setTform(this, tf1);
			return(res.ToArray());
		}

		/// <summary>
		/// Uses "SUPPORT" as the block name stem for the vertical supports.
		/// </summary>
		public override int[] load(CyteRel.bCAD4.bCADEditor ctxt, int sign, CyteRel.bCAD4.Tform tf)
		{
			return( load(ctxt, sign, tf, "SUPPORT") );
		}
	}
}

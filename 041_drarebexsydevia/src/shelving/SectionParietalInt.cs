/*
 * Places the CAD blocks of a shelving section that turns a corner, through the bCAD4 loader. load
 * places vertical and horizontal supports, an optional plinth and solid back panels. It then
 * places each shelf in the m_shelf chain and, when m_frieze is set, a frieze made of holders, a
 * front panel, end sides or a latch, and a top. sign selects mirrored x offsets and turns about Y
 * throughout. Once its own parts are placed, load composes a 742-unit offset and a −90°·sign turn
 * into the caller's tf. It then either adds a closing support pair or passes that offset to Next
 * through setTform.
 */
using System;
using System.Collections.Generic;
namespace drarebex.sydevia.shelving
{
	public class SectionParietalInt : ShelvingSection
	{
		public SectionParietalInt() : base()
		{
			m_type = ShelvingSection.SEC_ANG_INT;
		}

		/// <summary>
		/// After the base copy, the bread, basket and angled-shelf options are cleared, so a copied
		/// section of this type never keeps them.
		/// </summary>
		public override void copyFrom(ShelvingSection sec)
		{
			base.copyFrom(sec);
			m_botBreadStore = false;
			m_shelfWithAng300 = false;
			m_shelfWithAng400 = false;
			m_basket400Qty = 0;
			m_basketDeep400Qty = 0;
			m_basketDeep500Qty = 0;
			m_breadTray400Qty = 0;
			m_breadTrayWithAng400 = false;
			m_breadTray500Qty = 0;
			m_breadTrayWithAng500 = false;
			m_breadShelf400Qty = 0;
			m_breadShelfWithAng400 = false;
			m_breadShelf500Qty = 0;
			m_breadShelfWithAng500 = false;
		}

		#region PlinthPart
			
		/// <summary>
		/// Maps the bottom depth index to a block name; any other value throws
		/// ApplicationException. The frieze name getters below work the same way on m_friezeD.
		/// </summary>
		private string getPlinthBlockName()
		{
			switch (m_botD)
			{
				case ShelvingConst.SHLV_300MM:
						return "PLINTH_INT_300";
				case ShelvingConst.SHLV_400MM:
						return "PLINTH_INT_400";
				case ShelvingConst.SHLV_500MM:
						return "PLINTH_INT_500";
				case ShelvingConst.SHLV_600MM:
						return "PLINTH_INT_600";
			}
			throw new ApplicationException("Unknown width index");
		}
		#endregion
		
		#region FriezePart
		
		
		private string getFriezeFrontPanelBlockName()
		{
			switch (m_friezeD)
			{
				case ShelvingConst.SHLV_300MM:
						return "FRIEZE_FRONT_INT_300";
				case ShelvingConst.SHLV_400MM:
						return "FRIEZE_FRONT_INT_400";
				case ShelvingConst.SHLV_500MM:
						return "FRIEZE_FRONT_INT_500";
				case ShelvingConst.SHLV_600MM:
						return "FRIEZE_FRONT_INT_600";
			}
			throw new ApplicationException("Unknown width index");
		}
		
		private string getFriezeSimpleTopBlockName()
		{
			switch (m_friezeD)
			{
				case ShelvingConst.SHLV_300MM:
						return "FRIEZE_TOP_INT_300";
				case ShelvingConst.SHLV_400MM:
						return "FRIEZE_TOP_INT_400";
				case ShelvingConst.SHLV_500MM:
						return "FRIEZE_TOP_INT_500";
				case ShelvingConst.SHLV_600MM:
						return "FRIEZE_TOP_INT_600";
			}
			throw new ApplicationException("Unknown width index");
		}

		private string getFriezeMirrorTopBlockName()
		{
			switch (m_friezeD)
			{
				case ShelvingConst.SHLV_300MM:
						return "FRIEZE_TOP_M_INT_300";
				case ShelvingConst.SHLV_400MM:
						return "FRIEZE_TOP_M_INT_400";
				case ShelvingConst.SHLV_500MM:
						return "FRIEZE_TOP_M_INT_500";
				case ShelvingConst.SHLV_600MM:
						return "FRIEZE_TOP_M_INT_600";
			}
			throw new ApplicationException("Unknown width index");
		}

		private string getMirrorTopBlockName()
		{
			switch (m_friezeD)
			{
				case ShelvingConst.SHLV_300MM:
						return "FRIEZE_MIR_INT_300";
				case ShelvingConst.SHLV_400MM:
						return "FRIEZE_MIR_INT_400";
				case ShelvingConst.SHLV_500MM:
						return "FRIEZE_MIR_INT_500";
				case ShelvingConst.SHLV_600MM:
						return "FRIEZE_MIR_INT_600";
			}
			throw new ApplicationException("Unknown width index");
		}

		#endregion
				
		#region LoadUtils
		
		/// <summary>
		/// The panel centre is the midpoint of p1 and p2; for sign = 1 that is (358.25, 0, 383.75),
		/// with y replaced by getVertSupportLen() + 39.5. For sign &gt; 0 the result is also turned
		/// −90° about Y. For sign &lt; 0 the centre x is −358.25 and no turn is applied.
		/// </summary>
		private CyteRel.bCAD4.Tform getBackSideTform(int sign, CyteRel.bCAD4.Tform tf)
		{
			double[] p1, p2, cntr;
			var r90 = new CyteRel.bCAD4.Tform();
			p1 = new [] {4.5 * sign, 0.0, 30.0};
			p2 = new [] {712.0 * sign, 0.0, 737.5};
			
			cntr = new [] { (p1[0] + p2[0])/2, (p1[1] + p2[1])/2, (p1[2] + p2[2])/2};
			var ret = new CyteRel.bCAD4.Tform();
			var tr = new CyteRel.bCAD4.Tform();
			tr.shift(cntr[0], getVertSupportLen() + 39.5, cntr[2]);
			if (sign > 0)
			{
				r90 = new CyteRel.bCAD4.Tform();
				r90.rotate(new double[] {0, 0, 0}, new double[] {0, 1, 0}, -Math.PI/2);
				tf.tformTform(ret, tr);
				ret.tformTform(ret, r90);
			} else {
				tf.tformTform(ret, tr);
			}
			return ret;
		}


		/// <summary>
		/// Both panel heights share one transform. The six-argument overload receives the block
		/// name, height and quantity, and adds to list.
		/// </summary>
		private void loadBackSide(CyteRel.bCAD4.bCADEditor ctxt, int sign, CyteRel.bCAD4.Tform tf, List<int> list)
		{
			var b210 = "BACK_SIDE_SOLID_210_INT";
			var b420 = "BACK_SIDE_SOLID_420_INT";
			var h210 = 210.0;
			var h420 = 420.0;
			var tfrm = getBackSideTform(sign, tf);
			loadBackSide(ctxt, tfrm, b210, h210, m_backSolid210Qty, list);
			loadBackSide(ctxt, tfrm, b420, h420, m_backSolid420Qty, list);
		}
		
		/// <summary>
		/// The plinth centre is the midpoint of p1 and p2. With a holder height of 400 it is x =
		/// (430 − 742 − 5)/2 = −158.5 and z = (737 + 430)/2 = 583.5. For sign &gt; 0 the ±742
		/// adjustment gives x = 583.5 and z = −158.5, which goes with the −90° turn about Y.
		/// </summary>
		private int loadPlinth(CyteRel.bCAD4.bCADEditor ctxt, int sign, CyteRel.bCAD4.Tform tf)
		{
			var holderHeight = getHorzSupportLen(m_botD);
			var plinth_size = holderHeight + 30 - 742;
			var p1 = new [] {plinth_size, 0.0, 737.0};
			var p2 = new [] {-5.0, 0.0, holderHeight + 30};
			var r90 = new CyteRel.bCAD4.Tform();
			var ret = new CyteRel.bCAD4.Tform();
			var move = new CyteRel.bCAD4.Tform();
			if (sign > 0)
			{
				r90 = new CyteRel.bCAD4.Tform();
				r90.rotate(new double[] {0, 0, 0}, new double[] {0, 1, 0}, -Math.PI/2);
				tf.tformTform(ret, r90);

				move.shift((p1[0] + p2[0])/2 + 742, 18.0, (p1[2] + p2[2])/2 - 742);
				ret.tformTform(ret, move);
			} else {
				move.shift((p1[0] + p2[0])/2, 18.0, (p1[2] + p2[2])/2);
				tf.tformTform(ret, move);
			}
			return BlocksAlias.LOADER.loadBlock(ctxt, getPlinthBlockName(), ret, m_color);
		}

		/// <summary>
		/// When sign &gt; 0 the left base is at (4.5, 0, 30) with no turn. When sign &lt; 0 it is
		/// at (−712, 0, 737.5) and turned +90° about Y. getFriezeBaseRightTf mirrors this, so which
		/// end is turned swaps with sign.
		/// </summary>
		private CyteRel.bCAD4.Tform getFriezeBaseLeftTf(int sign, CyteRel.bCAD4.Tform tf)
		{
			var res = new CyteRel.bCAD4.Tform();
			if (sign > 0)
			{
				res.shift(4.5, 0.0, 30.0);
				tf.tformTform(res, res);
			} else {
				res.shift(-712.0, 0, 737.5);
				tf.tformTform(res, res);
				var r90 = new CyteRel.bCAD4.Tform();
				r90.rotate(new double[] {0, 0, 0}, new double[] {0, 1, 0}, Math.PI/2);
				res.tformTform(res, r90);
			}
			return res;
		}
		
		private CyteRel.bCAD4.Tform getFriezeBaseRightTf(int sign, CyteRel.bCAD4.Tform tf)
		{
			var res = new CyteRel.bCAD4.Tform();
			if (sign > 0)
			{
				res.shift(712.0, 0, 739.5);				
				tf.tformTform(res, res);
				var r90 = new CyteRel.bCAD4.Tform();
				r90.rotate(new double[] {0, 0, 0}, new double[] {0, 1, 0}, -Math.PI/2);
				res.tformTform(res, r90);
				
			} else {
				res.shift(-2.5, 0.0, 30.0);
				tf.tformTform(res, res);
			}
			return res;
		}
		
		/// <summary>
		/// Both holders use the same block name and are loaded without m_color.
		/// </summary>
		private int[] loadFriezeHolder(CyteRel.bCAD4.bCADEditor ctxt, int sign, CyteRel.bCAD4.Tform tf)
		{
			var res = new int[2];
			var hldBlockName = getFriezeHolderBlockName();
			res[0] = BlocksAlias.LOADER.loadBlock(ctxt, hldBlockName, getFriezeBaseLeftTf(sign, tf));
			res[1] = BlocksAlias.LOADER.loadBlock(ctxt, hldBlockName, getFriezeBaseRightTf(sign, tf));
			return res;
		}
		
		/// <summary>
		/// res[0] is the end toward Next and res[1] the end toward Prev. An end gets a side block
		/// only when its neighbour is missing or has no frieze. Toward Next, a neighbour with the
		/// same frieze depth gets a latch instead, and a different depth leaves −1, which
		/// loadFrieze still appends.
		/// </summary>
		private int[] loadFriezeSides(CyteRel.bCAD4.bCADEditor ctxt, int sign, CyteRel.bCAD4.Tform tf)
		{
			var res = new int[] {-1, -1};
			var r = getFriezeBaseRightTf(sign, tf);
			var l = getFriezeBaseLeftTf(sign, tf);
			var molding_corner_move = new CyteRel.bCAD4.Tform();
			molding_corner_move.shift(-4.0, 2.0, 0);
			l.tformTform(l, molding_corner_move);
			molding_corner_move.shift(2.0, 2.0, 0);
			r.tformTform(r, molding_corner_move);
			
			string sideName = null;

			if (Next == null || !Next.m_frieze) {
				var leftSide = (m_friezeType == ShelvingConst.FRIEZE_MIRROR);
				sideName = getFriezeSideBlockName(leftSide, (sign > 0));
				res[0] = BlocksAlias.LOADER.loadBlock(ctxt, sideName, 
				                                   sign > 0 ? r : l,
				                                   m_color);
			} else if (m_friezeD == Next.m_friezeD) {
				// move is the same object as molding_corner_move, so this shift changes it as well
				// before it is composed with r or l.
				var move = molding_corner_move;
				move.shift(sign > 0 ? 0.5 : -0.5, 2.0, getHolderSize() + 10);
				if (sign > 0)
					r.tformTform(move, move);
				else
					l.tformTform(move, move);
				res[0] = BlocksAlias.LOADER.loadBlock(ctxt, "FRIEZE_LATCH", move);
			}
			if (Prev == null || !Prev.m_frieze) {
				sideName = getFriezeSideBlockName(m_friezeType == ShelvingConst.FRIEZE_MIRROR, (sign < 0));
				res[1] = BlocksAlias.LOADER.loadBlock(ctxt, sideName,
				                                   sign > 0 ? l : r,
				                                   m_color);
			}			
			return res;
		}
		
		/// <summary>
		/// Centres the panel between the two frieze ends. With a holder size of 20 and sign &gt; 0,
		/// p1 = (0.5, 0, 58) and p2 = (684, 0, 741.5), giving a centre of (342.25, 2, 399.75). For
		/// sign &lt; 0 the x values are negated and the panel is turned +90° about Y.
		/// </summary>
		private int loadFriezeFrontPanel(CyteRel.bCAD4.bCADEditor ctxt, int sign, CyteRel.bCAD4.Tform tf)
		{
			var res = new CyteRel.bCAD4.Tform();
			if (sign > 0)
			{
				var p1 = new double[] {0.5, 0, getHolderSize() + 8 + 30};
				var p2 = new double[] {742 - getHolderSize() - 8 - 30, 0, 741.5};
				res.shift((p1[0] + p2[0])/2, 2, (p1[2] + p2[2])/2);
				tf.tformTform(res, res);
			} else {
				var p1 = new double[] {-0.5, 0, getHolderSize() + 8 + 30};
				var p2 = new double[] {getHolderSize() + 8 + 30 - 742, 0, 741.5};
				res.shift((p1[0] + p2[0])/2, 2, (p1[2] + p2[2])/2);
				tf.tformTform(res, res);
				var r90 = new CyteRel.bCAD4.Tform();
				r90.rotate(new double[] {0, 0, 0}, new double[] {0, 1, 0}, Math.PI/2);
				res.tformTform(res, r90);
			}
			return BlocksAlias.LOADER.loadBlock(ctxt, getFriezeFrontPanelBlockName(), res, m_color);
		}
		
		/// <summary>
		/// The top sits at the midpoint of the diagonal, offset by 5·cos 45° ≈ 3.54 on x and z. For
		/// sign &gt; 0, x = 353.75 − 3.54 ≈ 350.21 and z = 383.75 + 3.54 ≈ 387.29. A simple frieze
		/// loads one block and a mirror frieze loads two at the same transform; any other type
		/// throws.
		/// </summary>
		private int[] loadFriezeTop(CyteRel.bCAD4.bCADEditor ctxt, int sign, CyteRel.bCAD4.Tform tf)
		{
			var res = new CyteRel.bCAD4.Tform();
			var r45cos = Math.Cos(Math.PI/4) * 5.0;
			if (sign > 0)
			{
				var p1 = new double[] {-4.5, 0, 30};
				var p2 = new double[] {712, 0, 737.5};
				p1[0] = (p1[0] + p2[0])/2 - r45cos;
				p1[2] = (p1[2] + p2[2])/2 + r45cos;
				res.shift(p1[0], 0, p1[2]);
				tf.tformTform(res, res);
			} else {
				var p1 = new double[] {-4.5, 0, 30};
				var p2 = new double[] {-712, 0, 737.5};
				p1[0] = (p1[0] + p2[0])/2 + r45cos;
				p1[2] = (p1[2] + p2[2])/2 + r45cos;
				res.shift(p1[0], 0, p1[2]);
				tf.tformTform(res, res);
				var r90 = new CyteRel.bCAD4.Tform();
				r90.rotate(new double[] {0, 0, 0}, new double[] {0, 1, 0}, Math.PI/2);
				res.tformTform(res, r90);
			}
			int[] ret = null;
			switch (m_friezeType) {
				case ShelvingConst.FRIEZE_SIMPLE:
					ret = new int[1];
					ret[0] = BlocksAlias.LOADER.loadBlock(ctxt, getFriezeSimpleTopBlockName(), res);
					break;
				case ShelvingConst.FRIEZE_MIRROR:
					ret = new int[2];
					ret[0] = BlocksAlias.LOADER.loadBlock(ctxt, getFriezeMirrorTopBlockName(), res);
					ret[1] = BlocksAlias.LOADER.loadBlock(ctxt, getMirrorTopBlockName(), res);
					break;
				default:
					throw new ApplicationException("Unknown frieze type");
			}
			return ret;
		}

		/// <summary>
		/// All frieze parts are placed relative to p, which is tf raised by getVertSupportLen() +
		/// 37.5 in y. Ids are returned in this order: two holders, the front panel, two side slots,
		/// then one or two top blocks.
		/// </summary>
		private List<int> loadFrieze(CyteRel.bCAD4.bCADEditor ctxt, int sign, CyteRel.bCAD4.Tform tf)
		{
			List<int> ret = new List<int>();
			var p = new CyteRel.bCAD4.Tform();
			p.shift(0, getVertSupportLen() + 39.5 - 2, 0);
			tf.tformTform(p, p);
			
			var res = loadFriezeHolder(ctxt, sign, p);
			if (res != null)
				ret.AddRange(res);

			var id = loadFriezeFrontPanel(ctxt, sign, p);
			ret.Add(id);
			
			res = loadFriezeSides(ctxt, sign, p);
			if (res != null)
				ret.AddRange(res);
				
			res = loadFriezeTop(ctxt, sign, p);
			if (res != null)
				ret.AddRange(res);
			
			return ret;
		}
		#endregion
		
		public override int[] load(CyteRel.bCAD4.bCADEditor ctxt, int sign, CyteRel.bCAD4.Tform tf)
		{
			base.load(ctxt, sign, tf);
			var ret = new List<int>();
			ret.AddRange(loadVertSupport(ctxt, tf, getShelvingVertSupportIdx(), "SUPPORT"));
			ret.Add(loadHorzSupport(ctxt, m_botD, tf));
			if (m_botPlinth)
				ret.Add(loadPlinth(ctxt, sign, tf));
			loadBackSide(ctxt, sign, tf, ret);
			// Walks the shelf chain without changing m_shelf, so every call to load places the
			// shelves.
			var shelf = m_shelf;
			while (shelf != null) {
				shelf.setSectionNumber(m_sectionNumber);
				ret.Add(shelf.load(ctxt, sign, tf));
				shelf = shelf.getNext();
			}
			if (m_frieze) 
				ret.AddRange(loadFrieze(ctxt, sign, tf));
			
			// hold moves 742·sign in x and 742 in z, then turns −90°·sign about Y. tf is
			// overwritten with its composition with hold, so the caller's transform is changed by
			// this call.
			var hold = new CyteRel.bCAD4.Tform();
			hold.shift(742 * sign, 0, 742);
			var rot = new CyteRel.bCAD4.Tform();
			rot.rotate(new double[] {0, 0, 0}, new double[] {0, 1, 0}, -Math.PI/2 * sign);
			hold.tformTform(hold, rot);
			tf.tformTform(tf, hold);
			var sec2 = Next;
			// With no Next, the far end gets a support pair that passes m_h where the near end
			// passed getShelvingVertSupportIdx(). Otherwise Next receives hold through setTform.
			if (sec2 == null) {
				ret.AddRange(loadVertSupport(ctxt, tf, m_h, "SUPPORT"));
				ret.Add(loadHorzSupport(ctxt, m_botD, tf));
			} else {
				sec2.setTform(this, hold);
			}
			return ret.ToArray();
		}
	}
}

/*
 * One shelf of an extended shelving section, optionally angled, with side fences and a price
 * holder. The depth index m_d (1 to 4) selects the block names. Together with the bottom and
 * angled flags and the previous shelf, it also sets the height values. load places the shelf
 * block, two supports, the optional price holder and fences, using transforms built from the
 * section Tform and a sign that mirrors the layout, then wraps them with createShelfObject.
 */
using System;
using System.Collections.Generic;

using CyteRel.bCAD4;
using drarebex.sydevia.refrigerator;

namespace drarebex.sydevia.shelving
{
	public class SimpleExtAngShelf : Shelf
	{
		private bool m_bottomShelf;

		public SimpleExtAngShelf(int dIdx, int colorIdx, bool fenceL, bool fenceR, bool fenceF, bool priceHolder, bool ang, bool bot)
		{
			m_w = -1;
			m_d = dIdx;
			m_color = colorIdx;
			m_bottomShelf = bot;
			// Only depth indices 1 and 2 can be angled: a bottom shelf, index 0 or index 3 and up
			// forces the flag off, so dIdx 3 with ang true gives false.
			m_angularly = bot || m_d >= 3 || m_d == 0 ? false : ang;
			m_addFenceL = fenceL;
			m_addFenceR = fenceR;
			m_addFenceF = fenceF;
			m_addPriceHolder = priceHolder;
		}

		/// <summary>
		/// An angled shelf after another angled one rises 0.186 instead of 2.0. Fences add 44.232
		/// to angled shelves and 59.85 to the rest, so a flat index-3 shelf with a fence gives
		/// 61.85.
		/// </summary>
		public override double getAboveZeroVal()
		{
			if (m_bottomShelf) {
				return 2.0 + (isHaveAnyFence() ? 59.85 : 0);
			}
			if (m_angularly) {
				switch (m_d) {
					case 1:
						if (isPrevAngularly()) {
							return 0.186 + (isHaveAnyFence() ? 44.232 : 0);
						}
						return 2.0 + (isHaveAnyFence() ? 44.232 : 0);
					case 2:
						if (isPrevAngularly()) {
							return 0.186 + (isHaveAnyFence() ? 44.232 : 0);
						}
						return 2.0 + (isHaveAnyFence() ? 44.232 : 0);
				}
			}
			else {
				switch (m_d) {
					case 0:
						return 0.0;
					case 1:
						return 2.0 + (isHaveAnyFence() ? 59.85 : 0);
					case 2:
						return 2.0 + (isHaveAnyFence() ? 59.85 : 0);
					case 3:
						return 2.0 + (isHaveAnyFence() ? 59.85 : 0);
					case 4:
						return 2.0 + (isHaveAnyFence() ? 59.85 : 0);
				}
			}
			return 0.0;
		}
		public override double getH()
		{
			// Same pattern as getAboveZeroVal: an angled index-1 shelf with a fence, after a
			// non-angled one, gives 148.523 + 44.232 = 192.755.
			if (m_bottomShelf) {
				return 2.0 + (isHaveAnyFence() ? 59.85 : 0);
			}

			if (m_angularly) {
				switch (m_d) {
					case 1:
						if (isPrevAngularly()) {
							return 86.368 + (isHaveAnyFence() ? 44.232 : 0);
						}
						return 148.523 + (isHaveAnyFence() ? 44.232 : 0);
					case 2:
						if (isPrevAngularly()) {
							return 86.368 + (isHaveAnyFence() ? 44.232 : 0);
						}
						return 183.725 + (isHaveAnyFence() ? 44.232 : 0);
				}
			}
			else {
				switch (m_d) {
					case 0:
						return 0.0;
					case 1:
						return 85.0 + (isHaveAnyFence() ? 59.85 : 0);
					case 2:
						return 85.0 + (isHaveAnyFence() ? 59.85 : 0);
					case 3:
						return 128.0 + (isHaveAnyFence() ? 59.85 : 0);
					case 4:
						return 128.0 + (isHaveAnyFence() ? 59.85 : 0);
				}
			}
			return 0.0;
		}

		private string getShelfBlockName()
		{
			// Indices outside 1 to 4 give null.
			switch (m_d) {
				case 1: return "SHELF_EXT_300";
				case 2: return "SHELF_EXT_400";
				case 3: return "SHELF_EXT_500";
				case 4: return "SHELF_EXT_600";
			}

			return null;
		}
		private string getPriceHolderBlockName()
		{
			switch (m_d) {
				case 1: return "PRICEHOLDER_EXT_300";
				case 2: return "PRICEHOLDER_EXT_400";
				case 3: return "PRICEHOLDER_EXT_500";
				case 4: return "PRICEHOLDER_EXT_600";
			}

			return null;
		}

		private Tform getShelfTform(int sign, Tform tf)
		{
			// The midpoint of start and end is (40*sign, 0, 0), so the shelf sits 40 units along x
			// on the side given by sign, at height m_yPos.
			double[] start = new double[] { 10 * sign, 0, 30 };
			double[] end = new double[] { 70 * sign, 0, -30 };
			double[] center = new double[]
			                               	{
			                               		(start[0] + end[0])/2,
			                               		(start[1] + end[1])/2,
			                               		(start[2] + end[2])/2
			                               	};
			var tform = new Tform();
			var tform2 = new Tform();

			tform2.shift(center[0], m_yPos, center[2]);

			// For positive sign the shelf also gets a quarter turn about the y axis.
			if (sign > 0) {
				var tform3 = new Tform();
				tform3.rotate(new double[3], new double[] { 0, 1, 0 }, 3.1415926535897931*0.5);

				tf.tformTform(tform, tform2);
				tform.tformTform(tform, tform3);
			}
			else {
				tf.tformTform(tform, tform2);
			}
			return tform;
		}

		private Tform getLeftSupportTform(int sign, Tform tf)
		{
			var result = new Tform();
			// The left support's x offset depends on side: 4.5 for positive sign and -2.5 for
			// negative, always 30 along z.
			result.shift(sign > 0 ? 4.5 : -2.5, m_yPos, 30);
			tf.tformTform(result, result);
			return result;
		}

		private Tform getRightSupportTform(int sign, Tform tf)
		{
			var tform = new Tform();
			// The right support sits at x = 70*sign and gets a quarter turn about y whose
			// direction follows sign.
			tform.shift(70 * sign, m_yPos, sign > 0 ? -37.5 : -35.5);

			var tform2 = new Tform();
			tform2.rotate(new double[] { 0, 0, 0 }, new double[] { 0, 1, 0 }, 3.1415926535897931 * (sign > 0 ? 0.5 : -0.5));

			var tform3 = new Tform();

			tf.tformTform(tform3, tform);
			tform3.tformTform(tform3, tform2);

			return tform3;
		}

		private int loadShelfBlock(bCADEditor ctxt, int sign, Tform tf)
		{
			string shelfBlockName = getShelfBlockName();
			return BlocksAlias.LOADER.loadBlock(ctxt, shelfBlockName, getShelfTform(sign, tf));
		}

		public virtual void loadShelfSupports(bCADEditor ctxt, int sign, Tform tf, List<int> list)
		{
			// Bottom shelves get no supports.
			if (!m_bottomShelf) {
				string shelfSupportBlockName = getShelfSupportBlockName();
				Tform leftSupportTform = getLeftSupportTform(sign, tf);
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, shelfSupportBlockName, leftSupportTform));
				leftSupportTform = getRightSupportTform(sign, tf);
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, shelfSupportBlockName, leftSupportTform));
			}
		}

		public virtual int loadPriceHolderBlock(bCADEditor ctxt, int sign, Tform tf)
		{
			Tform shelfTform = getShelfTform(sign, tf);
			var tform2 = new Tform();
			// cos²(45°) is 0.5, so for shelf depth D the shift is (-(D-0.5)/2, 0, (D-0.5)/2); a
			// depth of 100.5 moves the holder by (-50, 0, 50).
			double cos45 = Math.Cos(0.78539816339744828);
			double offset = (getShelfDepth(m_d) - 0.5) * cos45;
			tform2.shift(-offset * cos45, 0.0, offset * cos45);
			shelfTform.tformTform(shelfTform, tform2);
			return BlocksAlias.LOADER.loadBlock(ctxt, getPriceHolderBlockName(), shelfTform, m_color);
		}

		public virtual void loadFence(bCADEditor ctxt, int sign, Tform tf, List<int> list)
		{
			var tf2 = new Tform();
			var tform2 = new Tform();

			// With positive sign the left flag uses the left support and the right flag the right
			// support; with negative sign the flags swap supports.
			if ((m_addFenceL && sign > 0) || (m_addFenceR && sign < 0)) {
				double dx = 4.5*sign;
				double dz = 5.0;
				tf2.shift(dx, 0, dz);

				var tform = getLeftSupportTform(sign, tf);
				tform.tformTform(tform, tf2);

				// The fence on the mirrored side gets a half turn about a pivot at z = (depth - 5)
				// / 2.
				if (sign < 0) {
					double[] pivot = {0 , 0 , (getShelfDepth(m_d) - 5) / 2};
					double[] axis = {0 , 1 , pivot[2]};

					tform2.rotate(pivot, axis, 3.1415926535897931);

					tform.tformTform(tform, tform2);
				}

				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getSideFenceBlockName(), tform));
			}
			if ((m_addFenceR && sign > 0) || (m_addFenceL && sign < 0)) {
				double dx = sign > 0 ? -4.5 : 2.5;
				double dz = 5.0;
				tf2.shift(dx, 0, dz);

				var tform = getRightSupportTform(sign, tf);
				tform.tformTform(tform, tf2);

				if (sign > 0) {
					double[] pivot = {0 , 0 , (getShelfDepth(m_d) - 5) / 2};
					double[] axis = {0 , 1 , pivot[2]};

					tform2.rotate(pivot, axis, 3.1415926535897931);

					tform.tformTform(tform, tform2);
				}

				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getSideFenceBlockName(), tform));
			}
		}

		protected internal override byte[] writeData()
		{
			var ms = new SupportClass.MemoryStream();

			// Tags 1 to 9 followed by the -1 terminator; the stream is rewound so every written
			// byte is returned.
			Utils.writeInt(ms, 1, m_sectionNumber);
			Utils.writeInt(ms, 2, m_d);
			Utils.writeInt(ms, 3, m_color);
			Utils.writeBoolean(ms, 4, m_bottomShelf);
			Utils.writeBoolean(ms, 5, m_angularly);
			Utils.writeBoolean(ms, 6, m_addFenceL);
			Utils.writeBoolean(ms, 7, m_addFenceR);
			Utils.writeBoolean(ms, 8, m_addFenceF);
			Utils.writeBoolean(ms, 9, m_addPriceHolder);

			ms.WriteInt(-1);

			ms.Position = 0L;
			return ms.ReadBytes((int)ms.Length);
		}

		public override int load(bCADEditor ctxt, int sign, Tform tf)
		{
			var list = new List<int>();
			// The shelf block goes first in the list, followed by supports, price holder and
			// fences; createShelfObject gets them together with the shelf transform.
			int item = loadShelfBlock(ctxt, sign, tf);

			list.Add(item);
			loadShelfSupports(ctxt, sign, tf, list);

			if (m_addPriceHolder) {
				item = loadPriceHolderBlock(ctxt, sign, tf);
				list.Add(item);
			}

			loadFence(ctxt, sign, tf, list);

			return createShelfObject(list, getShelfTform(sign, tf));
		}

	}
}

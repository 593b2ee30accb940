/*
 * Places one straight shelf of a shelving run in a bCAD drawing and reports its height figures to
 * the base Shelf. The width index picks the 750, 970 or 1250 block family, and the depth index
 * picks the shelf block. Index 5 is the deep-shelving case, which adds a second 250 block behind
 * the 500 shelf. load turns the shared x shift and rotation into block transforms in a fixed
 * order: shelf, supports, optional price holder, then fences. All loaded model ids are grouped by
 * createShelfObject. writeData serializes the same state as tagged values.
 */
using CyteRel.bCAD4;
using System;
using System.Collections.Generic;

namespace drarebex.sydevia.shelving
{
    /// <summary>
    /// Besides the shelfType indexes, the depth index m_d can be 5, which the deep-shelving
    /// constructor always sets and every block-name switch handles.
    /// </summary>
    public class SimpleShelf : Shelf
    {
        /// <summary>
        /// Depth indexes of a shelf (m_d): none, 300, 400, 500 and 600 mm.
        /// </summary>
        public enum shelfType { NotUsed = 0, E300 = 1, E400 = 2, E500 = 3, E600 = 4 }

        /// <summary>
        /// Tags of a shelf's saved fields, as writeData writes them.
        /// </summary>
        public enum simpleShelfValues { depth = 3, color = 4, botShelf = 5, angularly = 6, addFenceL = 7, addFenceR = 8, addFenceF = 9, addPriceHolder = 10 }

        /// <summary>
        /// A bottom shelf loads no supports, is never angular, and reports 2 (plus 59.85 with any
        /// fence) from both height getters.
        /// </summary>
        private bool m_bottomShelf;

        /// <summary>
        /// Set only by the four-argument constructor; it selects the CUT extra block and the paired
        /// deep holders.
        /// </summary>
        private bool m_shelvingDeep;

        public SimpleShelf(int wIdx, int dIdx, int colorIdx,  bool fenceL, bool fenceR, bool fenceF, 
		                   bool priceHolder, bool ang, bool bot)
            : base()
        {
            m_w = wIdx;
            m_d = dIdx;
            m_color = colorIdx;
            m_bottomShelf = bot;
            // Angular placement survives only for a non-bottom shelf whose dIdx is neither 0 nor 3
            // or more, so among shelfType values only E300 and E400. Example: bot=false, dIdx=3,
            // ang=true gives false. The height getters rely on this, since their angular branch
            // handles only depths 1 and 2.
            m_angularly = bot || m_d >= 3 || m_d == 0 ? false : ang;
            m_addFenceL = fenceL;
            m_addFenceR = fenceR;
            m_addFenceF = fenceF;
            m_addPriceHolder = priceHolder;
			m_shelvingDeep = false;
        }

		/// <summary>
		/// Deep-shelving shelf: depth index is fixed at 5, with no fences and no angular placement;
		/// only width, color, price holder and bottom flag are taken from the caller.
		/// </summary>
		public SimpleShelf(int wIdx, int colorIdx, bool priceHolder, bool bot)
            : base()
        {
			m_shelvingDeep = true;
            m_w = wIdx;
            m_bottomShelf = bot;
			m_color = colorIdx;
			m_addPriceHolder = priceHolder;
			m_d = 5;
			m_angularly = false;
			m_addFenceL = false;
			m_addFenceR = false;
			m_addFenceF = false;
        }
        

        /// <summary>
        /// Bottom and straight shelves of depth 1–5 give 2, plus 59.85 when any fence is on; depth
        /// 0 gives 0. Angular shelves give 0.169 after an angular neighbour, else 2, plus 42.72 for
        /// fences. Example: straight depth 3 with a fence gives 61.85.
        /// </summary>
        public override double getAboveZeroVal() {
            if (m_bottomShelf) {
                return 2d + (isHaveAnyFence() ? 59.85 : 0d);
            } else if (m_angularly) {
                switch (m_d) {
                    case 1:
                        return (isPrevAngularly() ? 0.169d : 2d) + (isHaveAnyFence() ? 42.72 : 0d);
                    case 2:
                        return (isPrevAngularly() ? 0.169d : 2d) + (isHaveAnyFence() ? 42.72 : 0d);
                }
            } else
                switch (m_d) {
                    case 0:
                        return 0d;
                    case 1:
                        return 2d + (isHaveAnyFence() ? 59.85 : 0d);
                    case 2:
                        return 2d + (isHaveAnyFence() ? 59.85 : 0d);
                    case 3:
                        return 2d + (isHaveAnyFence() ? 59.85 : 0d);
                    case 4:
                        return 2d + (isHaveAnyFence() ? 59.85 : 0d);
                	case 5:
						return 2d + (isHaveAnyFence() ? 59.85 : 0d);
                }
            // Reached for an angular shelf with a depth other than 1 or 2, or for an unknown depth
            // index.
            return 0;
        }

        /// <summary>
        /// Same branching as getAboveZeroVal, with larger bases: 85 for depths 1–2 and 128 for 3–5.
        /// Example: angular depth 2, previous shelf not angular, with a fence gives 183.725 + 42.72
        /// = 226.445.
        /// </summary>
        public override double getH() {
            if (m_bottomShelf) {
                return 2d + (isHaveAnyFence() ? 59.85 : 0d);
            } else if (m_angularly) {
                switch (m_d) {
                    case 1:
                        return (isPrevAngularly() ? 86.368 : 148.523) + (isHaveAnyFence() ? 42.72 : 0d);
                    case 2:
                        return (isPrevAngularly() ? 86.368 : 183.725) + (isHaveAnyFence() ? 42.72 : 0d);
                }
            } else
                switch (m_d) {
                    case 0:
                        return 0d;
                    case 1:
                        return 85d + (isHaveAnyFence() ? 59.85 : 0d);
                    case 2:
                        return 85d + (isHaveAnyFence() ? 59.85 : 0d);
                    case 3:
                        return 128d + (isHaveAnyFence() ? 59.85 : 0d);
                    case 4:
                        return 128d + (isHaveAnyFence() ? 59.85 : 0d);
                	case 5:
						return 128d + (isHaveAnyFence() ? 59.85 : 0d);
                }
            return 0;
        }

        /// <summary>
        /// Each value is half the width in the matching block names: 375 for 750, 485 for 970, 625
        /// for 1250. Any other index throws, which stops load at the first block lookup.
        /// </summary>
        private double getShelfHalfWidth() {
            switch (m_w) {
                case 0:
                    return 375d;
                case 1:
                    return 485d;
                case 2:
                    return 625d;
                default:
                    throw new ApplicationException("Unknown width index");
            }
        }

        /// <summary>
        /// Every part shares this y of m_yPos and a base z of 30; only x varies between the shelf,
        /// its sides and its fences.
        /// </summary>
        private Tform getShiftTform(double x) {
            Tform tf = new Tform();
            tf.shift(x, (double)m_yPos, 30d);
            return tf;
        }

        private Tform getShiftZTform(double z) {
            Tform tf = new Tform();
            tf.shift(0d, 0d, z);
            return tf;
        }

		/// <summary>
		/// True only for depth index 5, which needs the extra 250 block.
		/// </summary>
		private bool isNeedPlaceAdditionalShelf()
		{
			return m_d == 5;
		}

		/// <summary>
		/// The CUT variants are used only for deep shelving. A shelf built with the first
		/// constructor and dIdx 5 gets the plain 250 blocks instead.
		/// </summary>
		private string getAdditionalShelfBlockName()
		{
			if(m_shelvingDeep)
			{
				switch (m_w) 
				{
					case 0:
	                    return "SHELF_250_750_CUT";
	                case 1:
	                    return "SHELF_250_970_CUT";
	                case 2:
	                    return "SHELF_250_1250_CUT";
	                default:
	                    throw new ApplicationException("Unknown width index");
	            }
			}
			switch (m_w) 
			{
				case 0:
                    return "SHELF_250_750";
                case 1:
                    return "SHELF_250_970";
                case 2:
                    return "SHELF_250_1250";
                default:
                    throw new ApplicationException("Unknown width index");
            }
		}
		
		/// <summary>
		/// Depth 5 maps to the same 500 block as depth 3; the extra 250 block is loaded separately.
		/// Depth 0 or any unknown depth returns null, and getShelf970BlockName and
		/// getShelf1250BlockName work the same way.
		/// </summary>
		private string getShelf750BlockName(){
			switch (m_d) {
				case 1:
                    return "SHELF_300_750";
                case 2:
                    return "SHELF_400_750";
                case 3:
                    return "SHELF_500_750";
                case 4:
                    return "SHELF_600_750";
				case 5:
					return "SHELF_500_750";
            }
			return null;
		}

		private string getShelf970BlockName(){
			switch (m_d) {
				case 1:
                    return "SHELF_300_970";
                case 2:
                    return "SHELF_400_970";
                case 3:
                    return "SHELF_500_970";
                case 4:
                    return "SHELF_600_970";
				case 5:
					return "SHELF_500_970";
            }
			return null;
		}

		private string getShelf1250BlockName(){
			switch (m_d) {
				case 1:
                    return "SHELF_300_1250";
                case 2:
                    return "SHELF_400_1250";
                case 3:
                    return "SHELF_500_1250";
                case 4:
                    return "SHELF_600_1250";
				case 5:
					return "SHELF_500_1250";
            }
			return null;
		}

        /// <summary>
        /// Dispatches on width first, so an unknown width throws here before the depth is looked
        /// at.
        /// </summary>
        private string getShelfBlockName() {
            switch (m_w) {
                case 0:
                    return getShelf750BlockName();
                case 1:
                    return getShelf970BlockName();
                case 2:
                    return getShelf1250BlockName();
                default:
                    throw new ApplicationException("Unknown width index");
            }
        }

        /// <summary>
        /// Unlike getShelfHalfWidth, an unknown width yields null here rather than an exception.
        /// </summary>
        private string getPriceHolderBlockName() {
            switch (m_w) {
                case 0:
                    return "PRICEHOLDER_750";
                case 1:
                    return "PRICEHOLDER_970";
                case 2:
                    return "PRICEHOLDER_1250";
                default:
                    return null;
            }
        }

        private string getFrontFenceBlockName() {
            switch (m_w) {
                case 0:
                    return "FENCE_FRONT_750";
                case 1:
                    return "FENCE_FRONT_970";
                case 2:
                    return "FENCE_FRONT_1250";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Deep shelving loads both holder blocks at each support position; other shelves load the
        /// single name from getShelfSupportBlockName.
        /// </summary>
        protected internal virtual string[] getSimpleShelfSupportBlockName() {
			if(m_shelvingDeep)
			{
				return new string[]{"HOLDER_500_DEEP", "HOLDER_250_DEEP"}; 
			}
            return new string[]{getShelfSupportBlockName()}; 
        }

        /// <summary>
        /// The main block sits 5 above the shared shift. For depth 5 the 250 block is raised by a
        /// further getShelfDepth(3), the depth of the 500 shelf it continues, so the two blocks
        /// meet end to end.
        /// </summary>
        private void loadShelfBlocks(bCADEditor ctxt, double dx, Tform tf, Tform rotate, List<int> list) {
            string blockName = getShelfBlockName();
			
            Tform moveTo = getGeneralizedTform(getShiftTform(dx), getShiftZTform(5d), rotate, tf);
			
            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, blockName, moveTo));
			
			if(isNeedPlaceAdditionalShelf())
			{
				blockName = getAdditionalShelfBlockName();
				
                moveTo = getGeneralizedTform(getShiftTform(dx), getShiftZTform(5d + getShelfDepth(3)), rotate, tf);
				
                list.Add(BlocksAlias.LOADER.loadBlock(ctxt, blockName, moveTo));
			}
        }
		
        /// <summary>
        /// Left supports go at shelfDx - halfWidth + 2 and right supports at shelfDx + halfWidth;
        /// for width index 1 and shelfDx 0 that is -483 and 485. Next to a HexagonShelf the sign of
        /// m_sectionNumber suppresses one side. The left side is skipped for a hexagon on the left
        /// with a positive section or on the right with a negative section, and the right side in
        /// the opposite cases. Section 0 always keeps both.
        /// </summary>
        public virtual void loadShelfSupports(bCADEditor ctxt, double shelfDx, Tform tf, Tform rotate, List<int> list) {
            // Bottom shelves stand without supports, so nothing is added to the list.
            if (m_bottomShelf) {
                return;
            }
            string[] supportBlocksNames = getSimpleShelfSupportBlockName();            
            double dx;
            double halfWidth = getShelfHalfWidth();
            dx = shelfDx - halfWidth + 2d;
            {	//	left side
            	Tform shiftTform = getShiftTform(dx);
                Tform moveTo = getGeneralizedTform(shiftTform, new Tform(), rotate, tf);				
                if (!(m_leftNeighbor is HexagonShelf) || m_sectionNumber <= 0) {
                    if (!(m_rightNeighbor is HexagonShelf) || m_sectionNumber >= 0) {
                        for (int i = 0; i < supportBlocksNames.Length; i++) {
                            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, supportBlocksNames[i], moveTo));
                        }
                    }
                }
            }
            dx = shelfDx + halfWidth;
            {	//	right side
            	Tform shiftTform = getShiftTform(dx);
               	Tform moveTo = getGeneralizedTform(shiftTform, new Tform(), rotate, tf);
                if (!(m_leftNeighbor is HexagonShelf) || m_sectionNumber >= 0) {
                    if (!(m_rightNeighbor is HexagonShelf) || m_sectionNumber <= 0) {
                        for (int i = 0; i < supportBlocksNames.Length; i++) {
                            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, supportBlocksNames[i], moveTo));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The holder sits at the front edge: getShelfDepth(m_d) + 5, the same base offset as the
        /// shelf block. It is the only block loaded with m_color.
        /// </summary>
        public virtual int loadPriceHolderBlock(bCADEditor ctxt, double dx, Tform tf, Tform rotate) {
            Tform shiftTform = getShiftTform(dx);
			Tform zTform = getShiftZTform(getShelfDepth(m_d) + 5d);
			
			Tform moveTo = getGeneralizedTform(shiftTform, zTform, rotate, tf);
			
            return BlocksAlias.LOADER.loadBlock(ctxt, getPriceHolderBlockName(), moveTo, m_color);
        }
		
        public virtual void loadFence(bCADEditor ctxt, double shelfDx, Tform tf, Tform rotate, List<int> list) {
            if (m_addFenceF) {
                Tform shiftTform = getShiftTform(shelfDx);
                // The front fence is set 2.5 back from the front edge at getShelfDepth(m_d) + 5.
                Tform zTform = getShiftZTform(getShelfDepth(m_d) + 5d - 2.5);
				Tform moveTo = getGeneralizedTform(shiftTform, zTform, rotate, tf);
                list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getFrontFenceBlockName(), moveTo));
            }
            double dx;
            double halfWidth = getShelfHalfWidth();
            if (m_addFenceL) {
                // Side fences are inset 4.5 from each shelf edge and start at the shelf's base
                // offset of 5.
                dx = shelfDx - halfWidth + 4.5;
                Tform shiftTform = getShiftTform(dx);
                Tform zTform = getShiftZTform(5);
				Tform moveTo = getGeneralizedTform(shiftTform, zTform, rotate, tf);
                list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getSideFenceBlockName(), moveTo));
            }
            if (m_addFenceR) {
                dx = shelfDx + halfWidth - 4.5;
				Tform shiftTform = getShiftTform(dx);
                Tform zTform = getShiftZTform(5);
                Tform stub = new Tform();
                // A depth-5 shelf mirrors the right fence over the 500 shelf depth (index 3), not
                // over the added 250 block.
                int shelfDepth = isNeedPlaceAdditionalShelf() ? 3 : m_d;
				// cP and yRot differ only in y, so they fix a line parallel to the Y axis at z =
				// (depth - 5) / 2. Turning by π about it flips the shared side-fence block to face
				// the other way on the right edge.
				double[] cP = new double[]{ 0d, 0d, (getShelfDepth(shelfDepth) - 5d) / 2d};
                double[] yRot = new double[]{ 0d, 1d, cP[2]};
                stub.rotate(cP, yRot, Math.PI);
				Tform moveTo = getGeneralizedTform(shiftTform, zTform, rotate, tf);
				// Folds the flip into the placement, so one side-fence block name serves both
				// sides.
				moveTo.tformTform(moveTo, stub);
                list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getSideFenceBlockName(), moveTo));
            }
        }

        /// <summary>
        /// Tags 3–10 match simpleShelfValues; tag 1 is the section number, 2 the width index and 11
        /// the deep-shelving flag. A -1 int ends the record, then the stream is rewound to 0 so the
        /// whole buffer is returned.
        /// </summary>
        protected internal override byte[] writeData() {
            SupportClass.MemoryStream byteArrayOutputStream = new SupportClass.MemoryStream();
            Utils.writeInt(byteArrayOutputStream, 1, m_sectionNumber);
            Utils.writeInt(byteArrayOutputStream, 2, m_w);
            Utils.writeInt(byteArrayOutputStream, 3, m_d);
            Utils.writeInt(byteArrayOutputStream, 4, m_color);
            Utils.writeBoolean(byteArrayOutputStream, 5, m_bottomShelf);
            Utils.writeBoolean(byteArrayOutputStream, 6, m_angularly);
            Utils.writeBoolean(byteArrayOutputStream, 7, m_addFenceL);
            Utils.writeBoolean(byteArrayOutputStream, 8, m_addFenceR);
            Utils.writeBoolean(byteArrayOutputStream, 9, m_addFenceF);
            Utils.writeBoolean(byteArrayOutputStream, 10, m_addPriceHolder);
			Utils.writeBoolean(byteArrayOutputStream, 11, m_shelvingDeep);
            byteArrayOutputStream.WriteInt(-1);
            byteArrayOutputStream.Position = 0L;
            return byteArrayOutputStream.ReadBytes((int)byteArrayOutputStream.Length);
        }

        /// <summary>
        /// Part order follows the steps below. Every model id is gathered in l, and the group gets
        /// the same transform as the main shelf block: x shift, z of 5, rotation, then tf.
        /// </summary>
        public override int load(bCADEditor ctxt, int sign, Tform tf) {
            List<int> l = new List<int>();
            double shelfDx = getXShiftValue(sign);
            Tform rotateTform = getRotateTform();
            loadShelfBlocks(ctxt, shelfDx, tf, rotateTform, l);
            loadShelfSupports(ctxt, shelfDx, tf, rotateTform, l);
            if (m_addPriceHolder) {
                int modelId = loadPriceHolderBlock(ctxt, shelfDx, tf, rotateTform);
                l.Add(modelId);
            }
            loadFence(ctxt, shelfDx, tf, rotateTform, l);
            return createShelfObject(l, getGeneralizedTform(getShiftTform(shelfDx), getShiftZTform(5d), rotateTform, tf));
        }
    }
}

/*
 * Describes one interior shelf, either flat or angled, by a depth index and options for side
 * fences, front fence and price holder. It reports the height the shelf takes up and the offset
 * above zero, both from fixed per-depth values. These values change when a fence is present and
 * when the previous shelf is also angled. Drawing loads the shelf block, its two supports, an
 * optional price holder and side fences, each placed by a transform derived from sign and m_yPos.
 * All of them are then grouped into one shelf object. writeData saves the settings as tagged
 * values ending in -1.
 */
using System;
using System.IO;
using System.Collections.Generic;

using CyteRel.bCAD4;


namespace drarebex.sydevia.shelving {
    //
    //--- simple shelf flat or angular with 0-2 support bars
    //
    public class SimpleIntAngShelf : Shelf {
        /// <summary>
        /// A bottom shelf gets no supports and cannot be angled.
        /// </summary>
        bool m_bottomShelf;

        public SimpleIntAngShelf(int dIdx, int colorIdx, bool fenceL, bool fenceR, bool fenceF, bool priceHolder, bool ang, bool bot) {
            m_w = -1; //-- !!! not used
            m_d = dIdx;
            m_color = colorIdx;
            m_bottomShelf = bot;

            // The angled flag is forced off for a bottom shelf, for depth E500 and above, and for
            // NotUsed, so only the smaller depths keep the requested value.
            m_angularly = bot || m_d >= (int)SimpleShelf.shelfType.E500 || m_d == (int)SimpleShelf.shelfType.NotUsed
                ? false : ang;

            m_addFenceL = fenceL;
            m_addFenceR = fenceR;
            m_addFenceF = fenceF;
            m_addPriceHolder = priceHolder;
        }
        public override double getAboveZeroVal() {
            // A bottom shelf uses 2, or 61.85 with any fence. Angled depths 1 and 2 use 2 after a
            // flat shelf and 0.186 after an angled one, plus 44.232 with a fence. Flat depths E300
            // to E600 use the same rule as the bottom shelf. Any other depth gives 0.
            if (m_bottomShelf) return 2 + (isHaveAnyFence() ? 59.85 : 0);
            if (m_angularly) {
                switch (m_d) {
                    case 1: return !isPrevAngularly() ? 2 + (isHaveAnyFence() ? 44.232 : 0) : 0.186 + (isHaveAnyFence() ? 44.232 : 0); //300
                    case 2: return !isPrevAngularly() ? 2 + (isHaveAnyFence() ? 44.232 : 0) : 0.186 + (isHaveAnyFence() ? 44.232 : 0); //400
                    default: return 0;
                }
            }
            else
                switch (m_d) {
                    case (int)SimpleShelf.shelfType.NotUsed:
                        return 0;
                    case (int)SimpleShelf.shelfType.E300:
                        return 2 + (isHaveAnyFence() ? 59.85 : 0);
                    case (int)SimpleShelf.shelfType.E400:
                        return 2 + (isHaveAnyFence() ? 59.85 : 0);
                    case (int)SimpleShelf.shelfType.E500:
                        return 2 + (isHaveAnyFence() ? 59.85 : 0);
                    case (int)SimpleShelf.shelfType.E600:
                        return 2 + (isHaveAnyFence() ? 59.85 : 0);
                }
            return 0;
        }

        public override double getH() {
            // For example, an angled depth-2 shelf after a flat one gives 183.725, or 227.957 with
            // a fence. After an angled shelf it gives 86.368. A flat E500 with a fence gives 128 +
            // 59.85 = 187.85. Unknown depths give 0.
            if (m_bottomShelf) return 2 + (isHaveAnyFence() ? 59.85 : 0);
            if( m_angularly ) {
                switch (m_d) {
                    case 1: return !isPrevAngularly() ? 148.523 + (isHaveAnyFence() ? 44.232 : 0) : 86.368 + (isHaveAnyFence() ? 44.232 : 0); //300
                    case 2: return !isPrevAngularly() ? 183.725 + (isHaveAnyFence() ? 44.232 : 0) : 86.368 + (isHaveAnyFence() ? 44.232 : 0); //400
                    default: return 0;
                }
            }
            else
                switch (m_d) {
                    case (int)SimpleShelf.shelfType.NotUsed:
                        return 0;
                    case (int)SimpleShelf.shelfType.E300:
                        return 85 + (isHaveAnyFence() ? 59.85 : 0);
                    case (int)SimpleShelf.shelfType.E400:
                        return 85 + (isHaveAnyFence() ? 59.85 : 0);
                    case (int)SimpleShelf.shelfType.E500:
                        return 128 + (isHaveAnyFence() ? 59.85 : 0);
                    case (int)SimpleShelf.shelfType.E600:
                        return 128 + (isHaveAnyFence() ? 59.85 : 0);
                }
            return 0;
        }
        /// <summary>
        /// Depths outside E300 to E600 give null.
        /// </summary>
        private string getShelfBlockName() {
            switch (m_d) {
                case (int)SimpleShelf.shelfType.E300:
                    return "SHELF_INT_300";
                case (int)SimpleShelf.shelfType.E400:
                    return "SHELF_INT_400";
                case (int)SimpleShelf.shelfType.E500:
                    return "SHELF_INT_500";
                case (int)SimpleShelf.shelfType.E600:
                    return "SHELF_INT_600";
            }
            return null;
        }
        private string getPriceHolderBlockName() {
            switch (m_d) {
                case (int)SimpleShelf.shelfType.E300:
                    return "PRICEHOLDER_INT_300";
                case (int)SimpleShelf.shelfType.E400:
                    return "PRICEHOLDER_INT_400";
                case (int)SimpleShelf.shelfType.E500:
                    return "PRICEHOLDER_INT_500";
                case (int)SimpleShelf.shelfType.E600:
                    return "PRICEHOLDER_INT_600";
            }
            return null;
        }
        // shelf transform
        private Tform getShelfTform(int sign, Tform tf) {
            // For sign 1 the ends are (4.5, 0, 30) and (712, 0, 737.5), so the midpoint is
            // (358.25, 0, 383.75). d is cos 45° times 5, about 3.536.
            double[] l = new double[]{ 4.5 * sign, 0, 30}; //-- shelf end pnt
            double[] r = new double[]{712 * sign, 0, 30+707.5}; //-- shelf end pnt
            double[] c = new double[] { ( l[0] + r[0] ) / 2, (l[1] + r[1]) / 2, (l[2] + r[2]) / 2 }; //-- mid pnt
            double d = Math.Cos(45.0D / 360.0D * Math.PI * 2.0D) * 5;

            Tform shelf = new Tform();
            Tform tm = new Tform();
            // For a positive sign, the shelf is moved to the midpoint under tf, turned -π/2 about
            // Y, then moved by d along X and Z. For a negative sign, d is added to the midpoint
            // first and no turn is made.
            if (sign > 0) {
                Tform mirror = new Tform();
                mirror.rotate(new double[] { 0, 0, 0 }, new double[] { 0, 1, 0 }, -Math.PI / 2);

                tm.shift(c[0], m_yPos, c[2]);
                tf.tformTform(shelf, tm);
                shelf.tformTform(shelf, mirror);

                tm.shift(d, 0, d);
                shelf.tformTform(shelf, tm);
            }
            else {
                c[0] += d;
                c[2] += d;

                tm.shift(c[0], m_yPos, c[2]);
                tf.tformTform(shelf, tm);
            }

            return shelf;
        }
        private Tform getLeftSupportTform(int sign, Tform tf) {
            Tform tf2 = new Tform();
            // For sign 1 the left support sits at x 4.5, and for sign -1 at x -2.5. It always sits
            // at z 30 and at the shelf height.
            tf2.shift(2.5 * sign + (sign > 0 ? 2 : 0), m_yPos, 30);

            tf.tformTform(
                tf2, //out
                tf2  //in
            );

            return tf2;
        }
        private Tform getRightSupportTform(int sign, Tform tf) {
            Tform rs = new Tform();
            // For sign 1 the right support sits at (712, y, 739.5) and is turned -π/2. For sign -1
            // it sits at (-712, y, 737.5) and is turned +π/2.
            rs.shift( 712 * sign, m_yPos, 739.5 - (sign < 0 ? 2 : 0) );

            Tform ms = new Tform();
            ms.rotate(new double[] { 0, 0, 0 }, new double[] { 0, 1, 0 }, -Math.PI / 2 * sign);

            Tform tf2 = new Tform();
            tf.tformTform(tf2, rs);
            tf2.tformTform(tf2, ms);
            return tf2;
        }
        private int loadShelfBlock(bCADEditor ctxt, int sign, Tform tf) {
            return BlocksAlias.LOADER.loadBlock(ctxt, getShelfBlockName(), getShelfTform(sign, tf));
        }
        //-- load left and right support blocks
        public virtual void loadShelfSupports(bCADEditor ctxt, int sign, Tform tf, List<int> list) {
            // Bottom shelves have no supports, so nothing is added to the list.
            if (m_bottomShelf)
                return;

            //-- use same blocks for left and right supports
            string blockName = getShelfSupportBlockName();

            //-- left support
            Tform tfc = getLeftSupportTform(sign, tf);
            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, blockName, tfc));

            //-- right support
            tfc = getRightSupportTform(sign, tf); 
            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, blockName, tfc));
        }

        public virtual int loadPriceHolderBlock(bCADEditor ctxt, int sign, Tform tf) {
            Tform tf2 = getShelfTform(sign, tf);

            //расчет позиции ценника для угловой подставки
            Tform tfPriceHolder = new Tform();
            // ph is the shelf depth times cos 45°. Shifting by ph·cos 45° along X and Z moves the
            // price holder by half the depth on each axis. For a depth D, that is D/2 along both
            // axes.
            double cs = Math.Cos(45.0 / 360.0 * Math.PI * 2.0); //cos(45^) * d
            double ph = getShelfDepth(m_d) * cs; //продвижение ценника - глубина полки
            tfPriceHolder.shift(ph * cs , 0, ph * cs);
            tf2.tformTform(tf2, tfPriceHolder);

            // This is placed from the shelf transform, so it follows the same mirroring by sign as
            // the shelf.
            return BlocksAlias.LOADER.loadBlock(ctxt, getPriceHolderBlockName(), tf2, m_color);
        }
        //-- load left and right side fences
        public virtual void loadFence(bCADEditor ctxt, int sign, Tform tf, List<int> list) {
            Tform tfShift = new Tform();
            Tform tfTurn = new Tform();

            //-- fence at the left support
            if (m_addFenceL && sign > 0 || m_addFenceR && sign < 0) {
                tfShift.shift(4.5 * sign, 0, 5);
                Tform tfFence = getLeftSupportTform(sign, tf);
                tfFence.tformTform(tfFence, tfShift);
                if (sign < 0) {
                    // The fence is turned π about a Y-parallel axis at half of the depth minus 5,
                    // so it faces into the shelf from the mirrored side.
                    double[] pnt = new double[] { 0, 0, (getShelfDepth(m_d) - 5) / 2 };
                    double[] axis = new double[] { 0, 1, pnt[2] };
                    tfTurn.rotate(pnt, axis, Math.PI);
                    tfFence.tformTform(tfFence, tfTurn);
                }
                list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getSideFenceBlockName(), tfFence));
            }

            //-- fence at the right support
            if (m_addFenceR && sign > 0 || m_addFenceL && sign < 0) {
                // The offset from the right support is -4.5 for a positive sign and 2.5 for a
                // negative one, with 5 in Z in both cases.
                tfShift.shift(sign > 0 ? -4.5 : 2.5, 0, 5);
                Tform tfFence = getRightSupportTform(sign, tf);
                tfFence.tformTform(tfFence, tfShift);
                // At the right support the fence is turned only for a positive sign, the opposite
                // of the left-support case.
                if (sign > 0) {
                    double[] pnt = new double[] { 0, 0, (getShelfDepth(m_d) - 5) / 2 };
                    double[] axis = new double[] { 0, 1, pnt[2] };
                    tfTurn.rotate(pnt, axis, Math.PI);
                    tfFence.tformTform(tfFence, tfTurn);
                }
                list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getSideFenceBlockName(), tfFence));
            }
        }
        protected internal override byte[] writeData() {
            SupportClass.MemoryStream stream = new SupportClass.MemoryStream();
            // Each field is written as a tag and value. The section number goes under the
            // SimpleShelf filter tag.
            Utils.writeInt(stream, (int)shelvingFiltersValues.SimpleShelf, m_sectionNumber);//-- sec index 
            Utils.writeInt(stream, (int)SimpleShelf.simpleShelfValues.depth, m_d);//-- dept idx
            Utils.writeInt(stream, (int)SimpleShelf.simpleShelfValues.color, m_color);//-- color idx
            Utils.writeBoolean(stream, (int)SimpleShelf.simpleShelfValues.botShelf, m_bottomShelf);
            Utils.writeBoolean(stream, (int)SimpleShelf.simpleShelfValues.angularly, m_angularly);//-- Добавить полку углом
            Utils.writeBoolean(stream, (int)SimpleShelf.simpleShelfValues.addFenceL, m_addFenceL);//--Добавить левую боковую перегородку
            Utils.writeBoolean(stream, (int)SimpleShelf.simpleShelfValues.addFenceR, m_addFenceR);//--Добавить правую боковую перегородку
            Utils.writeBoolean(stream, (int)SimpleShelf.simpleShelfValues.addFenceF, m_addFenceF);//--Добавить переднюю перегородку
            Utils.writeBoolean(stream, (int)SimpleShelf.simpleShelfValues.addPriceHolder, m_addPriceHolder);//--Добавить ценник

            //-- object end
            stream.WriteInt(-1);

            //-- trim
            stream.Position = 0;

            return stream.ReadBytes((int)stream.Length);
        }
        /// <summary>
        /// Ids are collected in this order: shelf block, supports, price holder, fences.
        /// </summary>
        public override int load(bCADEditor ctxt, int sign, Tform tf) {
            //-- collect all blocks id
            List<int> primitivId = new List<int>();
            //-- load shelf
            int id = loadShelfBlock(ctxt, sign, tf);
            primitivId.Add(id);

            //-- load support
            loadShelfSupports(ctxt, sign, tf, primitivId);

            //-- load price holder
            if (m_addPriceHolder) {
                id = loadPriceHolderBlock(ctxt, sign, tf);
                primitivId.Add(id);
            }

            
            //-- load side fences
            loadFence(ctxt, sign, tf, primitivId);


            // The group gets the same transform as the shelf block, so the object sits where the
            // shelf was placed.
            return createShelfObject(primitivId, getShelfTform(sign, tf));
        }
    }
}

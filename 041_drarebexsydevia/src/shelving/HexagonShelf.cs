/*
 * Builds a hexagonal shelf as one CAD group: the shelf block, a pair of side supports, stop
 * supports where no hexagon shelf sits to the left, and optional price holders. load takes its
 * start transform from SectionInsularHexagon.getStartTform and passes it to every helper, which
 * places blocks at fixed local offsets. Block names come from the depth index m_d, either directly
 * or by building a BlocksAlias field name and reading it through
 * ShelvingConst.getBlocksNameFieldValue. createShelfObject then groups the ids and stores the
 * tagged fields from writeData.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving
{
    public class HexagonShelf : Shelf
    {
        protected internal Shelf m_l_leftNeighbor;
        protected internal Shelf m_l_rightNeighbor;
        private bool m_leftSec;
        private bool m_bottomShelf;

        /// <summary>
        /// Width stays -1 and is not serialized; dIdx is the depth index, and only 1..4 have block
        /// names and sizes here.
        /// </summary>
        public HexagonShelf(int dIdx, int colorIdx, bool priceHolder, bool bot, bool leftSec)
        {
            this.m_l_leftNeighbor = null;
            this.m_l_rightNeighbor = null;
            this.m_angularly = false;
            this.m_addFenceL = false;
            this.m_addFenceR = false;
            this.m_addFenceF = false;
            this.m_bottomShelf = bot;
            this.m_addPriceHolder = priceHolder;
            this.m_w = -1;
            this.m_d = dIdx;
            this.m_color = colorIdx;
            this.m_leftSec = leftSec;
        }

        public override double getAboveZeroVal()
        {
            return 2.0;
        }

        /// <summary>
        /// A bottom shelf is always 2.0 high whatever its depth; otherwise depth indices 1 and 2
        /// give 85, 3 and 4 give 128, and anything else gives 0.
        /// </summary>
        public override double getH()
        {
            if (this.m_bottomShelf)
            {
                return 2.0;
            }
            switch (this.m_d)
            {
                case 0:
                    return 0.0;
                case 1:
                    return 85.0;
                case 2:
                    return 85.0;
                case 3:
                    return 128.0;
                case 4:
                    return 128.0;
                default:
                    return 0.0;
            }
        }

        private string getShelfBlockName()
        {
            switch (this.m_d)
            {
                case 1:
                    return "SHELF_HEX_300";
                case 2:
                    return "SHELF_HEX_400";
                case 3:
                    return "SHELF_HEX_500";
                case 4:
                    return "SHELF_HEX_600";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Appends the depth in millimetres: m_d 2 turns "SUPPORT_HEX_BOT_L_" into
        /// "SUPPORT_HEX_BOT_L_400". An unknown index gives null, and the field lookup then falls
        /// back to an empty name.
        /// </summary>
        private string addSizeToFieldName(string start)
        {
            switch (this.m_d)
            {
                case 1:
                    return start + "300";
                case 2:
                    return start + "400";
                case 3:
                    return start + "500";
                case 4:
                    return start + "600";
                default:
                    return null;
            }
        }

        private string getBaseShelfSupport(bool left)
        {
            return ShelvingConst.getBlocksNameFieldValue(this.addSizeToFieldName("SUPPORT_HEX_BOT_" + (left ? "L_" : "R_")));
        }

        private string getShelfBendSupport(bool left)
        {
            return ShelvingConst.getBlocksNameFieldValue(this.addSizeToFieldName("SUPPORT_HEX_BEND_" + (left ? "L_" : "R_")));
        }

        private string getShelfStopSupport(bool left)
        {
            return ShelvingConst.getBlocksNameFieldValue(this.addSizeToFieldName("SUPPORT_HEX_STOP_" + (left ? "L_" : "R_")));
        }

        private string getShelfPriceHolderFront()
        {
            return ShelvingConst.getBlocksNameFieldValue(this.addSizeToFieldName("PRICEHOLDER_HEX_FRONT_"));
        }

        private string getShelfPriceHolderSide()
        {
            return ShelvingConst.getBlocksNameFieldValue(this.addSizeToFieldName("PRICEHOLDER_HEX_SIDE_"));
        }

        private string getShelfPriceHolderAng()
        {
            return ShelvingConst.getBlocksNameFieldValue(this.addSizeToFieldName("PRICEHOLDER_HEX_ANG_"));
        }

        /// <summary>
        /// Per-depth tables for the price holder geometry; an unknown depth gives NaN, which then
        /// carries into every position computed from it.
        /// </summary>
        private double getPriceHolderSideLen()
        {
            switch (this.m_d)
            {
                case 1:
                    return 149.236;
                case 2:
                    return 190.657;
                case 3:
                    return 232.079;
                case 4:
                    return 273.5;
                default:
                    return double.NaN;
            }
        }

        private double getPriceHolderAngP1Z()
        {
            switch (this.m_d)
            {
                case 1:
                    return 175.737;
                case 2:
                    return 217.158;
                case 3:
                    return 258.579;
                case 4:
                    return 300.0;
                default:
                    return double.NaN;
            }
        }

        private double getPriceHolderAngP2X()
        {
            switch (this.m_d)
            {
                case 1:
                    return 155.735;
                case 2:
                    return 197.157;
                case 3:
                    return 238.578;
                case 4:
                    return 280.0;
                default:
                    return double.NaN;
            }
        }

        /// <summary>
        /// Places five price-holder blocks in the shelf's local frame: one front piece at x =
        /// -(depth + 15), two side pieces mirrored across z = 0, and two angle pieces at the
        /// slanted corners. The second piece of each pair is rotated about the (0,1,0) axis so it
        /// faces the other way.
        /// </summary>
        private void loadPriceHolder(bCADEditor ctxt, Tform tf, List<int> list)
        {
            Tform tform = new Tform();
            Tform tf2 = new Tform();
            // getShelfDepth throws for an index outside 1..5, so a shelf with depth index 0 fails
            // here when price holders are on.
            double depth = this.getShelfDepth(this.m_d);
            tform.shift(-depth - 15.0, 0.0, 0.0);
            tf.tformTform(tform, tform);
            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, this.getShelfPriceHolderFront(), tform, this.m_color));
            // Side pieces sit at z = ±(depth + 35); for m_d 2 (depth 400, side length 190.657)
            // that gives x = -99.8315 and z = ±435.
            double sideZ = depth + 5.0 + 30.0;
            double priceHolderSideLen = this.getPriceHolderSideLen();
            tform.shift(-4.503 - (priceHolderSideLen / 2.0), 0.0, sideZ);
            tf.tformTform(tform, tform);
            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, this.getShelfPriceHolderSide(), tform, this.m_color));
            tform.shift(-4.503 - (priceHolderSideLen / 2.0), 0.0, -sideZ);
            double[] vect = new double[3];
            double[] value = new double[] { 0, 1, 0 };
            tf2.rotate(vect, value, 3.141592653589793);
            tf.tformTform(tform, tform);
            tform.tformTform(tform, tf2);
            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, this.getShelfPriceHolderSide(), tform, this.m_color));
            double[] angP1 = new double[3];
            angP1[0] = -(depth + 10.0);
            angP1[2] = this.getPriceHolderAngP1Z();
            double[] angP2 = new double[3];
            angP2[0] = -this.getPriceHolderAngP2X();
            angP2[2] = depth + 30.0;
            // Half-diagonal offset 5·cos 45°, about 3.5355, applied to x and z with opposite
            // signs.
            double diagOffset = 5.0 * Math.Cos(0.7853981633974483);
            // The angle piece sits at the midpoint of angP1 and angP2, moved by the offset. For
            // m_d 4 (depth 600) the points are (-610, 300) and (-280, 630) in x,z, giving
            // (-448.536, 468.536).
            tform.shift(((angP1[0] + angP2[0]) / 2.0) - diagOffset, 0.0, ((angP1[2] + angP2[2]) / 2.0) + diagOffset);
            tf.tformTform(tform, tform);
            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, this.getShelfPriceHolderAng(), tform, this.m_color));
            // Mirror of the previous piece: z is negated, and this piece gets a quarter-turn
            // instead of the half-turn used for the second side piece.
            tform.shift(((angP1[0] + angP2[0]) / 2.0) - diagOffset, 0.0, -((angP1[2] + angP2[2]) / 2.0) - diagOffset);
            double[] vect2 = new double[3];
            double[] value2 = new double[] { 0, 1, 0 };
            tf2.rotate(vect2, value2, -1.5707963267948966);
            tf.tformTform(tform, tform);
            tform.tformTform(tform, tf2);
            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, this.getShelfPriceHolderAng(), tform, this.m_color));
        }

        /// <summary>
        /// Two supports always go at x = -2.5, z = ±30: base variants for a bottom shelf, bend
        /// variants otherwise. A raised shelf whose left neighbour is missing or not a hexagon
        /// shelf also gets two stop supports at x = 2.5.
        /// </summary>
        private void loadShelfSupports(bCADEditor ctxt, Tform tf, int sign, List<int> list)
        {
            Tform tform = new Tform();
            tform.shift(-2.5, 0.0, 30.0);
            tf.tformTform(tform, tform);
            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, this.m_bottomShelf ? this.getBaseShelfSupport(false) : this.getShelfBendSupport(false), tform));
            tform.shift(-2.5, 0.0, -30.0);
            tf.tformTform(tform, tform);
            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, this.m_bottomShelf ? this.getBaseShelfSupport(true) : this.getShelfBendSupport(true), tform));
            if (!this.m_bottomShelf)
            {
                if ((this.m_leftNeighbor == null) || !(this.m_leftNeighbor is HexagonShelf))
                {
                    // c3 is true when drawing direction and section side agree: sign 1 with a
                    // right section, or sign -1 with a left one. For sign 1 and m_leftSec false,
                    // the right-hand stop goes to z = +30 and the left-hand one to z = -30;
                    // otherwise the sides swap.
                    bool c3 = ((sign == -1) && this.m_leftSec) || ((sign == 1) && !this.m_leftSec);
                    tform.shift(2.5, 0.0, 30.0 * (c3 ? 1.0 : -1.0));
                    tf.tformTform(tform, tform);
                    list.Add(BlocksAlias.LOADER.loadBlock(ctxt, this.getShelfStopSupport(!c3), tform));
                    tform.shift(2.5, 0.0, 30.0 * (c3 ? -1.0 : 1.0));
                    tf.tformTform(tform, tform);
                    list.Add(BlocksAlias.LOADER.loadBlock(ctxt, this.getShelfStopSupport(c3), tform));
                }
            }
        }

        /// <summary>
        /// Moves 15 units along -x from tf. It serves both the shelf block and the group's
        /// insertion transform, so the stored insertion point matches the block's origin.
        /// </summary>
        private Tform getShelfTform(Tform tf)
        {
            Tform tform = new Tform();
            tform.shift(-15.0, 0.0, 0.0);
            tf.tformTform(tform, tform);
            return tform;
        }

        private int loadShelfBlock(bCADEditor ctxt, Tform tf)
        {
            return BlocksAlias.LOADER.loadBlock(ctxt, this.getShelfBlockName(), this.getShelfTform(tf));
        }

        /// <summary>
        /// Tags 1 to 6 hold section number, depth index, colour index and the three flags, then -1
        /// ends the record; width is not stored.
        /// </summary>
        protected internal override byte[] writeData()
        {
            SupportClass.MemoryStream stream = new SupportClass.MemoryStream();
            Utils.writeInt(stream, 1, this.m_sectionNumber);
            Utils.writeInt(stream, 2, this.m_d);
            Utils.writeInt(stream, 3, this.m_color);
            Utils.writeBoolean(stream, 4, this.m_bottomShelf);
            Utils.writeBoolean(stream, 5, this.m_addPriceHolder);
            Utils.writeBoolean(stream, 6, this.m_leftSec);
            stream.WriteInt(-1);
            stream.Position = 0L;
            return stream.ReadBytes((int)stream.Length);
        }

        /// <summary>
        /// Returns the id of the group made from all loaded block ids; price holders are added only
        /// when m_addPriceHolder is set at load time.
        /// </summary>
        public override int load(bCADEditor ctxt, int sign, Tform tf)
        {
            List<int> obj = new List<int>();
            Tform tform = SectionInsularHexagon.getStartTform(tf, this.m_yPos, this.m_leftSec, sign);
            int item = this.loadShelfBlock(ctxt, tform);
            obj.Add(item);
            this.loadShelfSupports(ctxt, tform, sign, obj);
            if (this.m_addPriceHolder)
            {
                this.loadPriceHolder(ctxt, tform, obj);
            }
            return this.createShelfObject(obj, this.getShelfTform(tform));
        }
    }
}

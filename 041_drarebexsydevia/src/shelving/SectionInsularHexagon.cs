/*
 * Builds the hexagonal section of an insular shelving run and streams it in and out. Its one extra
 * setting, m_leftSec, is saved as a tagged boolean after the base section data and read back by a
 * tag loop. It picks the rotation of the section geometry, whether vertical supports are loaded
 * and which shelf list the helper makes. When drawn, the section places supports and plinth under
 * a start transform, then loads its chained shelves. It also links its shelves to the left shelf
 * chain of a following SectionInsularLine.
 */
using System;
using System.IO;
using System.Collections.Generic;

using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving {
    /// <summary>
    /// Itstitial hexagon shelf section
    /// </summary>
    public class SectionInsularHexagon : ShelvingSection {
        /// <summary>
        /// Делитель стеллажа
        /// </summary>
        public bool m_leftSec;

        /// <summary>
        /// New sections start as left sections and are typed as insular so that base code treats
        /// them as such.
        /// </summary>
        public SectionInsularHexagon() { 
            m_leftSec = true;
            m_type = ShelvingSection.SEC_INSULAR;
        }
        /// <summary>
        /// After the base copy, every basket, bread tray, bread shelf and angle option is cleared,
        /// so those settings never carry over into this section type.
        /// </summary>
        public override void copyFrom(ShelvingSection sec) {
            //-- clear spec params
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
            //--
            SectionInsularHexagon tmp = (SectionInsularHexagon)sec;
            m_leftSec = tmp.m_leftSec;
        }

        protected internal virtual void
            writeInsularHexagonSection(SupportClass.MemoryStream stream) {
            // Writes the hexagon tag followed by m_leftSec. readSection expects exactly this tag.
            Utils.writeBoolean(stream, (int)insuHexagonSectValues.hexagon, m_leftSec);
        }
        /// <summary>
        /// Stores the result into sec, not into this object.
        /// </summary>
        protected internal override void readSection(SupportClass.MemoryStream stream, ShelvingSection sec) {
            base.readSection(stream, sec);

            SectionInsularHexagon tmp = (SectionInsularHexagon)sec;

            
            int type;
            bool end = true;
            // Consumes hexagon tags until another tag appears. A repeated hexagon tag simply
            // overwrites the earlier value.
            while (end) {
                type = stream.ReadInt();
                switch (type) {
                    case (int)insuHexagonSectValues.hexagon:
                        tmp.m_leftSec = stream.ReadBoolean();
                        break;
                    default:
                        // Steps back over the 4-byte tag just read, so the caller can read it
                        // again, for example the -1 end marker written by write.
                        stream.Position = (long)stream.Position - 4;
                        end = false;
                        break;
                }
            }
        }
        /// <summary>
        /// Base data comes first, then the hexagon tag, then -1, which matches the order
        /// readSection reads them in.
        /// </summary>
        public override void write(SupportClass.MemoryStream stream) {
            writeBaseSection(stream);
            writeInsularHexagonSection(stream);

            stream.WriteInt(-1); //-- end section
        }
        /// <summary>
        /// create list of provilns(shelf level)
        /// </summary>
        protected internal override void getShelf() {
            ShelfHelper helper = getShelfHelper();
            // The helper needs the side before building the list, because the list it returns
            // depends on it.
            helper.m_leftSec = m_leftSec;
            m_shelf = helper.getShelfList();
        }
        /// <summary>
        /// Walks the hexagon shelf chain from cur. Each shelf is paired with the shelf at the same
        /// m_yPos in the next chain, and the link is set in both directions. Levels with no match
        /// are left unlinked.
        /// </summary>
        private void set_L_ShelfNeighbor(HexagonShelf cur, Shelf next) {
            for (HexagonShelf t = cur; t != null; t = (HexagonShelf)t.getNext()) {
                Shelf s = findLevelShelf(next, t.m_yPos);
                if (s != null) {
                    t.m_l_rightNeighbor = s;
                    s.m_leftNeighbor = t;
                }
            }
        }

        protected internal override void setShelfNeighbor() {
            // With no following section there is nothing to link.
            if (Next == null) return;
            
            setShelfNeighbor(m_shelf, Next.m_shelf);
            // Beyond the normal linking, a following insular line section also links its m_l_shelf
            // chain to this section's shelves.
            if (Next is SectionInsularLine) set_L_ShelfNeighbor((HexagonShelf)m_shelf, ((SectionInsularLine)Next).m_l_shelf);
        }
        /// <summary>
        /// The angle adds π for a right section and π for a negative sign. A right section with
        /// sign -1 therefore gets 2π, the same as a left section with sign +1. The result is tf
        /// combined with a yPos shift and that rotation about Y.
        /// </summary>
        protected internal static Tform getStartTform(Tform tf, double yPos, bool leftSec, int sign) {

            //-- general tf
            Tform tfg = new Tform();
            tfg.shift(0, yPos, 0);

            double a = (leftSec ? 0 : Math.PI) + (sign > 0 ? 0 : Math.PI);
            

            //-- rotate section
            Tform tf2 = new Tform();
            tf2.rotate(new double[] { 0, 0, 0 }, new double[] { 0, 1, 0 }, a);


            //--apply
            tf.tformTform(tfg, tfg);
            tfg.tformTform(tf2, tf2);

            return tf2;
        }

        /// <summary>
        /// Maps the depth index 0 to 3 to a support block name. Any other index throws.
        /// </summary>
        string getHexHorzSupportBlockName() {
            switch (m_botD) {
                case ShelvingConst.SHLV_300MM: // 0:
                    return "SUPPORT_HEX_300";
                case ShelvingConst.SHLV_400MM://1:
                    return "SUPPORT_HEX_400";
                case 2:
                    return "SUPPORT_HEX_500";
                case 3:
                    return "SUPPORT_HEX_600";
                default:
                    throw new ApplicationException("Unknown depth index");
            }
        }
        /// <summary>
        /// For example, left with index 1 gives "PLINTH_HEX_L_400". An index outside 0 to 3 leaves
        /// the name without a depth suffix. The name is then passed through
        /// getBlocksNameFieldValue.
        /// </summary>
        string getPlinthBlockName(bool left) {
            string b = "PLINTH_HEX_" + (left ? "L_" : "R_");

            switch (m_botD) {
                case ShelvingConst.SHLV_300MM: // 0:
                    b += "300";
                    break;
                case ShelvingConst.SHLV_400MM://1:
                    b += "400";
                    break;
                case ShelvingConst.SHLV_500MM://2:
                    b += "500";
                    break;
                case ShelvingConst.SHLV_600MM://3:
                    b += "600";
                    break;
            }

            return ShelvingConst.getBlocksNameFieldValue(b);
        }

        List<int> loadPlinth(bCADEditor ctxt, Tform tf) {

            List<int> list = new List<int>();

            Tform tf2 = new Tform();
            // Moves the plinth back by the horizontal support length plus 15 and up by 18 before
            // applying the section transform.
            tf2.shift(-15 - getHorzSupportLen(m_botD), 18, 0);
            tf.tformTform(tf2, tf2);

            // Both left and right plinth blocks share the same transform and colour.
            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getPlinthBlockName(true), tf2, m_color));
            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getPlinthBlockName(false), tf2, m_color));
            return list;
        }
        /// <summary>
        /// load horizontal supports - cross like - top, bottom
        /// </summary>
        /// <param name="tf">transform (angular, pos, etc)</param>
        /// <returns></returns>
        List<int> loadHorzSupports(bCADEditor ctxt, Tform tf) {

            List<int> list = new List<int>();

            Tform tfg = new Tform();
            //for text compatibility textures and more, _prev must not create supports
            if (!(Prev is SectionInsularHexagon)) {
                list.Add(loadHorzSupport(ctxt, m_botD, tf));

                //-- mirror 
                tfg.rotate(new double[] { 0, 0, 0 }, new double[] { 0, 1, 0 }, Math.PI);
                tf.tformTform(tfg, tfg); //--empiric... must work without hex mirted trans
                list.Add(loadHorzSupport(ctxt, m_botD, tfg));
            }
            

            //-- top support
            tfg = new Tform();
            // The top support sits 15 back and 39.5 up in section coordinates.
            tfg.shift(-15, 39.5, 0);
            tf.tformTform(tfg, tfg);
            list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getHexHorzSupportBlockName(), tfg));

            return list;
        }

        /// <summary>
        /// transform vector (points) of this stream to target place with 
        /// offset angle and direct sign
        /// </summary>
        /// <param name="ctxt">actual context</param>
        /// <param name="sign">dirrection sign</param>
        /// <param name="tf">angle and offset</param>
        public override int[] load(bCADEditor ctxt, int sign, Tform tf) {

            List<int> list = new List<int>();
            // The start transform uses yPos 0 and this section's side and sign. Supports and
            // plinth use it, but the shelves below are given the raw tf.
            Tform tfg = getStartTform(tf, 0, m_leftSec, sign);
            //vert supports
            if (!m_leftSec) {
                // Only right sections load vertical supports.
                list.AddRange(loadVertSupport(ctxt, tfg, getShelvingVertSupportIdx(), "SUPPORT_HEX"));
            }
            //hirizontal supports
            list.AddRange(loadHorzSupports(ctxt, tfg));
            //
            //plinth
            if (m_botPlinth) list.AddRange(loadPlinth(ctxt, tfg));
            //
            //load shelf
            var shelf = m_shelf;
            // Each shelf gets the section number before it is loaded. The id of each loaded shelf
            // is added after the support and plinth ids.
            while (shelf != null) {
                shelf.setSectionNumber(m_sectionNumber);
                list.Add(shelf.load(ctxt, sign, tf));
                shelf = shelf.getNext();
            }
            // Once loading is done, the section's transform is set to a new identity Tform.
            setTform(this, new Tform());
            return list.ToArray();
        }
    }
}

/*
 * Describes a basket shelf whose constructor accepts only depth indices 2 or 3, and whose width,
 * depth, colour, deep and price-holder settings drive both block selection and serialization. load
 * places the basket block under the caller's transform and, when requested, a price holder block
 * offset from that placement, then passes both loaded ids to createShelfObject. writeData stores
 * the same settings as numbered fields. Height is 285 for the deep variant and 92 otherwise.
 */
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving
{
    public class BasketShelf : Shelf
    {
        private bool m_deep;

        public BasketShelf(int wIdx, int dIdx, int colorIdx, bool deep, bool priceHolder)
        {
            // Only depth indices 2 and 3 have block names and price holder offsets below; any
            // other value throws before any field is set.
            if (dIdx < 2 || dIdx > 3)
            {
                throw new System.SystemException();
            }

            m_w = wIdx;
            m_d = dIdx;
            m_color = colorIdx;
            m_addPriceHolder = priceHolder;
            m_deep = deep;
        }

        public override double getH()
        {
            if (m_deep)
            {
                return 285d;
            }
            return 92d;
        }

        public override double getAboveZeroVal()
        {
            return 0;
        }

        private string getShelfBlockName()
        {
            string blockNamePart = "BASKET_" + (m_deep ? "DEEP_" : "");

            // Example: deep, m_d 3 and m_w 1 build "BASKET_DEEP_500_970"; an unmatched width adds
            // no suffix.
            switch (m_d)
            {
                case 2: blockNamePart += "400_"; break;
                case 3: blockNamePart += "500_"; break;
            }

            switch (m_w)
            {
                case 0: blockNamePart += "750"; break;
                case 1: blockNamePart += "970"; break;
                case 2: blockNamePart += "1250"; break;
            }

            return ShelvingConst.getBlocksNameFieldValue(blockNamePart);
        }

        private double getPriceHolderZShift()
        {
            switch (m_d)
            {
                case 2: return 417d;
                case 3: return 517d;
                default:
                    return 0d;
            }
        }

        private double getPriceHolderYShift()
        {
            if (m_deep)
            {
                return -162.7496;
            }
            return -14.5516;
        }

        private string getPriceHolderBlockName()
        {
            switch (m_w)
            {
                case 0: return "PRICEHOLDER_750";
                case 1: return "PRICEHOLDER_970";
                case 2: return "PRICEHOLDER_1250";
            }

            // Widths outside 0 to 2 give no price holder block name.
            return null;
        }

        protected internal override byte[] writeData()
        {
            SupportClass.MemoryStream sstream = new SupportClass.MemoryStream();

            Utils.writeInt(sstream, 1, m_sectionNumber);
            Utils.writeInt(sstream, 2, m_w);
            Utils.writeInt(sstream, 3, m_d);
            Utils.writeInt(sstream, 4, m_color);
            Utils.writeBoolean(sstream, 5, m_addPriceHolder);
            Utils.writeBoolean(sstream, 6, m_deep);

            // A trailing -1 follows the six numbered fields.
            sstream.WriteInt(-1);

            // Rewind before reading so the whole buffer is returned.
            sstream.Position = 0L;
            byte[] data = sstream.ReadBytes((int)sstream.Length);
            return data;
        }

        public override int load(bCADEditor ctxt, int sign, Tform tf)
        {
            Tform tfWorking = new Tform();
            // The basket sits 30 units up in Z, at the X shift for sign and at m_yPos.
            tfWorking.shift(getXShiftValue(sign), m_yPos, 30d);
            tf.tformTform(tfWorking, tfWorking);

            List<int> loadedObject = new List<int>();

            loadedObject.Add(BlocksAlias.LOADER.loadBlock(ctxt, getShelfBlockName(), tfWorking));

            if (m_addPriceHolder)
            {
                Tform tfPriceHolder = new Tform();
                // Offsets are relative to the shelf placement: for example, m_d 2 and not deep
                // gives Y -14.5516 and Z 417.
                tfPriceHolder.shift(0.0, getPriceHolderYShift(), getPriceHolderZShift());
                tfWorking.tformTform(tfPriceHolder, tfPriceHolder);

                loadedObject.Add(BlocksAlias.LOADER.loadBlock(ctxt, getPriceHolderBlockName(), tfPriceHolder, m_color));
            }

            return createShelfObject(loadedObject, tfWorking);
        }
    }
}

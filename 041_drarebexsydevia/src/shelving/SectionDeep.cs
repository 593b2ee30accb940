/*
 * Describes a deep shelving section of type 6 that replaces the standard shelf sets of its base
 * class with 750 shelves and their price holder and fence options. The five 750 settings travel
 * together through copyFrom, the deep shelving registry key, the ShelfHelper handed to shelves,
 * and the tagged stream written by write and read by readSection. load places the supports, the
 * extra deep supports, the bottom parts and the chain of shelves. It then moves the transform to
 * the far edge and either closes the run or hands the position to the next section.
 */
using System;
using CyteRel.bCAD4;


namespace drarebex.sydevia.shelving
{
    public class SectionDeep: SectionParietalLine
    {
        /// <summary>
        /// Registry value names for the 750 settings, shared by fromRegistry and toRegistry.
        /// </summary>
        private const String SHELF750QTY = "Shelf750Qty";
        private const String SHELF750PRICEHOLDER = "Shelf750PriceHolder";
        private const String SHELF750FENCEL = "Shelf750FenceL";
        private const String SHELF750FENCER = "Shelf750FenceR";
        private const String SHELF750FENCEF = "Shelf750FenceF";

        public int m_shelf750Qty;
        public bool m_shelf750PriceHolder;
        public bool m_shelf750FenceL;
        public bool m_shelf750FenceR;
        public bool m_shelf750FenceF;

        public SectionDeep(): base()
        {
            // Type 6 marks a deep section. fromRegistry and toRegistry set it again, so a stored
            // or inherited type does not replace it.
            m_type = 6;
            m_shelf750Qty = 0;
            m_shelf750PriceHolder = false;
            m_shelf750FenceL = false;
            m_shelf750FenceR = false;
            m_shelf750FenceF = false;
        }

        public override void copyFrom(ShelvingSection sec)
        {
            base.copyFrom(sec);

            // The inherited angled shelf, basket and bread options are cleared whatever the source
            // section had.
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
 
            // The source must be a SectionDeep. Any other section makes this cast throw after the
            // base fields were already copied.
            SectionDeep dSec = (SectionDeep)sec;
            m_shelf750Qty = dSec.m_shelf750Qty;
            m_shelf750PriceHolder = dSec.m_shelf750PriceHolder;
            m_shelf750FenceL = dSec.m_shelf750FenceL;
            m_shelf750FenceR = dSec.m_shelf750FenceR;
            m_shelf750FenceF = dSec.m_shelf750FenceF;
        }

        public static SectionDeep fromRegistry()
        {
            SectionDeep sec = new SectionDeep();
            Microsoft.Win32.RegistryKey key = Utils.getDeepShelvingKey();
            ShelvingSection.fromRegistry(sec, key);
            // Each setting falls back to its current constructor default when the registry has no
            // entry.
            sec.m_shelf750Qty = drarebex.sys.reg.getInt(key, SHELF750QTY, sec.m_shelf750Qty);
            sec.m_shelf750PriceHolder = drarebex.sys.reg.getBoolean(key, SHELF750PRICEHOLDER, sec.m_shelf750PriceHolder);
            sec.m_shelf750FenceL = drarebex.sys.reg.getBoolean(key, SHELF750FENCEL, sec.m_shelf750FenceL);
            sec.m_shelf750FenceR = drarebex.sys.reg.getBoolean(key, SHELF750FENCER, sec.m_shelf750FenceR);
            sec.m_shelf750FenceF = drarebex.sys.reg.getBoolean(key, SHELF750FENCEF, sec.m_shelf750FenceF);
            // Set again after the base read, which may have read a different type.
            sec.m_type = 6;
            return sec;
        }

        public override void toRegistry()
        {
            Microsoft.Win32.RegistryKey key = Utils.getDeepShelvingKey();
            m_type = 6;
            base.toRegistry(key);
            drarebex.sys.reg.setInt(key, SHELF750QTY, m_shelf750Qty);
            drarebex.sys.reg.setBoolean(key, SHELF750PRICEHOLDER, m_shelf750PriceHolder);
            drarebex.sys.reg.setBoolean(key, SHELF750FENCEL, m_shelf750FenceL);
            drarebex.sys.reg.setBoolean(key, SHELF750FENCER, m_shelf750FenceR);
            drarebex.sys.reg.setBoolean(key, SHELF750FENCEF, m_shelf750FenceF);
        }

		/// <summary>
		/// Only the size indexes, the bottom shelf options and the 750 settings come through. Every
		/// standard shelf, basket and bread count is zero, and their options are false.
		/// </summary>
		protected internal override ShelfHelper getShelfHelper()
		{
            ShelfHelper sh = new ShelfHelper();

            sh.m_color = m_color;
            sh.m_type = m_type;
            sh.m_hIdx = m_h;
            sh.m_wIdx = m_w;
            sh.m_dBotIdx = m_botD;
            sh.m_friese = false;
            // A bottom shelf is placed only when horizontal supports are also set.
            sh.m_botShelf = m_botShelf && m_setHorzSupport;
            sh.m_botShelfPriceHolder = m_botPriceHolder;
            sh.m_botBreadStore = false;
            sh.m_shelf300Qty = 0;
            sh.m_shelf400Qty = 0;
            sh.m_shelf500Qty = 0;
            sh.m_shelf600Qty = 0;
            sh.m_shelf300Ang = false;
            sh.m_shelf400Ang = false;
            sh.m_basket400Qty = 0;
            sh.m_basketDeep400Qty = 0;
            sh.m_basketDeep500Qty = 0;
            sh.m_breadTray400Qty = 0;
            sh.m_breadTray500Qty = 0;
            sh.m_breadShelf400Qty = 0;
            sh.m_breadShelf500Qty = 0;
            sh.m_breadTray400Ang = false;
            sh.m_breadTray500Ang = false;
            sh.m_breadShelf400Ang = false;
            sh.m_breadShelf500Ang = false;
            sh.m_botShelfFenceL = m_botFenceL;
            sh.m_botShelfFenceR = m_botFenceR;
            sh.m_botShelfFenceF = m_botFenceF;
            sh.m_botShelfPriceHolder = m_botPriceHolder; 
            sh.m_shelf300PriceHolder = false;
            sh.m_shelf300FenceL = false; 
            sh.m_shelf300FenceR = false; 
            sh.m_shelf300FenceF = false; 
            sh.m_shelf400PriceHolder = false; 
            sh.m_shelf400FenceL = false; 
            sh.m_shelf400FenceR = false; 
            sh.m_shelf400FenceF = false; 
            sh.m_shelf500PriceHolder = false; 
            sh.m_shelf500FenceL = false; 
            sh.m_shelf500FenceR = false; 
            sh.m_shelf500FenceF = false; 
            sh.m_shelf600PriceHolder = false; 
            sh.m_shelf600FenceL = false; 
            sh.m_shelf600FenceR = false; 
            sh.m_shelf600FenceF = false; 
            sh.m_basket400PriceHolder = false;
            sh.m_basketDeep400PriceHolder = false;
            sh.m_basketDeep500PriceHolder = false;
            sh.m_breadTray400Ang = false; 
            sh.m_breadTray500Ang = false; 
            sh.m_breadShelf400Ang = false; 
            sh.m_breadShelf500Ang = false;

            sh.m_shelf750Qty = m_shelf750Qty;
            sh.m_shelf750PriceHolder = m_shelf750PriceHolder;
            sh.m_shelf750FenceL = m_shelf750FenceL;
            sh.m_shelf750FenceR = m_shelf750FenceR;
            sh.m_shelf750FenceF = m_shelf750FenceF;
            
            return sh;
		}

        protected internal virtual void writeDeepSection(SupportClass.MemoryStream stream)
        {
            // Tags 62 to 66 must stay distinct from the base section's tags, because readSection
            // tells fields apart only by tag.
            Utils.writeInt(stream, 62, m_shelf750Qty);
            Utils.writeBoolean(stream, 63, m_shelf750PriceHolder);
            Utils.writeBoolean(stream, 64, m_shelf750FenceL);
            Utils.writeBoolean(stream, 65, m_shelf750FenceR);
            Utils.writeBoolean(stream, 66, m_shelf750FenceF);
        }

        public override void write(SupportClass.MemoryStream stream)
        {
            writeBaseSection(stream);
            writeDeepSection(stream);
            // The -1 closes the whole section, after both blocks.
            stream.WriteInt(-1);
        }

        protected internal override void readSection(SupportClass.MemoryStream stream, ShelvingSection sec)
        {
            // The base reader consumes its own tags first; this loop then takes the deep tags from
            // where it stopped.
            base.readSection(stream, sec);

            SectionDeep sd = (SectionDeep)sec;

            int i;
            bool readMore = true;
            while (readMore)
            {
                i = stream.ReadInt();
                switch (i)
                {
                    case 62: sd.m_shelf750Qty = stream.ReadInt(); break;
                    case 63: sd.m_shelf750PriceHolder = stream.ReadBoolean(); break;
                    case 64: sd.m_shelf750FenceL = stream.ReadBoolean(); break;
                    case 65: sd.m_shelf750FenceR = stream.ReadBoolean(); break;
                    case 66: sd.m_shelf750FenceF = stream.ReadBoolean(); break;
                    // Any other value is not a deep tag, so the 4 bytes of the int just read are
                    // given back and the caller sees it, for example the -1 end marker. Tags 62 to
                    // 66 may come in any order, and a missing tag leaves that field unchanged.
                    default: stream.Position -= 4; readMore = false; break;
                }
            }
        }

        protected internal virtual String getDeepVertSupportBlockName(int idx)
        {
            // Only height indexes 1, 2, 3 and 6 have a deep support. For example, 6 gives the 1650
            // block, and any other index throws.
            switch (idx)
            {
                case 1: return "SUPPORT_1450_DEEP";
                case 2: return "SUPPORT_1850_DEEP";
                case 3: return "SUPPORT_2250_DEEP";
                case 6: return "SUPPORT_1650_DEEP";
            }
            throw new System.ApplicationException("Unknown height index");
        }

        protected internal virtual int[] loadDeepVertSupport(bCADEditor ctxt, Tform tf, int supIdx)
        {
            Tform support = new Tform();
            // Deep supports sit SUPPORT_Y_POS, which is 39.5, up and 560 along Z from the section
            // transform.
            support.shift(0.0, GeomConst.SUPPORT_Y_POS, 560.0);
            Tform result = new Tform();
            tf.tformTform(result, support);

            // One slot holds the support, and a second holds the plug when m_topPlug is set.
            int[] list = new int[m_topPlug ? 2 : 1];
            list[0] = BlocksAlias.LOADER.loadBlock(ctxt, getDeepVertSupportBlockName(supIdx), result);

            if (m_topPlug)
            {
                // The plug sits on top of the support: its Y is the support length plus 39.5, at
                // the same Z of 560.
                support.shift(0.0, getVertSupportLen(supIdx) + GeomConst.SUPPORT_Y_POS, 560.0);
                tf.tformTform(result, support);
                list[1] = BlocksAlias.LOADER.loadBlock(ctxt, "PLUG", result);
            }

            return list;
        }

        public override int[] load(bCADEditor ctxt, int sign, Tform tf)
        {
            // Resets the load parameters before any part is placed.
            setInitialLoadParams();

            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
            // sign gives the side the section extends to, and x is its width in that direction.
            double x = getSectionW() * sign;

            // The standard supports go at the near edge first, then the deep supports at the same
            // position.
            list.AddRange(loadVertSupport(ctxt, tf, getShelvingVertSupportIdx(), "SUPPORT"));
            int[] deepSupIdx = loadDeepVertSupport(ctxt, tf, getShelvingVertSupportIdx());
            if (deepSupIdx != null) list.AddRange(deepSupIdx);

            int n; //temporary idx
            if (m_setHorzSupport)
            {
                n = loadHorzSupport(ctxt, m_botD, tf);
                list.Add(n);
            }
            if (m_botPlinth)
            {
                n = loadPlinth(ctxt, x, "m_", tf);
                list.Add(n);
            }
            loadBackSide(ctxt, x, tf, list);

            //Load shelfs
            var shelf = m_shelf;
            while (shelf != null)
            {
                // Each shelf in the chain receives this section's number before it loads.
                shelf.setSectionNumber(m_sectionNumber);
                list.Add(shelf.load(ctxt, sign, tf));
                shelf = shelf.getNext();
            }

            Tform tform = new Tform();
            tform.shift(x, 0.0, 0.0);
            // The result is written into tf itself, so afterwards the caller's transform sits at
            // the section's far edge.
            tf.tformTform(tf, tform);
            ShelvingSection next = Next;
            // The last section closes the run with its own supports on the far edge. Otherwise the
            // next section receives the offset instead.
            if (next == null)
            {
                list.AddRange(loadVertSupport(ctxt, tf, m_h, "SUPPORT"));
                deepSupIdx = loadDeepVertSupport(ctxt, tf, getShelvingVertSupportIdx());
                if (deepSupIdx != null) list.AddRange(deepSupIdx);

                if (m_setHorzSupport)
                {
                    n = loadHorzSupport(ctxt, m_botD, tf);
                    list.Add(n);
                }
            }
            else
            {
                // Only the shift is passed on, not the combined transform.
                next.setTform(this, tform);
            }

            return list.ToArray();
        }
    }//class SectionDeep
}//namespace drarebex.sydevia.shelving

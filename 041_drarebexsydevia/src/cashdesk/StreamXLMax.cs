/*
 * Builds the Stream XL Max cash desk as a group of CAD blocks. load places the main parts relative
 * to a moving copy of the insertion point, loadAccessories places the optional parts from the
 * original point, and makeGroup joins every collected object id into one group. The GUID,
 * NewObject and size properties let the Stream base class identify and clone this variant.
 */
using System.Collections.Generic;
using drarebex.sydevia.cashdesk;

namespace drarebex.sydevia.cashdesk
{
    public class StreamXLMax: Stream
    {
        /// <summary>
        /// The two halves of the identifier. Ulongs returns this array, and _guid is built from it
        /// once.
        /// </summary>
        private static readonly ulong[] GUID = { 3236483830376450549ul, 10245326180491935309ul };
        private static readonly System.Guid StreamXLMaxGuid = CyteRel.bCAD4.bCAD.GuidFromUlongs(GUID[0], GUID[1]);

        public StreamXLMax()
        {
            m_cashdeskProtectionEn = true;
            m_scannerProtectionEn = true;
            m_thingSepEn = true;
            m_shelfTblCnvEn = true;
            m_shelfStorageEn = true;
            m_fenceEn = true;
            m_cashdeskNumberEn = true;
            // Buyer plane 2 also adds 5 to the Y offset of the thing separators in
            // loadAccessories.
            m_buyerPlane = 2;
        }

        public override int ZPlusSize
        {
            get
            {
                // The two Z sizes swap with m_type: type 2 gives plus 616 and minus 588, and any
                // other type gives the reverse.
                return m_type == 2 ? 616 : 588;
            }
        }

        public override int ZMinusSize
        {
            get
            {
                return m_type == 2 ? 588 : 616;
            }
        }

        public override ulong[] Ulongs
        {
            get
            {
                return GUID;
            }
        }

        public override System.Guid _guid
        {
            get
            {
                return StreamXLMaxGuid;
            }
        }

        public override Stream NewObject
        {
            get
            {
                return new StreamXLMax();   
            }
        }

        public override string BaseName
        {
            get
            {
                return "Stream XL Max";
            }
        }

        private void transformStorageSupport(int id)
		{
            Transformer support = new Transformer();
            support.setObject(id);
            // The -683 offset matches the one used for the storage block and its cover plates in
            // load.
            support.moveZ(-683.0, 76.0);
            support.prepareForTransform();
            transform(id, support);
		}

        /// <summary>
        /// Works on a copy of the point so the caller's point is left unchanged. The steps up to the
        /// scanner protection build on each other, so reordering them moves the later accessories;
        /// the separators and the shelves are placed along X from the base point again, the shelves
        /// at its Y.
        /// </summary>
        private void loadAccessories(CyteRel.bCAD4.bCADEditor ctxt, double[] point, List<int> list)
		{
            double[] p = { point[0], point[1], point[2] };

            loadCashdeskProtection(ctxt, p, list);
            loadPedal(p, list);
            loadCashdeskNumber(ctxt, p, list);
            loadControlPanel(p, list);

            p[2] += 50;

            // The separator spans the storage height range, from m_storageH - 100 up to
            // m_storageH.
            loadStorageSeparator(p, m_storageH - 100, m_storageH, list);
            p[2] += 50;
            loadFence(ctxt, p, list);
            p[0] += 845;
            loadScannerProtection(ctxt, p, list);
            // The Y shift is 844, or 849 when m_buyerPlane is 2.
            p[1] += 844 + (m_buyerPlane == 2 ? 5 : 0);
            p[2] += 193;
            // This X is point + 845 - scanner width - 40 - m_buyerPlaneH, which is the left edge
            // of the buyer plane placed in load.
            p[0] = point[0] + 845 - getScannerCaseSizeX() - 40 - m_buyerPlaneH;

            loadThingSeparators(ctxt, p, m_buyerPlaneH, list);

            p[1] = point[1];
            p[2] = p[2] + 50;
            loadShelfTblCnv(ctxt, p, list);

            // The storage shelf X is point + 805 + m_storageH.
            p[0] = point[0] + 845 - 40 + m_storageH;
            loadShelfStorage(ctxt, p, -583, 110, list);
        }

		public override int load(CyteRel.bCAD4.bCADEditor ctxt, double[] point)
		{
            double[] p = { point[0], point[1], point[2] };
            List<int> list = new List<int>();

            // A block id is kept only when it is positive, so a failed load adds nothing to the
            // group.
            int id = loadBlock(p, getSupportTableBlockName());
            if (id > 0)
            {
                list.Add(id);
            }

            transformZ(id, 100, 76.0);

            // Trace: the front panel goes at Z + 100. The scanner case goes at X + 845 back at Z.
            // The front master, storage support and storage go at X + 845, Z + 100.
            p[2] += 100;

            string blockName = getFrontPanelBlockName();
            id = loadBlock(p, blockName);
            if (id > 0)
            {
                list.Add(id);
            }

            p[0] += 845;
            p[2] -= 100;
            
            blockName = getScannerCaseBlockName();
            id = loadBlock(p, blockName);
            if (id > 0)
            {
                transformZ(id, 100, 70.0);
                list.Add(id);
            }

            p[2] += 100;

            id = loadFrontMaster(ctxt, p);
            if (id > 0)
            {
                list.Add(id);
            }

            blockName = getSupportStorageBlockName();
            id = loadBlock(p, blockName);
            if (id > 0)
            {
                transformStorageSupport(id);
                list.Add(id);
            }

            blockName = getStorageBlockName();
            id = loadBlock(p, blockName);
            if (id > 0)
            {
                transformStorage(id, m_storageH - 100, -683);
                list.Add(id);
            }

            // The one-element arrays pair a single support offset of -100 with a plate offset of
            // -683.
            int[] supportIdx = { -100 };
            int[] plateIdx = { -683 };
            loadCoverplates(p, supportIdx, plateIdx, list);

            // The buyer plane goes left of the scanner case by the case width plus 40, at the
            // original Z. For example, with a scanner width of 400 it sits at X + 405.
            p[0] -= getScannerCaseSizeX() + 40;
            p[2] -= 100;

            id = loadBlock(p, getBuyerPlaneBlockName());
            if (id > 0)
            {
                // The width passed is the base width minus m_buyerPlaneH.
                transformBuyerPlane(id, getBuyerPlaneBaseSizeX() - m_buyerPlaneH, 100);
                list.Add(id);
            }

            if (m_setExtraSupport)
            {
                // The extra support moves a further m_buyerPlaneH - 250 to the left. With an H of
                // 600 and a scanner width of 400, it lands at X + 55.
                p[0] -= m_buyerPlaneH - 250;
                id = loadBlock(p, "EXTRA_SUPPORT_MAX");
                if (id > 0)
                {
                    list.Add(id);
                }
            }

            // Accessories receive the original point, not p, so the shifts above do not carry into
            // them.
            loadAccessories(ctxt, point, list);

			return makeGroup(ctxt, point, list);
		}
    }//class StreamXLMax
}//namespace drarebex.sydevia.cashdesk

/*
 * Builds the StreamL variant of the cash desk along X from a base point. load first places the
 * support and front panel. At +845 it adds the scanner case, front master, storage support,
 * storage and cover plates, then the buyer plane to the left of the scanner case and an optional
 * extra support tube. loadAccessories adds the optional features from the same base, and makeGroup
 * turns everything into one tagged group. The constructor makes every optional feature available,
 * so the saved Set flags alone decide which ones are drawn.
 */
using System;
using System.Collections.Generic;
using static SupportClass;
using CyteRel.bCAD4;

namespace drarebex.sydevia.cashdesk
{
    public class StreamL : Stream
    {
        #region CONSTRUCTOR
        public StreamL()
            : base()
        {
            m_cashdeskProtectionEn = true;
            m_scannerProtectionEn = true;
            m_thingSepEn = true;
            m_shelfTblCnvEn = true;
            m_shelfStorageEn = true;
            m_fenceEn = true;
            m_cashdeskNumberEn = true;
        }
        #endregion CONSTRUCTOR

        #region PROPERTIES
        #region OVERRIDES
        /// <summary>
        /// The Z sizes swap when m_type is Asymmetric: 516 plus and 588 minus in that case,
        /// otherwise the reverse.
        /// </summary>
        public override int ZPlusSize
        {
            get
            {
                return m_type == EnumStreamType.Asymmetric ? 516 : 588;
            }
        }
        public override int ZMinusSize
        {
            get
            {
                return m_type == EnumStreamType.Asymmetric ? 588 : 516;
            }
        }

        /// <summary>
        /// Private key written first in the data; Stream.readData matches it to recreate a StreamL.
        /// </summary>
        public override ulong[] Ulongs
        {
            get
            {
                return GUID;
            }
        }

        public override Guid _guid
        {
            get
            {
                return StreamLGuid;
            }
        }

        public override Stream NewObject
        {
            get { return new StreamL(); }
        }

        public override string BaseName
        {
            get { return "Stream L"; }
        }
        #endregion
        #endregion PROPERTIES

        #region METHODS
        #region INTERNAL
        /// <summary>
        /// Works on a copy of base_, so the point in load is left untouched. Accessories without an
        /// offset come first, and scanner protection sits at +845.
        /// </summary>
        private void loadAccessories(bCADEditor ctxt, double[] base_, List<int> list)
        {
            double[] point = new double[3] { base_[0], base_[1], base_[2] };
            //
            loadCashdeskProtection(ctxt, point, list);
            loadPedal(point, list);

            loadCashdeskNumber(ctxt, point, list);
            loadFence(ctxt, point, list);
            loadControlPanel(point, list);

            point[0] += 845;
            loadScannerProtection(ctxt, point, list);
            // The Y and Z shifts (844, plus 5 for a conveyor, and 243) apply only to the thing
            // separators and are reset afterwards.
            point[1] += 844 + (m_buyerPlane == EnumBuyerPlane.CONVEYER ? 5 : 0);
            //
            point[2] += 243;

            // Вторая группа (конвейер, стол)
            point[0] = base_[0] + 845 - getScannerCaseSizeX() - 40 - m_buyerPlaneH;
            loadThingSeparators(ctxt, point, m_buyerPlaneH, list);

            point[1] = base_[1];
            point[2] = base_[2];

            loadShelfTblCnv(ctxt, point, list);
            //
            point[0] = base_[0] + 845 - 40 + m_storageH;
            loadShelfStorage(ctxt, point, 0, 50, list);
            //
        }

        /// <summary>
        /// Builds all blocks, skipping ids that are not positive, and returns the group id from
        /// makeGroup, or -1 if nothing loaded.
        /// </summary>
        public override int load(bCADEditor ctxt, double[] base_)
        {
            double[] point = new double[3] { base_[0], base_[1], base_[2] };
            List<int> list = new List<int>();
            int res;
            //
            res = loadBlock(point, getSupportTableBlockName());
            if (res > 0)
            {
                list.Add(res);
            }

            //
            res = loadBlock(point, getFrontPanelBlockName());
            if (res > 0)
            {
                list.Add(res);
            }

            point[0] += 845;
            res = loadBlock(point, getScannerCaseBlockName());
            if (res > 0)
            {
                list.Add(res);
            }

            res = loadFrontMaster(ctxt, point);
            if (res > 0)
            {
                list.Add(res);
            }

            res = loadBlock(point, getSupportStorageBlockName());
            if (res > 0)
            {
                list.Add(res);
            }

            res = loadBlock(point, getStorageBlockName());
            if (res > 0)
            {
                // The stretch is relative to 100: m_storageH 100 leaves the block unchanged, while
                // 300 stretches it by 200.
                transformStorage(res, m_storageH - 100, 0);
                list.Add(res);
            }

            loadCoverplates(point, null/* cnvTblMove */, null/* storMove */, list);

            point[0] -= getScannerCaseSizeX() + 40;
            res = loadBlock(point, getBuyerPlaneBlockName());
            if (res > 0)
            {
                // The stretch is the base length minus m_buyerPlaneH. For example, a conveyor
                // (1000) with length 1000 is unchanged, and a table (770) with length 1000 gets
                // -230.
                transformBuyerPlane(res, getBuyerPlaneBaseSizeX() - m_buyerPlaneH, 0);
                list.Add(res);
            }
            //

            if (m_setExtraSupport)
            {
                // The extra tube sits a further m_buyerPlaneH - 250 toward negative X from the
                // buyer-plane point.
                point[0] -= (m_buyerPlaneH - 250);
                res = loadBlock(point, "EXTRA_SUPPORT_TUBE");
                if (res > 0)
                {
                    list.Add(res);
                }
            }
            loadAccessories(ctxt, base_, list);
            // Grouping uses base_, so any mirroring happens about the base point.
            return makeGroup(ctxt, base_, list);
        }
        #endregion INTERNAL
        #endregion METHODS
        #region KEYS
        static private readonly ulong[] GUID = new ulong[] { 5330974041770969525ul, 11087413879711617804ul };
        static private readonly Guid StreamLGuid = bCAD.GuidFromUlongs(GUID[0], GUID[1]);
        #endregion KEYS
    }
}

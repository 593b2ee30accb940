/*
 * Describes the "Stream L Max" cash desk stream. The constructor switches on every accessory and
 * sets the buyer plane to 2. load places the support table, front panel, scanner case, front
 * master, storage, coverplates, buyer plane and an optional extra support at fixed offsets from
 * _base. It then adds the accessories and groups every placed block id through makeGroup. The Z
 * sizes swap when m_type is 2.
 */
namespace drarebex.sydevia.cashdesk
{
	using System;
	using System.Collections.Generic;
	using CyteRel.bCAD4;

	public class StreamLMax : Stream
	{
		public static readonly ulong[] GUID = new ulong[] { 4089576401386097952UL, 12864933844511066837UL };
		/// <summary>
		/// The Guid is built once from the two values in GUID, so Ulongs and _guid describe the
		/// same identity.
		/// </summary>
		private static readonly System.Guid StreamLMaxGuid = bCAD.GuidFromUlongs(GUID[0], GUID[1]);
		public StreamLMax() : base()
		{
			m_cashdeskProtectionEn = true;
			m_scannerProtectionEn = true;
			m_thingSepEn = true;
			m_shelfTblCnvEn = true;
			m_shelfStorageEn = true;
			m_fenceEn = true;
			m_cashdeskNumberEn = true;

			// With buyer plane 2, loadAccessories moves the thing separators 5 further along Y.
			m_buyerPlane = 2;
		}

		public override int ZPlusSize
		{
			get
			{
				// Type 2 swaps the two depths: Z+ is 616 and Z- is 588, while any other type gives
				// 588 and 616.
				return ((m_type == 2) ? 616 : 588);
			}
		}

		public override int ZMinusSize
		{
			get
			{
				return ((m_type == 2) ? 588 : 616);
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
				return StreamLMaxGuid;
			}
		}

		public override Stream NewObject
		{
			get
			{
				return new StreamLMax();
			}
		}

		public override string BaseName
		{
			get 
			{
				return "Stream L Max";
			}
		}

		private void loadAccessories(bCADEditor ctxt, double[] _base, List<int> list)
		{
			// Works on a copy so the caller's _base is not shifted by the offsets below.
			double[] dif = new double[] {_base[0], _base[1], _base[2]};
			loadCashdeskProtection(ctxt, dif, list);
			loadPedal(dif, list);
			loadCashdeskNumber(ctxt, dif, list);
			loadControlPanel(dif, list);
			dif[2] += 100;
			loadFence(ctxt, dif, list);
			dif[0] += 845;
			loadScannerProtection(ctxt, dif, list);
			dif[1] += 844 + ((m_buyerPlane == 2) ? 5 : 0);
			dif[2] += 193;
			// X is recomputed from _base rather than accumulated: 845 to the scanner side, less
			// the scanner case width, a 40 gap and m_buyerPlaneH. This is the same left edge load
			// uses for the buyer plane, moved by m_buyerPlaneH.
			dif[0] = _base[0] + 845 - getScannerCaseSizeX() - 40 - m_buyerPlaneH;
			loadThingSeparators(ctxt, dif, m_buyerPlaneH, list);
			dif[1] = _base[1];
			dif[2] = _base[2] + 50;
			loadShelfTblCnv(ctxt, dif, list);
			// The storage accessories start at 845 - 40 + m_storageH from the base X.
			dif[0] = _base[0] + 845 - 40 + m_storageH;
			loadShelfStorage(ctxt, dif, 0, 50, list);
		}
		
		public override int load(bCADEditor ctxt, double[] _base)
		{
			// A copy of _base is used, because dif is shifted in place between blocks.
			double[] dif = new double[] {_base[0], _base[1], _base[2]};

			List<int> list = new List<int>();

			// loadBlock returns a positive id on success; only positive ids are transformed and
			// collected, so a missing block is skipped.
			int l = loadBlock(dif, getSupportTableBlockName());
			if(l > 0)
			{
				list.Add(l);
				transformZ(l, 100, 76, double.NaN);
			}
			dif[2] += 100;
			l = loadBlock(dif, getFrontPanelBlockName());
			if(l > 0)
			{
				list.Add(l);
			}
			// The scanner side is 845 along X; Z returns to the base level after the front panel's
			// +100.
			dif[0] += 845;
			dif[2] -= 100;
			l = loadBlock(dif, getScannerCaseBlockName());
			if(l > 0)
			{
				transformZ(l, 100, 70, double.NaN);
				list.Add(l);
			}
			dif[2] += 100;
			l = loadFrontMaster(ctxt, dif);
			if(l > 0)
			{
				list.Add(l);
			}
			dif[2] -= 100;
			l = loadBlock(dif, getSupportStorageBlockName());
			if(l > 0)
			{
				list.Add(l);
				transformZ(l, 100, 76, double.NaN);
			}
			l = loadBlock(dif, getStorageBlockName());
			if(l > 0)
			{
				transformStorage(l, m_storageH - 100, 100);
				list.Add(l);
			}
			dif[2] += 100;
			// The same one-element array {-100} is passed as both coverplate arguments.
			int[] T = new int[] {-100};
			loadCoverplates(dif, T, T, list);
			// The buyer plane sits left of the scanner case by the case width plus a 40 gap.
			dif[0] -= getScannerCaseSizeX() + 40;
			dif[2] -= 100;
			l = loadBlock(dif, getBuyerPlaneBlockName());
			if(l > 0)
			{
				// The block's base width minus m_buyerPlaneH is passed as the transform amount.
				transformBuyerPlane(l, getBuyerPlaneBaseSizeX() - m_buyerPlaneH, 100);
				list.Add(l);
			}

			if(m_setExtraSupport)
			{
				// The extra support moves a further m_buyerPlaneH - 250 left of the buyer plane
				// position; for example, m_buyerPlaneH 400 gives 150 more.
				dif[0] = dif[0] - (m_buyerPlaneH - 250);
				l = loadBlock(dif, "EXTRA_SUPPORT_MAX");
				if(l > 0)
				{
					list.Add(l);
				}
			}

			// Accessories are placed from the original _base, not from the shifted dif.
			loadAccessories(ctxt, _base, list);

			return makeGroup(ctxt, _base, list);
		}
	}
}

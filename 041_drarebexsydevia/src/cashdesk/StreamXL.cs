/*
 * Describes the Stream XL cash desk, a single section that enables every optional accessory. It
 * loads blocks along X from the base point: support table and front panel at the base, scanner
 * case and storage 845 further on, and the buyer plane left of the scanner case. The storage
 * support, storage, coverplates and shelf storage are given -583 as a Z related argument, and all
 * loaded ids are grouped by makeGroup.
 */
namespace drarebex.sydevia.cashdesk {

	using System;
	using System.Collections.Generic;
	using CyteRel.bCAD4;


	public class StreamXL: Stream {
		public StreamXL(): base() {
			m_cashdeskProtectionEn = true;
			m_scannerProtectionEn = true;
			m_thingSepEn = true;
			m_shelfTblCnvEn = true;
			m_shelfStorageEn = true;
			m_fenceEn = true;
			m_cashdeskNumberEn = true;
		}

		public override int ZPlusSize {
			get {
				// Setting m_type to 2 swaps the two Z sizes between the plus and minus sides.
				return (m_type == 2 ? 516 : 588);
			}
		}

		public override int ZMinusSize {
			get {
				return (m_type == 2 ? 588 : 516);
			}
		}

		private static readonly ulong[] GUID = {2620725354085304088ul, 12075769381178149058ul};

		private static readonly Guid StreamXLGuid = CyteRel.bCAD4.bCAD.GuidFromUlongs(GUID[0], GUID[1]);

		public override ulong[] Ulongs {
			get {
				return GUID;
			}
		}

		public override Guid _guid {
			get {
				return StreamXLGuid;
			}
		}

		public override Stream NewObject {
			get {
				return new StreamXL();
			}
		}

		public override string BaseName {
			get {
				return "Stream XL";
			}
		}

		/// <summary>
		/// Differs from the dual halves by adding a storage separator sized from m_storageH and by
		/// placing shelf storage at -583.
		/// </summary>
		private void loadAccessories(bCADEditor ctxt, double[] base_Renamed, List<int> list) {
			double[] pos = new double[3] { base_Renamed[0], base_Renamed[1], base_Renamed[2] };
			loadCashdeskProtection(ctxt, pos, list);
			loadPedal(pos, list);
			loadCashdeskNumber(ctxt, pos, list);
			loadFence(ctxt, pos, list);
			loadStorageSeparator(pos, m_storageH - 100, m_storageH, list);
			loadControlPanel(pos, list);
			pos[0] += 845;
			loadScannerProtection(ctxt, pos, list);
			pos[1] += 844 + (m_buyerPlane == 2 ? 5 : 0);
			pos[2] += 243;
			pos[0] = base_Renamed[0] + 845 - getScannerCaseSizeX() - 40 - m_buyerPlaneH;
			loadThingSeparators(ctxt, pos, m_buyerPlaneH, list);
			pos[1] = base_Renamed[1];
			pos[2] = base_Renamed[2];
			loadShelfTblCnv(ctxt, pos, list);
			pos[0] = base_Renamed[0] + 845 - 40 + m_storageH;
			loadShelfStorage(ctxt, pos, -583, 110, list);
		}

		/// <summary>
		/// The Transformer needs its object set and prepareForTransform called before transform can
		/// use it.
		/// </summary>
		private void transformStorageSupport(int id) {
			Transformer transform2 = new Transformer();
			transform2.setObject(id);
			transform2.moveZ(-583, 76, double.NaN);
			transform2.prepareForTransform();
			transform(id, transform2);
		}

		/// <summary>
		/// Ids are added only when positive, so a block that fails to load is left out of the
		/// group.
		/// </summary>
		public override int load(bCADEditor ctxt, double[] base_Renamed) {
			double[] pos = new double[3] { base_Renamed[0], base_Renamed[1], base_Renamed[2] };
			List<int> list = new List<int>();

			int id = loadBlock(pos, getSupportTableBlockName());
			if (id > 0) list.Add(id);
			id = loadBlock(pos, getFrontPanelBlockName());
			if (id > 0) list.Add(id);
			pos[0] += 845;
			id = loadBlock(pos, getScannerCaseBlockName());
			if (id > 0) list.Add(id);
			id = loadFrontMaster(ctxt, pos);
			if (id > 0) list.Add(id);
			id = loadBlock(pos, getSupportStorageBlockName());
			if (id > 0) {
				list.Add(id);
                transformStorageSupport(id);
			}
			id = loadBlock(pos, getStorageBlockName());
			if (id > 0) {
				transformStorage(id, m_storageH - 100, -583);
				list.Add(id);
			}
			this.loadCoverplates(pos, null, new int[] { -583 }, list);
			pos[0] -= getScannerCaseSizeX() + 40;
			id = loadBlock(pos, getBuyerPlaneBlockName());
			if (id > 0) {
                transformBuyerPlane(id, getBuyerPlaneBaseSizeX() - m_buyerPlaneH, 0);
				list.Add(id);
			}
			if (m_setExtraSupport) {
				// The extra support tube sits further left by m_buyerPlaneH - 250, counted from
				// the buyer plane position.
				pos[0] -= m_buyerPlaneH - 250;
				id = loadBlock(pos, "EXTRA_SUPPORT_TUBE");
				if (id > 0) list.Add(id);
			}
			loadAccessories(ctxt, base_Renamed, list);
			return makeGroup(ctxt, base_Renamed, list);
		}
	}
}

/*
 * Describes a dual cash desk built from two halves. The front half is loaded at the base point;
 * the back half is loaded 496 lower in Z and then rotated by π around a computed point. load first
 * derives an X offset (delta) for each half from the storage and buyer plane lengths and the front
 * panel size, and evens the two offsets out. It then loads both halves into one id list and groups
 * them. The back half's lengths and the panel kind are saved as tagged ints ended by -1.
 */
namespace drarebex.sydevia.cashdesk {

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using CyteRel.bCAD4;


	public class StreamDual: Stream {
		/// <summary>
		/// Back half counterparts of m_storageH and m_buyerPlaneH, read by BackPartDelta and
		/// loadBackPart.
		/// </summary>
		internal int m_storageHDual;
		internal int m_buyerPlaneHDual;

		/// <summary>
		/// EnumFrontPanel code that picks the panel block and its size; any value other than
		/// FRONTPANEL_875 or FRONTPANEL_960 makes those getters, and so load, throw.
		/// </summary>
		internal int m_frontPanel;
	
		/// <summary>
		/// Switches off the shelf conveyor, shelf storage and desk number options that StreamXL
		/// switches on, and defaults to the 960 panel.
		/// </summary>
		public StreamDual(): base() {
			m_cashdeskProtectionEn = true;
			m_scannerProtectionEn = true;
			m_thingSepEn = true;
			m_shelfTblCnvEn = false;
			m_shelfStorageEn = false;
			m_fenceEn = true;
			m_cashdeskNumberEn = false;
			m_frontPanel = EnumFrontPanel.FRONTPANEL_960;
		}
		
		/// <summary>
		/// Both Z sizes are 588 whatever m_type is, unlike StreamXL, which swaps them.
		/// </summary>
		public override int ZPlusSize {
			get {
				return 588;
			}
		}

		public override int ZMinusSize {
			get {
				return 588;
			}
		}

		/// <summary>
		/// Ulongs hands out this very array, and CashDeskData matches streams against it;
		/// StreamDualGuid is built once from the same pair.
		/// </summary>
		private static readonly ulong[] GUID = {11843131687276530566ul, 12541394536982687733ul};
		
		private static readonly Guid StreamDualGuid = CyteRel.bCAD4.bCAD.GuidFromUlongs(GUID[0], GUID[1]);
		
		public override ulong[] Ulongs {
			get {
				return GUID;
			}
		}

		public override Guid _guid {
			get {
				return StreamDualGuid;
			}
		}

		public override Stream NewObject {
			get {
				return new StreamDual();
			}
		}

		public override string BaseName {
			get {
				return "Stream Dual";
			}
		}

		/// <summary>
		/// Writes three key/value ints and the -1 end marker, the layout readSpecificData expects.
		/// </summary>
		public override void writeSpecificData(SupportClass.MemoryStream stream) {
			Utils.writeInt(stream, EnumSQL.INT_DTA_StorageHDual, m_storageHDual);
			Utils.writeInt(stream, EnumSQL.INT_DTA_BuyerPlaneHDual, m_buyerPlaneHDual);
			Utils.writeInt(stream, EnumSQL.INT_DTA_FrontPanel, m_frontPanel);
			stream.WriteInt(-1);
		}
		
		public override void readSpecificData(SupportClass.MemoryStream stream) {
			int key;
			// Reads pairs until -1. An unlisted key ends reading right after that key, and fields
			// whose keys are absent keep their current values.
			while ((key = stream.ReadInt()) != -1) {
				switch (key) {
					case EnumSQL.INT_DTA_StorageHDual:
						m_storageHDual = stream.ReadInt();
						break;
					case EnumSQL.INT_DTA_BuyerPlaneHDual:
						m_buyerPlaneHDual = stream.ReadInt();
						break;
						case EnumSQL.INT_DTA_FrontPanel:
						m_frontPanel = stream.ReadInt();
						break;
					default:
						return;
				}
			}
		}
		
		/// <summary>
		/// Material picks the suffix and _R is appended, so STAINLESS gives STORAGE_DUAL_S_R before
		/// the alias lookup; any other material throws.
		/// </summary>
		internal virtual string getStorageDualBlockName() {
			string name;
			switch (m_material) {
				case EnumMaterial.STAINLESS:
					name = "STORAGE_DUAL_S";
					break;
				case EnumMaterial.FLAX:
					name = "STORAGE_DUAL_F";
					break;
				default:
					throw new InvalidEnumArgumentException("m_material", (int) m_material, typeof(EnumMaterial));
			}
			name += "_R";
			return BlocksAlias.getBlocksNameFieldValue(name);
		}
		
		/// <summary>
		/// Buyer plane kind gives the stem and material gives the suffix, so TABLE with FLAX gives
		/// TABLE_DUAL_F; any other kind or material throws.
		/// </summary>
		internal virtual string getBuyerPlaneDualBlockName() {
			string name;
			int buyerPlane = m_buyerPlane;
			if (buyerPlane == EnumBuyerPlane.CONVEYER)
				name = "CONVEYER_DUAL";
			else if (buyerPlane == EnumBuyerPlane.TABLE)
				name = "TABLE_DUAL";
			else
				throw new InvalidEnumArgumentException("m_buyerPlane", (int) m_buyerPlane, typeof(EnumBuyerPlane));
			switch (m_material) {
				case EnumMaterial.STAINLESS:
					name += "_S";
					break;
				case EnumMaterial.FLAX:
					name += "_F";
					break;
				default:
					throw new InvalidEnumArgumentException("m_material", (int) m_material, typeof(EnumMaterial));
			}
			return BlocksAlias.getBlocksNameFieldValue(name);
		}

		internal override string getFrontPanelBlockName() {
			switch (this.m_frontPanel) {
				case EnumFrontPanel.FRONTPANEL_875:
					return "FRONT_PANEL_R";
				case EnumFrontPanel.FRONTPANEL_960:
					return "FRONT_PANEL_R_960";
				default:
					throw new InvalidEnumArgumentException("m_frontPanel", m_frontPanel, typeof(EnumFrontPanel));
			}
		}

		/// <summary>
		/// Panel length used for the X offsets in this class: FRONTPANEL_875 returns 845,
		/// FRONTPANEL_960 returns 960.
		/// </summary>
		internal virtual int getFrontPanelSize() {
			switch (m_frontPanel) {
				case EnumFrontPanel.FRONTPANEL_875:
					return 845;
				case EnumFrontPanel.FRONTPANEL_960:
					return 960;
				default:
					throw new InvalidEnumArgumentException("m_frontPanel", m_frontPanel, typeof(EnumFrontPanel));
			}
		}

		/// <summary>
		/// Base X length of the dual buyer plane block, which loadBackPart compares with
		/// m_buyerPlaneHDual.
		/// </summary>
		internal virtual int getBuyerPlaneDualBaseSizeX() {
			switch (m_buyerPlane) {
				case EnumBuyerPlane.CONVEYER:
					return 660;
				case EnumBuyerPlane.TABLE:
					return 770;
				default:
					throw new InvalidEnumArgumentException("m_buyerPlane", m_buyerPlane, typeof(EnumBuyerPlane));
			}
		}

		private void loadFrontAccessories(bCADEditor ctxt, double[] basePoint, double delta, List<int> list) {
			double[] pos = new double[3] { basePoint[0], basePoint[1], basePoint[2] };
			loadCashdeskProtection(ctxt, pos, list);
			loadPedal(pos, list);
			loadCashdeskNumber(ctxt, pos, list);
			loadFence(ctxt, pos, list);
			loadControlPanel(pos, list);
			pos[0] += getFrontPanelSize() - delta;
			loadScannerProtection(ctxt, pos, list);
			pos[1] += 844 + (m_buyerPlane == 2 ? 5 : 0);
			pos[2] += 243;
			// X is set absolutely rather than moved on: the separators start left of the scanner
			// case by its width, 40 and m_buyerPlaneH.
			pos[0] = basePoint[0] - delta + getFrontPanelSize() - getScannerCaseSizeX() - 40 - m_buyerPlaneH;
			loadThingSeparators(ctxt, pos, m_buyerPlaneH, list);
			pos[1] = basePoint[1];
			pos[2] = basePoint[2];
			loadShelfTblCnv(ctxt, pos, list);
			pos[0] = basePoint[0] - delta + getFrontPanelSize() - 40 + m_storageH;
			loadShelfStorage(ctxt, pos, 0, 50, list);
		}

		/// <summary>
		/// Needs both m_fenceEn and m_setFence; only the back half uses this dual fence, while the
		/// front half calls loadFence.
		/// </summary>
		private void loadFenceDual(bCADEditor ctxt, double[] bp, List<int> list) {
			if (!m_fenceEn || !m_setFence) return;
			int id = loadBlockAndSetName(ctxt, bp, "FENCE_DUAL");
			if (id > 0) list.Add(id);
		}

		/// <summary>
		/// Same steps as loadFrontAccessories except for the dual fence and the separators, which
		/// start 40 short of the panel end and take m_storageH as their length.
		/// </summary>
		private void loadBackAccessories(bCADEditor ctxt, double[] basePoint, double delta, List<int> list) {
			double[] pos = new double[3] { basePoint[0], basePoint[1], basePoint[2] };
			loadCashdeskProtection(ctxt, pos, list);
			loadPedal(pos, list);
			loadCashdeskNumber(ctxt, pos, list);
			loadFenceDual(ctxt, pos, list);
			loadControlPanel(pos, list);
			pos[0] += getFrontPanelSize() - delta;
			loadScannerProtection(ctxt, pos, list);
			pos[1] += 844 + (m_buyerPlane == 2 ? 5 : 0);
			pos[2] += 243;
			pos[0] = basePoint[0] - delta + getFrontPanelSize() - 40;
			loadThingSeparators(ctxt, pos, m_storageH, list);
			pos[1] = basePoint[1];
			pos[2] = basePoint[2];
			loadShelfTblCnv(ctxt, pos, list);
			pos[0] = basePoint[0] - delta + getFrontPanelSize() - 40 + m_storageH;
			loadShelfStorage(ctxt, pos, 0, 50, list);
		}

		/// <summary>
		/// Appends to list in place and skips ids that are not positive. X moves step by step, so
		/// reordering the loads shifts the blocks that follow.
		/// </summary>
		internal virtual void loadFrontPart(bCADEditor ctxt, double[] basePoint, double delta, List<int> list) {
			double[] pos = new double[3] { basePoint[0], basePoint[1], basePoint[2] };
			string name = getSupportTableBlockName();
			int id = loadBlock(pos, name);
			if (id > 0) list.Add(id);
			name = getFrontPanelBlockName();
			id = loadBlock(pos, name);
			if (id > 0) list.Add(id);
			pos[0] += getFrontPanelSize();
			id = loadBlock(pos, "SUPPORT_DUAL_R");
			if (id > 0) list.Add(id);
			pos[0] = basePoint[0] - delta + getFrontPanelSize();
			name = getScannerCaseBlockName();
			id = loadBlock(pos, name);
			if (id > 0) list.Add(id);
			id = loadFrontMaster(ctxt, pos);
			if (id > 0) list.Add(id);
			name = getStorageBlockName();
			id = loadBlock(pos, name);
			if (id > 0) {
				transformStorage(id, m_storageH - 100, 0);
				list.Add(id);
			}
			loadCoverplates(pos, null, null, list);
			pos[0] -= getScannerCaseSizeX() + 40;
			name = getBuyerPlaneBlockName();
			id = loadBlock(pos, name);
			if (id > 0) {
				transformBuyerPlane(id, getBuyerPlaneBaseSizeX() - m_buyerPlaneH, 0, EnumStream.DUAL_FRONT);
				list.Add(id);
			}
			if (m_setExtraSupport) {
				pos[0] -= m_buyerPlaneH - 250;
				id = loadBlock(pos, "EXTRA_SUPPORT_TUBE");
				if (id > 0) list.Add(id);
			}
			loadFrontAccessories(ctxt, basePoint, delta, list);
		}

		/// <summary>
		/// Builds the back half in its own list2 so that only these ids get the rotation by π
		/// around pos2 before they join list. Storage and buyer plane swap places compared with
		/// loadFrontPart.
		/// </summary>
		internal virtual void loadBackPart(bCADEditor ctxt, double[] point, double delta, List<int> list) {
			double[] pos = new double[3] { point[0], point[1], point[2] - 496 };
			List<int> list2 = new List<int>();
			loadBackAccessories(ctxt, pos, delta, list2);
			int id = loadBlock(pos, getSupportTableBlockName());
			list2.Add(id);
			id = loadBlock(pos, getFrontPanelBlockName());
			if (id > 0) list2.Add(id);
			pos[0] = point[0] - delta + getFrontPanelSize();
			id = loadBlock(pos, getScannerCaseBlockName());
			list2.Add(id);
			id = loadFrontMaster(ctxt, pos);
			if (id > 0) list2.Add(id);
			id = loadBlock(pos, getBuyerPlaneDualBlockName());
			transformBuyerPlane(id, m_buyerPlaneHDual - getBuyerPlaneDualBaseSizeX(), 0);
			if (id > 0) list2.Add(id);
			loadCoverplates(pos, m_storageHDual, m_buyerPlaneHDual, null, null, list2);
			pos[0] -= getScannerCaseSizeX() + 40;
			id = loadBlock(pos, getStorageDualBlockName());
			transformStorage(id, 100 - m_storageHDual, 0);
			if (id > 0) list2.Add(id);
			double[] pos2 = new double[3] { point[0] + getFrontPanelSize() + 220, pos[1], point[2] - 496 + 245 };
			Tform tform = new CyteRel.bCAD4.Tform(); 
			tform.rotate(pos2, 0, Math.PI, 0);
			CyteRel.bCAD4.bCAD.transform(list2, null, false, tform);
			list.AddRange(list2);
		}

		/// <summary>
		/// Example with the 960 panel: panelDelta = 960 - 65 - 740 = 155, and m_storageH 1000 gives
		/// delta = 1000 - 40 - 440 - 155 = 365.
		/// </summary>
		private double FrontPartDelta {
			get {
				double panelDelta = getFrontPanelSize() - 65 - 740;
				double delta = m_storageH - 40 - 440 - panelDelta;
				return delta;
			}
		}
		
		/// <summary>
		/// Same formula with m_buyerPlaneHDual: 800 with the 960 panel gives 800 - 480 - 155 = 165.
		/// </summary>
		private double BackPartDelta {
			get {
				double panelDelta = getFrontPanelSize() - 65 - 740;
				double delta = m_buyerPlaneHDual - 40 - 440 - panelDelta;
				return delta;
			}
		}
		
		/// <summary>
		/// Once BackPartDelta is substituted, backPartFrontDelta comes to 805 whatever the inputs,
		/// because the m_buyerPlaneHDual and panel terms cancel; frontPartFrontDelta works out to 2
		/// × panel size - m_storageH - 365.
		/// </summary>
		public override int load(bCADEditor ctxt, double[] point) {
			double frontPartDelta = FrontPartDelta;
			double backPartDelta = BackPartDelta;

			double frontPanelSize = getFrontPanelSize();
			double frontPartFrontDelta = frontPanelSize - 40 - frontPartDelta;		// front delta to right edge of back support
			double backPartFrontDelta = frontPanelSize + 440 + 40 - m_buyerPlaneHDual + backPartDelta;	      // front delta to right edge of MDF core

			// If the front half reaches further, both deltas grow by half the gap. With the 960
			// panel and m_storageH 600, frontPartDelta is -35 and frontPartFrontDelta is 955, so
			// half = (955 - 805) / 2 = 75 and frontPartDelta becomes 40.
			if (frontPartFrontDelta > backPartFrontDelta) {
				double frontDeltaHalf = (frontPartFrontDelta - backPartFrontDelta) / 2;
				frontPartDelta += frontDeltaHalf;
				backPartDelta += frontDeltaHalf;
			} else {
				// Otherwise, any delta whose margin (panel - 40 - scanner - delta) is under 130 is
				// reduced until the margin is exactly 130. With scanner 400, panel 960 and
				// m_storageH 1300, delta 665 gives margin -145, so delta becomes 665 - 130 - 145 =
				// 390.
				double scannerSize = getScannerCaseSizeX();
				double minFrontMargin = 130;
				double frontMarginA = frontPanelSize - 40 - scannerSize - frontPartDelta;
				double frontMarginB = frontPanelSize - 40 - scannerSize - backPartDelta;
				frontPartDelta = (frontMarginA < minFrontMargin ? frontPartDelta - minFrontMargin + frontMarginA : frontPartDelta);
				backPartDelta = (frontMarginB < minFrontMargin ? backPartDelta - minFrontMargin + frontMarginB : backPartDelta);
			}
			// Both halves go into one list, so makeGroup joins them into a single group.
			List<int> list = new List<int>();
			this.loadFrontPart(ctxt, point, frontPartDelta, list);
			this.loadBackPart(ctxt, point, backPartDelta, list);
			return makeGroup(ctxt, point, list);
		}
	}
}

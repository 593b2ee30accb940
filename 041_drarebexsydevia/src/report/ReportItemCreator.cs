/*
 * Builds price-report rows from drawing objects. Each public getter asks bCAD for object ids by
 * visibility, selection or type GUID and passes them to createReportItems. That method reads each
 * object's data under the creator's GUID and under the alias/color GUID. It then resolves an alias
 * and price from the AppSpecific database by one of several routes, and addItem merges repeats
 * into one row. The GUID field, set by the constructor or setGuid, drives the getters without a
 * type GUID, the group unpacking and the data check, so it should hold the intended GUID before
 * those calls. Results are sorted, and null means nothing qualified.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.sys;
using drarebex.sydevia.nonfood.objtypes;

namespace drarebex.sydevia.report
{
	public class ReportItemCreator
	{
		/// <summary>
		/// When set, createReportItems overwrites every returned item's Qty with a random value
		/// from 1 to 100, replacing the counted quantities; NextDouble()*100 truncates to 0..99,
		/// then 1 is added.
		/// </summary>
		public static bool DEMO = false;
		
		private Guid GUID;

		public ReportItemCreator(ulong[] GUID)
		{
            setGuid(GUID);
		}

		public virtual void  setGuid(ulong[] longs)
		{
            // A null array leaves GUID unchanged; a non-null array must hold at least two
            // elements, used as the two halves of the GUID.
            if (longs != null)
            {
                this.GUID = bCAD.GuidFromUlongs(longs[0], longs[1]);
            }
		}

		public virtual void setGuid(Guid guid)
		{
			this.GUID = guid;
		}

		public virtual ReportItem[] getUserBindingVisibleItems(bCADEditor ctxt)
		{
			// The three user-binding getters differ only in the two leading flags passed to
			// getGUIDObjects; they pass checkData false and a null table, so rows are listed by
			// object kind with price 0.
			int[] para_id = bCAD.getGUIDObjects(true, false, StdGuids.UserBindingGuid, getUserBindingStopGuid());
			
			return createReportItems(ctxt, para_id, false, null);
		}
		
		public virtual ReportItem[] getUserBindingSelectedItems(bCADEditor ctxt)
		{
			int[] para_id = bCAD.getGUIDObjects(true, true, StdGuids.UserBindingGuid, getUserBindingStopGuid());
			return createReportItems(ctxt, para_id, false, null);
		}

		public virtual ReportItem[] getUserBindingAllItems(bCADEditor ctxt)
		{
			int[] para_id = bCAD.getGUIDObjects(false, false, StdGuids.UserBindingGuid, getUserBindingStopGuid());
			return createReportItems(ctxt, para_id, false, null);
		}

		public virtual ReportItem[] getVisibleItems(bCADEditor ctxt, ulong[] typeGUID, System.String tbl)
		{
			// Type-filtered getters collect matching objects, then report only the ids that
			// analyseGroup returns for groups keyed by this creator's GUID; typeGUID must hold two
			// elements.
			int[] arr = bCAD.getAllObjects(true, true, typeGUID[0], typeGUID[1]);
			return createReportItems(ctxt, getAllObjectsInsideGroup(ctxt, arr), true, tbl);
		}
		
		public virtual ReportItem[] getSelectedItems(bCADEditor ctxt, ulong[] typeGUID, System.String tbl)
		{
			int[] arr = bCAD.getSelectedObjects(true, typeGUID[0], typeGUID[1]);
			return createReportItems(ctxt, getAllObjectsInsideGroup(ctxt, arr), true, tbl);
		}
		
		public virtual ReportItem[] getAllItems(bCADEditor ctxt, ulong[] typeGUID, System.String tbl)
		{
			int[] arr = bCAD.getAllObjects(false, true, typeGUID[0], typeGUID[1]);
			return createReportItems(ctxt, getAllObjectsInsideGroup(ctxt, arr), true, tbl);
		}

		public virtual ReportItem[] getVisibleItems(bCADEditor ctxt, System.String tbl)
		{
			// These overloads query objects directly by this creator's GUID and skip the group
			// unpacking.
			int[] arr = bCAD.getAllObjects(true, this.GUID);
			return createReportItems(ctxt, arr, true, tbl);
		}
		
		public virtual ReportItem[] getSelectedItems(bCADEditor ctxt, System.String tbl)
		{
			int[] arr = bCAD.getSelectedObjects(this.GUID);
			return createReportItems(ctxt, arr, true, tbl);
		}
		
		public virtual ReportItem[] getAllItems(bCADEditor ctxt, System.String tbl)
		{
			int[] arr = bCAD.getAllObjects(false, this.GUID);
			return createReportItems(ctxt, arr, true, tbl);
		}

		private System.Guid[] getUserBindingStopGuid()
		{
            // Both the user-binding GUID and the SecObject type GUID are passed to getGUIDObjects
            // as stop GUIDs.
            System.Guid guid_sec_obj = bCAD.GuidFromUlongs(drarebex.sydevia.nonfood.objtypes.SecObject.GUID[0], drarebex.sydevia.nonfood.objtypes.SecObject.GUID[1]);
            System.Guid[] al_stop_guid = new System.Guid[2];
			al_stop_guid[0] = StdGuids.UserBindingGuid;
			al_stop_guid[1] = guid_sec_obj;
			return al_stop_guid;
		}
		
		/// <summary>
		/// Analyses array's elements that are represented as groups. 
		/// Groups are organized by the GUID of this creator.
		/// </summary>
		/// <param name="grID">input array, contained bCAD object Ids</param>
		/// <returns> output array, contained bCAD object Ids extracted from
		/// groups.</returns>
		private int[] getAllObjectsInsideGroup(bCADEditor ctxt, int[] grID)
		{
			// Null or empty input, and groups that yield no ids, both give null, which
			// createReportItems passes on as null.
			if ((grID == null) || (grID.Length == 0))
				return null;
            System.Collections.Generic.List<int> vec = new System.Collections.Generic.List<int>();
			for (int i = 0; i < grID.Length; i++)
			{
				int[] id = bCAD.analyseGroup(grID[i], this.GUID);
				if ((id != null) && (id.Length != 0))
				{
					vec.AddRange(id);
				}
			}
			
			return ((vec.Count == 0) ? null : vec.ToArray());
		}

		/// <summary>
		/// Linear search: an item with the same alias and name gets its quantity raised instead of
		/// a new row, so the first occurrence's price is kept. For example, two objects of kind X
		/// with alias A give one row, created once and increased once.
		/// </summary>
		private void addItem(List<ReportItem> vec, System.String alias, System.String name, double price)
		{
			ReportItem reportItem;
			for (int i = 0; i < vec.Count; i++)
			{
				reportItem = vec[i];
				if (reportItem.isAliasEqualsTo(alias) && reportItem.isNameEqualsTo(name))
				{
					reportItem.increaseQty();
					return ;
				}
			}
			
			reportItem = new ReportItem(alias, name, price);
			vec.Add(reportItem);
		}
		
		private void addStreamReportItem(List<ReportItem> vec, System.String objName, System.String tbl)
		{
			System.String name;
			// Anything from "RAL" onward is cut off before searching for the VRL or VRN marker.
			int ind = objName.IndexOf("RAL");
			if (ind == ( - 1))
				name = objName;
			else
				name = objName.Substring(0, (ind) - (0)).Trim();
			
			int ind1 = name.IndexOf("VRL");
			int ind2 = name.IndexOf("VRN");
			
			if (ind1 == - 1 && ind2 == - 1)
				return ;
			
			// The lookup key is the text up to and including the marker, so "Stream-A VRL 12"
			// gives "Stream-A VRL"; when both markers occur, VRL wins. Names with neither marker,
			// or with no block alias, add no row.
			System.String strName;
			if (ind1 == - 1)
				strName = name.Substring(0, (ind2 + 3) - (0)).Trim();
			else
				strName = name.Substring(0, (ind1 + 3) - (0)).Trim();
			
			System.String alias = AppSpecific.db.getBlockAlias(tbl, strName);
			if (alias == null)
				return ;
			
			// Names containing this marker also add one BOX_560 row and one CASHBOX_560 row, ahead
			// of the stream's own row.
			if (objName.IndexOf("ДЯ") != - 1)
			{
				addItem(vec, "BOX_560", AppSpecific.db.getObjectName(tbl, "BOX_560"), AppSpecific.db.getObjectPrice(tbl, "BOX_560"));
				addItem(vec, "CASHBOX_560", AppSpecific.db.getObjectName(tbl, "CASHBOX_560"), AppSpecific.db.getObjectPrice(tbl, "CASHBOX_560"));
			}
            // The row name is the full object name, including any RAL part, so names that differ
            // only after RAL still give separate rows that share one alias and price.
            addItem(vec, alias, objName, AppSpecific.db.getObjectPrice(tbl, alias));
		}
		
		private void addReportItem(System.Collections.Generic.List<ReportItem> vec, byte[] al_col, System.String objName, System.String tbl)
		{
			System.String name = null;
			int nn;
            // Reads tagged fields until tag -1. Tag 1 holds the alias and tag 2 is read and
            // discarded; if tag 1 repeats, the last value is kept.
            SupportClass.MemoryStream mbs = new SupportClass.MemoryStream(al_col);
            while ((nn = mbs.ReadInt()) != -1)
			{
				switch (nn)
				{
					
					case 1:  name = mbs.ReadString(); break;
					
					
					case 2:  mbs.ReadString(); break;
					}
			}
			
			// Without a tag-1 alias, the object adds no row.
			if (name == null)
				return ;
			
			double price = AppSpecific.db.getObjectPrice(tbl, name);
			addItem(vec, name, objName, price);
		}
		private ReportItem[] createReportItems(bCADEditor ctxt, int[] id, bool checkData, System.String tbl)
		{
			if ((id == null) || (id.Length == 0))
				return null;
			
			// Both data arrays are fetched only when checkData is true and are indexed in step
			// with id. al_cols decides whether an object is included, and al_cols_dbl decides how
			// its alias is found.
			byte[][] al_cols = (checkData) ? bCAD.getObjectsData(id, this.GUID) : null;
			Guid type_name_GUID = bCAD.GuidFromUlongs(AppSpecific.ALIAS_COLOR_DATA[0], AppSpecific.ALIAS_COLOR_DATA[1]);
			byte[][] al_cols_dbl = (checkData) ? bCAD.getObjectsData(id, type_name_GUID) : null;
			
            System.Collections.Generic.List<ReportItem> vec = new System.Collections.Generic.List<ReportItem>();
			int i;
			for (i = 0; i < id.Length; i++)
			{
				// With checkData, objects whose creator-GUID data is missing or shorter than four
				// bytes are skipped.
				if (checkData && (al_cols[i] == null || al_cols[i].Length < 4))
					continue;
                System.String objName = bCAD.getObjectKind(id[i]);
				// Routes in order: with no table, rows are listed by kind at price 0; the CashDesk
				// table parses Stream- names; otherwise stored alias data takes precedence over a
				// block-alias lookup by kind, and kinds without an alias are dropped.
				if (tbl == null)
				{
					addItem(vec, null, objName, 0);
				}
				else if (tbl.Equals("CashDesk") && objName.StartsWith("Stream-"))
				{
					addStreamReportItem(vec, objName, tbl);
				}
				else if ((al_cols_dbl[i]) != null)
				{
					addReportItem(vec, al_cols_dbl[i], objName, tbl);
				}
				else
				{
                    System.String alias = AppSpecific.db.getBlockAlias(tbl, objName);
					if (alias != null)
					{
						double price = AppSpecific.db.getObjectPrice(tbl, alias);
						addItem(vec, alias, objName, price);
					}
				}
			}
			if (vec.Count == 0)
				return null;
			
			ReportItem[] items = new ReportItem[vec.Count];
			vec.CopyTo(items);
			// Sorting runs after merging, so the final order comes from ReportItemSorter rather
			// than from drawing order.
			ReportItemSorter.sort(items);
			if (DEMO)
			{
				System.Random r = new System.Random();
				for (i = 0; i < items.Length; i++)
				{
					items[i].Qty = (int) (r.NextDouble() * 100) + 1;
				}
			}
			return items;

		}
	}
}

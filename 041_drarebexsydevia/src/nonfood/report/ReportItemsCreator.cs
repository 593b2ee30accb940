/*
 * Builds the data for a non-food report from the drawing: each row of the NonFoodCore table gives
 * a shelving class, a table name and a tab name, and becomes one ReportObject. The public getters
 * look up instances of each class in bCAD by its GUID. The lookup covers all, visible or selected
 * instances. The getters then expand those instances into section objects and keep the ones
 * flagged AddToReport, including nested group children. Finally they merge those objects into
 * ReportItems counted by alias. The three getters differ only in the id lookup, and each returns
 * null on any exception.
 */
using System;
using ADODB;
using drarebex.sydevia.nonfood.objtypes;
using CyteRel.bCAD4;
using System.Collections;
using System.Windows.Forms;
using drarebex.sydevia.report;
using System.Runtime.InteropServices;

namespace drarebex.sydevia.nonfood.report {
    public class ReportItemsCreator {
        /// <summary>
        /// When true, createReportItems overwrites every item quantity with a random value after
        /// sorting.
        /// </summary>
        public static bool DEMO = false;

        private bCADEditor m_ctxt;


        public ReportItemsCreator(bCADEditor ctxt) {
            m_ctxt = ctxt;
        }


        /// <summary>
        /// If createReportObjects returns null, arr.Length throws and the catch returns null. A
        /// class with no instances gives getSectionObjects(null) = null;
        /// createAddToReportSecObjects then stops on the null array and returns an empty list, so
        /// items becomes an empty array.
        /// </summary>
        public virtual ReportObject[] getAllItems() {
            try {
                ReportObject[] arr = createReportObjects();
                for(int i = 0; i < arr.Length; i++) {
                    int[] id = getAllShelvingId(arr[i].shelvingObj.getGUID());
                    id = getSectionObjects(id);
                    arr[i].items = createReportItems(arr[i].tblName, createAddToReportSecObjects(id));
                    arr[i].ri = new ReportItem();
                }
                return arr;
            }
            catch(Exception) {
                return null;
            }
        }
        /// <summary>
        /// Same steps as getAllItems, with the shelving ids taken from getVisibleShelvingId.
        /// </summary>
        public virtual ReportObject[] getAllVisibleItems() {

            try {
                ReportObject[] arr = createReportObjects();
                for(int i = 0; i < arr.Length; i++) {
                    int[] id = getVisibleShelvingId(arr[i].shelvingObj.getGUID());
                    id = getSectionObjects(id);
                    arr[i].items = createReportItems(arr[i].tblName, createAddToReportSecObjects(id));
                    arr[i].ri = new ReportItem();
                }
                return arr;
            }
            catch(Exception) {
                return null;
            }
        }
        /// <summary>
        /// Same steps as getAllItems, with the shelving ids taken from getSelectedShelvingId.
        /// </summary>
        public virtual ReportObject[] getAllSelectedItems() {

            try {
                ReportObject[] arr = createReportObjects();
                for(int i = 0; i < arr.Length; i++) {
                    int[] id = getSelectedShelvingId(arr[i].shelvingObj.getGUID());
                    id = getSectionObjects(id);
                    arr[i].items = createReportItems(arr[i].tblName, createAddToReportSecObjects(id));
                    arr[i].ri = new ReportItem();
                }
                return arr;
            }
            catch(Exception) {
                return null;
            }
        }


        /// <summary>
        /// Returns null when the table is empty, when no row yields a shelving instance, or on a
        /// COMException; otherwise it returns an array in table order.
        /// </summary>
        private ReportObject[] createReportObjects() {
            try {
                Recordset rs = AppSpecific.db.getTableRecordsetForRead("NonFoodCore");

                if(rs.EOF) {
                    return null;
                }
                // Moves off the before-first position so the first Fields read is on a real row.
                if(rs.BOF) {
                    rs.MoveNext();
                }

                ArrayList ar = new ArrayList();
                ReportObject ro;

                do {
                    ro = new ReportObject();
                    ro.shelvingObj = NonFoodShelving.createSectionClassInstance(rs.Fields["ShelvClassName"].Value.ToString());
                    ro.tblName = rs.Fields["ObjTblName"].Value.ToString();
                    ro.tabName = rs.Fields["ShelvName"].Value.ToString();
                    // Rows whose ShelvClassName yields no instance are skipped, so the result can
                    // be shorter than the table.
                    if(ro.shelvingObj != null) {
                        ar.Add(ro);
                    }
                    rs.MoveNext();
                }
                while(rs.EOF == false);

                if(ar.Count == 0) {
                    return null;
                }
                ReportObject[] retArr = (ReportObject[])ar.ToArray(typeof(ReportObject));
                return retArr;
            }
            catch(COMException) {
                return null;
            }
        }

        /**
        *    @param shelvingID  array of shelving id. 
        *    @return array of section object ids or null
        **/
        private int[] getSectionObjects(int[] shelvingID) {

            if(shelvingID == null) {
                return null;
            }

            SupportClass.MemoryStream os = new SupportClass.MemoryStream(); 
            int[] ids;
            // Appends the ids from each shelving group one after another, skipping groups for
            // which analyseGroup returns null.
            for(int i = 0; i < shelvingID.Length; i++) {
                ids = bCAD.analyseGroup(shelvingID[i], SecObject.guid);
                if(ids != null) {
                    os.WriteInts(ids); 
                }
            }

            return Utils.getInts(os);
        }

        /// <summary>
        /// The GUID is passed as two 64-bit halves, so guid needs at least two elements; the
        /// visible variant differs only in a first argument of true.
        /// </summary>
        private int[] getAllShelvingId(ulong[] guid) {
            return bCAD.getAllObjects(false, true, guid[0], guid[1]);
        }

        private int[] getVisibleShelvingId(ulong[] guid) {
            return bCAD.getAllObjects(true, true, guid[0], guid[1]);
        }

        private int[] getSelectedShelvingId(ulong[] guid) {
            return bCAD.getSelectedObjects(true, guid[0], guid[1]);
        }


        /// <summary>
        /// Depth-first walk: each flagged child is added before its own descendants, and the walk
        /// enters children even when they are not flagged.
        /// </summary>
        private void iterateGroupObject(SecObject obj, ArrayList list) {
            if(obj is SecGroupObj) {
                SecGroupObj sgo = (SecGroupObj)obj;
                System.Collections.Generic.List<SecObject> iObj = sgo.ChildObjectsList;
                for(int i = 0; i < iObj.Count; i++) {
                    SecObject so = iObj[i];
                    if(so.AddToReport) {
                        list.Add(so);
                    }
                    iterateGroupObject(so, list);
                }
            }
        }

        private ArrayList createAddToReportSecObjects(int[] id) {
            ArrayList ar = new ArrayList();
            try {
                for(int i = 0; i < id.Length; i++) {
                    SecObject obj = SecObject.create(id[i]);
                    if(obj != null) {
                        if(obj.AddToReport) {
                            ar.Add(obj);
                        }
                        iterateGroupObject(obj, ar);
                    }
                }
            }
            catch(System.NullReferenceException) { }
            return ar;
        }

        /// <summary>
        /// Keeps one ReportItem per Alias: the first object with an alias creates the item, and
        /// each later one raises its quantity by 1. Objects whose ReportItem throws
        /// ArgumentException are dropped. The values are then copied out and sorted, because
        /// Hashtable order is not defined.
        /// </summary>
        private ReportItem[] createReportItems(string tblName, ArrayList list) {
            System.Collections.IEnumerator it = list.GetEnumerator();

            Hashtable hash = new Hashtable();

            SecObject obj;
            ReportItem rItem;

            while(it.MoveNext()) {
                obj = (SecObject)it.Current;
                try {
                    if(obj.AddToReport) {
                        rItem = new ReportItem(tblName, obj);
                        if(hash.ContainsKey(rItem.Alias)) {
                            ((ReportItem)hash[rItem.Alias]).increaseQty(1);
                        }
                        else {
                            SupportClass.AddToHashTable(hash, rItem.Alias, rItem);
                        }
                    }
                }
                catch(ArgumentException) { }
            }

            ReportItem[] retArr = new ReportItem[hash.Count];
            it = hash.Values.GetEnumerator();
            int i = 0;
            while(it.MoveNext()) {
                retArr[i++] = (ReportItem)it.Current;
            }

            ReportItemSorter.sort(retArr);

            if(DEMO) {
                System.Random r = new System.Random();
                for(i = 0; i < retArr.Length; i++) {
                    // NextDouble lies in [0, 1), so the cast gives 0 to 99 and the quantity ends
                    // up between 1 and 100.
                    retArr[i].Qty = (int)(r.NextDouble() * 100) + 1;
                }
            }

            return retArr;
        }
    }
}

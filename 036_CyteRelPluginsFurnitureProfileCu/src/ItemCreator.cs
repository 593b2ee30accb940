/*
 * Builds grouped cut lists from the profile objects of the drawing. createProfilesList gets three
 * ID arrays from bCAD.getGUIDObjects and sorts them. It turns the _allProf IDs into Profile
 * objects and tags each one with bit flags: 1 for all, 2 if it is in _visProf, 4 if it is in
 * _selProf. For each flag it then filters the items, merges equal ones by summing counts, and
 * groups them by descriptor into CutItemContainer arrays. createProfilesList must run before
 * getItemContainers or isModelContaintsProfiles, which only read the stored results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CyteRel.bCAD4;
using fo;
using drarebex.sys;
using fo.util;
using drarebex;

namespace CyteRel.Plugins.Furniture.ProfileCutting
{
    public class ItemCreator
    {
        private bCADEditor _ctxt;

        /// <summary>
        /// Filled by createProfilesID and sorted there, so setVisType can binary-search them.
        /// </summary>
        private int[] _allProf;
        private int[] _visProf;
        private int[] _selProf;

        /// <summary>
        /// One container array per flag (1, 2, 4); null before createProfilesList runs or when that
        /// set had no items.
        /// </summary>
        private CutItemContainer[] _allItems;
        private CutItemContainer[] _visItems;
        private CutItemContainer[] _selItems;

        public ItemCreator(bCADEditor ctxt)
        {
            _ctxt = ctxt;

            _allProf = null;
            _visProf = null;
            _selProf = null;

            _allItems = null;
            _visItems = null;
            _selItems = null;
        }

        /// <summary>
        /// Each early return leaves the container fields as they were, so on a repeated call they
        /// keep their earlier results.
        /// </summary>
        public void createProfilesList()
        {
            createProfilesID();

            if (_allProf == null)
            { return; }

            Profile[] prof = Profile.createObjectsFromArray(_ctxt, _allProf);

            if (prof == null)
            { return; }

            List<CutItem> items = createCutItems(prof);

            if (items.Count == 0)
            {
                return;
            }

            collapseObjectByType(items);
            
        }

        public bool isModelContaintsProfiles()
        {
            return (_allItems != null) || (_visItems != null) || (_selItems != null);
        }

        /// <summary>
        /// visType must be exactly one flag value, 1, 2 or 4; a combination such as 3, or any other
        /// value, returns null.
        /// </summary>
        public CutItemContainer[] getItemContainers(int visType)
        {
            if (visType == 1)
            {
                return _allItems;
            }
            else
                if (visType == 2)
                {
                    return _visItems;
                }
                else
                    if (visType == 4)
                    {
                        return _selItems;
                    }

            return null;
        }

        private void createProfilesID()
        {
            _allProf = bCAD.getGUIDObjects(false, false, StdGuids.ProfilesGuid, StdGuids.ProfilesGuid);
            _visProf = bCAD.getGUIDObjects(true, false, StdGuids.ProfilesGuid, StdGuids.ProfilesGuid);
            _selProf = bCAD.getGUIDObjects(true, true, StdGuids.ProfilesGuid, StdGuids.ProfilesGuid);

            // The sort is needed because setVisType looks IDs up with BinarySearch.
            QSort sort = new QSort();
            sort.sort(_allProf);
            sort.sort(_visProf);
            sort.sort(_selProf);
        }

        /// <summary>
        /// ORs orVal into res[i] for each profile whose ObjID is found in array; res is indexed in
        /// parallel with prof.
        /// </summary>
        private void setVisType(int[] res, int[] array, Profile[] prof, BinarySearch bs, int orVal)
        {
            bs.setArray(array, false);

            for (int i = 0; i < prof.Length; i++)
            {
                if (bs.getIndex(prof[i].ObjID) != -1)
                {
                    res[i] |= orVal;
                }
            }
        }

        private List<CutItem> createCutItems(Profile[] prof)
        {
            BinarySearch bs = new BinarySearch();
            int[] visType = new int[prof.Length];

            int i;

            // Every profile comes from _allProf, so each starts with flag 1; one found in both
            // other arrays ends as 1|2|4 = 7.
            for (i = 0; i < visType.Length; i++)
            {
                visType[i] = 1;
            }

            setVisType(visType, _visProf, prof, bs, 2);
            setVisType(visType, _selProf, prof, bs, 4);

            List<CutItem> items = new List<CutItem>();
            for (i = 0; i < prof.Length; i++)
            {
                items.Add(new CutItem(prof[i], visType[i], 1));
            }

            return items;
        }

        /// <summary>
        /// Keeps the first item of each group of equal items, adds the ItemCount of each later
        /// equal item to it and nulls that later entry in items. Runs in quadratic time and keeps
        /// the order of first appearance.
        /// </summary>
        private List<CutItem> compareAllItems(List<CutItem> items)
        {
            if (items.Count == 0)
                return items;
            List<CutItem> newList = new List<CutItem>();
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] != null)
                {
                    for (int j = i+1; j < items.Count; j++)
                    {
                        if ((items[j] != null) && (items[i].Equals(items[j])))
                        {
                            items[i].increaseCount(items[j].ItemCount);
                            items[j] = null;
                        }
                    }
                    newList.Add(items[i]);
                }
            }
            return newList;
        }

        private List<CutItem> getObjectByType(List<CutItem> items,int type)
        {
            List<CutItem> newList = new List<CutItem>();
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].isThisVisibleType(type))
                {
                    // All three calls in collapseObjectByType filter the same items list;
                    // compareAllItems nulls entries only in this new list, so items keeps its
                    // entries.
                    newList.Add(items[i].getCopy());
                }
            }
            return compareAllItems(newList);
        }

        /// <summary>
        /// Groups items whose descriptors are equal, in order of first appearance, and nulls the
        /// grouped later entries in items. Each group is non-empty, and its first item supplies the
        /// descriptor.
        /// </summary>
        private CutItem[][] getObjectByDescriptor(List<CutItem> items)
        {
            ArrayList tmp = ArrayList.Synchronized(new ArrayList(10));
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] != null)
                {
                    List<CutItem> newList = new List<CutItem>();
                    newList.Add(items[i]);

                    Object desc = items[i].getDescriptor();

                    for (int j = i+1; j < items.Count; j++)
                    {
                        if ((items[j] != null) && (desc.Equals(items[j].getDescriptor())))
                        {
                            newList.Add(items[j]);
                            items[j] = null;
                        }
                    }

                    CutItem[] tr = newList.ToArray();
                    tmp.Add(tr);
                }
            }
            CutItem[][] res = new CutItem[tmp.Count][];
            tmp.CopyTo(res);
            return res;
        }

        private void collapseObjectByType(List<CutItem> items)
        {
            _allItems = collapseByDescriptor(getObjectByType(items, 1));
            _visItems = collapseByDescriptor(getObjectByType(items, 2));
            _selItems = collapseByDescriptor(getObjectByType(items, 4));
        }

        private CutItemContainer[] collapseByDescriptor(List<CutItem> items)
        {
            // Returns null rather than an empty array, and getItemContainers and
            // isModelContaintsProfiles pass that null through.
            if (items.Count == 0)
                return null;

            CutItem[][] objects = getObjectByDescriptor(items);
            CutItemContainer[] res = new CutItemContainer[objects.Length];
            for (int i = 0; i < res.Length; i++)
            {
                res[i] = new CutItemContainer(objects[i][0].getDescriptor(), objects[i]);
                // Every new container starts out selected.
                res[i].Selected = true;
            }
            return res;
        }

    }
}

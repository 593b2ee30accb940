/*
 * ScrapList keeps Scrap pieces ordered by ascending area. Adding a piece whose width and height
 * exactly match an existing one merges their counts instead of storing a second entry. Lookups by
 * size use exact equality, while getIndex and removeItem(Scrap) go through Scrap.Equals, which
 * allows FurnitureObject.tolerance. Each Scrap computes its area once, when it is constructed.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.sys;

namespace fo.material {
    #region ScrapList

    public class ScrapList {
        private List<Scrap> _scrapList;

        public ScrapList() {
            _scrapList = new List<Scrap>();
        }

        public Boolean isEmpty {
            get {
                return _scrapList.Count == 0;
            }
        }

        public virtual Scrap findObject(Double width, Double height) {
            // The probe's count does not matter because findItem compares only width and height.
            // The method returns null when no piece has both exact sizes.
            Scrap scrap = findItem(new Scrap(width, height, 1));
            if (scrap == null)
                return null;

            return scrap;
        }

        private Scrap findItem(Scrap find) {
            for (Int32 i = 0; i < _scrapList.Count; ++i) {
                Scrap item = _scrapList[i];
                // Uses exact double equality, so 100.0 and 100.0000001 count as different pieces
                // here even though Equals would treat them as the same.
                if (find.m_height == item.m_height && find.m_width == item.m_width) {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the index of the first entry within tolerance in both dimensions, or -1 for null
        /// or when nothing matches.
        /// </summary>
        public virtual Int32 getIndex(Scrap find) {
            if (find == null)
                return -1;

            for (Int32 i = 0; i < _scrapList.Count; ++i) {
                Scrap item = _scrapList[i];
                if (find.Equals(item)) {
                    return i;
                }
            }
            return -1;
        }

        public virtual Int32 addItem(Scrap scrap) {
            return addItem(scrap, true);
        }

        /// <summary>
        /// Returns -1 both for null and when the piece was merged, and returns the insertion index
        /// otherwise.
        /// </summary>
        public virtual Int32 addItem(Scrap scrap, Boolean checkExist) {
            if (scrap == null) return -1;

            if (checkExist) {
            
                Scrap findscrap = findItem(scrap);
                if (findscrap != null) {
                    // The existing entry absorbs the count and the passed object is not stored, so
                    // callers should not expect that instance to be in the list.
                    findscrap.m_count = findscrap.m_count + scrap.m_count;
                    return -1;
                }
            }

            Int32 addNdx = 0;

            if (_scrapList.Count == 0) {

                _scrapList.Add(scrap);
            }
            else {
                Boolean inserted = false;
                for (Int32 i = 0; i < _scrapList.Count; ++i) {

                    Scrap item = _scrapList[i];
                    // The comparison is strict, so a piece whose area equals an existing one goes
                    // after it. With areas [20, 50], adding a 3 by 10 piece (area 30) inserts it
                    // at index 1.
                    if (scrap.m_square < item.m_square) {

                        _scrapList.Insert(i, scrap);
                        addNdx = i;
                        inserted = true;
                        break;
                    }
                }
                if (!inserted) {
                    _scrapList.Add(scrap);
                    addNdx = _scrapList.Count - 1;
                }
            }

            return addNdx;
        }

        public virtual Boolean removeItem(Scrap scrap) {
            // List.Remove uses the overridden Equals, so this removes the first piece within
            // tolerance, which is not necessarily the same instance.
            return _scrapList.Remove(scrap);
        }

        public virtual Boolean removeItem(Int32 index) {

            if (index < 0 || index >= _scrapList.Count)
                return false;

            _scrapList.RemoveAt(index);
            return true;
        }
  
        public virtual void removeAll() {
            _scrapList.Clear();
        }

        public Int32 ItemsNumber {
            get {
                return _scrapList.Count;
            }
        }

        /// <summary>
        /// Returns the internal list itself, so changes made through it affect this ScrapList
        /// directly.
        /// </summary>
        public List<Scrap> getList() {
            return _scrapList;
        }

        public void addList(List<Scrap> objects) {
            // Appends in the given order without merging counts or sorting by area, unlike
            // addItem.
            _scrapList.AddRange(objects);
        }

        public virtual Scrap getItem(Int32 index) {
            if (index < 0 || index >= _scrapList.Count)
                return null;

            return _scrapList[index];
        }

        public virtual void flush() { 
        }
    }
    #endregion

    #region Scrap

    public class Scrap {
        public Double m_width;
        public Double m_height;
        public Double m_square;
        public Int32 m_count;

        public Scrap(Double width, Double height, Int32 count) {
            m_width = width;
            m_height = height;
            m_count = count;

            // The area is fixed here, so later writes to m_width or m_height leave m_square and
            // the sort order unchanged.
            m_square = m_width * m_height;
        }

        public virtual Boolean valid(Int32 minX, Int32 minY) {
            // Both sides must reach their minimums, so a 300 by 150 piece fails when the minimums
            // are 200 and 200.
            return m_width >= (Double)minX && m_height >= (Double)minY;
        }

        #region System.Object

        public override Boolean Equals(Object obj) {
            var scrap = obj as Scrap;
            return scrap != null && (Math.Abs(m_width - scrap.m_width) < FurnitureObject.tolerance) &&
                  (Math.Abs(m_height - scrap.m_height) < FurnitureObject.tolerance);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
        #endregion
    }
    #endregion
}

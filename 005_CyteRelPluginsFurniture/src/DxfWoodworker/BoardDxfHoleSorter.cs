/*
 * Sorts BoardDxfHole arrays in place by length, by base-point Z or by diameter. Each static entry
 * point makes a new sorter, sets m_sorter to the matching strategy and hands the array to
 * Array.Sort with the sorter as IComparer, whose Compare casts both items and delegates to that
 * strategy. Values within 0.001 of each other compare as equal, the same tolerance the grouping in
 * BoardDxfHole uses.
 */
namespace CyteRel.Plugins.Furniture.DxfWoodworker {
    using System;
    using System.Collections;

    //*********************************************************************
    //*********************************************************************
    public class BoardDxfHoleSorter : IComparer {
        private abstract class Sorter {
            public abstract int compare(BoardDxfHole x, BoardDxfHole y);
            /// <summary>
            /// Returns 0 when the two values differ by less than 0.001, and otherwise 1 or -1 by
            /// size, so 2.0 and 2.0005 tie while 2.0 against 2.002 gives -1.
            /// </summary>
            public virtual int compare(double valx, double valy) {
                if (Math.Abs(valx - valy) < 0.001) {
                    return 0;
                } else if (valx > valy) {
                    return 1;
                }
                return -1;
            }
        }

        /// <summary>
        /// Strategy used by Compare; each static method sets it before sorting, and the private
        /// constructor keeps other code from creating an instance without it.
        /// </summary>
        private Sorter m_sorter;

        private BoardDxfHoleSorter() {
        }

        private void sort(BoardDxfHole[] data) {
            // Null, empty and single-item arrays are left as they are.
            if (data == null || data.Length < 2) {
                return;
            }
            // Array.Sort is not stable, so holes that tie within the tolerance can end up in any
            // relative order.
            Array.Sort(data, this);
        }

        //*************************************************** 
        //*************************************************** 
        public static void sortByLen(BoardDxfHole[] data) {
            BoardDxfHoleSorter bhs = new BoardDxfHoleSorter();
            bhs.m_sorter = new SorterByLen(bhs);
            bhs.sort(data);
        }

        private class SorterByLen : Sorter {
            private BoardDxfHoleSorter enclosingInstance;
            public SorterByLen(BoardDxfHoleSorter enclosingInstance) {
                InitBlock(enclosingInstance);
            }
            private void InitBlock(BoardDxfHoleSorter enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }
            public BoardDxfHoleSorter Enclosing_Instance {
                get {
                    return enclosingInstance;
                }
            }

            /// <summary>
            /// Keys on HoleLength, so shorter holes come first.
            /// </summary>
            public override int compare(BoardDxfHole x, BoardDxfHole y) {
                double valx = x.HoleLength;
                double valy = y.HoleLength;
                return compare(valx, valy);
            }
        }

        //*************************************************** 
        //*************************************************** 
        public static void sortByZ(BoardDxfHole[] data) {
            BoardDxfHoleSorter bhs = new BoardDxfHoleSorter();
            bhs.m_sorter = new SorterByZ(bhs);
            bhs.sort(data);
        }

        private class SorterByZ : Sorter {
            private BoardDxfHoleSorter enclosingInstance;
            public SorterByZ(BoardDxfHoleSorter enclosingInstance) {
                InitBlock(enclosingInstance);
            }
            private void InitBlock(BoardDxfHoleSorter enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }
            public BoardDxfHoleSorter Enclosing_Instance {
                get {
                    return enclosingInstance;
                }
            }

            public override int compare(BoardDxfHole x, BoardDxfHole y) {
                // Keys on the Z coordinate of the base point, so lower Z comes first.
                double valx = x.getBasePoint()[2];
                double valy = y.getBasePoint()[2];
                return compare(valx, valy);
            }
        }

        //*************************************************** 
        //*************************************************** 
        public static void sortByDiameter(BoardDxfHole[] data) {
            BoardDxfHoleSorter bhs = new BoardDxfHoleSorter();
            bhs.m_sorter = new SorterByDiam(bhs);
            bhs.sort(data);
        }

        private class SorterByDiam : Sorter {
            private BoardDxfHoleSorter enclosingInstance;

            public SorterByDiam(BoardDxfHoleSorter enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(BoardDxfHoleSorter enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            public BoardDxfHoleSorter Enclosing_Instance {
                get {
                    return enclosingInstance;
                }
            }

            public override int compare(BoardDxfHole x, BoardDxfHole y) {
                double valx = x.HoleDiameter;
                double valy = y.HoleDiameter;
                return compare(valx, valy);
            }
        }

        //*************************************************** 
        //*************************************************** 
        public virtual int Compare(object x, object y) {
            // Any item that is not a BoardDxfHole makes the cast throw InvalidCastException.
            return m_sorter.compare((BoardDxfHole)x, (BoardDxfHole)y);
        }
    }
}

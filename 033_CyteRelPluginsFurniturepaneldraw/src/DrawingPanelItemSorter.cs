using System;
using System.Collections;
using System.Reflection;
using drarebex.sys;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
    /// <summary>
    /// Sorts DrawingPanelItem objects
    /// </summary>
    public class DrawingPanelItemSorter: IComparer {
        /// <summary>
        /// No sorting at all?
        /// </summary>
        public const int SORT_BY_NONE = 0;

        /// <summary>
        /// Sort byt increasing
        /// </summary>
        public const int SORT_BY_INCREASE = 1;

        /// <summary>
        /// Sort by decreasing
        /// </summary>
        public const int SORT_BY_DECREASE = 2;


        /// <summary>
        /// Sort by name
        /// </summary>
        public const int SORT_BY_NAME = 1;
        
        /// <summary>
        /// Sort by code
        /// </summary>
        public const int SORT_BY_CODE = 2;

        /// <summary>
        /// Sort by count
        /// </summary>
        public const int SORT_BY_COUNT = 4;

        /// <summary>
        /// Sort by layer
        /// </summary>
        public const int SORT_BY_LAYER = 5;
        
        /// <summary>
        /// Sort by new layer name
        /// </summary>
        public const int SORT_BY_LAYER_NEW = 6;
        
        /// <summary>
        /// Sort multiplier according
        /// SORT_BY_INCREASE and SORT_BY_DECREASE
        /// </summary>
        private int m_sortMultiplier;
        
        /// <summary>
        /// Methods for each column
        /// </summary>
        private MethodInfo[] m_invokeList;

        /// <summary>
        /// Constructor
        /// </summary>
        public DrawingPanelItemSorter() {
        }

        /// <summary>
        /// Sorts the given array
        /// </summary>
        /// <param name="items">
        /// Array to be sorted
        /// </param>
        /// <param name="sortDir">
        /// Sort direction
        /// SORT_BY_INCREASE, SORT_BY_DECREASE or SORT_BY_NONE
        /// </param>
        /// <param name="sortVal">
        /// Sort value depends on sortDir parameter
        /// SORT_BY_NAME, SORT_BY_CODE, SORT_BY_COUNT, SORT_BY_LAYER
        /// </param>
        public virtual void sort(DrawingPanelItem[] items, int sortDir, int sortVal) {
            // Arrays with fewer than two items are left untouched.
            if (items == null || items.Length < 2) {
                return;
            }
            if (sortDir == SORT_BY_INCREASE) {
                m_sortMultiplier = 1;
            } else if (sortDir == SORT_BY_DECREASE) {
                m_sortMultiplier = -1;
            } else {
                m_sortMultiplier = 0;
            }
            // The method list is built again for each call; the multiplier and the list are stored
            // on the instance, so one sorter should not be used by two sorts at the same time.
            createInvokeList(sortVal);
            // Array.Sort is not stable, and with multiplier 0 or key ties the order of equal items
            // can change.
            Array.Sort((Array)items, this);
        }
        
        /// <summary>
        /// Compares the given x and y objects to define their equality
        /// </summary>
        /// <param name="x">
        /// Object to be compared
        /// </param>
        /// <param name="y">
        /// Object to be compared
        /// </param>
        /// <returns>
        /// The result depending m_sortMultiplier
        /// </returns>
        public virtual int Compare(object x, object y) {
            object[] param = { x, y };
            int result = 0;
            try {
                for (int i = 0; i < m_invokeList.Length; i++) {
                    
                    // Later methods are tie-breakers, used only while all earlier keys compare
                    // equal.
                    object ret = m_invokeList[i].Invoke(this, param);
                    if (ret is int) {
                        result = (int)ret;
                    } else {
                        // A method that returns a non-int result counts as a tie.
                        result = 0;
                    }
                    if (result!=0)
                        break;
                }
            } catch (Exception) {
                // Any exception, including one from a null entry in the list, makes the pair
                // equal, which hides the error from the sort.
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Creates sort multiplier depending the sort direction/value
        /// </summary>
        /// <param name="sortDir">
        /// Sort direction
        /// SORT_BY_INCREASE, SORT_BY_DECREASE or SORT_BY_NONE
        /// </param>
        private void createSortMultiplier(int sortDir) {
            if (sortDir == SORT_BY_INCREASE) {
                m_sortMultiplier = 1;
            } else if (sortDir == SORT_BY_DECREASE) {
                m_sortMultiplier = -1;
            } else {
                m_sortMultiplier = 0;
            }
        }

        /// <summary>
        /// Creates array of methods depending on the given sortVal
        /// </summary>
        /// <param name="sortVal">
        /// Sort value depends on sortDir parameter
        /// SORT_BY_NAME, SORT_BY_CODE, SORT_BY_COUNT, SORT_BY_LAYER
        /// </param>
        private void createInvokeList(int sortVal) {
            try {
                // The methods are found by name through reflection, so renaming a compare method
                // or changing its parameter types silently drops it to null.
                Type type = Type.GetType("CyteRel.Plugins.Furniture.paneldrawing.DrawingPanelItemSorter");
                Type[] tpe = 
                        {
                        Type.GetType("CyteRel.Plugins.Furniture.paneldrawing.DrawingPanelItem"), 
                        Type.GetType("CyteRel.Plugins.Furniture.paneldrawing.DrawingPanelItem")
                        };

                // An unknown sortVal leaves all five entries null, so every comparison gives 0.
                m_invokeList = new MethodInfo[5];
                if (sortVal == SORT_BY_NAME) {
                    m_invokeList[0] = type.GetMethod("compareByName", tpe);
                    m_invokeList[1] = type.GetMethod("compareByLayer", tpe);
                    m_invokeList[2] = type.GetMethod("compareByCode", tpe);
                    m_invokeList[3] = type.GetMethod("compareByCount", tpe);
                    m_invokeList[4] = type.GetMethod("compareByLayerNew", tpe);
                } else if (sortVal == SORT_BY_CODE) {
                    m_invokeList[0] = type.GetMethod("compareByCode", tpe);
                    m_invokeList[1] = type.GetMethod("compareByLayer", tpe);
                    m_invokeList[2] = type.GetMethod("compareByName", tpe);
                    m_invokeList[3] = type.GetMethod("compareByCount", tpe);
                    m_invokeList[4] = type.GetMethod("compareByLayerNew", tpe);
                } else if (sortVal == SORT_BY_COUNT) {
                    m_invokeList[0] = type.GetMethod("compareByCount", tpe);
                    m_invokeList[1] = type.GetMethod("compareByLayer", tpe);
                    m_invokeList[2] = type.GetMethod("compareByName", tpe);
                    m_invokeList[3] = type.GetMethod("compareByCode", tpe);
                    m_invokeList[4] = type.GetMethod("compareByLayerNew", tpe);
                } else if (sortVal == SORT_BY_LAYER) {
                    m_invokeList[0] = type.GetMethod("compareByLayer", tpe);
                    m_invokeList[1] = type.GetMethod("compareByName", tpe);
                    m_invokeList[2] = type.GetMethod("compareByCode", tpe);
                    m_invokeList[3] = type.GetMethod("compareByCount", tpe);
                    m_invokeList[4] = type.GetMethod("compareByLayerNew", tpe);
                } else if (sortVal == SORT_BY_LAYER_NEW) {
                    m_invokeList[0] = type.GetMethod("compareByLayerNew", tpe);
                    m_invokeList[1] = type.GetMethod("compareByLayer", tpe);
                    m_invokeList[2] = type.GetMethod("compareByName", tpe);
                    m_invokeList[3] = type.GetMethod("compareByCode", tpe);
                    m_invokeList[4] = type.GetMethod("compareByCount", tpe);
                }
            } catch (Exception e) {
                // Errors are only traced, and the sort still goes on with whatever list was built.
                baseDir.traceErrorMessage("CyteRel.Plugins.Furniture.paneldrawing.DrawingPanelItemSorter:", e);
            }
        }

        /// <summary>
        /// Compares two DrawingPanelItem objects using name field
        /// </summary>
        /// <param name="x">
        /// DrawingPanelItem1 to be compared
        /// </param>
        /// <param name="y">
        /// DrawingPanelItem2 to be compared
        /// </param>
        /// <returns>
        /// The result depending m_sortMultiplier
        /// </returns>
        public virtual int compareByName(DrawingPanelItem x, DrawingPanelItem y) {            
            int retVal = 
                     String.CompareOrdinal(x.BoardName ,y.BoardName) * m_sortMultiplier;
            return retVal;
        }

        /// <summary>
        /// Compares two DrawingPanelItem objects using code field
        /// </summary>
        /// <param name="x">
        /// DrawingPanelItem1 to be compared
        /// </param>
        /// <param name="y">
        /// DrawingPanelItem2 to be compared
        /// </param>
        /// <returns>
        /// The result depending m_sortMultiplier
        /// </returns>
        public virtual int compareByCode(DrawingPanelItem x, DrawingPanelItem y) {          
            int retVal = 
                     String.CompareOrdinal(x.BoardCode ,y.BoardCode) * m_sortMultiplier;
            return retVal;
        }

        /// <summary>
        /// Compares two DrawingPanelItem objects using count field
        /// </summary>
        /// <param name="x">
        /// DrawingPanelItem1 to be compared
        /// </param>
        /// <param name="y">
        /// DrawingPanelItem2 to be compared
        /// </param>
        /// <returns>
        /// The result depending m_sortMultiplier
        /// </returns>
        public virtual int compareByCount(DrawingPanelItem x, DrawingPanelItem y) {
            double v1 = x.BoardCount;
            double v2 = y.BoardCount;
            if (v1 > v2) {
                return 1 * m_sortMultiplier;
            }
            if (v1 < v2) {
                return -1 * m_sortMultiplier;
            }
            return 0;
        }
        
        /// <summary>
        /// Compares two DrawingPanelItem objects using layer field
        /// </summary>
        /// <param name="x">
        /// DrawingPanelItem1 to be compared
        /// </param>
        /// <param name="y">
        /// DrawingPanelItem2 to be compared
        /// </param>
        /// <returns>
        /// The result depending m_sortMultiplier
        /// </returns>
        public virtual int compareByLayer(DrawingPanelItem x, DrawingPanelItem y) {           
            int retVal = 
                     String.CompareOrdinal(x.LayerName ,y.LayerName) * m_sortMultiplier;
            return retVal;
        }

        /// <summary>
        /// Compares two DrawingPanelItem objects using new layer field
        /// </summary>
        /// <param name="x">
        /// DrawingPanelItem1 to be compared
        /// </param>
        /// <param name="y">
        /// DrawingPanelItem2 to be compared
        /// </param>
        /// <returns>
        /// The result depending m_sortMultiplier
        /// </returns>
        public virtual int compareByLayerNew(DrawingPanelItem x, DrawingPanelItem y) {
            int retVal;
            bool xLayerNew = x.getLayerNew();
            bool yLayerNew = y.getLayerNew();
            
            if (xLayerNew == yLayerNew) {
                retVal = 0;
            } else if (xLayerNew) {
                retVal = 1;
            } else {
                retVal = -1;
            }
            
            // Items with the new layer flag set come after the others when the order is
            // increasing.
            return retVal * m_sortMultiplier;
        }
    }
}

/*
 * Gathers board and binding objects from bCAD and wraps each object id in an ItemID whose parent
 * starts at -1. Unless parents or bindings are ignored, each item then gets the nearest ancestor
 * that is an outermost user binding with an axis. createID must run before the properties return
 * anything, and it returns false when no boards of any kind are found. Afterwards the boards and
 * bindings are also merged into BoardID and BndID and sorted with ItemIDSorter.
 */
using System;
using System.Collections.Generic;

using CyteRel.bCAD4;
using drarebex.sys;

using fo.util;

using fo.bnd;



namespace CyteRel.Plugins.Furniture.paneldrawing
{
    public class ItemIDCreator
    {
        /// <summary>
        /// Chooses the object source in getObjects: 1 and 2 call getAllObjects with false and true,
        /// and 4 uses the current selection. Any other value throws.
        /// </summary>
        private int m_objType;

        /// <summary>
        /// Holds the ids of user bindings that have an axis, which are the candidate parents. It is
        /// null when parents or bindings are ignored or when no binding qualifies.
        /// </summary>
        private int[] m_userBnd;

       private ItemID[] m_stepCyl;
       private ItemID[] m_fastAng;
      private ItemID[] _userBndID;

      private ItemID[] m_smpBoards;
      private ItemID[] m_figBoards;
      private ItemID[] m_bentBoards;
      private ItemID[] m_bnd;
      private ItemID[] m_board;

      private bool m_ignoreParent;
      private bool m_ignoreBinding;
      private bool m_onlySmpBoard;

      protected internal ItemIDCreator(int objectType,
                                                         bool ignPar,
                                                         bool ignBnd, bool onlySmpBoard)
      {
         m_objType = objectType;
         m_ignoreParent = ignPar;
         m_ignoreBinding = ignBnd;
         m_onlySmpBoard = onlySmpBoard;
      }

      protected internal virtual bool createID()
      {
         if (m_ignoreParent || m_ignoreBinding)
            m_userBnd = null;
         else
            m_userBnd = getAllUserBinidng();
        
         int[] simp = getObjects(StdGuids.SimpleBoardGuid);
         int[] figured = null;
         int[] benter = null;
         // With onlySmpBoard set, figured and benter stay null, so createItemID returns null for
         // them.
         if (!m_onlySmpBoard)
         {
            figured = getObjects(StdGuids.FiguredBoardGuid);
             benter = getObjects(StdGuids.BentBoardGuid);
         }

         m_smpBoards = createItemID(simp);
         m_figBoards = createItemID(figured);
         m_bentBoards = createItemID(benter);

         if (m_smpBoards == null && m_figBoards == null && m_bentBoards == null)
            return false;

         // When bindings are ignored, all three binding arrays are null, so BndID also ends up
         // null.
         if (m_ignoreBinding)
         {
            m_stepCyl = null;
            m_fastAng = null;
            _userBndID = null;
         }
         else
         {
            int[] stepScr = getObjects(StdGuids.ScrewGuid);
            int[] fAngle = getObjects(StdGuids.FasteningAngleGuid);
            int[] userBnd = getObjects(StdGuids.UserBindingGuid);

            m_stepCyl = createItemID(stepScr);
            m_fastAng = createItemID(fAngle);
            _userBndID = createItemID(userBnd);
         }

         // This must run last because it reads every array built above.
         setParentObjects();

         return true;
      }

       protected internal virtual ItemID[] StepCylID
       {
           get { return m_stepCyl; }
       }
       protected internal virtual ItemID[] FastAngID
       {
           get { return m_fastAng; }
       }

       protected internal virtual ItemID[] SmpBoardID
       {
           get { return m_smpBoards; }
       }

       protected internal virtual ItemID[] FigBoardID
       {
           get { return m_figBoards; }
       }

       protected internal virtual ItemID[] BndID
       {
           get { return m_bnd; }
       }

       protected internal virtual ItemID[] BoardID
       {
           get { return m_board; }
       }

      private int[] getAllUserBinidng()
      {
         int[] id = getObjects(StdGuids.UserBindingGuid);

         if (id == null)
            return id;

         System.Collections.Generic.List<int> filtered = new System.Collections.Generic.List<int>();
         for (int i = 0; i < id.Length; i++)
         {
            // Bindings without an axis are dropped. If none remain, null is returned and the
            // parent search is skipped.
            if (UserBinding.isHaveAxis(id[i]))
               filtered.Add(id[i]);
         }

         if (filtered.Count != 0)
            return filtered.ToArray();

         return null;
      }

       private int[] getObjects(Guid GUID)
       {
           int[] objs = null;

           switch (m_objType)
           {
               case 1:
                   objs = bCAD.getAllObjects(false, GUID);
                   break;

               case 2:
                   objs = bCAD.getAllObjects(true, GUID);
                   break;

               case 4:
                   objs = bCAD.getSelectedObjects(GUID);
                   break;

               default: throw new System.ApplicationException("Bad object visible or selected value");
           }

           // An empty result becomes null, so callers only need to test for null.
           if (objs != null && objs.Length == 0)
               objs = null;

           return objs;
       }

      private ItemID[] createItemID(int[] id)
      {
         if (id == null || id.Length == 0)
            return null;

         ItemID[] res = new ItemID[id.Length];
         for (int i = 0; i < res.Length; i++)
            res[i] = new ItemID(-1, id[i]);

         return res;
      }

      /// <summary>
      /// For each item, walks up the ancestor chain until an ancestor is found in search, and the
      /// nearest match wins. Setting parent to -1 ends the loop. Example: board 10 sits under group
      /// 7, which sits under binding 3, and 3 is in search. 7 is not found, then 3 is found, so
      /// ParentID becomes 3. With no match, ParentID stays -1.
      /// </summary>
      private void setParentObjects(BinarySearch search, ItemID[] res)
      {
         if (res == null)
            return;

         for (int i = 0; i < res.Length; i++)
         {
            int parent = bCAD.getObjectParent(res[i].ObjectID);
            while (parent >= 0)
            {
               if (search.find(parent))
               {
                  res[i].ParentID = parent;
                  parent = -1;
               }
               else
               {
                  parent = bCAD.getObjectParent(parent);
               }
            }
         }
      }

       /// <summary>
       /// Removes bindings that lie under another binding in m_userBnd, so only outermost bindings
       /// remain. The lookup uses the unmodified array, so in a chain A over B over C, both B and C
       /// are marked -1 and only A is kept. The survivors are then compacted, and an empty result
       /// becomes null.
       /// </summary>
       private void removeChildUsrBndID()
       {
           BinarySearch bs = new BinarySearch(m_userBnd, true);
           int i, j;
           for (i = 0; i < m_userBnd.Length; i++)
           {
               j = bCAD.getObjectParent(m_userBnd[i]);
               while (j >= 0)
               {
                   if (bs.find(j))
                   {
                       m_userBnd[i] = -1;
                       j = -1;
                   }
                   else
                       j = bCAD.getObjectParent(j);
               }
           }

           System.Collections.Generic.List<int> checked_ = new System.Collections.Generic.List<int>();
           for (int k = 0; k < m_userBnd.Length; k++)
               if (m_userBnd[k] != -1)
                   checked_.Add(m_userBnd[k]);

           m_userBnd = checked_.Count == 0 ? null : checked_.ToArray();
       }

      private void setParentObjects()
      {
         if (m_userBnd != null)
         {
             // Nested bindings are removed before the search is built, so items attach to
             // outermost bindings. Binding items themselves can also get an outer binding as
             // parent.
             removeChildUsrBndID();
             BinarySearch bs = new BinarySearch(m_userBnd, true);

             setParentObjects(bs, m_smpBoards);
             setParentObjects(bs, m_figBoards);
             setParentObjects(bs, m_bentBoards);
             setParentObjects(bs, m_stepCyl);
             setParentObjects(bs, m_fastAng);
             setParentObjects(bs, _userBndID);
         }

         // The merge comes after parent assignment, so the merged entries carry their ParentID
         // values.
         m_bnd = combine(m_stepCyl, m_fastAng, _userBndID);
         m_board = combine(m_smpBoards, m_figBoards, m_bentBoards);

         ItemIDSorter s = new ItemIDSorter();
         s.sort(m_smpBoards);
         s.sort(m_figBoards);
         s.sort(m_stepCyl);
         s.sort(m_fastAng);
         s.sort(_userBndID);
         s.sort(m_board);
         s.sort(m_bnd);
      }

      /// <summary>
      /// Concatenates the non-null arrays in argument order and returns null if nothing was added.
      /// </summary>
      private ItemID[] combine(ItemID[] i1, ItemID[] i2, ItemID[] i3)
      {
         System.Collections.Generic.List<ItemID> c = new System.Collections.Generic.List<ItemID>();
         if (i1 != null)
            c.AddRange(i1);

         if (i2 != null)
            c.AddRange(i2);

         if (i3 != null)
            c.AddRange(i3);

         if (c.Count != 0)
            return c.ToArray();

         return null;
      }
   }
}

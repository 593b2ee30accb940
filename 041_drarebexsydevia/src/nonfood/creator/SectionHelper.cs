/*
 * Builds the parts of a shelving section in the editor and keeps neighbouring sections sharing
 * their support objects. Each build path combines the shelving, section and part Tforms and loads
 * the part's block through createSecObject, which writes each new object id into a MemoryStream.
 * addObjectsToShelving then reads those ids back and groups them into the section's shelving
 * group. The createSection overloads and updateRightSupport use the view type and each section's
 * HaveDiffSupport to decide whether a support is newly built or taken over from a neighbour.
 * getSectionFantom assembles a preview of the same parts without creating objects.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.creator
{
	public class SectionHelper
	{
		private bCADEditor m_ctxt;
        
        public SectionHelper(bCADEditor ctxt)
		{
            m_ctxt = ctxt;            
		}

        /// <summary>
        /// A null alias means the section lacks this part, so nothing is loaded. Otherwise the
        /// block is loaded at tf, the new object takes its material from the editor, and its id
        /// goes into ms when ms is given.
        /// </summary>
        public virtual drarebex.sydevia.nonfood.objtypes.SecObject createSecObject(Tform tf, String tblName, String alias, SupportClass.MemoryStream ms)
		{
			if (alias == null)
				return null;

			int id = Utils.loadNonFoodBlock(BlockAlias.getBlock(tblName, alias), tf);
			drarebex.sydevia.nonfood.objtypes.SecObject ret = drarebex.sydevia.nonfood.objtypes.SecObject.create(id);
			if (ret != null)
            {
                ret.updateMaterial(m_ctxt);
                if (ms != null)
                    ms.WriteInt(id);
            }
			return ret;
		}

        private drarebex.sydevia.nonfood.objtypes.SecObject createSupportObj(drarebex.sydevia.nonfood.objtypes.Section sec, Tform tf, SupportClass.MemoryStream ms)
        {
            // A null support rules list from the section leaves the new support without one.
            drarebex.sydevia.nonfood.objtypes.SecObject ret = createSecObject(tf, sec.DataBaseTableName, sec.SupportObjAlias, ms);
            if (ret != null)
            {
                InsertRulesList rulesList = sec.getSupportInsRules();
                if (rulesList != null)
                    ret.setInsertRulesList(rulesList);
            }
            return ret;
        }
		
		public virtual drarebex.sydevia.nonfood.objtypes.SecObject createLeftSupport(drarebex.sydevia.nonfood.objtypes.Section sec, Tform tf, int viewType, SupportClass.MemoryStream ms)
		{
			Tform leftSupportTform = sec.getLeftSupportTform();
			
			if (leftSupportTform == null)
				return null;
			
			// The following line reads the result from tformTform's first argument, here the
			// support's own Tform. The support is therefore loaded at tf combined with its offset
			// from the section.
			tf.tformTform(leftSupportTform, leftSupportTform);
            return createSupportObj(sec, leftSupportTform, ms);
		}
		
		public virtual drarebex.sydevia.nonfood.objtypes.SecObject createRightSupport(drarebex.sydevia.nonfood.objtypes.Section sec, Tform tf, int viewType, SupportClass.MemoryStream ms)
		{
			Tform rightSupportTform = sec.getRightSupportTform();
			if (rightSupportTform == null)
				return null;

			tf.tformTform(rightSupportTform, rightSupportTform);

            return createSupportObj(sec, rightSupportTform, ms);
		}
		
		public virtual drarebex.sydevia.nonfood.objtypes.SecObject createBuckle(drarebex.sydevia.nonfood.objtypes.Section sec, Tform tf, SupportClass.MemoryStream ms)
		{
            return createSecObject(tf, sec.DataBaseTableName, sec.BuckleObjAlias, ms);
		}
		
		public virtual drarebex.sydevia.nonfood.objtypes.SecObject createBottom(drarebex.sydevia.nonfood.objtypes.Section sec, Tform tf, SupportClass.MemoryStream ms)
		{
			return createSecObject(tf, sec.DataBaseTableName, sec.BottomObjAlias, ms);
		}
		
		public virtual drarebex.sydevia.nonfood.objtypes.SecObject createSew(drarebex.sydevia.nonfood.objtypes.Section sec, Tform tf, SupportClass.MemoryStream ms)
		{
			Tform tmp = sec.getSewTform();
			if (tmp == null)
				return null;

			Tform tmp2 = new Tform();
			// The result goes into a fresh Tform, so the one from getSewTform stays unchanged. A
			// null sew Tform means no sew is loaded.
			tf.tformTform(tmp2, tmp);
			return createSecObject(tmp2, sec.DataBaseTableName, sec.SewObjAlias, ms);
		}
		
		
		/// <summary>
		/// True only when a neighbour exists, the view is not the 3D parent view, and this section
		/// has its own support kind while the neighbour does not.
		/// </summary>
		private bool requireChangeSupport(drarebex.sydevia.nonfood.objtypes.Section cur, int viewType, drarebex.sydevia.nonfood.objtypes.Section neighbour)
		{
			if (neighbour == null)
				return false;
			
			if (viewType == drarebex.sydevia.nonfood.objtypes.Section.PARENT_VIEW_3D)
				return false;
			
			return (!neighbour.HaveDiffSupport && cur.HaveDiffSupport) ? true : false;
		}
		
		private void  addObjectsToShelving(SupportClass.MemoryStream ms, drarebex.sydevia.nonfood.objtypes.Section sec)
		{
			// ms holds the ids written during this call. They join the existing shelving group,
			// or, when the section has no group yet (-1), they form a new group whose id is stored
			// on the shelving.
			int[] arr = Utils.getInts(ms);
			
			int shelving = sec.ParentShelvingId;
			if (arr != null)
			{
				if (shelving != -1)
				{
					bCAD.makeGroup(sec.ParentShelvingId, arr);
				}
				else
				{
                    shelving = CyteRel.bCAD4.bCAD.makeGroup(arr);
					drarebex.sydevia.nonfood.objtypes.NonFoodShelving s = sec.getShelving();
					s.ShelvingId = shelving;
				}
			}
		}

        public virtual void createSection(drarebex.sydevia.nonfood.objtypes.Section sec, Tform shelvingTf, int viewType, drarebex.sydevia.nonfood.objtypes.Section prev)
		{
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();

            sec.setInsertRulesList(sec.getSectionInsRules());


			Tform tf = new Tform();
			shelvingTf.tformTform(tf, sec.getSectionTform());
			drarebex.sydevia.nonfood.objtypes.SecObject obj;
			// Outside the right parent view the left support is always built. In the right view it
			// is built only when requireChangeSupport allows it, and then it also replaces the
			// previous section's right support. Each part has its own try block, so one failure
			// does not stop the other parts.
			if (viewType != drarebex.sydevia.nonfood.objtypes.Section.PARENT_VIEW_RIGHT)
			{
				try
				{
					obj = createLeftSupport(sec, tf, viewType, ms);
					if (obj != null)
						sec.setLeftSupportObj(obj);
				}
				catch (System.Exception)
				{
				}
			}
			else if (requireChangeSupport(sec, viewType, prev))
			{
				try
				{
					obj = createLeftSupport(sec, tf, drarebex.sydevia.nonfood.objtypes.Section.PARENT_VIEW_LEFT, ms);
					if (obj != null)
					{
						sec.setLeftSupportObj(obj);
						prev.changeRightSupportWith(sec.getLeftSupportObj());
					}
				}
				catch (System.Exception)
				{
				}
			}
			// Mirror of the left step: a right support rebuilt in the left view replaces the
			// previous section's left support.
			if (viewType != drarebex.sydevia.nonfood.objtypes.Section.PARENT_VIEW_LEFT)
			{
				try
				{
					obj = createRightSupport(sec, tf, viewType, ms);
					if (obj != null)
						sec.setRightSupportObj(obj);
				}
				catch (System.Exception)
				{
				}
			}
			else if (requireChangeSupport(sec, viewType, prev))
			{
				try
				{
					obj = createRightSupport(sec, tf, drarebex.sydevia.nonfood.objtypes.Section.PARENT_VIEW_RIGHT, ms);
					if (obj != null)
					{
						sec.setRightSupportObj(obj);
						prev.changeLeftSupportWith(sec.getRightSupportObj());
					}
				}
				catch (System.Exception)
				{
				}
			}
			
			try
			{
				sec.setBuckleObj(createBuckle(sec, tf, ms));
			}
			catch (System.Exception)
			{
			}
			
			try
			{
				sec.setSewObj(createSew(sec, tf, ms));
			}
			catch (System.Exception)
			{
			}
			
			try
			{
				sec.setBotObj(createBottom(sec, tf, ms));
			}
			catch (System.Exception)
			{
			}
			
			// Runs after the supports are built. In the left view the section's right support
			// becomes prev's left support. In the right view its left support becomes prev's right
			// support, even when that is null.
			if (prev != null)
			{
				if ((viewType == drarebex.sydevia.nonfood.objtypes.Section.PARENT_VIEW_LEFT)
                    && (prev.getLeftSupportObj() != null))
                {
                    sec.setRightSupportObj(prev.getLeftSupportObj());
                }
				if (viewType == drarebex.sydevia.nonfood.objtypes.Section.PARENT_VIEW_RIGHT)
					sec.setLeftSupportObj(prev.getRightSupportObj());
			}

			addObjectsToShelving(ms, sec);
		}
		
		
		/// <summary> Creates section and corrects prev and next sections</summary>
		/// <param name="sec">currently created section</param>
		/// <param name="shelvingTf">shelving tform</param>
		/// <param name="prev">previously created section</param>
		/// <param name="next">section to be created</param>
		public virtual void  createSection(drarebex.sydevia.nonfood.objtypes.Section sec, Tform shelvingTf, drarebex.sydevia.nonfood.objtypes.Section prev, drarebex.sydevia.nonfood.objtypes.Section next)
		{
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();


            sec.setInsertRulesList(sec.getSectionInsRules());
			Tform tf = new Tform();
			shelvingTf.tformTform(tf, sec.getSectionTform());
			
			try
			{
				sec.setBuckleObj(createBuckle(sec, tf, ms));
			}
			catch (System.Exception)
			{
			}
			
			try
			{
				sec.setSewObj(createSew(sec, tf, ms));
			}
			catch (System.Exception)
			{
			}
			
			try
			{
				sec.setBotObj(createBottom(sec, tf, ms));
			}
			catch (System.Exception)
			{
			}
			
			// The left support is built from prev's alias when prev has its own support kind, and
			// from this section's alias otherwise. In either case it sits at this section's left
			// support Tform. prev and next are dereferenced without null checks, so both must be
			// given.
			Tform tmp = sec.getLeftSupportTform();
			if (tmp != null)
			{
			tf.tformTform(tmp, tmp);
			if (prev.HaveDiffSupport)
            {
                sec.setLeftSupportObj(createSupportObj(prev, tmp, ms));                
            }
            else
            {
                sec.setLeftSupportObj(createSupportObj(sec, tmp, ms));            
            }
			}
			
			// The same choice is made for the right support from next. This section's right
			// support Tform must be non-null here.
			tmp = sec.getRightSupportTform();
			tf.tformTform(tmp, tmp);
			if (next.HaveDiffSupport)            
                sec.setRightSupportObj(createSupportObj(next, tmp, ms));
            else
                sec.setRightSupportObj(createSupportObj(sec, tmp, ms));

			// The neighbours now point at the supports just built for this section.
			prev.setRightSupportObj(sec.getLeftSupportObj());
			next.changeLeftSupportWith(sec.getRightSupportObj());
			addObjectsToShelving(ms, sec);
		}
		
		public virtual void  updateRightSupport(drarebex.sydevia.nonfood.objtypes.Section l, Tform shelvingTf, drarebex.sydevia.nonfood.objtypes.Section r)
		{
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();

			Tform shiftTf = new Tform();
			
			// l or r may be null at an end of the run. If r is null, l's right support is rebuilt
			// at shelvingTf combined with l's section and support Tforms. If l is null, r's left
			// support is rebuilt in the same way. If l has its own support kind, r takes l's right
			// support. If r has its own kind, l's right support is rebuilt from r's alias and r
			// then shares it. Otherwise r simply takes l's right support.
			if (r == null)
			{
				Tform tmp = l.getRightSupportTform();
				shelvingTf.tformTform(shiftTf, l.getSectionTform());
				shiftTf.tformTform(tmp, tmp);
				l.changeRightSupportWith(createSupportObj(l, tmp, ms));
			}
			else if (l == null)
			{
				Tform tmp = r.getLeftSupportTform();
				shelvingTf.tformTform(shiftTf, r.getSectionTform());
				shiftTf.tformTform(tmp, tmp);
				r.changeLeftSupportWith(createSupportObj(r, tmp, ms));
			}
			else if (l.HaveDiffSupport)
            {
                r.changeLeftSupportWith(l.getRightSupportObj());
            }
			else if (r.HaveDiffSupport)
			{
				Tform tmp = l.getRightSupportTform();
				shelvingTf.tformTform(shiftTf, l.getSectionTform());
				shiftTf.tformTform(tmp, tmp);
				l.changeRightSupportWith(createSupportObj(r, tmp, ms));
				r.changeLeftSupportWith(l.getRightSupportObj());
			}
			else
			{
				r.changeLeftSupportWith(l.getRightSupportObj());
			}
			// The ids go to l's shelving, or to r's when l is null. The sharing cases create
			// nothing, so ms stays empty.
			addObjectsToShelving(ms, (l == null)?r:l);
		}

		/// <summary>
		/// Reads the preview data stored in the part's insert file and moves it by tf. A null tf,
		/// meaning the section lacks the part, gives null, as does a null from readFile.
		/// </summary>
		private FantomData getFantomData(String tblName, String alias, Tform tf)
		{
			if (tf == null)
				return null;
		
			ObjExtData d = ObjExtData.readFile(BlockAlias.getInsertFileName(tblName, alias));
			if (d == null)
				return null;
			
			FantomData fantomData = d.getFantomData();
			fantomData.transform(tf);		

			return fantomData;
		}
		
		/// <summary>
		/// Either side may be null. When both exist, s is merged into f, which is changed and
		/// returned.
		/// </summary>
		private FantomData combineFantomData(FantomData f, FantomData s)
		{
			if (s == null)
				return f;
			
			if (f == null)
				return s;
			
			f.combineWith(s);
			
			return f;
		}

		/// <summary>
		/// A fixed shape built from the two literal arrays and moved only when tf is given.
		/// getSectionFantom passes null.
		/// </summary>
		private FantomData getArrow(Tform tf)
		{
			System.Object tmp1 = new double[]{0, 0, 0, 0, 0, 100, 10, 0, 70, - 10, 0, 70};
			System.Object tmp2 = new int[]{0, 1, 1, 2, 1, 3};
			FantomData f = new FantomData((double[]) tmp1, (int[]) tmp2);

			if (tf != null)
			{
				f.transform(tf);
			}
			return f;
		}
		
		/// <summary>
		/// Uses the section's own Tforms without any shelving Tform, so the preview is in section
		/// coordinates. Parts whose Tform is null are skipped, and both supports share one alias.
		/// </summary>
		public virtual Fantom getSectionFantom(drarebex.sydevia.nonfood.objtypes.Section sec)
		{
			
			FantomData f, s;
			
			Tform tmp = sec.getLeftSupportTform();
			f = getFantomData(sec.DataBaseTableName, sec.SupportObjAlias, tmp);
			
			tmp = sec.getRightSupportTform();
			s = getFantomData(sec.DataBaseTableName, sec.SupportObjAlias, tmp);
			f = combineFantomData(f, s);
			
			tmp = sec.getBuckleTform();
			s = getFantomData(sec.DataBaseTableName, sec.BuckleObjAlias, tmp);
			f = combineFantomData(f, s);
			
			tmp = sec.getSewTform();
			s = getFantomData(sec.DataBaseTableName, sec.SewObjAlias, tmp);
			f = combineFantomData(f, s);
			
			
			tmp = sec.getBottomTform();
			s = getFantomData(sec.DataBaseTableName, sec.BottomObjAlias, tmp);
			f = combineFantomData(f, s);
			
			s = getArrow(null);
			f = combineFantomData(f, s);
			
			if (f == null)
				return null;
			
			return new Fantom(f);
		}
	}
}

/*
 * Interactive editor that picks a shelving object and a new insertion place for it. It first runs
 * a selection editor. It then builds the shelving from the selection and finds the first selected
 * object whose topmost parent is type 5 with a matching insertion point, then shows that object's
 * phantom; otherwise it asks for a selection again. A left click or typed coordinates store the
 * insert transform and exit with 0. Cancelling the selection or a right click exits with 1 and a
 * null transform.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood.objtypes;

namespace drarebex.sydevia.nonfood.editors
{
	public class MoveSectionObject : NonFoodBaseEditor
	{
		NonFoodShelving m_nfs;
		private InsPoint m_insPoint;
		private SecObject m_obj;
		private Tform m_insTf;
        private bool m_selShelving;


		public MoveSectionObject()
		{
            m_selShelving = false;
            m_insTf = null;
		}

        public virtual bool isShelvingSelected()
        {
            return m_selShelving;
        }

		public virtual Tform getInsertTf()
		{
			return m_insTf;
		}

		public virtual SecObject getMoveObject()
		{
			return m_obj;
		}

		public override void onInit()
		{
			pushSelEditor();
		}

		private void pushSelEditor()
		{
			SelectShelvingObject editor = new SelectShelvingObject();
			editor.ObjectGuid = SecObject.guid;
            editor.CaptionString = AppSpecific.db.getGUIString("msg_sel_obj_for_move");
			editor.runEditor(m_ctxt);
		}

		private Section[] getSections(SecObject obj)
		{
			return obj.getOwnedSections();
		}

		/// <summary>
		/// Scans sections in order and, within each section, every insert type the moved object
		/// accepts; the first point found stays in m_insPoint.
		/// </summary>
		private void getSectionRule(SecObject moveObj, Section[] sec)
		{
			RuleTypeList rt = moveObj.getPosibleInsertList();
			for (int i = 0; i < sec.Length; ++i)
			{
				InsertRulesList irl = sec[i].getInsertRulesList();
				if (irl != null)
				{
					for (int j = 0; j < rt.getSize(); ++j)
					{
						m_insPoint = irl.getInsPoint(rt.getItem(j));
						if (m_insPoint != null)
							return;
					}
				}
			}
		}

		/// <summary>
		/// Only group objects contribute: each direct child whose rules match any accepted type is
		/// added once per call.
		/// </summary>
		private void iterateSecObject(SecObject moveObj, SecObject ruleObj, System.Collections.Generic.List<SecObject> listObj)
		{
            if (ruleObj is SecGroupObj)
			{
				InsPoint ip;

				RuleTypeList rt = moveObj.getPosibleInsertList();
				SecGroupObj gp = (SecGroupObj)ruleObj;
				System.Collections.Generic.List<SecObject> list = gp.ChildObjectsList;

				for (int i = 0; i < list.Count; ++i)
				{
					SecObject mo = list[i];

					InsertRulesList irl = mo.getInsertRulesList();
					if (irl != null)
					{
						for (int j = 0; j < rt.getSize(); ++j)
						{
							ip = irl.getInsPoint(rt.getItem(j));
							if (ip != null)
							{
								listObj.Add(mo);
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Candidates are the rule object itself when its rules match an accepted type, otherwise
		/// its matching group children. The pick is the candidate whose Z entry minus centre has
		/// the largest view-space z. Example: values 0.5 and -1 pick the 0.5 object, and any finite
		/// value beats the starting N.
		/// </summary>
		private void getObjectRule(SecObject moveObj, SecObject ruleObj)
		{
			int i;
			RuleTypeList rt = moveObj.getPosibleInsertList();
			System.Collections.Generic.List<SecObject> so = new System.Collections.Generic.List<SecObject>();
			InsertRulesList irl = ruleObj.getInsertRulesList();
			if (irl != null)
			{
				for (i = 0; i < rt.getSize(); ++i)
				{
					if (irl.getInsPoint(rt.getItem(i)) == null)
						iterateSecObject(moveObj, ruleObj, so);
					else
					{
						so.Add(ruleObj);
						break;
					}
				}
			}
			else
				iterateSecObject(moveObj, ruleObj, so);

			if (so.Count == 0)
				return;

			Tform cm = bCAD.getViewTform();
			double N = Double.MinValue;
			SecObject MAX = null;
            for(int j =0; j<so.Count; ++j) {
                SecObject mo = so[j];
                CoordSystem mcs = mo.getCoordSystem();
				double[] mcs_z = mcs.getZ();
				double[] mcs_c = mcs.Center;
				cm.tformVector(mcs_z, mcs_z, false);
				cm.tformVector(mcs_c, mcs_c, false);
				double ret = mcs_z[2] - mcs_c[2];
				if (ret > N)
				{
					MAX = mo;
					N = ret;
				}
			}

			if (MAX != null)
			{
				irl = MAX.getInsertRulesList();
				for (i = 0; i < rt.getSize(); ++i)
				{
					m_insPoint = irl.getInsPoint(rt.getItem(i));
					if (m_insPoint != null)
						return;
				}
			}
		}

        /// <summary>
        /// Climbs to the topmost ancestor; an object without a parent is returned as is.
        /// </summary>
        private SecObject getParentObject(SecObject obj)
        {
            SecObject res = obj;
            while((obj = obj.getParentObject()) != null)
            {
                res = obj;
            }
            return res;
        }

		/// <summary>
		/// Ids not found in the shelving and roots of other types are skipped. An object with no
		/// owner object uses its sections' rules, otherwise its owner's rules. The first success
		/// sets m_obj and ends the scan.
		/// </summary>
		private bool fillMoveData(int[] selObj)
		{
			for (int i = 0; i < selObj.Length; ++i)
			{
				SecObject obj = m_nfs.findSecObjectById(selObj[i]);
				if (obj != null)
				{
                    obj = getParentObject(obj);
					if (obj.ObjectType == 5)
					{
						SecObject os = obj.getOwnedObj();
						if (os == null)
							getSectionRule(obj, getSections(obj));
						else
							getObjectRule(obj, os);

						if (m_insPoint != null)
						{
							m_obj = obj;
							break;
						}
					}
				}
			}
			return (m_insPoint != null);
		}

		public override void onRestore(Editor e, int res)
		{
			if (e is SelectShelvingObject)
			{
				// A non-zero result means the selection was cancelled.
				if (res != 0)
				{
					m_selShelving = false;
                    m_insTf = null;
					exit(1);
					return;
				}
                m_selShelving = true;
				SelectShelvingObject editor = (SelectShelvingObject)e;

				int[] selObj = editor.getSelectedObjects();
				// A failed build here, or no usable object below, sends the user back to selection
				// instead of exiting.
				if ((m_nfs = createNonFoodShelving(editor.getSelectedObjects(), null)) == null)
				{
					pushSelEditor();
					return;
				}

				if (!fillMoveData(selObj))
				{
					pushSelEditor();
					return;
				}
                setStatusString(AppSpecific.db.getGUIString("msg_insert_point"));
				setOnKeyboardAction(onKeybVertex);
				setFantom(getFantom());
			}
			else
				exit(1);
		}

		/// <summary>
		/// Each attached object's phantom is moved by its coordinate system, composed with the
		/// moved object's transform, before being merged.
		/// </summary>
		private Fantom getFantom()
		{
			FantomData fd = m_obj.getFantomData();
			System.Collections.ArrayList list = m_obj.getAttachedObjects();
			System.Collections.IEnumerator en = list.GetEnumerator();
			while (en.MoveNext())
			{
				SecObject sobj = (SecObject)en.Current;
				FantomData ssfd = new FantomData(sobj.getFantomData());
				CoordSystem ncs = new CoordSystem(sobj.getCoordSystem());
				ncs.transform(m_obj.getCoordSystem().getTform(), true);
				ssfd.transform(ncs.getTform());
				fd.combineWith(ssfd);
			}
			return new Fantom(fd);
		}

		/// <summary>
		/// Turns a direction's x and z into a rotation about Y; a NaN x gives identity. Example:
		/// (0,0,1) gives π/2 minus π/2 = 0, (0,0,-1) gives 1.5π minus π/2 = π, and (1,0,0) gives
		/// -π/2.
		/// </summary>
		private Tform getRotateTform(double[] dir)
		{
			Tform res = new Tform();
			if (Double.IsNaN(dir[0]))
				return res;

			double alpha = Math.Acos(dir[0]);
			if (dir[2] < 0)
				alpha = System.Math.PI * 1.5 - alpha;
			else
				alpha -= System.Math.PI / 2;

			res.rotate(new double[3], 0, alpha, 0);
			return res;
		}

		private Tform getAngularlyTform()
		{
			Tform res = new Tform();
			bool isAng = m_obj.InsertAngularly;
			if (isAng)
				res.rotate(new double[3], m_obj.AngularlyAngle, 0, 0);
			return res; 
		}

		private Tform getInsertTform(double[] world)
		{
			Tform res = new Tform();
			double[] p = new double[3];
			double[] d = new double[3];
            // p and d receive the point and direction for the cursor; p is then carried through
            // the object transform before it becomes the shift.
            m_insPoint.getInsertPoint(m_scrviewTf, world, p, d);
			Tform objTf = m_insPoint.getObjectTform();
			Tform rotTf = getRotateTform(d);
			Tform angTf = getAngularlyTform();
			objTf.tformVector(p, p, false);
			res.shift(p[0], p[1], p[2]);
            
			// Each pair updates dir and inv with the factors in opposite order, so inv stays the
			// inverse of dir.
			Tform.matrMatrix(res.dir, rotTf.inv, res.dir);
			Tform.matrMatrix(res.inv, res.inv, rotTf.dir);

			Tform.matrMatrix(res.dir, angTf.dir, res.dir);
			Tform.matrMatrix(res.inv, res.inv, angTf.inv);

			Tform.matrMatrix(res.dir, res.dir, objTf.inv);
			Tform.matrMatrix(res.inv, objTf.dir, res.inv);

            return res;
		}

		protected internal override void calculateEditorTform(int nFlags, double[] world)
		{
			// Keeps the preview on the same transform that a click at this point would commit.
			m_shiftTf = getInsertTform(world);
		}

		public override void onLButtonDw(int nFlags, Double[] world)
		{
			m_insTf = getInsertTform(world);
			exit(0);
		}

		public override void onKeyboard(Double[] world, int validNumbers)
		{
			// Coordinates that were not typed are zeroed; with two numbers entered in a
			// three-element array, world[2] becomes 0.
			for (int i = validNumbers; i < world.Length; ++i)
				world[i] = 0;
			m_insTf = getInsertTform(world);
			exit(0);
		}

		public override void onRButtonDw(int nFlags, Double[] world)
		{
			m_insTf = null;
			exit(1);
		}
	}

}

using System;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood;
using drarebex.sydevia.nonfood.objtypes;
using System.Collections.Generic;

namespace drarebex.sydevia.nonfood.editors
{
	/// <summary> Special editor that allows to insert into existing Shelving some NonFood
	/// Object, which is stored in the Object Pool.
	/// </summary>
	public class InsertSectionObject:NonFoodBaseEditor
	{		
		/// <summary> Checks the select-shelving editor result.</summary>
		/// <returns>{@code true}, if Non-Food-Shelving object was selected,
		/// {@code false}, if the editor exited with error.
		/// 
		/// </returns>
		/// <seealso cref="NonFoodShelving">
		/// </seealso>
		public virtual bool isShelvingSelected()
		{
			return m_selShelving;
		}
		
		/// <summary> Gets the selected NonFood-Shelving object.</summary>
		/// <returns> Selected NonFood-Shelving object.
		/// </returns>
		public virtual NonFoodShelving getNonFoodShelving()
		{
			return m_nfs;
		}
		
		/// <summary> Gets the selected Section object.</summary>
		/// <returns> Selected Section object.
		/// </returns>
		public virtual Section getSelectedSection()
		{
			return m_sec;
		}
		
		/// <summary> Gets the super-object object, over which the inserted object will stay.
		/// 
		/// </summary>
		/// <returns> Selected super-object object.
		/// </returns>
		public virtual SecObject getParentObject()
		{
			return m_obj;
		}
		
		/// <summary> Gets the object's type guid-alias in the Object Pool.
		/// 
		/// </summary>
		/// <returns> Selected object's guid-alias.
		/// </returns>
		public virtual System.String getAlias()
		{
			return m_alias;
		}
		
		/// <summary> Gets the transformation for the inserted object.</summary>
		/// <returns> Transformation for the inserted object.
		/// </returns>
		public virtual Tform getInsertTf()
		{
			return m_insTf;
		}
		
		/// <summary> Gets the specific rule for insertion of the selected kind
		/// of the NonFood-Object.
		/// 
		/// </summary>
		/// <returns> Selected rule for insertion.
		/// </returns>
		public virtual InsPoint getInsPointObject()
		{
			return m_insPoint;
		}
		
		/// <summary> Sets the insert mode.</summary>
		/// <param name="val"><code>true</code> value means that editor temporary sets
		/// the logic system to be huge in 3 dimensions.
		/// 
		/// </param>
		public virtual void  setAngularly(bool val)
		{
			m_angularly = val;
		}
		
		/// <summary> Sets the Object Pool to get some info from it.
		/// 
		/// </summary>
		/// <param name="objPool">The Object Pool.
		/// </param>
		public virtual void  setObjectPool(ObjectPool objPool)
		{
			m_objPool = objPool;
		}
		
		/// <summary> Overrided method, which have to setup the logic behaviour
		/// and the status tip. Note that this editor can work
		/// with the Select-Shelving Editor, when we set initially the transformation
		/// to null.</summary>
		public override void onInit()
		{
			// Until a shelving has been chosen, the selection editor runs first; onRestore then
			// resumes this editor.
			if (m_insTf == null || !m_selShelving)
			{
				pushSelEditor();
				return ;
			}
			
			setStatusString(AppSpecific.db.getGUIString("msg_insert_point"));
			setOnKeyboardAction(Editor.onKeybVertex);
		}
		
		/// <summary> Pushes the Select-Shelving Editor.
		/// </summary>
		private void  pushSelEditor()
		{
			SelectShelvingObject selObj = new SelectShelvingObject();
			selObj.ObjectGuid = SecObject.guid;
			selObj.CaptionString = AppSpecific.db.getGUIString("msg_sel_base_obj");
			selObj.runEditor(m_ctxt);
		}
		
		/// <summary> Gets the section in which the specific object, that user clicks on
		/// must be stored. 
		/// The specific section is the real physical 
		/// section of the Shelving object.
		/// 
		/// </summary>
		/// <param name="upperObj">The lower object, from which we can reach a Shelving.
		/// </param>
		/// <returns> 
		/// The specific section of Shelving object 
		/// inside which the objects appears.
		/// </returns>
		private Section getSection(SecObject upperObj)
		{
			Section[] sections = null;
			// Stops at the first ancestor that owns sections, including the start object itself.
			while (upperObj != null && (sections = upperObj.getOwnedSections()) == null)
			{
				upperObj = upperObj.getParentObject();
			}
			
			if (sections == null)
			{
				return null;
			}
			
			// Only the first owned section is used.
			return sections[0];
		}
		
		
		/// <summary> Checks whether a specific object can be stored only in a specific
		/// section or not.
		/// 
		/// </summary>
		/// <param name="sec">The specific section, to which we want to attach
		/// a specific object.
		/// 
		/// </param>
		/// <returns> True if tne specific object can be attached to the {@code sec}
		/// section, else returns false value.
		/// </returns>
		private bool getSectionWithRule(Section sec)
		{
			// Takes the first pool entry whose rule matches the section. It also sets m_extData,
			// which onRestore later uses to build the fantom.
			for (int i = 0; i < m_objPool.Size; i++)
			{
				m_extData = m_objPool.getObjExtData(i);
				InsPoint insPoint = m_extData.findInsertRule(sec.getInsertRulesList());
				
				if (insPoint != null)
				{
					m_insPoint = insPoint;
					// The object is placed directly in the section, not on a parent object.
					m_obj = null;
					m_sec = sec;
					m_alias = m_objPool.getAlias(i);
					return true;
				}
			}
			
			return false;
		}
		
		
		/// <summary> Iterates a specific Non-Food object with one id and checks
		/// whether it can be used or not for using with the specific type
		/// of an object type from the Object Pool.
		/// 
		/// </summary>
		/// <param name="obj">The Non-Food object, that contains one Id value.
		/// </param>
		/// <param name="extData">The Object Pool's data
		/// , the specific type of which will be checked.
		/// 
		/// </param>
		/// <param name="list">The common list of Non-Food objects.
		/// </param>
		private void  iterateSecObject(SecObject obj, ObjExtData extData, List<SecObject> list)
		{
			if (obj is SecGroupObj)
			{
				List<SecObject> childs = ((SecGroupObj)obj).ChildObjectsList;
				int j = 0;
				while (j < childs.Count) 
				{
					SecObject o = childs[j];
					// Keeps the outermost child that accepts the item; only children that do not
					// accept it are searched further down.
					if (extData.findInsertRule(o.getInsertRulesList()) == null)
					{
						iterateSecObject(o, extData, list);
					}
					else
					{
						list.Add(o);
					}
					j++;
				}
			}
		}
		
		
		/// <summary> Gets the lowest (according to the Z-index of the screen space)
		/// Non-Food objects on which we can attach some other object, with the specific
		/// id from Object Pool.
		/// </summary>
		/// <param name="upperObj">Some upper Non-Food object (object that contains the 
		/// sections in itself).
		/// </param>
		/// <param name="list">The common list of Non-Food objects.
		/// </param>
		private void  getObjectWithRule(SecObject upperObj, List<SecObject> list)
		{
			for (int i = 0; i < m_objPool.Size; i++)
			{
				ObjExtData extData = m_objPool.getObjExtData(i);
				// Runs once for each pool entry, so one object can be added several times;
				// duplicates do not affect the depth choice below.
				if (extData.findInsertRule(upperObj.getInsertRulesList()) == null)
				{
					iterateSecObject(upperObj, extData, list);
				}
				else
				{
					list.Add(upperObj);
				}
			}
		}
		
		/// <summary> The main filling method, which checks the lowest Non-Food object
		/// on the snap-pick point and from that lowest point tryes to tracert
		/// into the top of Z-axis, stopping when Non-Food object suits
		/// the specific type from the Object Pool, or the NonFood-Shelving object
		/// will be reached.
		/// </summary>
		/// <param name="selObj">The common array of Non-Food object id's, that
		/// we got with the help of the SelectShelvingObject editor.
		/// 
		/// </param>
		/// <returns>true, if all insert-rules were found and operation was success,
		/// else false.
		/// 
		/// </returns>
		/// <seealso cref="m_objPool">
		/// </seealso>
		private bool fillInsertData(int[] selObj)
		{
			List<SecObject> list = new List<SecObject>();
			
			int i;
			SecObject obj;
			
			for (i = 0; i < selObj.Length; i++)
			{
				obj = m_nfs.findSecObjectById(selObj[i]);
				if (obj != null)
				{
					// With a single pick, the picked object is tried first. If any pool entry
					// accepts it, the search stops and the walk up to the section owner is
					// skipped.
					if (selObj.Length == 1)
					{
						for (int j = 0; j < m_objPool.Size; j++)
						{
							ObjExtData extData = m_objPool.getObjExtData(j);							
							if (extData.findInsertRule(obj.getInsertRulesList()) != null)
							{
								list.Add(obj);
								break;
							}
						}
						if (list.Count > 0)
							break;
					}
					
					obj = getFirstObjectWithSection(obj);
					getObjectWithRule(obj, list);
				}
			}
			
			// Candidates are compared in view space. The one with the largest Z difference between
			// its axis tip and its center is chosen, as its Z axis points most toward the viewer.
			Tform minTf = bCAD.getViewTform();
			double maxZ = System.Double.MinValue;
			SecObject insObj = null;
			
			for (i = 0; i < list.Count; i++)
			{
				obj = list[i];
				
				CoordSystem cs = obj.getCoordSystem();
				double[] v = cs.getZ();
				double[] c = cs.Center;
				
				minTf.tformVector(v, v, false);
				minTf.tformVector(c, c, false);
				
				double z;
				// Strict greater-than: on equal Z the earlier candidate is kept.
				if ((z = (v[2] - c[2])) > maxZ)
				{
					insObj = obj;
					maxZ = z;
				}
			}
			
			// No object accepts the item, so placing it directly into a section is tried as a
			// fallback.
			if (insObj == null)
			{
				for (i = 0; i < selObj.Length; i++)
				{
					SecObject sobj = m_nfs.findSecObjectById(selObj[i]);
					
					if (sobj != null && getSectionWithRule(getSection(sobj)))
					{
						return true;
					}
				}
				return false;
			}
			
			for (i = 0; i < m_objPool.Size; i++)
			{
				// m_extData is left set to the matching entry and later supplies the fantom
				// geometry.
				m_extData = m_objPool.getObjExtData(i);
				
				InsPoint insPoint = m_extData.findInsertRule(insObj.getInsertRulesList());
				if (insPoint != null)
				{
					m_insPoint = insPoint;
					m_obj = getFirstObjectWithSection(insObj);
					// The item stays on insObj, but its section is taken from the nearest ancestor
					// that owns sections.
					m_sec = m_obj.getOwnedSections()[0];
					m_alias = m_objPool.getAlias(i);
					break;
				}
			}
			
			return true;
		}
		
		
		/// <summary> Overrided method, which can check the previous editor (SelectShelvingObject),
		/// results and initialize values.
		/// </summary>
		/// <param name="e">The previous editor.
		/// 
		/// </param>
		/// <param name="res">The result of the editor itself: 0 for successful ending,
		/// -1 for error ending.
		/// 
		/// </param>
		public override void  onRestore(Editor e, int res)
		{
			if (e is SelectShelvingObject)
			{
				if (res != 0)
				{
                    // A cancelled selection clears the result, so callers see that nothing was
                    // chosen.
                    m_insTf = null;
                    m_selShelving = false;			
					exit(1);
					return ;
				}
				m_selShelving = true;
				SelectShelvingObject shelfEd = (SelectShelvingObject) e;                
				int[] selObj = shelfEd.getSelectedObjects();				
				// The shelving must be built before fillInsertData, which looks objects up through
				// m_nfs.
				if ((m_nfs = createNonFoodShelving(shelfEd.getSelectedObjects(), null)) == null)
				{
					pushSelEditor();
					return ;
				}
                
				if (!fillInsertData(selObj))
				{
					pushSelEditor();
					return ;
				}
				setStatusString(AppSpecific.db.getGUIString("msg_insert_point"));
				setOnKeyboardAction(Editor.onKeybVertex);
				
				// The fantom is created only after fillInsertData has set m_extData.
				setFantom(new Fantom(m_extData.getFantomData()));
			}
			else
			{
				exit(1);
			}
		}
		
		
		/// <summary> Calculates the directions, in which the object, that is inserted must
		/// be rotated.
		/// 
		/// </summary>
		/// <param name="dir">three-dimensional vector.
		/// </param>
		/// <returns> Transformation object, which represents the rotation.
		/// 
		/// </returns>
		/// <seealso cref="Tform.inv()">
		/// </seealso>
		/// <seealso cref="Tform.dir()">
		/// </seealso>
		private Tform getRotateTform(double[] dir)
		{
			Tform tf = new Tform();
			// A NaN direction means the rule gave no direction; the identity transform leaves the
			// object unrotated.
			if (double.IsNaN(dir[0]))
			{
				return tf;
			}
			// The angle is taken from the x component, and the sign of z picks the half-turn. For
			// example, dir = (0,0,1) gives acos 0 = π/2, minus π/2, which is 0 rotation; dir =
			// (1,0,0) gives -π/2.
			double angle = Math.Acos(dir[0]);
			if (dir[2] < 0)
			{
				angle = (Math.PI * 1.5) - angle;
			}
			else
			{
				angle -= (Math.PI / 2.0);
			}
			
			tf.rotate(new double[3], 0.0, angle, 0.0);
			
			return tf;
		}
		
		
		/// <summary> Calculates the transform matrix, which represents the scale on every axis
		/// of the three-dimensional space.
		/// 
		/// </summary>
		/// <returns> Transformation object, which represents the scale.
		/// 
		/// </returns>
		private Tform getAngularlyTform()
		{
			Tform tf = new Tform();
			if (m_angularly)
			{
				// A fixed tilt about the X axis is applied only when the angularly mode is on.
				tf.rotate(new double[3], 0.2991993003418851, 0.0, 0.0);
			}
			return tf;
		}
		
		
		/// <summary> Calculates the transformation, which moves an inserted object
		/// to the specific place, gets the angle for rotation
		/// to the specific direction and the 3D representation matrix.
		/// 
		/// </summary>
		/// <param name="nFlags">bCAD's snap mode.
		/// 
		/// </param>
		/// <param name="world">cursor's coordinates on the screen.
		/// 
		/// </param>
		/// <returns> 
		/// Matrix representation of the transformation
		/// for the inserted object.
		/// </returns>
		private Tform getInsertTform(int nFlags, double[] world)
		{
			Tform res = new Tform();
			double[] shift = new double[3];
			double[] dir = new double[3];
			
			// Snapping changes world before the insert point is computed.
			applyObjectSnap(nFlags, world);
			
			// m_scrviewTf is the value last set in drawCursor, so this depends on a prior draw.
			m_insPoint.getInsertPoint(m_scrviewTf, world, shift, dir);
			
			Tform objTf = m_insPoint.getObjectTform();
			Tform rotTf = getRotateTform(dir);
			Tform angTf = getAngularlyTform();
						
			// The shift is taken into object space first. Each following pair updates dir and inv
			// with factors in opposite order, so inv stays the inverse of dir.
			objTf.tformVector(shift, shift, false);
			res.shift(shift[0], shift[1], shift[2]);
			Tform.matrMatrix(res.dir, rotTf.inv, res.dir);
			Tform.matrMatrix(res.inv, res.inv, rotTf.dir);
			Tform.matrMatrix(res.dir, angTf.dir, res.dir);
			Tform.matrMatrix(res.inv, res.inv, angTf.inv);
			Tform.matrMatrix(res.dir, res.dir, objTf.inv);
			Tform.matrMatrix(res.inv, objTf.dir, res.inv);
			
			return res;
		}
		
		
		/// <summary> The overrided method. Used to get the render-transformation,
		/// which shifts the fantom object to the specific cursor's place in the three-
		/// dimensional space.
		/// </summary>
		/// <seealso cref="getInsertTform">
		/// </seealso>
		protected internal override void  calculateEditorTform(int nFlags, double[] world)
		{
			m_shiftTf = getInsertTform(nFlags, world);
		}		
		
		/// <summary> The overrided Editor Event-Handler, which we call
		/// when mouse Left-Button Down action detected.
		/// </summary>
		/// <seealso cref="getInsertTform">
		/// </seealso>
		public override void  onLButtonDw(int nFlags, double[] world)
		{
			m_insTf = getInsertTform(nFlags, world);
			exit(0);
		}
		
		/// <summary> The overrided Editor Event-Handler, which we call
		/// when some user's keyboard input with pressed "Enter" action detected.
		/// </summary>
		/// <seealso cref="getInsertTform">
		/// </seealso>
		public override void  onKeyboard(double[] world, int validNumbers)
		{
			// Coordinates from validNumbers onward are cleared. With 2 valid numbers out of 3,
			// index 2 becomes 0, so both typed values are kept.
			for (int j = validNumbers; j < world.Length; j++)
			{
				world[j] = 0;
			}
			m_insTf = getInsertTform(Editor.KEYBOARD_FLAG, world);
			exit(0);
		}
		
		/// <summary> The overrided Editor Event-Handler, which we call
		/// when mouse Right-Button Down action detected.
		/// </summary>
		public override void  onRButtonDw(int nFlags, double[] world)
		{
			// A null result signals cancellation to the caller.
			m_insTf = null;
			exit(1);
		}
		
		
		/// <summary> The transformation object, which contains the matrix
		/// that we receive after the editor's work.
		/// </summary>
		private Tform m_insTf;
		
		private NonFoodShelving m_nfs;
		private ObjectPool m_objPool;
		private bool m_angularly;
		
		private ObjExtData m_extData;
		private InsPoint m_insPoint;
		
		private SecObject m_obj;
		private Section m_sec;
		private System.String m_alias;
		
		
		private bool m_selShelving = false;
	}
}

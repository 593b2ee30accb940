/*
 * Runs the non-food shelving editing commands. Each command builds an editor and runs it through
 * runEditor, which pumps Windows messages until the editor stops or the tool becomes invalid. It
 * then reads the editor's selection and applies the change to the shelving model, calling
 * bCAD.fixState(0) after each change. Most commands loop so the user can repeat the action until a
 * pass selects nothing. Methods taking a ctxt argument fall back to the helper's own m_ctxt when
 * it is null.
 */
namespace drarebex.sydevia.nonfood.objtypes
{
	using CyteRel.bCAD4;
	using System.Collections;
	using drarebex.sydevia.nonfood.creator;
	using drarebex.sydevia.nonfood.editors;
	using System.Windows.Forms;
	using ADODB;

	public class ShelvingHelper
    {
		private bCADEditor m_ctxt = null;

		public ShelvingHelper(bCADEditor ctxt)
		{
			m_ctxt = ctxt;
		}

		/// <summary>
		/// Runs the editor for the tool and waits until it exits (or the tool stops), so every
		/// caller reads the state the user's input left in it.
		/// </summary>
		private void runEditor(Editor edt)
		{
			bool running = true;
			// The handler clears the local flag that the wait loop below polls.
			edt.OnEditorStopped += delegate { running = false; };
			if (edt is NonFoodBaseEditor)
				((NonFoodBaseEditor)edt).m_ctxt = m_ctxt;
			edt.runEditor(m_ctxt);
			// DoEvents keeps the UI processing input while this call blocks; an invalid tool also
			// ends the wait.
			while (running && !m_ctxt.Invalid())
				Application.DoEvents();
		}

		public virtual void addNewShelving(bCADEditor ctxt, string qualifiedNameShelving, string qualifiedNameSec, int secType)
		{
			Section fistSection = Section.createSectionClassInstance(qualifiedNameSec, secType);
			InsertNewShelving insShelvingEdt = new InsertNewShelving();
			insShelvingEdt.setFantom(fistSection.getFantom());
			runEditor(insShelvingEdt);

			// A null Tform means the user placed nothing, so no shelving is created or registered.
			Tform wrdTf = insShelvingEdt.getInsertTform();
			if (wrdTf != null)
			{
				NonFoodShelving nonFoodShelving = NonFoodShelving.createSectionClassInstance(qualifiedNameShelving);
				// The form hands no tool in: the shelving's parts are made for the helper's tool.
				nonFoodShelving.addFirstSection(ctxt ?? m_ctxt, qualifiedNameSec, secType, wrdTf);
				bCAD.fixState(0);

				// The shelving is registered in the project only after its first section exists.
				ProjectObjects.m_shelving.addShelving(nonFoodShelving);
			}
		}

		public virtual void addShelvingSection(string qualifiedName, int secType)
		{
			AddSection insSecEdt = new AddSection();
			insSecEdt.setSectionType(qualifiedName, secType);
			// Insert type 1 adds to the left and 2 to the right; the loop repeats while
			// SectionInsertType.valid accepts the result.
			int insType = -1;
			
			do 
			{
				runEditor(insSecEdt);

				insType = insSecEdt.SectionInsType;
				if(insType == 1)
				{
					insSecEdt.getNonFoodShelving().addSectionLeft(m_ctxt, qualifiedName, secType);
					bCAD.fixState(0);
				}
				else if(insType == 2)
				{
					insSecEdt.getNonFoodShelving().addSectionRight(m_ctxt, qualifiedName, secType);
					bCAD.fixState(0);
				}
			}while(SectionInsertType.valid(insType));
		}

		public virtual void insertShelvingSection(bCADEditor ctxt, string qualifiedName, int secType)
		{
			InsertSection insSecEdt = new InsertSection();
			insSecEdt.setSectionType(qualifiedName, secType);
			SecObject curObject;
			NonFoodShelving accShelving = null;
			do 
			{
				runEditor(insSecEdt);

				accShelving = insSecEdt.getNonFoodShelving();
				curObject = insSecEdt.getSelectedSectionObject();
				// A pass with no section object selected ends the loop.
				if(curObject != null)
				{
					accShelving.insertSection(ctxt ?? m_ctxt, curObject.getOwnedSectionsGuidList(), qualifiedName, secType);
					bCAD.fixState(0);
				}
			}while(curObject != null);
		}

		public virtual void deleteSection(bCADEditor ctxt, Form form)
		{
			DeleteSection delSecEdt = new DeleteSection();

			NonFoodShelving nfStelling;
			SecObject curObject;
			do 
			{
				runEditor(delSecEdt);

				nfStelling = delSecEdt.getNonFoodShelving();
				curObject = delSecEdt.getSelectedSectionObject();
				if(curObject != null)
				{
					// Answering No leaves the whole command, not just this pass.
					if(showQuestionMsg(form.Text, AppSpecific.db.getGUIString("confirm_del_sec")) == DialogResult.No)
					{
						return;
					}

					// The id is saved first: if deleting removes the last section, ShelvingId
					// becomes -1, and the saved id is what removes the shelving from the project.
					int shelvingID = nfStelling.ShelvingId;
					nfStelling.deleteSection(ctxt ?? m_ctxt, curObject.getOwnedSectionsGuidList());
					if(nfStelling.ShelvingId == -1)
					{
						ProjectObjects.m_shelving.removeShelving(shelvingID);
					}

					bCAD.fixState(0);
				}
			}while(curObject != null);
		}

		private DialogResult showQuestionMsg(string cap, string text)
		{			
			return MessageBox.Show(text, cap, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		private ObjExtData getObjExtData(string objTbl, string alias)
		{
			ObjExtData objData = ObjExtData.readFile(BlockAlias.getInsertFileName(objTbl, alias));
			return objData;
		}

		private ObjectPool createObjectPool(string objTbl, int type)
		{
			ObjectPool objPool = new ObjectPool();
			try
			{
				ConnectionClass conn = AppSpecific.db.getConnection();
				// The pool id is an int, so it is concatenated straight into the WHERE clause.
				string sqlForSecObj = "SELECT " + DBAccess.nfAlias + " FROM " + objTbl 
					+ " WHERE " + DBAccess.nfPoolID + " = " + type;

				object a;
				RecordsetClass rs = (RecordsetClass)conn.Execute(sqlForSecObj, out a, -1);
				// A pool with no rows gives null rather than an empty pool.
				if(rs.EOF)
				{
					return null;
				}
				if(rs.BOF)
				{
					rs.MoveNext();
				}
				do
				{
					string alias = rs.Fields[DBAccess.nfAlias].Value.ToString();
					ObjExtData objExtData = getObjExtData(objTbl, alias);
					// Aliases without readable extension data are left out of the pool.
					if(objExtData != null)
					{
						objPool.addSectionObject(alias, objExtData);
					}
					rs.MoveNext();
				}while(!rs.EOF);

				rs.Close();
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				return null;
			}

			return objPool;
		}

		private Section[] getOwnedSection(SecObject parObj)
		{
			Section[] own = null;
			// Walks up the parent chain to the nearest object that owns sections; returns null if
			// none does.
			while ((parObj != null) && ((own = parObj.getOwnedSections()) == null))
			{
				parObj = parObj.getParentObject();
			}
			if(own == null)
			{
				return null;
			}
			return own;
		}
		
		private void addShelvingObject(InsertSectionObject insEdt, bool angularly)
		{
			Tform wrdTf = null;
			SectionHelper loadHelper = new SectionHelper(m_ctxt);

			// Repeats until the editor's insertion point object is an InsPointPoint, so one
			// placement at a fixed point ends the command; a null Tform ends it earlier.
			do
			{
				runEditor(insEdt);

				wrdTf = insEdt.getInsertTf();
				if(wrdTf == null)
				{
					return;
				}

				NonFoodShelving nonFoodShelving = insEdt.getNonFoodShelving();
				Section objSection = insEdt.getSelectedSection();
				SecObject parentObj = insEdt.getParentObject();
				string alias = insEdt.getAlias();

				nonFoodShelving.prepareForUpdate();
				SecObject newObj = loadHelper.createSecObject(wrdTf, objSection.DataBaseTableName
					, alias, null);

				newObj.InsertAngularly = angularly;
				newObj.AngularlyAngle = angularly ? 0.2991993003418851 : 0;

				// Добавление объекта в группу стелажа.
				// При такой реализации все объекты добавятся в одну группу.
				bCAD.makeGroup(nonFoodShelving.ShelvingId, new int[] {newObj.ObjId});

				if(parentObj == null)
				{
					objSection.setSectionObject(newObj);
				}
				else
				{
					foreach(Section sct in getOwnedSection(parentObj))
					{
						sct.setSectionObject(newObj);
					}
					parentObj.attachObject(newObj);
				}

				nonFoodShelving.toBCAD();
				bCAD.fixState(0);
			}while(!(insEdt.getInsPointObject() is InsPointPoint));
		}

		public virtual void addShelvingObject(string objTbl, int type, bool useAng, bool angularly)
		{
			ObjectPool objPool = createObjectPool(objTbl, type);
			InsertSectionObject insEdt = null;
			do 
			{
				insEdt = new InsertSectionObject();
				insEdt.setObjectPool(objPool);
				// Angular insertion applies only when both useAng and angularly are true.
				insEdt.setAngularly(useAng && angularly);
				addShelvingObject(insEdt, useAng && angularly);
			}while(insEdt.isShelvingSelected());
		}

		public virtual void deleteSectionObject(Form form)
		{
			DeleteSection delSecObjEdt = new DeleteSection();
			SecObject objSel;
			do 
			{
				runEditor(delSecObjEdt);

				NonFoodShelving accShelving = delSecObjEdt.getNonFoodShelving();
				objSel = delSecObjEdt.getSelectedSectionObject();
				if(objSel != null)
				{
					if(showQuestionMsg(form.Text, AppSpecific.db.getGUIString("confirm_del_obj")) == DialogResult.No)
					{
						return;
					}

					objSel.deleteFromModel();
					bCAD.fixState(0);
				}
			}while(objSel != null);
		}

		public virtual void moveShelvingObject(MoveSectionObject moveEdt)
		{
			Tform wrdTf = null;
			runEditor(moveEdt);

			wrdTf = moveEdt.getInsertTf();
			if(wrdTf == null)
			{
				return;
			}

			SecObject parentObj = moveEdt.getMoveObject();
			Section objSection = parentObj.getOwnedSections()[0];

			// The target Tform becomes a coordinate system, and the move is the transform from the
			// object's current system to that target.
			CoordSystem systemD = CoordSystem.identity();
			systemD.transform(wrdTf, false);
			wrdTf = parentObj.getCoordSystem().getTformTo(systemD);

			objSection.transformObject(parentObj, wrdTf);

			ArrayList attObj = parentObj.getAttachedObjects();
			// Attached objects get the same transform so they keep their place relative to the
			// moved object.
			foreach(SecObject attSelObj in attObj)
			{
				objSection.transformObject(attSelObj, wrdTf);
			}

			bCAD.fixState(0);
		}

		public virtual void moveShelvingObject()
		{
			MoveSectionObject moveEdt = new MoveSectionObject();
			do 
			{
				moveShelvingObject(moveEdt);
			}while(moveEdt.isShelvingSelected());
		}

		public virtual void changeColor(int type) 
		{
			ChangeMaterial changePart = new ChangeMaterial();
			SecObject selObj = null;
			Section selSec = null;
			NonFoodShelving selShelving = null;
			do 
			{
				runEditor(changePart);

				selObj = changePart.getSelectedSecObject();
				selSec = changePart.getSelectedSection();
				selShelving = changePart.getSelectedShelving();
				// Selecting nothing ends the command.
				if(selObj == null)
				{
					return;
				}

				// Type 1 recolours the object, 2 its section, and 3 every section, walking Next
				// from the first; other values change nothing before the redraw.
				switch(type)
				{
					case 1:
						selObj.updateMaterial(m_ctxt);
						selObj.toBCAD();
						break;
					case 2:
						selSec.updateMaterial(m_ctxt);
						break;
					case 3:
						Section curSec = selShelving.getFirstSection();
						do
						{
							curSec.updateMaterial(m_ctxt);

							curSec = curSec.Next;
						}while(curSec != null);
						break;
				}
				// The whole shelving is redrawn whichever scope changed.
				selShelving.toBCAD();
				bCAD.fixState(0);

			}while(selObj != null);
		}
    }
}

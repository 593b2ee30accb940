/*
 * Gathers boards from the drawing, merges identical ones into counted export boards, and groups
 * them by material into a MaterialExport. The constructor loads the material tree from the data
 * bank first, because getUniqueBoards resolves each new board's materials against it.
 * createBoarItems then runs the chain: board IDs by type, board objects, unique boards with
 * amounts, one material entry per suitable core, face or back material, and finally edge data.
 * NotBankMaterial reports whether some board's materials were not resolved and the user chose to
 * continue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using drarebex.sys;

using fo.material;
using fo;
using fo.util;
using ContBase;
using CyteRel.bCAD4;

using globalStrings = CyteRel.Plugins.Furniture.foStrings;

namespace CyteRel.Plugins.Furniture.ExportFurData.bcutexport
{
	public class ObjectCreator
	{
		private bCADEditor m_ctxt;
		private MatTreeNode m_materialTree;
		private bool m_existNotBankMaterial;

		public bool NotBankMaterial
		{
			get{ return m_existNotBankMaterial; }
		}

		public ObjectCreator(bCADEditor ctxt)
		{
			m_ctxt = ctxt;
			m_existNotBankMaterial = false;
			initMaterialData();
		}
		public virtual MaterialExport createBoarItems(bool visible, bool selected)
		{
			List<ExportBoard> uniqueBoards = getUniqueBoards(createBoardObjects(visible, selected));
			return createMaterialExport(uniqueBoards);
		}

		/// <summary>
		/// Reads the profile contour tree for the current language and the material data from the
		/// data bank's material folder. The section tree is stored statically on ReadWriteMaterial
		/// before readMaterialData runs. The five category lists are locals and are not kept; only
		/// the tree is.
		/// </summary>
		private void initMaterialData()
		{
			// fill mat tree
			string basePath = baseDir.getDataBankDir() + @"material\";
            string profilePath = baseDir.getDataBankDir() + @"material\Profile" + fo.util.Utils.getLangStr() + ".dat";

			ListMat coreMaterial   = new ListMat(); 
			ListMat bodyMaterial   = new ListMat(); 
			ListMat backMaterial   = new ListMat(); 
			ListMat otherMaterial  = new ListMat();
			ListMat frontMaterial  = new ListMat();
			// new mat tree
			m_materialTree = MaterialUtil.initMaterialTreeNode();

            ContourTreeNode sl = ContUtil.readContourTree(profilePath, "SECTION_CAP", "PATH_CAP", "MILLING_CAP");
            ReadWriteMaterial.SectionTree = sl.getNode(0);

			ReadWriteMaterial.readMaterialData( basePath, coreMaterial,  bodyMaterial,  backMaterial, otherMaterial, frontMaterial, m_materialTree);
		}

		/// <summary>
		/// Returns the material itself when its thickness is nonzero, it has properties, and its
		/// measure is 1, 2 or 3 (or 6 when core is set). Otherwise it returns null, so the board is
		/// skipped for that side.
		/// </summary>
		private fo.Material IsSuitableBody(fo.Material test, bool core)
		{
			if(test == null || test.m_thickness == 0.0 || test.m_matProp == null)
			{
				return null;
			}
			MaterialProp mi = test.m_matProp;
			if(core)
			{
				if (mi.measure == 6) // shvellerM
				{
					return test;
				}
			}

			if(mi.measure == 2 || /* bodyM */ mi.measure == 1 /*coreM*/ || mi.measure == 3)
			{
				return test;
			}
			return null;
		}

		/// <summary>
		/// Routes one side of a board to the matching material entry and creates the entry on first
		/// use. The face-or-back flag goes to the new Material, and the core flag goes to addBoard.
		/// </summary>
		private void PutMaterial(MaterialExport matExp, ExportBoard expBoard, bool face, bool back)
		{
			fo.Material body;
			bool core = !face && !back;
			if(face){
				body = IsSuitableBody(expBoard.FaceMaterial, core);
			}else if(back){
				body = IsSuitableBody(expBoard.BackMaterial, core);
			}else{
				body = IsSuitableBody(expBoard.CoreMaterial, core);
			}
			if (body == null)
			{
				return;
			}
			Material mobj = matExp.getMaterialObject(body);
			if(mobj == null)
			{
				mobj = new Material(body, face || back);
				matExp.addMaterialObject(mobj);
			}
			mobj.addBoard(expBoard, !face && !back);
		}
		/// <summary>
		/// Each board is offered three times, as core, face and back, so one board may appear under
		/// up to three materials. Edge data is filled only after all boards are placed.
		/// </summary>
		private MaterialExport createMaterialExport(List<ExportBoard> expBoard)
		{
			MaterialExport matExp = new MaterialExport();
			if (expBoard == null)
			{
				return matExp;
			}
			for (int i = 0; i < expBoard.Count; i++)
			{
                ExportBoard expB = expBoard[i];
				PutMaterial(matExp, expB, false,false);
				PutMaterial(matExp, expB, true,false);
				PutMaterial(matExp, expB, false,true);
			}
			matExp.fillEdgeData();
			return matExp;
		}

		/// <summary>
		/// A board equal to one already kept only raises that board's amount. When findMaterials
		/// returns 0 the board is kept, and -1 stops and returns what was gathered so far. Any
		/// other value asks the user once whether to continue: No returns an empty list, while Yes
		/// continues without asking again and sets NotBankMaterial. The board that triggered the
		/// question is not added.
		/// </summary>
		private List<ExportBoard> getUniqueBoards(List<BoardObject> bo)
		{
			List<ExportBoard> uniqueBoards = new List<ExportBoard>();
			if (bo == null)
			{
				return uniqueBoards;
			}
			bool askUser = true;
            for (int i = 0; i < bo.Count; i++)
            {
				bool alreadyHave = false;
				foreach (ExportBoard eb in uniqueBoards)
				{
					if (eb.isBoardObjectsEquals(bo[i]))
					{
						alreadyHave = true;
						eb.increaseAmount(1);
						break;
					}
				}
				if (!alreadyHave)
				{
					ExportBoard nb = new ExportBoard(bo[i]);
					int fmrez = nb.findMaterials(m_materialTree);
					if (fmrez == 0)
					{
						uniqueBoards.Add(nb);
					}
					else
					if(fmrez == -1) //stop processing
					{
						return uniqueBoards;
					}
					else
					{
						if (askUser)
						{
                            if (MessageBox.Show(CyteRel.Plugins.Furniture.ExportData.Properties.Strings.ID_CHECK_ALL_MAT/* message*/
                                    , ""/*caption*/, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                uniqueBoards.Clear();
                                return uniqueBoards;
                            }
						}
						askUser = false;
						
						// WarningMessage
						m_existNotBankMaterial = true;
					}
				}
			}
			return uniqueBoards;
		}
		/// <summary>
		/// Simple, figured and bent boards are collected in that order. A null array from a type's
		/// factory just leaves that type out.
		/// </summary>
		private List<BoardObject> createBoardObjects(bool visible, bool selected)
		{
			int[] sbArr = getBoardID(drarebex.sys.StdGuids.SimpleBoardGuid, visible, selected);
			int[] fbArr = getBoardID(drarebex.sys.StdGuids.FiguredBoardGuid, visible, selected);
			int[] bbArr = getBoardID(drarebex.sys.StdGuids.BentBoardGuid, visible, selected);
			List<BoardObject> boards = new List<BoardObject>();
			BoardObject[] smpBoard = SmpBoard.createObjectsFromArray(m_ctxt, sbArr);
			if (smpBoard != null)
			{
				boards.AddRange(smpBoard);
			}
			BoardObject[] figBoard = FigBoard.createObjectsFromArray(m_ctxt, fbArr);
			if (figBoard != null)
			{
				boards.AddRange(figBoard);
			}
			BoardObject[] bentBoard = BentBoard.createObjectsFromArray(m_ctxt, bbArr);
			if (bentBoard != null)
			{
				boards.AddRange(bentBoard);
			}
			return boards;
		}

		/// <summary>
		/// With selected set, only selected objects are fetched and visible is ignored. Otherwise
		/// all objects of the type are fetched using the visible filter.
		/// </summary>
		private int[] getBoardID(Guid guid, bool visible, bool selected)
		{
			if (selected)
			{
				return bCAD.getSelectedObjects(guid);
			}
			return bCAD.getAllObjects(visible, guid);
		}
	}
}

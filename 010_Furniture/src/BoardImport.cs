/*
 * Replaces materials on furniture boards and profiles in a bCAD drawing. A subclass fills the four
 * object arrays. The get*Material methods then gather the distinct materials in use into
 * ChangeMaterialList objects whose entries start with the same old and new value. The caller edits
 * the new slots and hands the lists back through setChangeMaterials. updateItems then rewrites
 * each object's materials, recalculates thickness and edges, and rebuilds geometry.
 * setChangeMaterials must come before updateItems, because the set methods index the stored lists
 * with the position found by lookup.
 */
using ContBase;
using fo;
using fo.material;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;
using drarebex;
using drarebex.sys;
using System.Collections.Generic;

public class BoardImport
{
	/// <summary>
	/// Set by updateItems and read by the update methods; when true, edge thickness and geometry
	/// are rebuilt even if the board thickness did not change.
	/// </summary>
	private bool _createBoardGeom;

	protected internal bCADEditor m_ctxt;

	/// <summary>
	/// Filled by a subclass's init; any of the four arrays may be null.
	/// </summary>
	protected internal FigBoard[] m_figBoard;
	protected internal SmpBoard[] m_smpBoard;
	protected internal BentBoard[] m_bentBoard;
	protected internal Profile[] m_profile;

	/// <summary>
	/// Lists given through setChangeMaterials; each old material is matched by full name (and, for
	/// materials, thickness) and replaced by the m_newMat of the matching entry.
	/// </summary>
	protected internal ChangeMaterialList m_coreMat;
	protected internal ChangeMaterialList m_faceMat;
	protected internal ChangeMaterialList m_backMat;

	protected internal ChangeMaterialList m_edgeMat;

	protected internal ChangeMaterialList m_profMat;
	protected internal ChangeMaterialList m_profMatCover;

	protected internal ChangeMaterialList m_assortment;

	/// <summary>
	/// Created and initialised once per instance and passed to FurUtil.setNewThickness for every
	/// edge whose thickness is updated.
	/// </summary>
	private fo.Edges.RootEdge m_rootEdge;

	protected internal BoardImport(bCADEditor ctxt)
	{
		m_ctxt = ctxt;
		m_rootEdge = new fo.Edges.RootEdge();
		m_rootEdge.init();
	}

	/// <summary>
	/// Only this getter calls OnTestBoardEdges on each board before gathering. Unlike the face,
	/// back and edge getters, getAllCoreMaterials has no empty guard, so no boards gives an empty
	/// list rather than null.
	/// </summary>
	public virtual ChangeMaterialList getCoreMaterial()
	{
		List<BoardObject> vec = getAllBoards();
		for (int i = 0; i < vec.Count; i++)
		{
			BoardObject bo = vec[i];
			bo.OnTestBoardEdges();
		}

		return getAllCoreMaterials(vec);
	}

	public virtual ChangeMaterialList getFaceMaterial()
	{
		List<BoardObject> vec = getAllBoards();
		return getAllFaceMaterials(vec);
	}

	public virtual ChangeMaterialList getBackMaterial()
	{
		List<BoardObject> vec = getAllBoards();
		return getAllBackMaterials(vec);
	}

	/// <summary>
	/// getAllDifferentMat returns either list unchanged if the other is null or empty; otherwise it
	/// merges them by ChangeMaterial reference.
	/// </summary>
	public virtual ChangeMaterialList getEdgeMaterial()
	{
		List<BoardObject> vec = getAllBoards();

		ChangeMaterialList edgeVec = getAllEdgeMaterials(vec);
		ChangeMaterialList holeVec = getAllHoleMaterials(vec);
		return getAllDifferentMat(edgeVec, holeVec);
	}

	/// <summary>
	/// The profile getters read m_profile directly and return null when it is null or empty.
	/// </summary>
	public virtual ChangeMaterialList getProfileAssortment()
	{
		return getAllProfAssortments(m_profile);
	}

	public virtual ChangeMaterialList getProfileCoverMaterial()
	{
		return getAllProfCoverMaterials(m_profile);
	}

	public virtual ChangeMaterialList getProfileMaterial()
	{
		return getAllProfMaterials(m_profile);
	}

	/// <summary>
	/// The lists are stored by reference, so later edits by the caller to their entries are seen by
	/// updateItems.
	/// </summary>
	public virtual void setChangeMaterials(ChangeMaterialList coreMat, ChangeMaterialList faceMat, ChangeMaterialList backMat, ChangeMaterialList edgeMat, ChangeMaterialList assortment, ChangeMaterialList profMat, ChangeMaterialList profMatCover)
	{
		m_coreMat = coreMat;
		m_faceMat = faceMat;
		m_backMat = backMat;
		m_edgeMat = edgeMat;

		m_assortment = assortment;
		m_profMat = profMat;
		m_profMatCover = profMatCover;
	}

	/// <summary>
	/// Objects are processed in a fixed order: simple boards, figured boards, bent boards, then
	/// profiles. A handle is added to markedList before its update runs, whether or not the update
	/// succeeds. The returned list holds only objects whose update returned false.
	/// </summary>
	public virtual List<FurnitureObject> updateItems(bool createBoardGeom, List<int> markedList)
	{
		markedList.Clear();

		this._createBoardGeom = createBoardGeom;
		List<FurnitureObject> incorrectObj = new List<FurnitureObject>();

		if (m_smpBoard != null && m_smpBoard.Length > 0)
		{
			for (int i = 0; i < m_smpBoard.Length; i++)
			{
				SmpBoard sb = m_smpBoard[i];
				bool h = bCAD.inMarkBuf(sb.ObjID);
				if (h)
				{
					markedList.Add(sb.ObjID);
				}

				if (!updateSmpBoard(sb))
				{
					incorrectObj.Add(sb);
				}
			}
		}

		if (m_figBoard != null && m_figBoard.Length > 0)
		{
			for (int i = 0; i < m_figBoard.Length; i++)
			{
				FigBoard sb = m_figBoard[i];
				bool h = bCAD.inMarkBuf(sb.ObjID);
				if (h)
				{
					markedList.Add(sb.ObjID);
				}

				if (!updateFigBoard(sb))
				{
					incorrectObj.Add(sb);
				}
			}
		}

		if (m_bentBoard != null && m_bentBoard.Length > 0)
		{
			for (int i = 0; i < m_bentBoard.Length; i++)
			{
				BentBoard sb = m_bentBoard[i];
				bool h = bCAD.inMarkBuf(sb.ObjID);
				if (h)
				{
					markedList.Add(sb.ObjID);
				}

				if (!updateBentBoard(sb))
				{
					incorrectObj.Add(sb);
				}
			}
		}

		if (m_profile != null && m_profile.Length > 0)
		{
			for (int i = 0; i < m_profile.Length; i++)
			{
				Profile p = m_profile[i];
				bool h = bCAD.inMarkBuf(p.ObjID);
				if (h)
				{
					markedList.Add(p.ObjID);
				}

				if (!updateProfile(p))
				{
					incorrectObj.Add(p);
				}
			}
		}

		return incorrectObj;
	}

	/// <summary>
	/// The layer name is copied out only when layerName is not null; callers pass string.Empty for
	/// that reason. The layer's previous state is returned so the caller can restore it after the
	/// geometry update.
	/// </summary>
	protected internal virtual int setLayer(int objID, ref string layerName)
	{
		OBJECT o = OBJECT.attach(m_ctxt, objID);
		if (layerName != null)
			layerName = string.Copy(o.layer);

		int old = bCAD.getLayerState(o.layer);
		bCAD.setLayer(o.layer, true, true);

		return old;
	}

	/// <summary>
	/// Returns null, not an empty array, when there are no objects or all of them are groups.
	/// Example: handles {5, 7} where 7 is a group give {5}.
	/// </summary>
	protected internal virtual int[] findAllSimpleObject(System.Guid guid)
	{
		int[] ss = bCAD.getAllObjects(false, guid);
		if (ss == null || ss.Length == 0)
			return null;
		List<int> l = new List<int>();
		for (int i = 0; i < ss.Length; i++)
		{
			if (bCAD.getObjectType(ss[i]) != bCAD.typeGroup)
			{
				l.Add(ss[i]);
			}
		}
		if (l.Count != 0)
		{
			return l.ToArray();
		}

		return null;
	}

	/// <summary>
	/// Anything that is not a Material is cast to ProfileAssortment, so any other type throws
	/// InvalidCastException. Both slots start equal, so an entry the caller leaves alone maps a
	/// material to itself.
	/// </summary>
	protected internal virtual ChangeMaterial initMaterial(FurObjectMat fom)
	{
		if (fom is Material)
		{
			Material m = (Material)fom;
			return new ChangeMaterial(m, m);
		}
		else
		{
			ProfileAssortment pa = (ProfileAssortment)fom;
			return new ChangeMaterial(pa, pa);
		}

	}

	/// <summary>
	/// Null entries are skipped, and addUniqueItem drops any entry whose old slot equals one
	/// already listed.
	/// </summary>
	private ChangeMaterialList getAllDifferentMaterials(List<FurObjectMat> vec)
	{
		ChangeMaterialList ml = new ChangeMaterialList();
		for (int i = 0,
			sz = vec.Count; i < sz; i++)
		{
			FurObjectMat m = vec[i];
			if (m != null)
			{
				ChangeMaterial cm = initMaterial(m);
				ml.addUniqueItem(cm);
			}
		}

		return ml;
	}

	protected internal virtual ChangeMaterialList getAllCoreMaterials(List<BoardObject> boards)
	{
		List<FurObjectMat> v = new List<FurObjectMat>();
		for (int i = 0; i < boards.Count; i++)
		{
			BoardObject f = boards[i];
			// The Contains check removes repeats by FurObjectMat equality before the
			// ChangeMaterial-level check in getAllDifferentMaterials.
			if (f != null && !v.Contains(f.materialCore))
			{
				v.Add(f.materialCore);
			}
		}

		return getAllDifferentMaterials(v);
	}

	protected internal virtual ChangeMaterialList getAllFaceMaterials(List<BoardObject> boards)
	{
		if (boards == null || boards.Count == 0)
			return null;

		List<FurObjectMat> v = new List<FurObjectMat>();


		for (int i = 0; i < boards.Count; i++)
		{
			BoardObject f = boards[i];
			if (f != null && !v.Contains(f.materialFace))
			{
				v.Add(f.materialFace);
			}
		}
		return getAllDifferentMaterials(v);
	}

	protected internal virtual ChangeMaterialList getAllBackMaterials(List<BoardObject> boards)
	{
		if (boards == null || boards.Count == 0)
			return null;

		List<FurObjectMat> v = new List<FurObjectMat>();

		for (int i = 0; i < boards.Count; i++)
		{
			BoardObject f = boards[i];
			if (f != null && !v.Contains(f.materialBack))
			{
				v.Add(f.materialBack);
			}
		}

		return getAllDifferentMaterials(v);
	}

	/// <summary>
	/// Only edge materials with material_type 0 or 2 are taken. The hole and form-milling materials
	/// of each board are added as well.
	/// </summary>
	protected internal virtual ChangeMaterialList getAllEdgeMaterials(List<BoardObject> boards)
	{
		if (boards == null || boards.Count == 0)
			return null;

		List<FurObjectMat> v = new List<FurObjectMat>();

		for (int i = 0; i < boards.Count; i++)
		{
			BoardObject f = boards[i];
			if (f != null)
			{
				foreach (Edge e in f.BoardEdges)
				{
					if (e._material != null)
					{
						if (e.material_type == 2 || e.material_type == 0)
						{
							if (!v.Contains(e._material))
							{
                                v.Add(e._material);
							}
						}
					}
				}

				List<FurObjectMat> l_andr = getAllMillingMaterial(f);
				for (int k = 0; k < l_andr.Count; k++)
				{
                    FurObjectMat m = l_andr[k];
					if (!v.Contains(m))
					{
						v.Add(m);
					}
				}
			}
		}

		return getAllDifferentMaterials(v);
	}

	/// <summary>
	/// Boards are listed as simple, then figured, then bent; profiles are not included, and null
	/// arrays are skipped.
	/// </summary>
	private List<BoardObject> getAllBoards()
	{
		List<BoardObject> v = new List<BoardObject>();
		if (m_smpBoard != null)
		{
			v.AddRange(m_smpBoard);
		}
		if (m_figBoard != null)
		{
			v.AddRange(m_figBoard);
		}
		if (m_bentBoard != null)
		{
			v.AddRange(m_bentBoard);
		}

		return v;
	}


	//all materials of formMilling and holes will be returned
	private List<FurObjectMat> getAllMillingMaterial(BoardObject board)
	{
		List<FurObjectMat> v = new List<FurObjectMat>();

		if (board._holes != null)
		{
			for (int i = 0; i < board._holes.Length; i++)
			{
				if (board._holes[i]._edge != null && board._holes[i]._edge[0]._material != null)
				{
					v.Add(board._holes[i]._edge[0]._material);
				}
			}
		}

		FormMilling m = board.formMilling;
		while (m != null)
		{
			Material cm = m.getMaterial();
			if (cm != null)
			{
				v.Add(cm);
			}

			m = m.Next;
		}

		return v;
	}

	protected internal virtual ChangeMaterialList getAllHoleMaterials(List<BoardObject> boards)
	{
		if (boards == null || boards.Count == 0)
			return null;

		List<FurObjectMat> v = new List<FurObjectMat>();

		for (int i = 0; i < boards.Count; i++)
		{
			BoardObject f = boards[i];
			if (f != null)
			{
				List<FurObjectMat> m = getAllMillingMaterial(f);
				v.AddRange(m);
			}
		}

		return getAllDifferentMaterials(v);
	}

	protected internal virtual ChangeMaterialList getAllProfAssortments(Profile[] profiles)
	{
		if (profiles == null || profiles.Length == 0)
			return null;
		List<FurObjectMat> v = new List<FurObjectMat>();
		for (int i = 0; i < profiles.Length; i++)
		{
			Profile p = profiles[i];
			if (p != null)
			{
				v.Add(p.profileAssortment);
			}
		}
		return getAllDifferentMaterials(v);
	}
	protected internal virtual ChangeMaterialList getAllProfMaterials(Profile[] profiles)
	{
		if (profiles == null || profiles.Length == 0)
			return null;
		List<FurObjectMat> v = new List<FurObjectMat>();
		for (int i = 0; i < profiles.Length; i++)
		{
			Profile p = profiles[i];
			if (p != null)
			{
				v.Add(p.ProfileMaterial);
			}
		}
		return getAllDifferentMaterials(v);
	}
	protected internal virtual ChangeMaterialList getAllProfCoverMaterials(Profile[] profiles)
	{
		if (profiles == null || profiles.Length == 0)
			return null;
		List<FurObjectMat> v = new List<FurObjectMat>();
		for (int i = 0; i < profiles.Length; i++)
		{
			Profile p = profiles[i];
			if (p != null)
			{
				v.Add(p.CoverMaterial);
			}
		}
		return getAllDifferentMaterials(v);
	}


	/// <summary>
	/// When both lists have items, a new list is built and the two inputs are left unchanged.
	/// </summary>
	protected internal virtual ChangeMaterialList getAllDifferentMat(ChangeMaterialList mat1, ChangeMaterialList mat2)
	{
		if (mat1 == null || mat1.Count == 0)
		{
			return mat2;
		}

		if (mat2 == null || mat2.Count == 0)
		{
			return mat1;
		}

		ChangeMaterialList vec = new ChangeMaterialList();
		vec.addItems(mat1);
		vec.addItems(mat2);
		return vec;
	}

	/// <summary>
	/// Compares full names only, without thickness, and returns the first match. If nothing matches
	/// it throws FieldAccessException, which the calling update method catches, logs and reports as
	/// false.
	/// </summary>
	protected internal virtual int findProfileAssortment(ProfileAssortment pa, ChangeMaterialList where)
	{
		string paName = MaterialUtil.getMaterialFullName(pa, "");
		for (int i = 0; i < where._list.Count; i++)
		{
			string matName = MaterialUtil.getMaterialFullName(where._list[i].m_oldMat, "");
			if (paName.Equals(matName))
			{
				return i;
			}
		}
		throw new System.FieldAccessException();
	}
	/// <summary>
	/// Searches main, then face, then back, and returns the index into the first list that matched,
	/// or -1.
	/// </summary>
	protected internal virtual int findMaterial(Material what, ChangeMaterialList main, ChangeMaterialList face, ChangeMaterialList back)
	{
		int m = findMaterial(what, main);
		if (m < 0)
		{
            m = findMaterial(what, face);
		}

		if (m < 0)
		{
            m = findMaterial(what, back);
		}

		return m;
	}

	/// <summary>
	/// A match needs an equal full name and exactly equal m_thickness, with no tolerance. Each old
	/// slot is cast to Material, so a list holding profile assortments throws InvalidCastException.
	/// A null list gives -1.
	/// </summary>
	protected internal virtual int findMaterial(Material what, ChangeMaterialList where)
	{
		if (where == null)
		{
			return -1;
		}
		string curName = MaterialUtil.getMaterialFullName(what, "");

		List<ChangeMaterial> vec = where.List;
		for (int i = 0; i < vec.Count; i++)
		{
			Material mm = (Material)vec[i].m_oldMat;
			string matName = MaterialUtil.getMaterialFullName(mm, "");
			if (curName.Equals(matName) && what.m_thickness == mm.m_thickness)
			{
				return i;
			}
		}
		return -1;
	}

	private ProfileAssortment getPAObject(FurObjectMat fom)
	{
		return (fom as ProfileAssortment);
	}
	private Material getMaterialObject(FurObjectMat fom)
	{
		return (fom as Material);
	}
	/// <summary>
	/// The core is always replaced; face and back are replaced only when present. A core material
	/// not found in m_coreMat yields -1, and indexing with it throws, which the calling update
	/// method catches and turns into false.
	/// </summary>
	private void setBoardMaterials(BoardObject board)
	{
		int m = findMaterial(board.materialCore, m_coreMat);
        board.materialCore = (getMaterialObject(m_coreMat._list[m].m_newMat));

		if (board.materialFace != null)
		{
			m = findMaterial(board.materialFace, m_faceMat);
            board.materialFace = (getMaterialObject(m_faceMat._list[m].m_newMat));
		}

		if (board.materialBack != null)
		{
			m = findMaterial(board.materialBack, m_backMat);
            board.materialBack = (getMaterialObject(m_backMat._list[m].m_newMat));
		}
	}

	/// <summary>
	/// Lookup order is the edge list, then face, then back. An edge found in none of them keeps its
	/// material. When the new edge material is named STR_FACE_MAT or STR_BACK_MAT, the board's own
	/// face or back material is used instead, so the edge follows the board surface.
	/// </summary>
	private void setEdgeMaterial(BoardObject board, Edge edge)
	{
		if (edge._material == null)
		{
			return;
		}
		int m = findMaterial(edge._material, m_edgeMat);
		if (m >= 0)
		{
			Material mm = getMaterialObject(m_edgeMat._list[m].m_newMat);
			if (mm != null)
			{
				if (mm.m_name.Equals(foStrings.STR_FACE_MAT))
				{
					mm = board.FaceMaterial;
				}
				else if (mm.m_name.Equals(foStrings.STR_BACK_MAT))
				{
					mm = board.BackMaterial;
				}
			}
			edge._material = mm;
		}
		else
		{
			m = findMaterial(edge._material, m_faceMat);
			if (m >= 0)
			{
                edge._material = (getMaterialObject(m_faceMat._list[m].m_newMat));
			}
			else
			{
				m = findMaterial(edge._material, m_backMat);
				if (m >= 0)
				{
                    edge._material = (getMaterialObject(m_backMat._list[m].m_newMat));
				}
			}
		}
	}

	/// <summary>
	/// When ProfileMaterial is set, only it is replaced and the method returns, leaving the
	/// assortment unchanged. Otherwise the cover material, if any, and the assortment are replaced.
	/// </summary>
	private void setProfileMaterials(Profile profile)
	{
		int m;
		if (profile.ProfileMaterial != null)
		{
			m = findMaterial(profile.ProfileMaterial, m_profMat);
            profile.ProfileMaterial = (getMaterialObject(m_profMat._list[m].m_newMat));
			return;
		}
		else if (profile.CoverMaterial != null)
		{
			m = findMaterial(profile.CoverMaterial, m_profMatCover);
            profile.setCoverMaterial(getMaterialObject(m_profMatCover._list[m].m_newMat));
		}

		m = findProfileAssortment(profile.profileAssortment, m_assortment);
        profile.setProfileAssortment(getPAObject(m_assortment._list[m].m_newMat));
	}

	/// <summary>
	/// Sums the core, face and back thicknesses; a missing layer counts as 0. Example: core 16 plus
	/// face 0.6 with no back gives 16.6.
	/// </summary>
	private double getBoardThickness(BoardObject board)
	{
		double thickness = 0;
		if (board.materialCore != null)
		{
			thickness += board.materialCore.m_thickness;
		}

		if (board.materialFace != null)
		{
			thickness += board.materialFace.m_thickness;
		}

		if (board.materialBack != null)
		{
			thickness += board.materialBack.m_thickness;
		}

		return thickness;
	}

	/// <summary>
	/// Materials are set on all edges first, then thicknesses. The first edge whose thickness
	/// cannot be set makes the method return false, leaving earlier edges already replaced in the
	/// array.
	/// </summary>
	private bool updateBoardEdge(BoardObject board, double t, bool updateEdgeT)
	{
		Edge[] edge = board.BoardEdges;
		for (int i = 0; i < edge.Length; i++)
		{
			setEdgeMaterial(board, edge[i]);
		}
		if (updateEdgeT)
		{
			for (int i = 0; i < edge.Length; i++)
			{
				//check if holes and f_mill with this edge were possible to set with new thickness
				Edge e = FurUtil.setNewThickness(m_rootEdge, edge[i], t);
				if (e == null)
				{
					return false;
				}
				else
				{
					edge[i] = e;
				}
			}
		}

		return true;

	}

	/// <summary>
	/// Hole edges are updated in place through copyFrom, and a hole edge whose thickness cannot be
	/// set is left as it was without failing. A form milling whose edge is unsuitable for the
	/// thickness fails the whole board. Earlier millings in the chain may already have had their
	/// material changed by then.
	/// </summary>
	private bool updateBoardMilling(BoardObject board, double t, bool updateEdgeT)
	{
		if (board._holes != null)
		{
			for (int i = 0; i < board._holes.Length; i++)
			{
				for (int j = 0; j < board._holes[i]._edge.Length; j++)
				{
					setEdgeMaterial(board, board._holes[i]._edge[j]);
				}
			}

			if (updateEdgeT)
			{
				for (int i = 0; i < board._holes.Length; i++)
				{
					for (int j = 0; j < board._holes[i]._edge.Length; j++)
					{
						Edge e = FurUtil.setNewThickness(m_rootEdge, board._holes[i]._edge[j], t);
						if (e != null)
						{
							board._holes[i]._edge[j].copyFrom(e);
						}
					}
				}
			}
		}

		FormMilling fm = board.formMilling;
		while (fm != null)
		{
			if (!fm.Edge.isSuitableForThickness(t))
			{
				return false;
			}

			Material m = fm.getMaterial();
			if (m != null)
			{
				// The milling material is looked up in m_edgeMat only; a miss gives index -1 and
				// throws.
				m = (getMaterialObject(m_edgeMat._list[findMaterial(m, m_edgeMat)].m_newMat));
                fm.setMaterial(m, fm.MaterialType);
			}

			fm = fm.Next;
		}

		return true;
	}

	protected internal virtual bool updateSmpBoard(SmpBoard board)
	{
		// The object colour is kept in the static clr3D while the board is rebuilt and written
		// back afterwards; the figured and bent variants do not write it back.
		FurnitureObject.clr3D = board.ObjectColor;
		try
		{
			double oldThickness = board.Thickness;
			setBoardMaterials(board);
			double newThickness = getBoardThickness(board);

			// Example: old thickness 16 and new 18 differ by 2, which is above the tolerance, so
			// edges and milling get the new thickness.
			bool updateEdgeT = System.Math.Abs(oldThickness - newThickness) > FurnitureObject.tolerance
				|| _createBoardGeom;
			if (!updateBoardEdge(board, newThickness, updateEdgeT))
			{
				return false;
			}
			if (!updateBoardMilling(board, newThickness, updateEdgeT))
			{
				return false;
			}

			board.setThickness(newThickness);
			board.ObjectColor = FurnitureObject.clr3D;

			string layerName = string.Empty;
			int old = setLayer(board.ObjID, ref layerName);

			// updateBoard returning -1 counts as failure. Only simple boards pass true as a second
			// argument.
			bool ok = (board.updateBoard(updateEdgeT, true) != -1);

			// Bit 1 of the saved state means frozen and bit 2 means visible. Example: old = 2
			// restores a visible, unfrozen layer.
			bool freeze = ((old & 1) != 0);
			bool visible = ((old & 2) != 0);
			bCAD.setLayer(layerName, visible, freeze);

			return ok;
		}
		catch (System.Exception e)
		{
			// Any exception, including a failed material lookup, is logged and the board is
			// reported as not updated.
			baseDir.traceErrorMessage("BoardImport::updateSmpBoard:", e);
		}
		return false;
	}

	/// <summary>
	/// Follows the same steps as updateSmpBoard but does not write the colour back.
	/// </summary>
	protected internal virtual bool updateFigBoard(FigBoard board)
	{
		try
		{
			FurnitureObject.clr3D = board.ObjectColor;
			double oldThickness = board.Thickness;
			setBoardMaterials(board);
			double newThickness = getBoardThickness(board);

			bool updateEdgeT = System.Math.Abs(oldThickness - newThickness) > FurnitureObject.tolerance
				|| _createBoardGeom;
			if (!updateBoardEdge(board, newThickness, updateEdgeT))
			{
				return false;
			}
			if (!updateBoardMilling(board, newThickness, updateEdgeT))
			{
				return false;
			}
			board.setThickness(newThickness);

			string layerName = string.Empty;
			int old = setLayer(board.ObjID, ref layerName);

			bool ok = (board.updateBoard(updateEdgeT) != -1);

			bool freeze = ((old & 1) != 0);
			bool visible = ((old & 2) != 0);
			bCAD.setLayer(layerName, visible, freeze);

			return ok;
		}
		catch (System.Exception e)
		{
			baseDir.traceErrorMessage("BoardImport::updateFigBoard:", e);
		}
		return false;
	}

	/// <summary>
	/// Follows the same steps as updateFigBoard for bent boards.
	/// </summary>
	protected internal virtual bool updateBentBoard(BentBoard board)
	{
		try
		{
			FurnitureObject.clr3D = board.ObjectColor;
			double oldThickness = board.Thickness;
			setBoardMaterials(board);
			double newThickness = getBoardThickness(board);

			bool updateEdgeT = System.Math.Abs(oldThickness - newThickness) > FurnitureObject.tolerance
				|| _createBoardGeom;
			if (!updateBoardEdge(board, newThickness, updateEdgeT))
			{
				return false;
			}
			if (!updateBoardMilling(board, newThickness, updateEdgeT))
			{
				return false;
			}
			board.setThickness(newThickness);

			string layerName = string.Empty;
			int old = setLayer(board.ObjID, ref layerName);

			bool ok = (board.updateBoard(updateEdgeT) != -1);

			bool freeze = ((old & 1) != 0);
			bool visible = ((old & 2) != 0);
			bCAD.setLayer(layerName, visible, freeze);

			return ok;
		}
		catch (System.Exception e)
		{
			baseDir.traceErrorMessage("BoardImport::updateBentBoard:", e);
		}
		return false;
	}

	protected internal virtual bool updateProfile(Profile profile)
	{
		try
		{
			// The section is read before and after the material swap. The new section takes the
			// old mirror flags, so a changed assortment keeps the profile's orientation. Geometry
			// is rebuilt when _createBoardGeom is set or the sections differ.
			Contour oldCont = profile.getSection();

			setProfileMaterials(profile);

			Contour newCont = profile.getSection();
			newCont.MirrorX = oldCont.MirrorX;
			newCont.MirrorY = oldCont.MirrorY;

			FurnitureObject.clr3D = FurUtil.getColor(FurnitureObject._ctxt, profile.ObjID);
			// update profile geometry
			string layerName = string.Empty;
			int old = setLayer(profile.ObjID, ref layerName);

			bool ok = (profile.updateProfile(_createBoardGeom || !newCont.Equals(oldCont)) != -1);

			bool freeze = ((old & 1) != 0);
			bool visible = ((old & 2) != 0);
			bCAD.setLayer(layerName, visible, freeze);

			return ok;
		}
		catch (System.Exception e)
		{
			baseDir.traceErrorMessage("BoardImport::updateProfile:", e);
		}
		
		return false;
	}


	/// <summary>
	/// Virtual hooks that subclasses call to turn handle arrays into wrapper objects in m_ctxt.
	/// </summary>
	protected internal virtual SmpBoard[] initSmpBoard(int[] obj)
	{
		return SmpBoard.createObjectsFromArray(m_ctxt, obj);
	}

	protected internal virtual FigBoard[] initFigBoard(int[] obj)
	{
		return FigBoard.createObjectsFromArray(m_ctxt, obj);
	}

	protected internal virtual BentBoard[] initBentBoard(int[] obj)
	{
		return BentBoard.createObjectsFromArray(m_ctxt, obj);
	}

	protected internal virtual Profile[] initProfile(int[] obj)
	{
		return Profile.createObjectsFromArray(m_ctxt, obj);
	}
}

/*
 * Wraps an attached bCAD mesh extent as flat arrays and builds per-vertex adjacency lists from
 * them. Vertices are x,y,z triples, edges are (vertex, vertex, visibility) triples, and faces are
 * triples of edge indices. A screen-space copy of the vertices, filled by BringVerticesToScreen
 * together with screenTf, is what picking and the selection methods test against, so a projection
 * must happen first. Selection methods write a per-edge state into selected_edges. The Hide
 * methods then change the visibility flags of matching edges and push the edges back through
 * Apply. Equidistant moves every vertex along its averaged triangle normal and emits a new surface
 * through CreateSurface.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.geom;
using CVector = Geometry.CVector;
using drarebex.geom.g2D;
using drarebex.geom.g3D;


namespace CyteRel.Plugins.Standard.Surfaces
{
	public class IrregularMesh : Mesh
	{
		/// <summary>
		/// Per-edge states kept in selected_edges. The Hide methods only act on edges equal to
		/// selected or unselected, so disabled edges are skipped unless a selection method has
		/// overwritten them.
		/// </summary>
		private const int selected = 1, unselected = -1, disabled = 0;
		/*********/
		/* Fields*/
		/*********/
		protected internal int[] _edges;
		/// <summary>
		/// Each entry is an index into the edge triples of _edges, not a vertex index; triangle
		/// vertex indices live in triangles_vertices instead.
		/// </summary>
		protected internal int[] _faces;
		protected internal double[] _vertices;
		/// <summary>
		/// Filled by CreateDependency: for each vertex, the far endpoint of every edge touching it,
		/// in edge order; nearby_edges holds the matching edge indices at the same positions.
		/// </summary>
		public int[][] nearby_points;
		public int[][] nearby_edges;
		public int[][] nearby_triangles;
		/// <summary>
		/// Three vertex indices per triangle, taken from the extent; CreateSurface builds its face
		/// list from these.
		/// </summary>
		public int[][] triangles_vertices;
		/// <summary>
		/// Transform last given to BringVerticesToScreen; the selection methods map their input
		/// points through it, so it is unset until a projection has run.
		/// </summary>
		private Tform screenTf;
		private double[] screen_vertices;
		/// <summary>
		/// One entry per face entry: 1 when the referenced edge is visible, 0 otherwise. It is
		/// passed to createSurface.
		/// </summary>
		protected internal int[] attributes;
		/// <summary>
		/// One state per edge, indexed by edge number, which is the _edges offset divided by 3.
		/// </summary>
		protected internal int[] selected_edges;
		public Triangle[] triangles;
		/// <summary>
		/// Sign (+1 or -1) that Equidistant(dist, Tform) uses to choose the offset side.
		/// </summary>
		protected internal double nrm_index = 1;

		/// <summary>
		/// Set by SetSquareArea and read by SelectEdgesByArea, so SetSquareArea must come first.
		/// </summary>
		private SelectArea area;
		/// <summary>
		/// Value the selection methods write; InvertSelectValue flips it, so the same picking calls
		/// can also deselect.
		/// </summary>
		private int do_select = selected;
		/// <summary>
		/// Upper bound on extents SetExt accepts; it is 1 until a mesh is attached, then the number
		/// of extents.
		/// </summary>
		protected internal int forceCutExt = 1;
		bCAD _api;
		/******************/
		/* Constructeurs*/
		/*****************/
		public IrregularMesh(bCAD api)
		{
			_api = api;
		}
		public IrregularMesh(bCAD api, int obj)
		{
			_api = api;

			external_mesh = null;
			current_ext = 0;
			attached_to = obj;
			// When the object is not a mesh, created is cleared and every geometry array stays
			// unset.
			if (!IsMesh(api, attached_to))
			{

				created = false;
				return;
			}
			external_mesh = MESH3.attach(api, obj, -1);
			forceCutExt = external_mesh.Exts.Length;

			SetInvisible(EXT3D.INVISIBLE);
			SetVisible(0);
			// Derived data is built from extent 0, since current_ext was just reset.
			InitGeometry(external_mesh.Exts[current_ext]);



		}

		public IrregularMesh(bCAD api, int obj, bool no_geom)
		{
			_api = api;
			external_mesh = null;
			current_ext = 0;
			attached_to = obj;

			if (!IsMesh(api, attached_to))
			{

				created = false;
				return;
			}
			external_mesh = MESH3.attach(api, obj, -1);
			forceCutExt = external_mesh.Exts.Length;
			SetInvisible(EXT3D.INVISIBLE);

			SetVisible(0);
			// With no_geom only the raw arrays are copied. screen_vertices, triangles, attributes,
			// selected_edges and the adjacency lists stay unset until InitGeometry(EXT3D) runs.
			if (no_geom)
			{
				_vertices = new double[external_mesh.Exts[current_ext].vertices.Length];
				external_mesh.Exts[current_ext].vertices.CopyTo(_vertices, 0);


				_edges = new int[external_mesh.Exts[current_ext].edges.Length];
				external_mesh.Exts[current_ext].edges.CopyTo(_edges, 0);



				_faces = new int[external_mesh.Exts[current_ext].faces.Length];
				external_mesh.Exts[current_ext].faces.CopyTo(_faces, 0);

				created = true;
				return;
			}
			InitGeometry(external_mesh.Exts[current_ext]);

		}
		/// <summary>
		/// Reattaches to the same object and extent as cpy and rebuilds from the stored mesh, not
		/// from cpy's working arrays.
		/// </summary>
		private IrregularMesh(IrregularMesh cpy)
		{
			external_mesh = null;
			current_ext = cpy.current_ext;
			attached_to = cpy.attached_to;

			if (!IsMesh(_api, attached_to))
			{

				created = false;
				return;
			}
			external_mesh = MESH3.attach(_api, attached_to, -1);
			forceCutExt = external_mesh.Exts.Length;
			SetInvisible(EXT3D.INVISIBLE);

			SetVisible(0);

			InitGeometry(external_mesh.Exts[current_ext]);


		}
		/*********************/
		/* Creation and init */
		/*********************/
		void InitGeometry(bool re_init_data)
		{
			// Writes the working arrays into the current extent and applies them to bCAD. It then
			// rebuilds all derived data from that extent, so adjacency and selection match the new
			// arrays.
			if (!re_init_data) { return; }
			external_mesh.Exts[current_ext].vertices = _vertices;
			external_mesh.Exts[current_ext].edges = _edges;
			external_mesh.Exts[current_ext].faces = _faces;
			external_mesh.apply(_api);
			InitGeometry(external_mesh.Exts[current_ext]);
		}
		/// <summary>
		/// Copies the extent's arrays and sizes the derived arrays from the face count. For
		/// example, 2 triangles give 6 face entries, so triangles has 2 slots and attributes has 6.
		/// Each pass of the loop handles one triangle, and CreateDependency then fills adjacency
		/// and edge states.
		/// </summary>
		public virtual void InitGeometry(EXT3D ext)
		{

			_vertices = new double[ext.vertices.Length];
			ext.vertices.CopyTo(_vertices, 0);
			screen_vertices = new double[_vertices.Length];
			_vertices.CopyTo(screen_vertices, 0);

			_edges = new int[ext.edges.Length];
			ext.edges.CopyTo(_edges, 0);

			_faces = new int[ext.faces.Length];
			ext.faces.CopyTo(_faces, 0);

			attributes = new int[_faces.Length];

			triangles = new Triangle[_faces.Length / 3];
			triangles_vertices = new int[_faces.Length / 3][];

			selected_edges = new int[_edges.Length / 3];

			int j = 0;
			int ti = 0;
			while (j < _faces.Length)
			{
				// Vertex indices come from the extent's get_vertices rather than from _faces,
				// because face entries are edge indices.
				triangles_vertices[ti] = ext.get_vertices(ti);

				int k = triangles_vertices[ti][0] * 3;
				CVector first = new CVector(_vertices[k], _vertices[k + 1], _vertices[k + 2]);
				k = triangles_vertices[ti][1] * 3;
				CVector second = new CVector(_vertices[k], _vertices[k + 1], _vertices[k + 2]);
				k = triangles_vertices[ti][2] * 3;
				CVector third = new CVector(_vertices[k], _vertices[k + 1], _vertices[k + 2]);

				triangles[ti] = new Triangle(first, second, third);

				// _faces[j] is an edge index, so offset 2 of that edge triple is its visibility
				// flag, mapped to 1 or 0.
				attributes[j] = GetVisible(_edges[_faces[j] * 3 + 2], 1, 0);
				attributes[j + 1] = GetVisible(_edges[_faces[j + 1] * 3 + 2], 1, 0);
				attributes[j + 2] = GetVisible(_edges[_faces[j + 2] * 3 + 2], 1, 0);


				j += 3;
				ti++;

			}
			CreateDependency();
			created = true;

		}
		/// <summary>
		/// Builds exact-size adjacency arrays in two passes. The first pass counts edges and
		/// triangles per vertex. The second fills each list through a running cursor (ipi, tadj,
		/// neov). Example: edges (0,1) and (1,2) give vertex 1 a count of 2, nearby_points[1] =
		/// {0,2} and nearby_edges[1] = {0,1}.
		/// </summary>
		protected internal void CreateDependency()
		{

			int i, j;


			int vcnt = _vertices.Length / 3;
			nearby_points = new int[vcnt][];
			nearby_edges = new int[vcnt][];
			nearby_triangles = new int[vcnt][];
			int[] vertici = new int[vcnt];
			int[] ipi = new int[vcnt];
			int[] jov = new int[vcnt];
			int[] neov = new int[vcnt];

			int[] tadj = new int[vcnt];
			int[] t_vertices = new int[3];

			i = 0;
			j = 0;
			while (i < _edges.Length)
			{
				vertici[_edges[i]]++;
				vertici[_edges[i + 1]]++;
				// Visible edges start unselected; every other edge starts disabled.
				selected_edges[j] = (_edges[i + 2] == visible) ? unselected : disabled;
				i += 3;
				j++;
			}
			i = 0;
			j = 0;
			while (i < _faces.Length)
			{
				// j counts triangles while i steps through the face entries three at a time.
				t_vertices = external_mesh.Exts[current_ext].get_vertices(j);
				jov[t_vertices[0]]++;
				jov[t_vertices[1]]++;
				jov[t_vertices[2]]++;
				i += 3;
				j++;
			}

			for (i = 0; i < nearby_points.Length; i++)
			{
				nearby_points[i] = new int[vertici[i]];
				nearby_edges[i] = new int[vertici[i]];
			}
			for (i = 0; i < nearby_triangles.Length; i++)
			{
				nearby_triangles[i] = new int[jov[i]];
			}
			for (i = 0; i < _edges.Length; i += 3)
			{
				nearby_points[_edges[i]][ipi[_edges[i]]++] = _edges[i + 1];
				nearby_points[_edges[i + 1]][ipi[_edges[i + 1]]++] = _edges[i];
				// i/3 turns the offset of an edge triple into its edge index.
				nearby_edges[_edges[i]][tadj[_edges[i]]++] = i / 3;
				nearby_edges[_edges[i + 1]][tadj[_edges[i + 1]]++] = i / 3;
			}
			i = 0;
			j = 0;
			while (i < _faces.Length)
			{
				t_vertices = external_mesh.Exts[current_ext].get_vertices(j);
				nearby_triangles[t_vertices[0]][neov[t_vertices[0]]++] = j;
				nearby_triangles[t_vertices[1]][neov[t_vertices[1]]++] = j;
				nearby_triangles[t_vertices[2]][neov[t_vertices[2]]++] = j;
				i += 3;
				j++;
			}

		}
		/*************/
		/* Operatori */
		/*************/
		//Allineamento mesh se solo concatenazione
		void Combine(IrregularMesh s)
		{
			// Appends s after this mesh. Its edge endpoints are shifted by this mesh's vertex
			// count, and its face entries by this mesh's edge count, because faces reference
			// edges. Example: with 4 vertices and 5 edges here, s's edge (0,1) becomes (4,5) and
			// its face entry 2 becomes 7.
			int i, j, ecnt, tcnt;
			double[] vertices;
			int[] edges, faces;


			int vl = _vertices.Length + s._vertices.Length,
					el = _edges.Length + s._edges.Length,
					fl = _faces.Length + s._faces.Length;

			vertices = new double[vl];
			edges = new int[el];
			faces = new int[fl];
			i = 0;
			for (; i < _vertices.Length; i++)
			{ vertices[i] = this._vertices[i]; }
			i = 0;
			j = _vertices.Length;
			for (; i < s._vertices.Length; i++)
			{ vertices[i + j] = s._vertices[i]; }
			i = 0;
			for (; i < _edges.Length; i++)
			{ edges[i] = _edges[i]; }
			i = 0;
			j = _edges.Length;
			// Vertex count, derived from the number of doubles.
			ecnt = (_vertices.Length / 3);
			for (; i < s._edges.Length; i += 3)
			{ edges[j + i] = ecnt + s._edges[i];
				edges[j + i + 1] = ecnt + s._edges[i + 1];
				edges[j + i + 2] = s._edges[i + 2];
			}
			i = 0;
			for (; i < _faces.Length; i++)
			{ faces[i] = _faces[i]; }
			i = 0;
			j = _faces.Length;
			// Edge count: the shift applied to s's face entries.
			tcnt = (_edges.Length / 3);
			for (; i < s._faces.Length; i += 3)
			{ faces[j + i] = tcnt + s._faces[i];
				faces[j + i + 1] = tcnt + s._faces[i + 1];
				faces[j + i + 2] = tcnt + s._faces[i + 2];
			}

			this._vertices=vertices;
			this._edges=edges;
			this._faces=faces;
			// Pushes the merged arrays to bCAD and rebuilds adjacency for the merged mesh.
			InitGeometry(true);
		}

		/*********/
		/* Metodi*/
		/*********/
		public void SetSquareArea(double[] fp, double[] sp)
		{

			// Both corners are mapped through screenTf in place, changing the caller's arrays.
			// Zeroing z makes the area a flat screen-space rectangle.
			screenTf.tformVector(fp,fp, false);
			fp[2] = 0;
			screenTf.tformVector(sp, sp,false);
			sp[2] = 0;
			area=new SquareArea(fp, sp, 1);
		}
		public void SelectEdgesByArea()
		{
			// Every edge accepted by area.IsIn gets do_select, whatever its visibility or current
			// state.
			for (int i = 0, j = 0; i < _edges.Length; i += 3)
			{
				if (area.IsIn(GetPoint(_edges[i], true), GetPoint(_edges[i + 1], true)))
				{
					selected_edges[j] = this.do_select;
				}
				j++;
			}
		}
		public virtual void UnselectBorderEdges()
		{
			// Border edges are set to disabled so that later Hide calls leave them alone.
			int[] edges = GetBorderEdges();
			for (int i = 0; i < edges.Length; i++)
			{
				selected_edges[edges[i]] = disabled;
			}
		}

		public void SelectEdge(double[] p_clk, double dtx, double dty)
		{
			screenTf.tformVector(p_clk,p_clk, false);
			p_clk[2] = 0;
			// FindPickedEdge returns an offset into _edges, a multiple of 3, hence the division by
			// 3 below.
			int index = FindPickedEdge(p_clk, true, dtx, dty);
			if (index == -1) { return; }
			selected_edges[index / 3] = this.do_select;
		}
		public void SelectEdgesByLineCross(double[] v1, double[] v2)
		{
			screenTf.tformVector(v1, v1, false);
			v1[2] = 0;
			screenTf.tformVector(v2,v2, false);
			v2[2] = 0;
			double[] fp,sp;
			Segment seg=new Segment(v1,v2);
			Segment seg2=new Segment();
			try
			{
				for (int i = 0; i < _edges.Length; i += 3)
				{
					// Only visible edges not already carrying do_select are tested against the
					// crossing segment.
					if (_edges[i + 2] != invisible && selected_edges[i / 3] != do_select)
					{

						fp = GetPoint(_edges[i], true);

						sp = GetPoint(_edges[i + 1], true);
						seg2.ReInit(fp,sp);
						if (seg.Intersect(seg2))
						{
							selected_edges[i / 3] = do_select;
						}

					}

				}
			}
			catch (Exception e)
			{
				// Exceptions are traced and swallowed, so edges marked before the failure keep
				// their marks.
				bCAD.traceMessage("internal error -> " + e.ToString());
				bCAD.traceMessage(Convert.ToString(_edges.Length));
			}

		}
		public void SelectLine_auto(double[] p_clk, double dtx, double dty)
		{
			screenTf.tformVector( p_clk,p_clk, false);
			p_clk[2] = 0;
			int index = FindPickedEdge(p_clk, true, dtx, dty);
			if (index == -1) { return; }
			double[] fp, sp;
			try
			{
				fp = GetPoint(_edges[index], true);
				sp = GetPoint(_edges[index + 1], true);
			}
			catch (Exception e)
			{
				bCAD.traceMessage("internal error ->" + e.ToString());
				bCAD.traceMessage(Convert.ToString(_edges.Length));
				bCAD.traceMessage(Convert.ToString(index));
				return;
			}
			// Both calls start at the picked edge's first vertex. The first follows the direction
			// toward the second vertex and the second the opposite direction, so the chain grows
			// both ways.
			SelectEdges_auto(fp, fp, sp);
			SelectEdges_auto(fp, sp, fp);
		}
		/// <summary>
		/// Finds the vertex whose screen position equals start_point and returns if there is none.
		/// It then scans that vertex's neighbours for one whose unit direction from first has
		/// cosine at least 0.93 (about 21.6 degrees) with the current direction, reached by a
		/// visible edge not yet marked. That edge is marked, the walk moves to the neighbour, the
		/// direction is updated and the scan restarts at i = -1. The walk ends when no neighbour
		/// qualifies. old_point keeps it from stepping straight back.
		/// </summary>
		void SelectEdges_auto(double[] start_point, double[] fp, double[] sp)
		{
			bool fi = true;
			double cos = 0;
			int cur_point, next_point;
			CVector start = new CVector(start_point);
			CVector first = new CVector(fp);
			CVector second = new CVector(sp);
			second.Subtract(first);
			second.Normalize();
			int start_index = -1;

			for (int i = 0; i < screen_vertices.Length; i += 3)
			{
				CVector other = new CVector(screen_vertices[i], screen_vertices[i + 1], screen_vertices[i + 2]);
				if (other.IsEqual(start))
				{
					start_index = i / 3;
					fi = false;
					break;
				}
			}
			if (fi) { return; }
			int old_point = -1;
				for (int i = 0; i < nearby_points[start_index].Length; i++)//trova il prossimo punto derivante dall'arco
				{
					if (old_point != nearby_points[start_index][i])
					{
						cur_point = nearby_points[start_index][i] * 3;

						double[] v = { screen_vertices[cur_point], screen_vertices[cur_point + 1], screen_vertices[cur_point + 2] };
						CVector other = new CVector(v);
						other.Subtract(first);
						other.Normalize();
						cos = other.MultScalar(second);
						if (cos >= 0.93)
						{

							next_point = GetEdgeByPointsIndex(start_index, nearby_points[start_index][i]);
							if (next_point != -1 )
							{
								if (_edges[next_point + 2] != invisible)
								{
									next_point = next_point / 3;
									if (selected_edges[next_point] != do_select)
									{
										selected_edges[next_point] = do_select;
										second.ReInit(other);
										first.ReInit(v);
										old_point = start_index;
										start_index = nearby_points[start_index][i];
										i = -1;

									}

								}
							}

						}
					}
				}


		}
		public int Equidistant(double dist, Tform screen_tf)
		{
			// Projects with depth kept to set nrm_index, so the offset goes toward the side that
			// faces the viewer.
			AdjustNIndex(screen_tf);
			return Equidistant(dist, nrm_index);
		}
		public int Equidistant(double dist, CVector directional_vec, CVector p_clk)
		{
			// Uses a triangle touching the vertex that exactly matches p_clk, or triangle 0 when
			// none does. The sign of its normal's dot product with directional_vec picks the side.
			int index = FindPickedTriangle(p_clk._vect);
			if (index == -1) { index = 0; }
			return Equidistant(dist, triangles[index].GetNorm().MultScalar(directional_vec));
		}
		/// <summary>
		/// A positive side keeps dist and zero or a negative side negates it. Each vertex moves in
		/// place by the normalized average of its adjacent triangles' normals, scaled by dist.
		/// Example: normals (0,0,1) and (0,1,0) average to (0,0.5,0.5), which normalizes to
		/// (0,0.707,0.707); with dist 2 the vertex moves by (0,1.414,1.414).
		/// </summary>
		public int Equidistant(double dist, double side)
		{
			int i;
			int vl = _vertices.Length / 3;
			CVector[] average_vec = new CVector[vl];
			dist = side > 0 ? dist : -dist;
			for (i = 0; i < vl; i++)
			{
				average_vec[i] = new CVector();
				for (int j = 0; j < nearby_triangles[i].Length; j++)
				{
					average_vec[i].Add(this.triangles[nearby_triangles[i][j]].GetNorm());
				}
				average_vec[i].Mult(1d / nearby_triangles[i].Length);
				average_vec[i].Normalize();
				average_vec[i].Mult(dist);

			}

			int c = 0;
			for (i = 0; i < _vertices.Length; i += 3, c++)
			{
				_vertices[i] += average_vec[c].Value(0);
				_vertices[i + 1] += average_vec[c].Value(1);
				_vertices[i + 2] += average_vec[c].Value(2);
			}
			return CreateSurface();
		}
		/// <summary>
		/// Face entries here are vertex indices taken from triangles_vertices, unlike _faces. The
		/// surface is created after bCAD's transform is reset to identity, and the new surface's id
		/// is returned.
		/// </summary>
		public virtual int CreateSurface()
		{
			int[] faces = new int[triangles_vertices.Length * 3];
			int j = 0;
			int z = 0;
			while (j < triangles_vertices.Length)
			{
				faces[z] = triangles_vertices[j][0];
				faces[z + 1] = triangles_vertices[j][1];
				faces[z + 2] = triangles_vertices[j][2];
				j++;
				z += 3;
			}
			bCAD.setTformIdentity();
			int surfaceid = bCAD.createSurface(_vertices,faces, attributes);
			return surfaceid;
		}

		/// <summary>
		/// Counts how many face entries reference each edge, and reports the edges used exactly
		/// once as border edges. The first pass sizes the result and the second fills it. A lone
		/// triangle yields all three of its edges; edges no face uses are not reported.
		/// </summary>
		public int[] GetBorderEdges()
		{
			int i, cnt;
			int[] e_cnt = new int[_edges.Length / 3];
			for (i = 0; i < _faces.Length; i++)
			{
				e_cnt[_faces[i]]++;
			}
			i = 0;
			cnt = 0;
			for (; i < e_cnt.Length; i++)
			{
				if (e_cnt[i] == 1)
				{
					cnt++;
				}
			}
			int[] border_edges = new int[cnt];
			i = 0;
			cnt = 0;
			for (; i < e_cnt.Length; i++)
			{
				if (e_cnt[i] == 1)
				{
					border_edges[cnt++] = i;
				}
			}
			return border_edges;
		}
		public void AdjustNIndex(double ind)
		{this.nrm_index = ind; }
		/// <summary>
		/// Projects with z kept and takes the triangle at the vertex with the greatest screen z.
		/// Its normal is mapped through the screen transform, and nrm_index becomes +1 if the
		/// normal points along +z, otherwise -1.
		/// </summary>
		public void AdjustNIndex(Tform screen_tf)
		{
			int id = 0;
			CVector view = new CVector(0, 0, 1);
			BringVerticesToScreen(screen_tf, true);
			id = FindNearestTriangle(view);
			CVector n = new CVector(triangles[id].GetNorm());
			screen_tf.tformVector(n._vect, n._vect, false);
			nrm_index = view.MultScalar(n) > 0 ? 1 : -1;

		}
		public int FindNearestTriangle(CVector proj_axis)
		{
			// Scans screen-space z and returns the first triangle adjacent to the deepest-valued
			// vertex; index stays 0 when no vertex beats double.MinValue.
			int index = 0;
			double act_dist;
			double nearest_val = double.MinValue;
			for (int i = 0; i < _vertices.Length / 3; i++)
			{

				act_dist = GetPoint(i, true)[2];
				if (act_dist > nearest_val)
				{
					nearest_val = act_dist;
					index = nearby_triangles[i][0];
				}

			}
			return index;
		}
		public static int GetVisible(int v_id, int vis, int n_vis)
		{
			// Returns vis when v_id equals the visible flag, n_vis otherwise.
			if (v_id == visible) { return vis; }
			return n_vis;
		}
		public void InvertSelectValue()
		{
			this.do_select = (do_select == selected) ? unselected : selected;
		}
		public override void SetExt(int e)
		{
			// Out-of-range values are ignored. Otherwise the whole geometry and all selection
			// states are rebuilt from the chosen extent, dropping unapplied edits to the working
			// arrays.
			if (e >= 0 && e< (forceCutExt))
			{
				current_ext = e;
				InitGeometry(external_mesh.Exts[current_ext]);
			}
		}
		public void BringVerticesToScreen(Tform sTf)
		{

			double[] v = new double[3];
			// A fresh Tform combined with sTf is stored in screenTf, so points picked later can be
			// mapped the same way.
			screenTf = new Tform();
			screenTf.tformTform(screenTf, sTf);
			for (int i = 0; i < screen_vertices.Length / 3; i++)
			{
				// World coordinates are transformed and written into screen_vertices with z
				// flattened to 0.
				screenTf.tformVector(v, GetPoint(i), false);
				v[2] = 0;
				SetPoint(v, i, true);
			}


		}
		public void BringVerticesToScreen(Tform sTf, bool keep_z)
		{

			screenTf = new Tform();
			screenTf.tformTform(screenTf, sTf);
			for (int i = 0; i < screen_vertices.Length / 3; i++)
			{
				double[] v = new double[3];
				screenTf.tformVector(v, GetPoint(i), false);
				// Depth is kept only when keep_z is true, which AdjustNIndex relies on to compare
				// z values.
				if (!keep_z) { v[2] = 0; }
				SetPoint(v, i, true);
			}


		}
		public void SetPoint(double[] v, int ind, bool screen)
		{
			// ind is a vertex number; its triple starts at ind*3 in either array.
			int i = ind * 3;
			if (screen) { drarebex.geom.Vectmatr.vectCopy(screen_vertices, v, i); }
			else { drarebex.geom.Vectmatr.vectCopy(_vertices, v, i); }
		}
		int GetEdgePoint(int edge, int v)
		{
			// Returns the endpoint of the edge that is not v, or the first endpoint when v is not
			// on the edge.
			int res = (_edges[edge * 3] == v) ? _edges[edge * 3 + 1] : _edges[edge * 3];
			return res;
		}
		/// <summary>
		/// Groups border edges into chains. Each chain starts at the first unvisited border edge's
		/// first vertex, held in curr_ed. The loop looks among edges touching the current vertex
		/// for an unvisited border edge other than the one just taken, appends it, moves to its
		/// other end and rescans from j = -1. The outer loop ends once every border edge is
		/// visited, and an empty chain becomes null.
		/// </summary>
		int[][] ArrangeEdgeVertices()
		{
			int curr_ed, next;
			int tt = 0;
			int[] border_edges = GetBorderEdges();
			int[] been_here = new int[border_edges.Length];
			System.Collections.Generic.List<System.Collections.Generic.List<int>> border = new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			while (true)
			{
				tt = 0;
				for (; tt < been_here.Length; tt++)
				{
					if (been_here[tt] == 0) { break; }
				}

				if (tt == been_here.Length) { break; }
				curr_ed = _edges[border_edges[tt] * 3];
				int adjacent = -1;
				System.Collections.Generic.List<int> bv = new System.Collections.Generic.List<int>();
				bv.Clear();
				for (int j = 0; j < nearby_edges[curr_ed].Length; j++)
				{
					next = nearby_edges[curr_ed][j];
					if (next != adjacent)
					{
						for (int ti = 0; ti < border_edges.Length; ti++)
						{
							if (been_here[ti] != 1)
							{
								if (next == border_edges[ti])
								{
									bv.Add(next);
									adjacent = next;
									curr_ed = GetEdgePoint(next, curr_ed);
									j = -1;
									been_here[ti] = 1;
									break;
								}
							}
						}
					}
				}
				border.Add(bv);
			}
			int[][] res_list = new int[border.Count][];
			for (int op = 0; op < res_list.Length; op++)
			{
				(res_list)[op] = border[op].Count == 0 ? null : border[op].ToArray();
			}
			return res_list;
		}
		/// <summary>
		/// Turns each border chain into a closed polyline. Edge endpoints are gathered in order,
		/// skipping coordinates already collected, and written as x,y,z triples with the first
		/// point repeated at the end. A chain of 3 edges around a triangle gives 3 distinct points,
		/// so 12 doubles.
		/// </summary>
		public double[][] GetBorderLine()
		{
			int i;
			CVector[] v_lst;
			CVector tv;
			int[][] border = ArrangeEdgeVertices();
			double[][] result_bord = new double[border.Length][];

			for (int k = 0; k < border.Length; k++)
			{
				int[] bord = (int[])border[k].Clone();
				v_lst = new CVector[bord.Length * 2];
				tv = new CVector();
				int j = 0;
				int t, s, n;

				for (n = 0; n < bord.Length; n++)
				{
					for (s = 0; s < 2; s++)
					{
						t = _edges[bord[n] * 3 + s] * 3;
						tv.ReInit(_vertices[t], _vertices[t + 1], _vertices[t + 2]);
						for (i = 0; i < j; i++)
						{
							if (tv.IsEqual(v_lst[i])) { break; }
						}
						if (i == j)
						{
							v_lst[j++] = new CVector(tv);

						}

					}



				}

				result_bord[k] = new double[(j + 1) * 3];
				int cntk = 0;
				int cnti = 0;
				while (cntk < j)
				{
					i = 0;

					while (i < 3) { result_bord[k][cnti + i] = v_lst[cntk].Value(i++); }
					cntk++;
					cnti = cntk * 3;
				}

				cnti = j * 3;
				i = 0;
				while (i < 3) { result_bord[k][cnti + i] = v_lst[0].Value(i++); }
			}
			return result_bord;
		}
		public double[] GetVertices()
		{
			// Returns the working array itself, so writes through it change the mesh's world
			// vertices.
			return _vertices;
		}
		public double[] GetPoint(int ind)
		{
			// Returns a new 3-element copy of vertex ind's world coordinates.
			double[] v = new double[3];

			drarebex.geom.Vectmatr.vectCopy(v, _vertices, 0, ind * 3);

			return v;
		}
		public double[] GetPoint(int ind, bool screen)
		{
			double[] v = new double[3];
			if (screen)
			{
				drarebex.geom.Vectmatr.vectCopy(v, screen_vertices, 0, ind * 3);
			}
			else
			{
				drarebex.geom.Vectmatr.vectCopy(v, _vertices, 0, ind * 3);
			}
			return v;
		}
		/// <summary>
		/// Finds an edge present in both vertices' edge lists and returns its offset into _edges,
		/// index times 3 (edge 4 gives 12), or -1 when none is shared.
		/// </summary>
		public int GetEdgeByPointsIndex(int f, int s)
		{
			int index = -1;
			for (int i = 0; i < nearby_edges[f].Length; i++)
			{
				for (int j = 0; j < nearby_edges[s].Length; j++)
				{
					if (nearby_edges[f][i] == nearby_edges[s][j]) { return (index = nearby_edges[f][i]) * 3; }
				}
			}
			return index;
		}
		/// <summary>
		/// A candidate edge (only visible ones when snap_to_v) must have p inside its screen
		/// bounding box widened by dtx and dty. Its squared perpendicular distance is |o|² minus
		/// (o·u)². The smallest distance below the squared larger tolerance wins, with later edges
		/// winning ties. Example: edge (0,0)-(10,0), p (5,1), tolerances 2: d1 = 26 and erel = 25,
		/// so d2 = 1 &lt; 4 and it is picked. The result is an _edges offset or -1.
		/// </summary>
		public int FindPickedEdge(double[] p, bool snap_to_v, double dtx, double dty)
		{
			int i = -1;
			double minPDist = double.MaxValue;
			double d = dtx > dty ? dtx * dtx : dty * dty;
			for (int j = 0; j < _edges.Length; j += 3)
			{
				if (!snap_to_v || _edges[j + 2] != invisible)
				{

					CVector first = new CVector(GetPoint(_edges[j], true));
					CVector second = new CVector(GetPoint(_edges[j + 1], true));




					double mf = first.Value(0) <= second.Value(0) ? first.Value(0) - dtx : second.Value(0) - dtx;
					double mt = first.Value(1) <= second.Value(1) ? first.Value(1) - dty : second.Value(1) - dty;
					double Mf = first.Value(0) > second.Value(0) ? first.Value(0) + dtx : second.Value(0) + dtx;
					double Mt = first.Value(1) > second.Value(1) ? first.Value(1) + dty : second.Value(1) + dty;
					if (p[0] > mf && p[0] < Mf && p[1] > mt && p[1] < Mt)
					{
						CVector o = new CVector(p);
						second.Subtract(first);
						o.Subtract(first);
						second.Normalize();
						double d1 = (o.Mod());
						d1 *= d1;
						double erel = o.MultScalar(second);
						erel *= erel;
						double d2 = d1 - erel;
						if (d2 < d && d2 <= minPDist)
						{
							minPDist = d2;

							i = j;
						}

					}
				}
			}
			return i;
		}
		public int FindPickedTriangle(double[] p_clk)
		{
			// Compares against world vertices, not screen ones, and needs an exact match; the
			// matched vertex's first adjacent triangle is returned.
			CVector p = new CVector(p_clk);
			for (int i = 0; i < _vertices.Length; i += 3)
			{
				CVector v = new CVector(_vertices[i], _vertices[i + 1], _vertices[i + 2]);
				if (v.IsEqual(p))
				{
					return nearby_triangles[i / 3][0];
				}
			}
			return -1;
		}
		public bool IsSelect()
		{
			// True while selection methods mark edges rather than clear them.
			return this.do_select == selected;
		}
		/// <summary>
		/// Apply changes to bcad object
		/// </summary>
		/// <param name="api"></param>
		public virtual void Apply(bCAD api)
		{
			// Only a copy of the edge array is written back; the extent's vertices and faces are
			// left as they were.
			external_mesh.Exts[current_ext].edges = new int[_edges.Length];
			_edges.CopyTo(external_mesh.Exts[current_ext].edges, 0);
			external_mesh.apply(api);
		}
		public void HideSelectedEdges()
		{
			for (int i = 0, j = 0; i < _edges.Length; i += 3, j++)
			{
				// Only edges in the selected state become invisible; their selection state is
				// kept.
				if (selected_edges[j] == selected)
				{
					_edges[i + 2] = invisible;
				}
			}
			Apply(_api);
		}
		public void HideSelectedEdges(bool apply_to_selected, bool mkVisible)
		{
			// Chooses which state to act on and which flag to write; disabled edges never match
			// either state.
			int todo = (apply_to_selected) ? selected : unselected;

			int new_val = (mkVisible) ? visible : invisible;
			for (int i = 0, j = 0; i < _edges.Length; i += 3, j++)
			{
				if (selected_edges[j] == todo)
				{
					_edges[i + 2] = (new_val);
				}
			}
			Apply(_api);
		}
		public void HideAll()
		{
			// Every edge is hidden regardless of its selection state.
			for (int i = 0; i < _edges.Length; i += 3)
			{
				_edges[i + 2] = invisible;

			}
			Apply(_api);
		}

	}
}

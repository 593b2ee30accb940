/*
 * Builds a face-edge-vertex graph of a host mesh, makes face orientation agree across each
 * connected patch, and links the patch borders. Init reads every extent's faces into three AVL
 * trees and merges vertices that lie within three times the geometry epsilon; AddFace refuses
 * faces that would give an edge a third face. UnifyNormals walks each connected patch depth first,
 * swapping a face's first two edge references in the host data when UnifyNormal against the
 * neighbour it came from returns true, and collects the patch's one-face edges into a
 * SurfaceBorder. OrderEdges, ConnectSurfaces, IsLinkedSurface and bCADCreateBorders use those
 * borders, so they need UnifyNormals first.
 */
using System;

using System.Windows.Forms;

using bCADLib.Containers;

using drarebex.ui;

namespace CyteRel.Plugins.Standard.UnifyNormals
{
	
	// класс поверхнотсти, в котором происходит "объединение" нормалей
	public class Mesh
	{
		/// <summary> Colours the surface borders are drawn in (host colour numbers). </summary>
		public enum Color
		{
			RED = 1
		}

		private ProgressBar m_progressBar;
		private Label m_progressLabel;
		
		private SurfaceBorder m_borders;	// множество контуров поверхности (кортеж)
		private VertAVLTree m_verts;		// множество вершин поверхности
		private AVLTree		m_edges;		// множество "ребер" поверхности
		private AVLTree		m_faces;		// множество граней поверхности
		
		/// <summary>
		/// Host mesh whose Exts are read by Init and changed in place by UnifyNormals.
		/// </summary>
		private CyteRel.bCAD4.MESH3 m_mesh;
		
		public CyteRel.bCAD4.bCAD m_ctxt;
		
		public Mesh(CyteRel.bCAD4.MESH3 mesh, CyteRel.bCAD4.bCAD ctxt)
		{
			m_mesh = mesh;
			m_ctxt = ctxt;
		}
		
		public virtual void bCADApply()
		{
			for (int i=0; i < m_mesh.Exts.Length; i++)
			{
				m_mesh.Exts[i].M = 0;
				m_mesh.Exts[i].N = 0;
			}
			m_mesh.apply(m_ctxt);
		}
		
		/// <summary>
		/// A face stores three edge indices, and each edge stores its two vertex indices at 3*edge
		/// and 3*edge+1. v[1] is the end the first edge shares with the second, v[0] is its other
		/// end, and v[2] is the second edge's far end. Example: edges (5,7) then (7,9) give 5, 7,
		/// 9.
		/// </summary>
		private void GetVertices(CyteRel.bCAD4.EXT3D e, int face, int[] v)
		{
			if (e.edges[e.faces[face * 3] * 3] == e.edges[e.faces[face * 3 + 1] * 3] ||
				e.edges[e.faces[face * 3] * 3] == e.edges[e.faces[face * 3 + 1] * 3 + 1])
			{
				v[0] = e.edges[e.faces[face * 3] * 3 + 1];
				v[1] = e.edges[e.faces[face * 3] * 3];
			}
			else
			{
				v[0] = e.edges[e.faces[face * 3] * 3];
				v[1] = e.edges[e.faces[face * 3] * 3 + 1];				
			}
			
			if (v[1] == e.edges[e.faces[face * 3 + 1] * 3])
			{
				v[2] = e.edges[e.faces[face * 3 + 1] * 3 + 1];
			}
			else
			{
				v[2] = e.edges[e.faces[face * 3 + 1] * 3];
			}
		}
		
		public virtual bool Init(System.Windows.Forms.ProgressBar progressBar, 
			System.Windows.Forms.Label progressLabel)
		{
			m_progressBar = progressBar;
			m_progressLabel = progressLabel;
			
			int steps = 0;
			int i;
			
			// Counts triangles only to size the progress bar.
			for (i = 0; i < m_mesh.Exts.Length; ++i)
			{
				steps += m_mesh.Exts[i].faces.Length / 3;
			}

			int iStep = RewindProgressBar(UnifyRes.IDS_GETTING_FACES, steps);
			steps = 0;
			
			
			// Points closer than three epsilons resolve to one vertex, so touching faces from
			// different extents share vertices and edges.
			m_verts = new VertAVLTree(3 * bCADLib.Geometry.Geometry._epsilon);
			m_edges = new AVLTree();
			m_faces = new AVLTree();
			
			int[] v = new int[3]; // 3 вершины каждой грани
			
			for (i = 0; i < m_mesh.Exts.Length; ++i)
			{
				CyteRel.bCAD4.EXT3D ext = m_mesh.Exts[i];
				
				for (int face = 0; face < ext.faces.Length / 3; ++face)
				{
					GetVertices(ext, face, v);
					
					MeshVert v1 = new MeshVert(ext.vertices[3 * v[0]], ext.vertices[3 * v[0] + 1], ext.vertices[3 * v[0] + 2]);
					MeshVert v2 = new MeshVert(ext.vertices[3 * v[1]], ext.vertices[3 * v[1] + 1], ext.vertices[3 * v[1] + 2]); 
					MeshVert v3 = new MeshVert(ext.vertices[3 * v[2]], ext.vertices[3 * v[2] + 1], ext.vertices[3 * v[2] + 2]);
					
					// Stops at the first rejected face after a warning; the trees keep what was
					// added so far.
					if (!AddFace(v1, v2, v3, face, i))
					{
						MsgBox.show(UnifyRes.IDS_ADDFACE_FAULT, UnifyRes.IDS_WARNING);
						return false;
					}
					
					if (++steps >= iStep)
					{
						StepProgressBar();
						steps = 0;
					}
				}
			}
			
			return true;
		}

		/// <summary>
		/// Returns true for degenerate faces without adding them, and false for a face that would
		/// be a third on an edge or that repeats a stored face. Throws if a tree stores something
		/// other than the new item. faceIndex and extIndex locate the face in the host data; -1
		/// marks a face that exists only here.
		/// </summary>
		public virtual bool AddFace(MeshVert in_v1, MeshVert in_v2, MeshVert in_v3, int faceIndex, int extIndex)
		{
			if (in_v1.IsNearlyEqual(in_v2) || in_v1.IsNearlyEqual(in_v3) || in_v2.IsNearlyEqual(in_v3))
			{
				return true;
			}
			
			bool oldV1 = true;
			bool oldV2 = true;
			bool oldV3 = true;
			
			// Existing vertices replace the inputs, so shared corners resolve to one object.
			MeshVert v1 = m_verts.Find(in_v1);
			MeshVert v2 = m_verts.Find(in_v2);
			MeshVert v3 = m_verts.Find(in_v3);
			
			if (v1 == null)
			{
				oldV1 = false;
				v1 = in_v1;
			}

			if (v2 == null)
			{
				oldV2 = false;
				v2 = in_v2;
			}

			if (v3 == null)
			{
				oldV3 = false;
				v3 = in_v3;
			}
			
			// Checked again because two distinct inputs can resolve to the same stored vertex.
			if (v1.IsNearlyEqual(v2) || v1.IsNearlyEqual(v3) || v2.IsNearlyEqual(v3))
			{
				return true;
			}
						
			bool oldE1 = true;
			bool oldE2 = true;
			bool oldE3 = true;
			
			MeshEdge e1 = null;
			MeshEdge e2 = null;
			MeshEdge e3 = null;
			
			MeshEdge temp1 = MeshEdge.Create(v1, v2);
			MeshEdge temp2 = MeshEdge.Create(v2, v3);
			MeshEdge temp3 = MeshEdge.Create(v3, v1);

			/*
            Check if the adding face is a part of another surface.
            In this case this face should not be added to any surface.
            */
			if (oldV1 && oldV2)
			{
				// An edge can exist only if both its ends already did, so the lookup is skipped
				// otherwise.
				e1 = (MeshEdge)m_edges.Find(temp1);
				if (e1 != null)
				{
					if (e1.m_f1 != null && e1.m_f2 != null)
					{
						// The edge e1 is already connected with two surface faces currently.
						// Some error in initial data. 
						return false;
					}
				}
			}
			if (oldV2 && oldV3)
			{
				e2 = (MeshEdge)m_edges.Find(temp2);
				if (e2 != null)
				{
					if (e2.m_f1 != null && e2.m_f2 != null)
					{
						// The edge e2 is already connected with two surface faces currently.
						// Some error in initial data. 
						return false;
					}
				}
			}
			if (oldV3 && oldV1)
			{
				e3 = (MeshEdge)m_edges.Find(temp3);
				if (e3 != null)
				{
					if (e3.m_f1 != null && e3.m_f2 != null)
					{
						// The edge e3 is already connected with two surface faces currently.
						// Some error in initial data. 
						return false;
					}
				}
			}
			
			if (e1 == null)
			{
				oldE1 = false;
				e1 = temp1;
			}
			if (e2 == null)
			{
				oldE2 = false;
				e2 = temp2;
			}
			if (e3 == null)
			{
				oldE3 = false;
				e3 = temp3;
			}
				
			MeshFace f = MeshFace.Create(e1, e2, e3, faceIndex, extIndex);
			
			// A face can be a duplicate only if all three of its edges already existed.
			if (oldE1 && oldE2 && oldE3 && m_faces.Find(f) != null)
			{
				return false;
			}
			
			bool res = true;
			
			if (!oldV1)
			{
				// Add returns the stored item; anything other than the new one means the tree and
				// the earlier lookups disagree.
				res = res && (v1 == (MeshVert)m_verts.Add(v1));
			}
			if (!oldV2)
			{
				res = res && (v2 == (MeshVert)m_verts.Add(v2));
			}
			if (!oldV3)
			{
				res = res && (v3 == (MeshVert)m_verts.Add(v3));
			}

			if (!oldE1)
			{
				res = res && (e1 == (MeshEdge)m_edges.Add(e1));
			}
			if (!oldE2)
			{
				res = res && (e2 == (MeshEdge)m_edges.Add(e2));
			}
			if (!oldE3)
			{
				res = res && (e3 == (MeshEdge)m_edges.Add(e3));
			}

			
			res = res && e1.AddFace(f);
			res = res && e2.AddFace(f);
			res = res && e3.AddFace(f);
			
			res = res && (f == (MeshFace)m_faces.Add(f));
			
			if (!res)
			{
				throw new ApplicationException();
			}
			
			return true;
		}
				
		/// <summary>
		/// Pushes each unprocessed neighbour together with this face, which becomes its orientation
		/// pattern; a face can be pushed more than once before it is popped.
		/// </summary>
		private void PushUntreatedNeighbours(MeshFace face, FacesStack stack)
		{
			MeshFace neighbour;

			neighbour = face.m_e1.GetAnotherFace(face);
			if (neighbour != null && !neighbour.m_processed)
			{
				stack.Push(neighbour, face);
			}
			
			neighbour = face.m_e2.GetAnotherFace(face);
			if (neighbour != null && !neighbour.m_processed)
			{
				stack.Push(neighbour, face);
			}
			
			neighbour = face.m_e3.GetAnotherFace(face);
			if (neighbour != null && !neighbour.m_processed)
			{
				stack.Push(neighbour, face);
			}
		}
		
		/// <summary>
		/// An edge with no face on its other side is a boundary edge; m_inBorder keeps it from
		/// entering the border twice.
		/// </summary>
		private void AddEdgesToBorder(MeshFace face, SurfaceBorder border)
		{
			MeshFace neighbour;
			
			neighbour = face.m_e1.GetAnotherFace(face);
			if (neighbour == null)
			{
				if (!face.m_e1.m_inBorder)
				{
					border.AddEdge(face.m_e1);
					face.m_e1.m_inBorder = true;
				}
			}
			
			neighbour = face.m_e2.GetAnotherFace(face);
			if (neighbour == null)
			{
				if (!face.m_e2.m_inBorder)
				{
					border.AddEdge(face.m_e2);
					face.m_e2.m_inBorder = true;
				}
			}
			
			neighbour = face.m_e3.GetAnotherFace(face);
			if (neighbour == null)
			{
				if (!face.m_e3.m_inBorder)
				{
					border.AddEdge(face.m_e3);
					face.m_e3.m_inBorder = true;
				}
			}
		}
		
		public virtual void UnifyNormals()
		{
			FacesStack stack = new FacesStack();
			AVLTree.Iterator fIter = new AVLTree.Iterator(m_faces);
		
			
			RemoveAllBorders();
			MeshFace f;
			int i = 0;

			// The first pass clears flags left by any earlier run and counts faces for the
			// progress bar.
			f = (MeshFace) fIter.GetFirst();
			while (f != null)
			{
				f.m_processed = false;
				f.m_e1.m_inBorder = false;
				f.m_e2.m_inBorder = false;
				f.m_e3.m_inBorder = false;
				i++;
				f = (MeshFace) fIter.GetNext();
			}
			
			int iStep = RewindProgressBar(UnifyRes.IDS_UNIFYING_NORMALS, i);
			i = 0;
			
			f = (MeshFace) fIter.GetFirst();
			while (f != null)
			{
				// Each unprocessed face starts a new patch with its own border.
				if (!f.m_processed)
				{
					SurfaceBorder border = new SurfaceBorder();
					f.m_processed = true;
					AddEdgesToBorder(f, border);
					PushUntreatedNeighbours(f, stack);
					
					while (!stack.IsEmpty())
					{
						MeshFace curFace = stack.TopFace;
						MeshFace pattern = stack.TopPattern;
						stack.Pop();
						curFace.m_processed = true;
						AddEdgesToBorder(curFace, border);
						PushUntreatedNeighbours(curFace, stack);						
						
						// Swapping the first two edge references reverses the order GetVertices
						// derives: edges (5,7),(7,9),(9,5) give 5,7,9, and after the swap 9,7,5.
						// Faces added by ConnectSurfaces have index -1, have no host face, and are
						// skipped.
						if (curFace.UnifyNormal(pattern) && curFace.m_faceIndex != -1)
						{
							// Swap current face indices
							CyteRel.bCAD4.EXT3D ext = m_mesh.Exts[curFace.m_extIndex];
							int iFace = curFace.m_faceIndex;
							int iTemp = ext.faces[3 * iFace];
							
							ext.faces[3 * iFace] = ext.faces[3 * iFace + 1];
							ext.faces[3 * iFace + 1] = iTemp;
						}
						
						if (++i >= iStep)
						{
							StepProgressBar();
							i = 0;
						}
					}
					
					if (!border.IsEmptyEdgesHeap())
					{
						AddBorder(border);
					}
				}
				f = (MeshFace) fIter.GetNext();
			}
			fIter.Free();			
		}
		
		public virtual void OrderEdges()
		{
			if (m_borders == null)
			{
				return;
			}
			
			int i = 0;
			for (SurfaceBorder border = m_borders; border != null; border = border.m_next)
			{
				i++;
			}
			
			int iStep = RewindProgressBar(UnifyRes.IDS_ORDERING_EDGES, i);
			i = 0;
			
			
			for (SurfaceBorder border = m_borders; border != null; border = border.m_next)
			{
				border.OrderEdges();
				
				if (++i >= iStep)
				{
					i = 0;
					StepProgressBar();
				}
			}			
		}
		
		private void AddBorder(SurfaceBorder border)
		{
			if (border.IsEmptyEdgesHeap())
			{
				return;
			}
			border.m_next = m_borders;
			m_borders = border;
		}
		
		private void RemoveAllBorders()
		{
			m_borders = null;
		}
		
		/// <summary>
		/// True when there is at most one border, including none.
		/// </summary>
		public virtual bool IsLinkedSurface()
		{
			if (m_borders == null || m_borders.m_next == null)
			{
				return true;
			}
			return false;
		}
		
		public virtual void bCADCreateBorders()
		{
			for (SurfaceBorder border = m_borders; border != null; border = border.m_next)
			{
				border.bCADCreateBorder();
			}
		}
		
		/// <summary>
		/// Sizes the bar to advance about 100 times: fewer than 100 steps advance once per step,
		/// otherwise once per steps/100, e.g. 2500 faces give 25. Without a bar it returns steps,
		/// and StepProgressBar does nothing.
		/// </summary>
		private int RewindProgressBar(string label, int steps)
		{
			if (m_progressBar == null)
			{
				return steps;
			}
			int iStep = steps < 100 ? 1 : steps / 100;
			// The bar and the label belong to the dialog's thread; the work runs on another.
			m_progressBar.BeginInvoke(new MethodInvoker(delegate
			{
				if (m_progressLabel != null)
				{
					m_progressLabel.Text = label;
				}
				m_progressBar.Minimum = 1;
				m_progressBar.Maximum = steps;
				m_progressBar.Value = 1;
				m_progressBar.Step = iStep;
			}));
			
			return iStep;
		}
		
		private void StepProgressBar()
		{
			if (m_progressBar != null)
			{
				m_progressBar.BeginInvoke(new MethodInvoker(delegate { m_progressBar.Increment(m_progressBar.Step); }));
			}
		}

		/// <summary>
		/// Tries border pairs repeatedly. When LinkWithBorder returns a merged border, the four
		/// vertices it fills become two bridging triangles, both old borders are dropped, and the
		/// search restarts from the new head. It ends when one border remains or no pair links.
		/// </summary>
		public virtual void ConnectSurfaces()
		{
			if (m_borders == null)
			{
				return;
			}
			
			int i = 0;
			for (SurfaceBorder border = m_borders; border != null; border = border.m_next)
			{
				i++;
			}

			int iStep = RewindProgressBar(UnifyRes.IDS_LINKING_SURFACES, i);
			i = 0;
			
			MeshVert[] v = new MeshVert[4];
			
			SurfaceBorder b1 = m_borders;
			SurfaceBorder b2 = b1.m_next;
			
		
			while (m_borders.m_next != null)
			{
				SurfaceBorder newBorder = b1.LinkWithBorder(b2, v);
				
				if (newBorder != null)
				{
					// v0,v1,v2 and v1,v3,v2 cover the quad between the two borders; -1 marks them
					// as faces outside the host data.
					AddFace(v[0], v[1], v[2], -1, -1);
					AddFace(v[1], v[3], v[2], -1, -1);

					RemoveBorder(b1);
					RemoveBorder(b2);
					
					newBorder.m_next = m_borders;
					m_borders = newBorder;
					b1 = m_borders;
					b2 = m_borders.m_next;

					if (++i >= iStep)
					{
						i = 0;
						StepProgressBar();
					}
				}
				else
				{
					// No link: try the next b2, and after the last one move b1 on.
					b2 = b2.m_next;
					if (b2 == null)
					{
						b1 = b1.m_next;
						b2 = b1.m_next;
						if (b2 == null)
						{
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Unlinks b from the list whether it is the head or further along; a border not in the
		/// list leaves the list unchanged.
		/// </summary>
		private void RemoveBorder(SurfaceBorder b)
		{
			if (m_borders == null || b == null)
			{
				return;
			}
			if (b == m_borders)
			{
				m_borders = b.m_next;
			}
			for (SurfaceBorder auxB = m_borders; auxB != null; auxB = auxB.m_next)
			{
				if (auxB.m_next == b)
				{
					auxB.m_next = b.m_next;
					return;
				}
			}
		}
	}
}

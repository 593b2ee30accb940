/*
 * Turns picked curves into a host triangle surface, and provides the interactive tool that scales
 * chosen vertices of objects. bCADSurface keeps the ids of host objects it made so that Clear can
 * delete them. KinematicSurface is built empty, from generation settings, or from an existing host
 * surface whose stored SurfaceData it reads back. Curves go through CreateFromObjects into
 * polylines, and net must be filled before CreateCADObjects turns that grid into a mesh, creates
 * the host surface and tags it. The editors chain object selection, vertex selection, a base point
 * and a scale input, then apply one transform.
 */
using System;
using System.Windows.Forms;

using drarebex;
using drarebex.ui;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces;

namespace CyteRel.Plugins.Standard.Surfaces
{
	using CyteRel.Plugins.Standard.Surfaces.Geometry;

	public abstract class bCADSurface
	{
		/// <summary>
		/// Passed with every object-data and object-vertex call, so a surface's stored data is
		/// written and read back under the same key.
		/// </summary>
		protected static readonly Guid idGuid = new Guid("335056E1-83EC-11d3-9D97-00403330A233");
		
		// bCAD object id of this surface
		protected int[] _bCADObjects;

		protected bCADSurface()
		{}

		protected bCADSurface(int surfaceId)
		{
			_bCADObjects = new int[] {surfaceId};
		}
	
		/// <summary>
		/// Deletes every host object recorded in _bCADObjects; with no recorded ids it does
		/// nothing.
		/// </summary>
		public void Clear()
		{
			if (_bCADObjects != null)
			{
				for (int i = 0; i < _bCADObjects.Length; ++i)
				{
					bCAD.deleteObject(_bCADObjects[i]);
				}
			}
		}
	}
}

namespace CyteRel.Plugins.Standard.Surfaces
{
	using CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces;
	using CyteRel.Plugins.Standard.Surfaces.Geometry;
	
	/// <summary>
	/// Builds a surface over a grid of sld_dim rows with obj_dim points each; the mult factors pick
	/// which grid lines are marked as visible edges.
	/// </summary>
	public class KinematicSurface : bCADSurface
	{
		// List of drawing types

		internal protected int surface_type;			
		public const int draw_surface=1;
		public const int draw_par_lines=2;
		public const int draw_per_lines=3;
	
		private int d_type;	// the type of resulting object - surface or skelet
		internal double tolerance;
		internal int steplen;	
	
		/// <summary>
		/// Grid size along objects and sliders; CreateMesh and GetTVertices size their arrays from
		/// these.
		/// </summary>
		protected int obj_dim;
		/// <summary>
		/// In CreateMesh every obj_mult_factor-th row is marked as a visible line; a zero there is
		/// treated as 1 and also marks the diagonals.
		/// </summary>
		protected int obj_mult_factor;
		protected int sld_dim;
		protected int sld_mult_factor;

		protected int obj_count;	// The number of objects in "objects" array
		private int sld_count;		// The number of objects in "sliders" array
		/// <summary>
		/// Minimum counts of objects and sliders, set to 1 only by the parameterless constructor;
		/// the other constructors leave them at 0.
		/// </summary>
		private readonly int o_lim;
		private readonly int s_lim;
	
		public int[] objects;
		public int[] sliders;
		/// <summary>
		/// Rows of the computed grid that GetTVertices reads; it must hold at least sld_dim rows
		/// before CreateCADObjects is called.
		/// </summary>
		internal PolyLine[] net;
		/// <summary>
		/// Source curves drawn by CreateSurfaceSkelet: index 0 holds objects, index 1 sliders.
		/// </summary>
		internal PolyLine[][] netdata;
		internal PolyLine[] o_lines;// The objects" array in the form of polylines
		internal PolyLine[] s_lines;// The sliders" array in the form of polylines

		private double[] _vertices;
		private int[] _indexes;
		private int[] _attributes;

		protected SurfaceData _surfaceData;

		public KinematicSurface()
		{
			this.d_type = draw_surface;
			this.o_lim = this.s_lim = 1;
			surface_type=0;
			
			obj_mult_factor=1;
			sld_mult_factor=1;
		}

		public KinematicSurface(int objectId) : base(objectId)
		{
			// Reads back the data and vertices stored under idGuid; any nonzero error aborts
			// construction with FromObjectFault.
			_surfaceData = new SurfaceData(CyteRel.bCAD4.bCAD.getObjectData(objectId, idGuid), bCAD.getObjectVertices(objectId, idGuid));
			if (_surfaceData.error != 0)
			{
				throw new CalculationException(Errs.FromObjectFault);
			}

			// Clone copies only the outer array, so the inner PolyLine arrays stay shared with
			// _surfaceData.
			this.netdata = (PolyLine[][])_surfaceData.skelet.Clone();
			this.obj_dim = _surfaceData.obj_dim;
			this.sld_dim = _surfaceData.sld_dim;
			this.tolerance = _surfaceData.tolerance;
			this.steplen = _surfaceData.steplen;
			this.obj_mult_factor = _surfaceData.omf;
			this.sld_mult_factor = _surfaceData.smf;
			this.surface_type = _surfaceData.surface_type;
			this.d_type = draw_surface;
		}
		

		/// <summary>
		/// Takes the settings of a new surface; the dimension and visibility of each direction come
		/// from its own GenerationInfo.
		/// </summary>
		public KinematicSurface(IGenerationInfo info)
		{
			GenerationInfo gInfoObj = info.GetGenerationInfo(GenerationInfo.objects);
			GenerationInfo gInfoSld = info.GetGenerationInfo(GenerationInfo.sliders);
			this.d_type = info.Generate;
			this.tolerance = info.IntersectionTolerance;
			this.obj_dim = gInfoObj._dimention;
			this.sld_dim = gInfoSld._dimention;
			this.obj_mult_factor = gInfoObj._visibility;
			this.sld_mult_factor = gInfoSld._visibility;
			this.surface_type = 0;
		}
		
		internal int ObjectDimention
		{
			get {return obj_dim;}
		}
		
		internal int SliderDimention
		{
			get {return sld_dim;}
		}
		
		internal int ObjectVisibility
		{
			get {return obj_mult_factor;}
		}
		
		internal int SliderVisibility
		{
			get {return sld_mult_factor;}
		}
		
		
		/// <summary>
		/// Copies the chosen host ids, counts them together with the artificial entries, and fails
		/// with InvalidObjects if either count is below its limit. Real curves become polylines
		/// approximated to half the tolerance, while the slots past them in o_lines and s_lines
		/// stay null for the caller. Example: 3 objects and 1 artificial object give obj_count 4,
		/// with o_lines[3] left null.
		/// </summary>
		protected void CreateFromObjects(int[] objs, int[] slds, int artifical_obj, int artifical_sld)
		{	
			this.objects = new int[objs.Length];
			objs.CopyTo(this.objects,0);
			this.sliders = new int [slds.Length];
			slds.CopyTo(this.sliders,0);
		
			this.obj_count=this.objects.Length + artifical_obj;
			this.sld_count=this.sliders.Length + artifical_sld;
			if (obj_count<o_lim || sld_count<s_lim) 
				throw new CalculationException(Errs.InvalidObjects);

			this.o_lines=new PolyLine[obj_count];
			this.s_lines=new PolyLine[sld_count];

			netdata = new PolyLine[2][];
			for (int i=0; i<2; i++)
				netdata[i] = new PolyLine[1];
			netdata[0] = new PolyLine[this.objects.Length];
			netdata[1] = new PolyLine[this.sliders.Length];

			// Prepare, transf. data for net calculation
			for (int i=0; i<this.objects.Length; i++) {
				netdata[0][i] = new PolyLine();
				netdata[0][i].Create(bCAD.getObjectShape(this.objects[i]));
			}
			
			for (int i=0; i<this.sliders.Length; i++) {
				netdata[1][i] = new PolyLine();
				netdata[1][i].Create(bCAD.getObjectShape(this.sliders[i]));
			}

			for (int i=0; i<obj_count-artifical_obj; i++)
				// create polylines
				this.o_lines[i]=CreatePolyline(objects[i],this.tolerance/2,true);
			for (int i=0; i<sld_count-artifical_sld; i++)
				// create polylines
				this.s_lines[i]=CreatePolyline(this.sliders[i],this.tolerance/2,true);
		}

		internal SurfaceData SurfaceData
		{
			get {return _surfaceData;}
		}
		
		public virtual void PrepareNet(){}

		public virtual void CreateSurface(){}

		/// <summary>
		/// Resets the host transform to identity before creating geometry, so coordinates go in as
		/// computed. Only draw_surface is handled; any other d_type throws.
		/// </summary>
		public void CreateCADObjects()
		{
			CyteRel.bCAD4.bCAD.setTformIdentity();

			switch (d_type)
			{
				case draw_surface :
				{
					CreateMesh();
					_bCADObjects = new int[] { bCAD.createSurface(_vertices, _indexes, _attributes) };
					AssignSurfaceData();
					break;
				}
				default :
					throw new NotImplementedException("Not implemented");
			}
		}

		// Следующая функция отвечает за отображение каркаса NURBS-поверхности
		public void CreateSurfaceSkelet()
		{
			// Draws each source curve in netdata as a host polyline, objects first and then
			// sliders; net is not needed here.
			bCAD.setTformIdentity();
			
			for (int i = 0; i < this.netdata[0].Length; i++)
			{
				bCAD.createPLine(this.netdata[0][i].GetVertices());
			}
			
			for (int i = 0; i < this.netdata[1].Length; i++)
			{
				bCAD.createPLine(this.netdata[1][i].GetVertices());
			}
		}

		// Следующая функция отвечает за отображения NURBS поверхности с трансформацией
		protected virtual double[] GetTVertices()
		{
			// Lays the net rows end to end, with row i starting at i times the row's coordinate
			// count. With 3 coordinates per point the array holds sld_dim rows of obj_dim points,
			// as CreateMesh indexes them.
			int numPoints = 3 * sld_dim * obj_dim;
			double[] v = new double[numPoints];
			
			for (int i = 0; i < sld_dim; ++i)
			{
				double[] v1 = net[i].GetVertices();
				for (int j = 0; j < v1.Length; ++j)
				{
					v[i * v1.Length + j] = v1[j];
				}
			}
			
			return v;
		}

		/// <summary>
		/// Splits each grid cell into two triangles and gives every triangle slot an attribute for
		/// the edge that starts at that slot: 1 for edges on marked grid lines, flag for the
		/// diagonal.
		/// </summary>
		private void CreateMesh()
		{
			// Example: obj_dim 3 and sld_dim 2 give 2 cells and 12 indices.
			int numIndices = 6 * (obj_dim - 1) * (sld_dim - 1);
			int[] borderFlags = new int[sld_dim];
			int[] borderLines = new int[obj_dim];
			int flag = 0;
			// A zero factor becomes 1 in the field itself and sets flag, so every diagonal is
			// marked as well; ObjectVisibility and SliderVisibility report 1 afterwards.
			if (obj_mult_factor == 0)
			{
				flag = 1;
				obj_mult_factor++;
			}
			if (sld_mult_factor == 0)
			{
				flag = 1;
				sld_mult_factor++;
			}
			// Marks every obj_mult_factor-th row, e.g. sld_dim 5 and factor 2 mark rows 0, 2 and
			// 4; the last row and the last column are always marked below.
			for (int k = 0; k < sld_dim; k += obj_mult_factor)
			{
				borderFlags[k] = 1;
			}

			for (int k = 0; k < obj_dim; k += sld_mult_factor)
			{
				borderLines[k] = 1;
			}
			
			borderFlags[borderFlags.Length - 1] = 1;
			borderLines[borderLines.Length - 1] = 1;

			_indexes = new int[numIndices];
			_attributes = new int[numIndices];
			_vertices = GetTVertices();

			int incr = obj_dim;
			int i;
			int ui;
			int startAddr = 0;
			int ia = 0;

			// Row ui starts at startAddr = ui * obj_dim; for ui 0, i 0 and obj_dim 3 the cell
			// gives triangles 0,3,4 and 0,4,1.
			for (ui = 0; ui < sld_dim - 1; ++ui)
			{
				for (i = 0; i < obj_dim - 1; ++i)
				{
					// First "side" of the cell
					_indexes[ia    ] = startAddr + i;
					_indexes[ia + 1] = startAddr + incr + i;
					_indexes[ia + 2] = startAddr + incr + i + 1;

					// Second "side" of the cell
					_indexes[ia + 3] = startAddr + i;
					_indexes[ia + 4] = startAddr + incr + i + 1;
					_indexes[ia + 5] = startAddr + i + 1;

					
					// Slot 0 starts the edge along column i, slot 1 the edge along row ui+1, and
					// slot 2 the diagonal; the second triangle pairs the diagonal, column i+1 and
					// row ui in the same way.
					_attributes[ia    ] = borderLines[i];
					_attributes[ia + 1] = borderFlags[ui + 1];
					_attributes[ia + 2] = flag;

					_attributes[ia + 3] = flag;
					_attributes[ia + 4] = borderLines[i + 1];
					_attributes[ia + 5] = borderFlags[ui];

					ia += 6;
				}

				startAddr += obj_dim;
			}
		}

		/// <summary>
		/// Requires exactly one created host object.
		/// </summary>
		private void AssignSurfaceData()
		{
			if (_bCADObjects == null || _bCADObjects.Length != 1)
			{
				throw new CalculationException(Errs.IncorrectSurfaceDataAssigning);
			}
			SetObjectData(_bCADObjects[0]);
		}

		public void SetObjectData(int object_setcopy_to)
		{
			if (d_type != draw_surface)
			{
				throw new CalculationException(Errs.IncorrectSurfaceDataAssigning);
			}
		}

		public void SetObjectData(SurfaceData data)
		{
			if (d_type != draw_surface)
			{
				throw new CalculationException(Errs.IncorrectSurfaceDataAssigning);
			}

			if (_bCADObjects == null || _bCADObjects.Length != 1)
			{
				throw new CalculationException(Errs.IncorrectSurfaceDataAssigning);
			}
			
			// Stores a copy of the given data, then writes its byte form and vertex data to the
			// single host object under idGuid, where the constructor taking an object id reads
			// them back.
			_surfaceData = new SurfaceData(data);
			
			int objId = _bCADObjects[0];
			bCAD.setObjectData(objId, idGuid, _surfaceData.GetByteRep());
			bCAD.setObjectVertices(objId, idGuid, _surfaceData.v_data);
		}

		/// <summary>
		/// Fetches the host curve's shape, approximates it with SplineMath.MakeSpline at the given
		/// approximation, and wraps the result in a new PolyLine.
		/// </summary>
		internal static PolyLine CreatePolyline(int bCADobj, double approximation, bool appDefinesLangth)
		{
			double[] data=bCAD.getObjectShape(bCADobj);
			data=SplineMath.MakeSpline(data,approximation,appDefinesLangth);
			PolyLine line=new PolyLine();
			line.Create(data);
			return line;
		}
	}
}
namespace CyteRel.Plugins.Standard.Surfaces
{
	using CyteRel.Plugins.Standard.Surfaces.Editors;

	/// <summary>
	/// Base for the vertex tools: forwards mouse movement to the active transform and stops the
	/// host tool on exit, with result 0 for OK and 1 for cancel.
	/// </summary>
	class VEditor: Editor {
		
		internal TFVert _tf;
		
		private bCADEditor _apiEditor;
		
		public VEditor(bCADEditor apiEditor):base(apiEditor) {
			 _apiEditor = apiEditor;
		}
		
		public override void onMouseMove(int nFlags, double[] world)
		{
			if (_tf != null)
			{
				// Keeps the preview transform following the cursor once a tool has set _tf.
				_tf.update(world);
			}
		}
		
		public override void drawCursor(int x, int y)
		{
			drawMarker(x, y);
		}
		
		public virtual void onExit(int res)
		{
			// The editor exits first, and then the host tool is stopped.
			base.exit(res);
			_apiEditor.StopTool();
		}
		
		public virtual void onOk()
		{
			onExit(0);
		}
		
		public virtual void onCancel()
		{
			onExit(1);
		}
		
		public override void onChar(char nChar)
		{
			if (nChar == keyEscape)
			{
				onCancel();
			}
			else
			{
				base.onChar(nChar);
			}
		}
	}
}


namespace CyteRel.Plugins.Standard.Surfaces
{
	/// <summary>
	/// Runs object selection, then vertex selection on those objects; after both succeed, _objects
	/// and _cverts hold the result for subclasses.
	/// </summary>
	class VertEditor : VEditor {
		
		internal int[]	_objects;
		internal double[]	_cverts;

		private bCADEditor _api;
		
		public VertEditor(bCADEditor api): base(api) {
			_api = api;
		}
		
		public override void onInit()
		{
			// Starts the object picker; its result comes back through onRestore.
			SelObjs selobjs = new SelObjs(_api);
			selobjs.runEditor(_api);
		}
		
		public override void onRestore(Editor prev, int res)
		{
			// A nonzero result or a null object list cancels the whole tool.
			if (prev is SelObjs)
			{
				// select objects
				if (res != 0)
				{
					onCancel();
					return;
				}
				
				SelObjs selobs = (SelObjs)prev;
				
				if (selobs._objects == null)
				{
					onCancel();
					return;
				}
				
				_objects = selobs._objects;
				
				// Vertex selection is limited to the objects just picked.
				SelVerts selverts = new SelVerts(_api, _objects);
				selverts.runEditor(_api);
				
				return;
			}
			if (prev is SelVerts)
			{
				// select vertices
				if (res != 0)
				{
					onCancel();
					return;
				}
				
				_cverts = ((SelVerts)prev).cverts;
				return;
			}
		}
		
		public override void onRButtonDw(int nFlags,  double[] world)
		{
			onCancel();
		}
		
		public override void onChar(char nChar)
		{
			if (nChar == keyEscape)
			{
				onCancel();
			}
			else
			{
				base.onChar(nChar);
			}
		}
	}
}

namespace CyteRel.Plugins.Standard.Surfaces
{
	using CyteRel.Plugins.Standard.Surfaces.Editors;

	/// <summary>
	/// Scales the picked vertices about a base point. Mode 0 waits for the base point, and mode 1
	/// waits for the scale, given by a second click or by typed numbers.
	/// </summary>
	class VScaleEditor : VertEditor {
		
		internal int		mode;
		internal double[]	basePoint = new double[3];

		public VScaleEditor(bCADEditor api):base(api) {
		}
		
		public override void onRestore(Editor prev,int res)
		{
			base.onRestore(prev, res);
			// Once vertices are chosen, the base point may also be typed.
			if ( (res == 0) && (prev is SelVerts) )
			{
				setStatusString(Messages.IDS_BASE_POINT);
				setOnKeyboardAction(onKeybVertex);
			}
		}
		
		public override void onLButtonDw(int nFlags, double[] world)
		{
			// Object snap adjusts world before the point is stored.
			applyObjectSnap(nFlags, world);
			base.onLButtonDw(nFlags, world);
			
			switch (mode)
			{
				case 0:
					{	// Base point
						basePoint[0] = world[0];
						basePoint[1] = world[1];
						basePoint[2] = world[2];
						// Creates the scaling transform from the picked vertices and the base
						// point, and hands it and the objects to the editor for preview.
						_tf = new TFVScale(_cverts, world);
						setEditTransf(_tf);
						
						setEditObjects(_objects);
						setOnKeyboardAction(onKeybValue);
						
						mode = 1;
						setStatusString(Messages.IDS_SCALE);
						break;
					}
				case 1:
					{
						_tf.update(world);
						
						// A zero return from transform counts as success and ends with OK;
						// anything else cancels.
						if (bCAD.transform(_objects, false, _tf) == 0)
						{
							onOk();
							break;
						}
						
						onCancel();
						break;
					}
			}
		}
		
		/// <summary>
		/// One number scales uniformly, two scale x and y and keep z, and three set each axis; e.g.
		/// 2 gives 2,2,2 and 2 3 gives 2,3,1. With any other count the transform keeps its last
		/// state and is still applied.
		/// </summary>
		public override void onKeyboard(double[] world, int nNumbers)
		{
			switch (nNumbers)
			{
				case 1:
					{
						((TFVScale)_tf).update(world[0], world[0], world[0]);
						break;
					}
				case 2:
					{
						((TFVScale)_tf).update(world[0], world[1], 1);
						break;
					}
				case 3:
					{
						((TFVScale)_tf).update(world[0], world[1], world[2]);
						break;
					}
			}
			
			if (bCAD.transform(_objects, false, _tf) == 0)
			{
				onOk();
				return;
			}
			
			onCancel();
		}
		
		public override void drawCursor(int x, int y)
		{
			base.drawCursor(x, y);
			// The crosshair spans 4000 units each way from the cursor; the phantom is drawn only
			// while the scale is pending.
			drawLine(x - 4000, y, x + 4000, y);
			drawLine(x, y - 4000, x, y + 4000);
			
			if (mode == 1)
			{
				drawFantom(x, y);
			}
		}
	}
}

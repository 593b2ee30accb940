/*
 * Models a furniture profile: a section contour swept along a path contour into a grouped mesh in
 * the bCAD4 drawing, with the profile's settings stored as tagged binary data on the group object.
 * The section comes either from a directly set contour or from a ProfileAssortment, and the
 * setters keep these sources apart by clearing the fields of the other. updateProfile and
 * createProfile build or refresh the group, then write axis vertices, per-item index tags and the
 * serialized settings. fromBCAD and createObjectsFromArray read those back through readData and
 * createPathFromVert. Texture sizes, mass, volume and area are derived from the active material
 * source, the section area and the path length with its slanted ends.
 */
namespace fo
{
	using System;
	using drarebex.geom;
	using drarebex.geom.g3D;
	using drarebex.sys;
	using drarebex.util;
	using bCAD4 = CyteRel.bCAD4;
	using CyteRel.UILibrary;

	using fo.material;

	using IDataStream = drarebex.util.IDataStream;
	using MemoryStream = SupportClass.MemoryStream;
	using System.Collections.Generic;



	public class Profile : FurnitureObject
	{
		/// <summary>
		/// Written first by writeData; readData parses the rest only when the first int equals this
		/// value, otherwise it rewinds the stream and leaves the fields as they were.
		/// </summary>
		private static int VERSION = (0x23042002);

		
		protected internal PathMode m_mode;
		
		protected internal ProfileAssortment m_pa = null;
		
		protected internal Material m_matCover = null;
		
		protected internal Material m_material = null;
		
		/// <summary>
		/// Twelve doubles: an origin followed by three points, each the end of one axis, so axis k
		/// is points[k] minus origin; initAxes sets the identity frame.
		/// </summary>
		protected internal double[] m_axes;
		
		/// <summary>
		/// Tree path of the section object, set only together with a direct section contour and
		/// cleared whenever an assortment or cover takes over.
		/// </summary>
		protected internal System.String[] m_secObjTreePath;
		private ContBase.Contour m_section = null;
		virtual public ContBase.Contour Section
		{
			get
			{
				return m_section;
			}
			
		}
		
		protected internal System.String[] m_pathObjTreePath;
		
		protected internal ContBase.Contour m_path = null;
		
		/// <summary>
		/// Slant angle of the start face in radians, normalised by normAngle into 0..π; π/2 means a
		/// square end, for which getPathLen adds no length.
		/// </summary>
		protected internal double m_sAng;
		
		protected internal double m_eAng;

		/// <summary>
		/// True only while updateProfile runs, so that createProfile rebuilds the group under the
		/// existing ObjID instead of allocating a new id.
		/// </summary>
		private bool m_updateMode = false;
		
		/// <summary>
		/// Texture sizes saved by the last setProfileData; -0.98 means no texture, and any value
		/// below -0.5 makes TextureInObject false.
		/// </summary>
		private double m_textureSizeX;
		private double m_textureSizeY;

		/// <summary>
		/// When false, the in-place refresh branch of updateProfile skips rescaling and reapplying
		/// the texture once, and then sets it back to true.
		/// </summary>
		private bool _updateTexture = true;
		public bool UpdateTexture
		{
			get
			{
				return _updateTexture;
			}
			set 
			{
				_updateTexture = value;
			}
		}



/// <summary>
/// Starts with both texture sizes at the no-texture value and both ends square (π/2).
/// </summary>
public	Profile(bCAD4.bCADEditor ctxt):base(ctxt)
		{
			m_textureSizeX = -0.98;
			m_textureSizeY = -0.98;
			m_sAng = Math.PI / 2;
			m_eAng = Math.PI / 2;
		}
		//*************************************************
		public	Profile(FurnitureObject obj):base(obj)
		{
			if(obj is Profile)
				copyFrom((Profile) obj);
		}
		
		/// <summary>
		/// Round-trips src through writeData and readData so every serialized field is copied. The
		/// material contents are then copied into the instances that readData created, so the two
		/// profiles share no material object.
		/// </summary>
		public void  copyFrom(Profile src)
		{
			byte[] data = src.writeData();
			readData(new MemoryStream(data));

			if(m_matCover != null)
				m_matCover.copyFrom(src.m_matCover);

			if(m_pa != null)
				m_pa.copyFrom(src.m_pa);

			if(m_material != null)
				m_material.copyFrom(src.m_material);

			Comment = src.Comment;
		}
		private void  initAxes()
		{
			m_axes = new double[]{0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1};
		}
		
		/// <summary>
		/// Returns null for a null or empty array, and also when any element is null or empty, so a
		/// partial tree path is never kept; {"a", ""} gives null.
		/// </summary>
		private System.String[] copyStringArray(System.String[] src)
		{
			if(src == null || src.Length == 0)
				return null;
			System.String[] dst = new System.String[src.Length];
			for(int i = 0; i < dst.Length; i++)
			{
				if(src[i] == null || src[i].Length == 0)
				{
					dst = null;
					break;
				}
				dst[i] = System.String.Copy(src[i]);
			}
			return dst;
		}
		
		virtual public PathMode Mode
		{
			get
			{
				return this.m_mode; 
			}
			set
			{
				this.m_mode = value; 
			}
		}

		/// <summary>
		/// Makes the given contour the section source and drops the assortment and the cover
		/// material; the plain material is kept.
		/// </summary>
		virtual public void  setSection(System.String[] secObjTreePath, ContBase.Contour section)
		{
			m_secObjTreePath = copyStringArray(secObjTreePath);
			m_section = section;
			m_pa = null;
			m_matCover = null;
		}
		
		/// <summary>
		/// A directly set section takes priority over the assortment's section; the result is null
		/// when neither is set.
		/// </summary>
		virtual public ContBase.Contour getSection()
		{
			if(m_section != null)
				return m_section;
			if(m_pa != null)
				return m_pa.SectionContour;
			return null;
		}
		
		virtual public System.String[] getSectionTreePos()
		{
			if(m_section != null)
				return m_secObjTreePath;
			if(m_pa != null)
				return m_pa.getSecObjTreePath();
			return null;
		}
		
		/// <summary>
		/// path must be non-null with a MainContour, because its type is marked as PATH here.
		/// </summary>
		virtual public void  setPath(System.String[] pathObjTreePath, ContBase.Contour path)
		{
			m_pathObjTreePath = copyStringArray(pathObjTreePath);
			m_path = path;
			m_path.MainContour.ObjType = ContBase.ContourType.PATH;
		}
		
		virtual public ContBase.Contour getPath()
		{
			return m_path;
		}
		
		virtual public System.String[] getPathTreePos()
		{
			return m_pathObjTreePath;
		}

        virtual public Material ProfileMaterial
        {
            // Choosing a plain material drops the assortment and the cover material.
            set
            {
                m_material = value;
                m_pa = null;
                m_matCover = null;
            }

            get
            {
                return m_material;
            }
        }
		
		//**************************************
		virtual public void  setProfileAssortment(ProfileAssortment pa)
		{
			m_pa = pa;
			m_secObjTreePath = null;
			m_section = null;
			m_material = null;
		}
		
		virtual public ProfileAssortment profileAssortment
		{
			get
			{
				return m_pa;
			}
		}
		/// <summary>
		/// Unlike the CoverMaterial setter, which only stores the value, this also clears the
		/// direct section and the plain material, but keeps the assortment.
		/// </summary>
		virtual public void  setCoverMaterial(Material m)
		{
			m_matCover = m;
			m_secObjTreePath = null;
			m_section = null;
			m_material = null;
		}
		
		virtual public Material CoverMaterial
		{
			set
			{
				this.m_matCover = value;
			}
			
			get
			{
				return m_matCover;
			}
			
		}
		virtual public double StartSlantAngle
		{
			set
			{
				m_sAng = normAngle(value);
			}
			
			get
			{
				return m_sAng;
			}
			
		}
		virtual public double EndSlantAngle
		{
			set
			{
				m_eAng = normAngle(value);
			}
			
			get
			{
				return m_eAng;
			}
			
		}
		/// <summary>
		/// True when both stored sizes are real sizes rather than the -0.98 no-texture value, i.e.
		/// the last saved state had a texture.
		/// </summary>
		private bool TextureInObject
		{
			get
			{
				return m_textureSizeX >= -.5 && m_textureSizeY >= -.5;
			}
			
		}
		/// <summary>
		/// Looks only at the highest-priority source that is set: the cover if present, else the
		/// plain material, else the assortment. A cover without a texture gives false even if the
		/// assortment has one.
		/// </summary>
		private bool HaveTexture()
		{
			bool haveTexture = false;
			if(m_matCover != null)
			{
				haveTexture |= m_matCover.HaveMaterialProp && m_matCover.m_matProp.face.HaveTexture;
			}
			else if(m_material != null)
			{
				haveTexture |= m_material.HaveMaterialProp && m_material.m_matProp.face.HaveTexture;
			}
			else
			{
				haveTexture |= m_pa != null && m_pa.HaveBankData && m_pa.Assortment.visualProp.HaveTexture;
			}
			return haveTexture;
		}
		/// <summary>
		/// With a cover, merges the cover face with a core taken from the assortment (preferred) or
		/// from the plain material through FurUtil.getCoverVisualProp. With no usable source it
		/// returns a default VisualProp rather than null.
		/// </summary>
		private fo.material.VisualProp getVisualProp()
		{
			if(m_matCover != null && m_matCover.HaveMaterialProp)
			{
				fo.material.VisualProp core = m_pa != null && m_pa.HaveBankData ? m_pa.Assortment.visualProp
					: m_material != null && m_material.HaveMaterialProp ? m_material.m_matProp.face : null;
				return FurUtil.getCoverVisualProp(core, m_matCover.m_matProp.face);
			}
			else if(m_material != null && m_material.HaveMaterialProp)
			{
				return m_material.m_matProp.face;
			}
			else if(m_pa != null && m_pa.HaveBankData)
			{
				return m_pa.Assortment.visualProp;
			}
			return new fo.material.VisualProp();
		}
		
		/// <summary>
		/// Returns {size_x, size_y} of the active visual properties, or {-0.98, -0.98} when
		/// HaveTexture is false.
		/// </summary>
		private double[] getTextureSize()
		{
			double[] size = new double[2];
			if(HaveTexture())
			{
                fo.material.VisualProp vp = getVisualProp();
                size[0] = vp.size_x;
                size[1] = vp.size_y;
			}
			else
			{
				size[0] = size[1] = -0.98;
			}
			return size;
		}
		
		/// <summary>
		/// Returns the first extension of the mesh that carries texture vertices, or null if none
		/// does.
		/// </summary>
		private bCAD4.EXT3D findTextureCoordEXT3D(bCAD4.MESH3 mesh)
		{
			for(int i = 0; i < mesh.Exts.Length; i++)
			{
				if(mesh.Exts[i].textureVerts != null)
					return mesh.Exts[i];
			}
			return null;
		}
		
		/// <summary>
		/// An old size inside -0.5..0 scales from the contour size, contourSize / new; otherwise
		/// the scale is old / new. For example old 200 and new 400 give 0.5, while old -0.2,
		/// contour 600 and new 300 give 2.
		/// </summary>
		private double getScaleValue(double oldTextureSize, double newTextureSize, double contourSize)
		{
            double size = 0;
			if(oldTextureSize >= -0.5 && oldTextureSize <= 0)
			{
				size = contourSize / newTextureSize;
			}
			else
			{
				size = oldTextureSize / newTextureSize;
			}
			return size;
		}
		
		/// <summary>
		/// X uses the perimeter of the section's main contour (the direct contour, else the
		/// assortment's, else -0.98), and Y uses the path perimeter, so m_path must be set.
		/// </summary>
		private double[] getTextureScale(double[] newTextureSize)
		{
            double sectionPerimeter = -.98;
			if(m_section != null)
				sectionPerimeter = m_section.MainContour.getPerimeter();
			else if(m_pa != null)
				sectionPerimeter = m_pa.SectionContour.MainContour.getPerimeter();

            double pathLen = m_path.getPerimeter();

			double[] size = new double[2];
            size[0] = getScaleValue(m_textureSizeX, newTextureSize[0], sectionPerimeter);
			size[1] = getScaleValue(m_textureSizeY, newTextureSize[1], pathLen);
			return size;
		}
		
		/// <summary>
		/// textureVerts holds interleaved (u, v) pairs, so u is scaled by the section factor and v
		/// by the path factor.
		/// </summary>
		private void  updateTextureSize(bCAD4.EXT3D ext)
		{
			double[] scale = getTextureScale(getTextureSize());
			for(int i = 0; i < ext.textureVerts.Length; i += 2)
			{
				ext.textureVerts[i] = (float) (ext.textureVerts[i] * scale[0]);
				ext.textureVerts[i + 1] = (float) (ext.textureVerts[i + 1] * scale[1]);
			}
		}
		
		/// <summary>
		/// Attaches the mesh with its texture data, drops the coordinates when there is no texture
		/// now, otherwise rescales them, and writes the mesh back with apply. A mesh with no
		/// texture extension is left untouched.
		/// </summary>
		public  void  updateTexture(int object_Renamed)
		{
			bCAD4.MESH3 mesh = bCAD4.MESH3.attach((bCAD4.bCAD) _ctxt, object_Renamed, bCAD4.MESH3.attach_verts | bCAD4.MESH3.attach_edges | bCAD4.MESH3.attach_faces | bCAD4.MESH3.attach_texture);
			bCAD4.EXT3D ext3d = findTextureCoordEXT3D(mesh);
			if(ext3d == null)
				return ;
			if(!HaveTexture())
				ext3d.textureVerts = null;
			else
				updateTextureSize(ext3d);
			mesh.apply((bCAD4.bCAD) _ctxt);
		}

        /// <summary>
        /// Reads the parent and the stored axes, and inverts the axis transform for contour
        /// placement. It rebuilds when asked, when the group has no mesh, or when a texture now
        /// exists but none was stored. Otherwise it refreshes data and texture on the existing
        /// mesh. Returns ObjID, or -1 when the profile is not bound to a drawing object.
        /// </summary>
        public virtual int updateProfile(bool createMesh)
		{
			if(ObjID == - 1)
				return ObjID;
			
			
			int parent = bCAD4.bCAD.objectParent(ObjID);
			m_axes = bCAD4.bCAD.getObjectVertices(ObjID, StdGuids.ProfilesAxisGuid);
			m_updateMode = true;
			bCAD4.Tform tf = new bCAD4.Tform();
			TformExt.CountTform(tf, m_axes);
			TformExt.TformInvers(tf);
			
			int oldMeshObj = getMeshObject();

			// setColor returns the previous colour, so each pair of setColor calls around
			// createProfile restores it, and savedColor is restored again at the end; a clr3D of
			// -1 is mapped to colour 0.
			int savedColor = bCAD4.bCAD.getColor();
			int drawingColor = FurnitureObject.clr3D;
			if(drawingColor == - 1)
				drawingColor = 0;
			if(createMesh)
			{
				drawingColor = bCAD4.bCAD.setColor(drawingColor);
				createProfile(tf);
				bCAD4.bCAD.setColor(drawingColor);
				if(m_matCover != null)
				{
					// Re-applies the current cover, which clears the direct section and plain
					// material fields of this object after the rebuild.
					setCoverMaterial(m_matCover);
				}
			}
			else if(oldMeshObj == - 1)
			{
				drawingColor = bCAD4.bCAD.setColor(drawingColor);
				createProfile(tf);
				bCAD4.bCAD.setColor(drawingColor);
			}
			else if(TextureInObject || !HaveTexture())
			{
				// The texture is rescaled while the stored sizes are still the old ones, as
				// updateProfileData overwrites them with the new sizes.
				if(UpdateTexture)
					updateTexture(oldMeshObj);
				updateProfileData();

				if(m_matCover != null)
				{
					
					setCoverMaterial(m_matCover);
				}
				if(UpdateTexture)
					setTexture(oldMeshObj);
				UpdateTexture = true;
			}
			else
			{
				drawingColor = bCAD4.bCAD.setColor(drawingColor);
				createProfile(tf);
				bCAD4.bCAD.setColor(drawingColor);
			}

			// createProfile may delete and regroup ObjID, so the parent link read at the start is
			// set again here.
			if(parent > 0)
				bCAD4.bCAD.linkToParent(parent, ObjID);
			
			m_updateMode = false;
			bCAD4.bCAD.setColor(savedColor);
			
			return ObjID;
		}
		
		/// <summary>
		/// Always forces a full rebuild of the mesh and group.
		/// </summary>
		public virtual int updateProfile()
		{
			return updateProfile(true);
		}
		
		/// <summary>
		/// Resets the axes to identity, then extrudes the section along the path with the current
		/// texture flag, texture sizes and slant angles; the first id returned is the mesh. The
		/// path items are drawn next. If none could be drawn, the mesh is deleted and ObjID becomes
		/// -1. Otherwise the mesh and items are grouped, and the name, comment, data, axes and
		/// texture are written. Either m_section or m_pa must be set.
		/// </summary>
		public virtual int createProfile(bCAD4.Tform tf)
		{
			initAxes();

			ContBase.ContourCreator cc = new ContBase.ContourCreator();
			bool haveTexture = HaveTexture();
			double[] textureSize = getTextureSize();
			ContBase.Contour section;
			if(m_section == null)
				section = m_pa.SectionContour;
			else
				section = m_section;

			int objId = -1;

			int[] extrude = cc.createExtrude((bCAD4.bCAD) _ctxt, -1, section, m_path, tf, haveTexture, textureSize[0], textureSize[1], false, m_sAng, m_eAng);
			if(extrude != null)
				objId = extrude[0];
			
			if(objId != - 1)
			{
				List<int> beUngrouped = setGeomVertices(tf);
				
				if(beUngrouped.Count == 0)
				{
					bCAD4.bCAD.deleteObject(objId);
					ObjID = -1;
				}
				else
				{
					// The group holds the drawn path items followed by the extruded mesh, which is
					// added only if not already present.
					if(!beUngrouped.Contains(objId))
						beUngrouped.Add(objId);
					// In update mode the old group is deleted and a new group is made under the
					// same id, so external references to ObjID stay valid.
					if(m_updateMode)
					{	
						bCAD4.bCAD.deleteObject(ObjID);
						bCAD4.bCAD.makeGroup(ObjID, beUngrouped);
					}
					else
					{
						ObjID = bCAD4.bCAD.makeGroup(beUngrouped);
					}
					bCAD4.bCAD.setObjectKind(ObjID, Name);
					bCAD4.bCAD.setObjectComment(ObjID, Comment);
					setProfileData();

					setAxis(tf);
					
					// The texture material goes on the mesh object, not on the group.
					setTexture(objId);
				}
			}
			return ObjID;
			
		}
		
		
		/// <summary>
		/// Uses the whole direct section when one is set, otherwise the assortment's section, which
		/// must then exist.
		/// </summary>
		public virtual double getSectionOuterLen()
		{
			if(m_section != null)
				return m_section.getPerimeter();
			return m_pa.SectionContour.getPerimeter();
		}
		
		/// <summary>
		/// Path perimeter plus an extra part for each slanted end, computed from the x extent of
		/// the section's first shape. For example, with π/4 at the start, π/2 at the end and a
		/// section from x = -10 to 30, a path of 1000 becomes 1030.
		/// </summary>
		public virtual double getPathLen()
		{
			double len = m_path.getPerimeter();

			if (Math.Abs(m_sAng - (Math.PI/2)) > Profile.tolerance ||
				Math.Abs(m_eAng - (Math.PI/2)) > Profile.tolerance)
			{
				double[] lowPoint = new double[3];
				double[] highPoint = new double[3];
				
				ContBase.Contour section = getSection();
				ContBase.ContUtil.getVertexBound(section.getAllShapes()[0],
					lowPoint,
					highPoint);

				len += getAddSlantEdgepart(lowPoint, highPoint, m_sAng) + 
					   getAddSlantEdgepart(lowPoint, highPoint, m_eAng);
			}
			return len;
		}
	
		/// <summary>
		/// Returns 0 when the section is missing or not complete; otherwise ItemSquareCounter
		/// computes the area from the outer shape and the hole shapes.
		/// </summary>
		public virtual double getSquare()
		{
			ContBase.Contour section = m_section != null ? m_section : m_pa.SectionContour;
			if(section == null || !section.Complete)
				return 0;

			double[] outerShape = section.getMainContourShape();
			double[][] holeShapes = section.getHoleContoursShape();
			ItemSquareCounter isc = new ItemSquareCounter(outerShape, holeShapes);
			return isc.CalcSquare();
		}

		/// <summary>
		/// Section area times the slant-extended path length; for example an area of 100 and a
		/// length of 2000 give 200000.
		/// </summary>
		public virtual double getVolume()
		{
			double square = getSquare();
			double len = getPathLen();
			return square * len;
		}
	
		/// <summary>
		/// A plain material takes priority over the assortment; 0 is returned when no source has a
		/// density.
		/// </summary>
		public double Density()
		{
			if (m_material != null)
			{
				if (m_material.m_matProp != null)
				{
					return m_material.m_matProp.density;
				}
				return 0;
			}
			else if (m_pa != null)
			{
				fo.material.Assortment assortment = this.m_pa.Assortment;
				if (assortment != null)
				{
					return assortment.Density;
				}
				return 0;
			}
			return 0;
		}
		
		/// <summary>
		/// Returns NaN when no density source exists. A plain material, or an assortment with
		/// DensityMeasure 36, uses volume × density × 1e-9. Any other assortment measure multiplies
		/// density by the path length instead, scaled by 0.001.
		/// </summary>
		public virtual double getMass()
		{
			if (m_material != null)
			{
				if (m_material.m_matProp != null)
				{
					return getVolume() * m_material.m_matProp.density * .000000001;
				}
				return System.Double.NaN;
			}
			else if (m_pa != null)
			{
				fo.material.Assortment assortment = m_pa.Assortment;
				if (assortment != null)
				{
					if(assortment.DensityMeasure == 36)
					{
						return getVolume() * assortment.Density * .000000001;
					}
					return getPathLen() * assortment.Density * .001;
				}
				return System.Double.NaN;
			}
			return System.Double.NaN;
		}
		
		/// <summary>
		/// Rebuilds the path from the drawn group items tagged by setGeomVertices, mapping them
		/// back through the inverted axis transform. MainContour is replaced only when some item
		/// differs. Objects without tags fall back to the vertex-array format, and the start point
		/// is then chosen or checked.
		/// </summary>
		private void  createPathFromVert(int id)
		{
			if(m_path == null || m_path.MainContour == null)
				return ;
			
			int[] pathObjects = FurUtil.getPathObjects(id, StdGuids.ProfilesObjectGuid);
			
			if(pathObjects == null)
			{
				createPathFromVertOld(id);
				return ;
			}
			
			int objCount = m_path.MainContour.Count;
			if(objCount == 0)
				return ;
			
			ContBase.ContItem[] items = new ContBase.ContItem[objCount];
			ContBase.ContItem[] newItems = new ContBase.ContItem[objCount];
			int i = 0;
			for(; i < objCount; i++)
			{
				items[i] = m_path.MainContour.getItem(i);
			}
			
			bCAD4.Tform tf = new bCAD4.Tform();
			TformExt.CountTform(tf, m_axes);
			TformExt.TformInvers(tf);
			bool itemsEquals = true;
			for(i = 0; i < objCount; i++)
			{
				// A single item that cannot be read abandons the update and keeps the old path
				// unchanged.
				newItems[i] = ContBase.ContourCreator.getObject(_ctxt, pathObjects[i], tf, true);
				if(newItems[i] == null)
					return ;
				
				itemsEquals &= newItems[i].Equals(items[i]);
			}
			
			if(!itemsEquals)
			{
				ContBase.ContPath newPath = new ContBase.ContPath();
				for(i = 0; i < objCount; i++)
				{
					// If any item fails to join the new path, the old path is kept.
					if(newPath.Add(newItems[i])<0) return;
				}
				newPath.ObjType = m_path.MainContour.ObjType;
				m_path.MainContour = newPath;
			}


			//StartPoint for closed path
			if(m_path.StartPoint == null)
			{
				if(Vectmatr.vectLength(m_path.MainContour.BeginPoint) <= Vectmatr.vectLength(m_path.MainContour.EndPoint))
					m_path.StartPoint = m_path.MainContour.BeginPoint;
				else
					m_path.StartPoint = m_path.MainContour.EndPoint;
			}
			else
			{
				// The stored start point is brought into local coordinates; notStart is true when
				// it lies within 0.01 of the axis origin.
				double[] tStart = new double[3];
                tf.tformVector(tStart, m_path.StartPoint, true);
				bool notStart = Vectmatr.inEpsilon(tStart, m_axes, 0.01);
				double[] axis1 = Vectmatr.arrayCopy(m_axes);
				FurUtil.tformVector(tf, axis1, false);
					
				double[] mb = new double[3];
					
				double[] ma = new double[3];
					
				double[] mastart = new double[3];
				double[] mbstart = new double[3];
				double[] va = new double[3];
					
				mb[0] = m_path.MainContour.EndPoint[0];
				mb[1] = m_path.MainContour.EndPoint[1];
				mb[2] = m_path.MainContour.EndPoint[2];
				ma[0] = m_path.MainContour.BeginPoint[0];
				ma[1] = m_path.MainContour.BeginPoint[1];
				ma[2] = m_path.MainContour.BeginPoint[2];
			
				tf.tformVector(mb, mb, true);
				tf.tformVector(ma, ma, true);
			
				Vectmatr.Vcopy(mastart, mb);
				Vectmatr.Vcopy(mbstart, ma);
					
				double[] dx = new double[3];
				dx[0] = m_axes[3] - m_axes[0];
				dx[1] = m_axes[4] - m_axes[1];
				dx[2] = m_axes[5] - m_axes[2];
					
					
				double[] dy = new double[3];
				dy[0] = m_axes[6] - m_axes[0];
				dy[1] = m_axes[7] - m_axes[1];
				dy[2] = m_axes[8] - m_axes[2];
					
					
				double[] dz = new double[3];
				dz[0] = m_axes[9] - m_axes[0];
				dz[1] = m_axes[10] - m_axes[1];
				dz[2] = m_axes[11] - m_axes[2];
					
					
				Vectmatr.det3x3(m_axes[3] - m_axes[0], m_axes[6] - m_axes[0], m_axes[9] - m_axes[0], m_axes[4] - m_axes[1] , m_axes[7] - m_axes[1] , m_axes[10] - m_axes[1], m_axes[5] - m_axes[2] , m_axes[8] - m_axes[2] , m_axes[11] - m_axes[2]);
				Vectmatr.det3x3(m_axes[3] - m_axes[0], m_axes[4] - m_axes[1] , m_axes[5] - m_axes[2], m_axes[6] - m_axes[0], m_axes[7] - m_axes[1] , m_axes[8] - m_axes[2], m_axes[9] - m_axes[0], m_axes[10] - m_axes[1] , m_axes[11] - m_axes[2]);
				Vectmatr.det3x3(dx[0], dx[1], dx[2], dy[0], dy[1], dy[2], dz[0], dz[1], dz[2]);
				Vectmatr.det3x3(dx[0], dy[0], dz[0], dx[1], dy[1], dz[1], dx[2], dy[2], dz[2]);
					
				Vectmatr.Vsub(va, ma, mb);
				Vectmatr.Vsub(tStart, tStart, m_axes);
				Vectmatr.Vsub(mb, mb, m_axes);
				Vectmatr.Vsub(ma, ma, m_axes);
				Vectmatr.Vsub(mastart, mastart, tStart);
				Vectmatr.Vsub(mbstart, mbstart, tStart);
                Vectmatr.vectNormal(va);
                Vectmatr.vectNormal(tStart);
                Vectmatr.vectNormal(mb);
                Vectmatr.vectNormal(ma);
                Vectmatr.vectNormal(mastart);
                Vectmatr.vectNormal(mbstart);

                Vectmatr.Vdot(mb, ma);
                Vectmatr.Vdot(mastart, mbstart);
                Vectmatr.Vdot(va, dx);
				// Cross product of the unit directions from the origin to the end point and to the
				// begin point; its z sign decides the start point below.
				double[] ima = Vectmatr.vect_mul(mb, ma);
				double[] imastart = Vectmatr.vect_mul(mastart, mbstart);
				double[] out_mg = new double[3];
				tf.tformVector(out_mg, ima, false);
				double[] out_start = new double[3];
				tf.tformVector(out_start, imastart, false);
				// Only for a single path item with a 6-value visible shape whose start point lies
				// away from the origin and from both ends: a cross-product z of at most 0.0001
				// picks the begin point, otherwise the end point.
				if (m_path.MainContour.Count == 1 &&
					m_path.MainContour[0].m_item.getVisibleShape().Length == 6 && 
				     !notStart && 
				    !Vectmatr.inEpsilon(m_path.StartPoint, m_path.MainContour.BeginPoint, 0.01) && 
				    !Vectmatr.inEpsilon(m_path.StartPoint, m_path.MainContour.EndPoint, 0.01))
				{
					bool backway = (ima[2] > 0.0001) ? false : true;
					if(backway)
						m_path.StartPoint = m_path.MainContour.BeginPoint;
					else
						m_path.StartPoint = m_path.MainContour.EndPoint;
				}
			}
		}
		
		/// <summary>
		/// Reads one flat vertex array stored under ProfilesVertexGuid and slices it per item: 15
		/// doubles for an arc, three per point otherwise. A two-point line then an arc use doubles
		/// 0..5 and 6..20. The path is replaced only when the rebuilt items differ.
		/// </summary>
		private void  createPathFromVertOld(int id)
		{
			int objCount = m_path.MainContour.Count;
			if(objCount == 0)
				return ;
			
			ContBase.ContItem[] items = new ContBase.ContItem[objCount];
			int i = 0;
			for(; i < objCount; i++)
			{
				items[i] = m_path.MainContour.getItem(i);
			}
			
			
			double[] vert = bCAD4.bCAD.getObjectVertices(id, StdGuids.ProfilesVertexGuid);
			if(vert == null || vert.Length == 0)
				return ;
			bCAD4.Tform tf = new bCAD4.Tform();
			TformExt.CountTform(tf, m_axes);
			FurUtil.tformVector(tf, vert, true);
			
			int offs = 0;
			double[] point;
			
			ContBase.ContItem[] newItems = new ContBase.ContItem[objCount];
			bool itemsEquals = true;
			for(i = 0; i < objCount; i++)
			{
				if(items[i] is ContBase.Arc)
				{
					point = new double[15];
					Vectmatr.vectCopy(point, vert, 0, offs, point.Length);
				}
				else
				{
					if(items[i].getPointsNumber() == 0)
						return ;
					point = new double[items[i].getPointsNumber() * 3];
					Vectmatr.vectCopy(point, vert, 0, offs, point.Length);
				}
				offs += point.Length;
				
				newItems[i] = items[i].createItem(point);
				if(newItems[i] == null)
					return ;
				
				itemsEquals &= newItems[i].Equals(items[i]);
			}
			
			if(itemsEquals)
				return ;
			
			ContBase.ContPath newPath = new ContBase.ContPath();
			for(i = 0; i < objCount; i++)
			{
				if(newPath.Add(newItems[i])<0)
					return ;
			}
			
			newPath.ObjType = m_path.MainContour.ObjType;
			m_path.MainContour = newPath;
		}
		
		private void  setAxis(bCAD4.Tform tf)
		{
			// The stored axes are what updateProfile and createPathFromVert turn back into the
			// local transform.
			FurUtil.tformVector(tf, m_axes, true);
			bCAD4.bCAD.setObjectVertices(ObjID, StdGuids.ProfilesAxisGuid, m_axes);
		}
		
		/// <summary>
		/// Draws each path item under tf with zero width and a solid line, and tags each drawn
		/// object with its item index under ProfilesObjectGuid so createPathFromVert can match them
		/// later. If any draw fails, all drawn items are deleted and an empty list is returned. The
		/// line width and transform are restored afterwards.
		/// </summary>
		private List<int> setGeomVertices(bCAD4.Tform tf)
		{
			double[] point  = new double[3];//0 0 0
			ContBase.ContPath path = m_path.MainContour;
			int count = path.Count;
			if(count == 0)
				return null;
			ContBase.ContItem[] items = new ContBase.ContItem[count];
			List<int> ids = new List<int>();
			bCAD4.Tform savedTf = bCAD4.bCAD.getTform();
			bCAD4.bCAD.setTform(tf);
			double saveWidth = bCAD4.bCAD.setLineWidth(0);
			bCAD4.bCAD.setLinePattern("Solid");
			MemoryStream os = new MemoryStream();
			
			
			for(int i = 0; i < count; i++)
			{
				items[i] = path.getItem(i);
				
				int id = items[i].draw(_ctxt, point);
				if(id == -1)
				{
					for(int j = 0; j < ids.Count; j++)
						bCAD4.bCAD.deleteObject(ids[j]);
					ids.Clear();
					break;
				}
				ids.Add(id);
				
				// Rewinds the stream so each object's data is its own index, written over the
				// previous one.
				os.Position = 0;
				os.WriteInt(i);
				byte[] data = FurUtil.getBytes(os);
				bCAD4.bCAD.setObjectData(id, StdGuids.ProfilesObjectGuid, data);
			}
			bCAD4.bCAD.setLineWidth(saveWidth);
			bCAD4.bCAD.setTform(savedTf);
			
			return ids;
		}
		
		/// <summary>
		/// Refreshes the stored texture sizes from the current source before serializing, so the
		/// saved sizes match the texture just applied. The group is also marked inseparable with a
		/// one-byte flag. Returns false only when serialization fails.
		/// </summary>
		public bool setProfileData()
		{
			double[] size = getTextureSize();
			m_textureSizeX = size[0];
			m_textureSizeY = size[1];
			
			byte[] data = writeData();
			if(data == null)
				return false;
			bCAD4.bCAD.setObjectData(ObjID, StdGuids.ProfilesGuid, data);
			
			byte[] bb = new byte[] {1};
			bCAD4.bCAD.setObjectData(ObjID, inseparableObjGuid, bb);
			
			return true;
		}
		
		/// <summary>
		/// Writes the layout VERSION, a length slot, tagged records and the terminator -1000. The
		/// materials carry no outer tag, so readData recognises the plain material by the 1000000
		/// value at its start, the same value it checks after tag 1012. Any exception yields null.
		/// </summary>
		private byte[] writeData()
		{
			byte[] data = null;
			try
			{
				MemoryStream os = new MemoryStream();
				os.WriteInt(VERSION);
				
				os.WriteInt(-1);
				
				SimpleData.writeSimpleData(os, 1001, (int) m_mode);
				
				if(m_material != null)
				{
					m_material.writeMaterial(os);
				}
				
				if(m_secObjTreePath == null)
				{
					SimpleData.writeSimpleData(os, 1003, 0);
				}
				else
				{
					SimpleData.writeSimpleData(os, 1003, m_secObjTreePath.Length);
					for(int i = 0; i < m_secObjTreePath.Length; i++)
					{
						os.WriteString(m_secObjTreePath[i]);
					}
				}
				
				if(m_pathObjTreePath == null)
				{
					SimpleData.writeSimpleData(os, 1004, 0);
				}
				else
				{
					SimpleData.writeSimpleData(os, 1004, m_pathObjTreePath.Length);
					for(int i = 0; i < m_pathObjTreePath.Length; i++)
					{
						os.WriteString(m_pathObjTreePath[i]);
					}
				}
				
				if(m_section != null)
				{
					os.WriteInt(1005);
					m_section.writeContour(os);
				}
				
				if(m_path != null)
				{
					os.WriteInt(1006);
					m_path.writeContour(os);
				}
				
				SimpleData.writeSimpleData(os, 1007, Name);
				
				SimpleData.writeSimpleData(os, 1008, Code);
				
				SimpleData.writeSimpleData(os, 1009, m_textureSizeX);
				SimpleData.writeSimpleData(os, 1010, m_textureSizeY);
				
				if(m_pa != null)
				{
					os.WriteInt(1011);
					m_pa.writePropfileAssortment(os);
				}
				
				if(m_matCover != null)
				{
					os.WriteInt(1012);
					m_matCover.writeMaterial(os);
				}				
				
				SimpleData.writeSimpleData(os, 1013, m_sAng);
				SimpleData.writeSimpleData(os, 1014, m_eAng);
				
				
				os.WriteInt(-1000);
				if(os.Length > 0)
				{
					// Patches the total stream length, header included, into the slot at offset 4;
					// readData uses it to find the terminator.
					os.Position = 4;
					os.WriteInt((int) os.Length);
					os.Position = 0;
					data = os.ReadBytes((int) os.Length);
				}
			}
			catch(System.Exception)
			{
				data = null;
			}
			return data;
		}
		
		/// <summary>
		/// Reads tagged records until -1000. A missing or unknown tag, or a record that fails to
		/// load, seeks to reader + len - 4, which is the terminator, so the loop ends; res becomes
		/// false and fields read so far are kept. With a different version the stream is rewound
		/// and nothing is read.
		/// </summary>
		public virtual bool readData(MemoryStream ms)
		{
			bool res = true;
			try
			{
				long reader = ms.Position;
				int version = ms.ReadInt();
				if (version == VERSION)
				{
					// Reset first, so a stream without tags 1013 and 1014 gives square ends
					// instead of the previous values.
					m_sAng = Math.PI / 2;
					m_eAng = Math.PI / 2;
					
					int len = ms.ReadInt();
					int index;
					while((index = ms.ReadInt()) != -1000)
					{
						switch (index)
						{
							case 1001: 
								m_mode = (PathMode) ms.ReadInt();
								break;

							case 1000000:
							{
								m_material = Material.readMaterial(ms);
								if(m_material != null)
									m_material._type = 3;
								break;
							}
							
							case 1003:
								int count = ms.ReadInt();
								if(count > 0)
								{
									m_secObjTreePath = new System.String[count];
									for(int i = 0; i < count; i++)
									{
										m_secObjTreePath[i] = ms.ReadString();
									}
								}
								break;

							case 1004:
								count = ms.ReadInt();
								if(count > 0)
								{
									m_pathObjTreePath = new System.String[count];
									for(int i = 0; i < count; i++)
									{
										m_pathObjTreePath[i] = ms.ReadString();
									}
								}
								break;
							
							case 1005: 
								m_section = ContBase.Contour.readContour(ms);
								if(m_section == null)
								{
									ms.Position = reader + len - 4;
									res = false;
								}
								break;
							
							case 1006: 
								m_path = ContBase.Contour.readContour(ms);
								if(m_path == null)
								{
									ms.Position = reader + len - 4;
									res = false;
								}
								break;
							
							case 1007: 
								Name = ms.ReadString();
								break;
							
							case 1008: 
								Code = ms.ReadString();
								break;
							
							case 1009: 
								m_textureSizeX = ms.ReadDouble();
								break;
							
							case 1010: 
								m_textureSizeY = ms.ReadDouble();
								break;
							
							case 1011: 
								m_pa = ProfileAssortment.readProfileAssortment(ms);
								if(m_pa == null)
								{
									ms.Position = reader + len - 4;
									res = false;
								}
								break;
							
							case 1012: 
                                if (ms.ReadInt() != 1000000)
                                {
                                    ms.Position = reader + len - 4;
                                    res = false;
                                }
                                else
                                {
                                    m_matCover = Material.readMaterial(ms);
                                    if (m_matCover != null)
                                        m_matCover._type = 4;
                                }
								break;

							case 1013: 
								// Goes through the property setter so the stored angle is
								// normalised by normAngle.
								StartSlantAngle = ms.ReadDouble();
								break;
							
							case 1014: 
								EndSlantAngle = ms.ReadDouble();
								break;

                        	// An unknown tag has no known payload length, so reading stops at the
                        	// terminator.
                        	default: 
								ms.Position = reader + len - 4;
								res = false;
								break;
						}
					}
				}
				else
				{
					ms.Position = reader;
				}
			}
			catch (System.Exception)
			{
				res = false;
			}
			return res;
		}
		
		/// <summary>
		/// Builds a bCAD material from the active visual properties for the given object. It
		/// switches the pigment to UV-coordinate mapping, turns its image by 90 degrees and applies
		/// the material.
		/// </summary>
		private void  setTexture(int id)
		{
			fo.material.VisualProp vp = getVisualProp();
			if(vp == null)
				return ;
			bCAD4.MATERIAL mat = FurUtil.getVisualMaterial(_ctxt, vp, null, 0, id, PATH);
			if(mat != null)
			{
				if(mat.Pigm != null)
				{
					mat.Pigm.Mmode = CyteRel.bCAD4.PIGM.TMM_UVCOORD;
					if(mat.Pigm.Image != null)
					{
						mat.Pigm.Image.Angle = 90;
					}
				}
				mat.apply((bCAD4.bCAD) _ctxt);
			}
		}
		
		/// <summary>
		/// Returns the members of the group ObjID, or null when ObjID is not a group or the group
		/// is empty.
		/// </summary>
		private int[] getProfileGroupObj()
		{
			if(bCAD4.bCAD.getObjectType(ObjID) != bCAD4.bCAD.typeGroup)
				return null;
			
			int[] object_Renamed = bCAD4.bCAD.analyseGroup(ObjID);
			
			if(object_Renamed == null || object_Renamed.Length == 0)
				return null;
			
			return object_Renamed;
		}
		
		/// <summary>
		/// Returns the first mesh member of the profile group, or -1; updateProfile uses -1 to
		/// force a rebuild.
		/// </summary>
		private int getMeshObject()
		{
			int[] objects = getProfileGroupObj();
			
			
			if(objects == null)
				return - 1;
			
			for(int i = 0; i < objects.Length; i++)
			{
				if(bCAD4.bCAD.getObjectType(objects[i]) == bCAD4.bCAD.pickMesh)
				{
					return objects[i];
				}
			}
			return - 1;
		}
		
		/// <summary>
		/// Shifts by π until the value lies in 0..π; -π/4 gives 3π/4, 5π/4 gives π/4, and 0 stays
		/// 0.
		/// </summary>
		private double normAngle(double value)
		{
			if(value > 0 && value < Math.PI)
				return value;
			
			if(value < 0)
			{
				for(; value < 0; value += Math.PI)
				{
				}
			}
			
			while(value > Math.PI)
			{
				value -= Math.PI;
			}
			return value;
		}
		
		/// <summary>
		/// l and h are the low and high corners of the section. Each x bound divided by tan(ang)
		/// gives a candidate, and the larger one is returned, never negative. At π/4 with x from
		/// -10 to 30 the result is 30. At 3π/4 the tangent is -1, so the candidates are 10 and -30
		/// and the result is 10.
		/// </summary>
		private double getAddSlantEdgepart(double[] l, double[] h, double ang)
		{
			// В случае прямоугольного торца обработка не нужна
			if (Math.Abs(ang - Math.PI/2) < tolerance)
			   return 0;

			double tan = Math.Tan(ang);
			double addFromBegin = l[0] / tan;
			double addFromEnd = h[0] / tan;
			
			double res = (addFromBegin < addFromEnd)? addFromEnd: addFromBegin;
			if(res > 0)
				return res;
			return 0;
		}
		/// <summary>
		/// Requires the profile data and axis vertices. An object that is not a group must also
		/// carry the vertex array used by createPathFromVertOld.
		/// </summary>
		public static bool isThisType(int obj)
		{
			bool res = bCAD4.bCAD.chkObjectData(obj, StdGuids.ProfilesGuid) == 1 && bCAD4.bCAD.chkObjectVertices(obj, StdGuids.ProfilesAxisGuid) == 1;
			if(res && bCAD4.bCAD.getObjectType(obj) != bCAD4.bCAD.typeGroup)
				res &= bCAD4.bCAD.chkObjectVertices(obj, StdGuids.ProfilesVertexGuid) == 1;
			return res;
		}
		
		/// <summary>
		/// Binds the id and axes without reading the stored profile data.
		/// </summary>
		public virtual bool setAxisFromObj(int id)
		{
			if(!isThisType(id))
				return false;
			m_axes = bCAD4.bCAD.getObjectVertices(id, StdGuids.ProfilesAxisGuid);
			ObjID = id;
			return true;
		}
		
		/// <summary>
		/// Loads axes and data, rebuilds the path from the drawn items, and takes the object kind
		/// as Name when it is non-empty. ObjID is set only when reading succeeds.
		/// </summary>
		public override bool fromBCAD(int id)
		{
			bool res = false;
			if(!isThisType(id))
				return res;
			m_axes = bCAD4.bCAD.getObjectVertices(id, StdGuids.ProfilesAxisGuid);
			
			byte[] data = bCAD4.bCAD.getObjectData(id, StdGuids.ProfilesGuid);
			MemoryStream ms = new MemoryStream(data);
			res = readData(ms);
			if(res)
			{
				createPathFromVert(id);
				
				string name = bCAD4.bCAD.getObjectKind(id);
				if(!System.String.IsNullOrEmpty(name))
					Name = System.String.Copy(name);
				Comment = bCAD4.bCAD.getObjectComment(id);
				
				ObjID = id;
            }
			
			return res;
		}
		
		
		//*************
		//общие методы FurnitureObject'а
		override public int ObjType
		{
			get
			{
				return 5;
			}
		}
		
		/// <summary>
		/// Fills only name, code, comment, both materials, the section area and the slant-extended
		/// path length as edgeLength; every size and texture field is zero.
		/// </summary>
		public override FurnitureObjectData getData()
		{
			FurnitureObjectData data = new FurnitureObjectData();
			data.name = Name;
			data.code = Code;
			data.comment = Comment;
			data.materialCore = m_material;
			data.materialFace = m_matCover;
			data.a = data.b = data.t = 0;
			data.square = getSquare();
			data.materialSquare = data.square;
			data._len = 0;
			data.textureAngle = 0;
			data.faceMaterialSquare = 0;
			data.backMaterialSquare = 0;
			data.a_face = data.b_face = 0;
			data.a_back = data.b_back = 0;
			data.a_real = data.b_real = 0;
			data.edgeLength = getPathLen();
			return data;
		}
		
		
		public override bool equals(IFurnitureObject obj)
		{
			return Equals(obj);
		}
		
		/// <summary>
		/// Compares the slant angles exactly, then mode, name, code, materials, assortment, tree
		/// paths and contours. Finally the two path lengths must agree within 0.001.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			if(!(obj is Profile))
				return false;
			
			if(!base.Equals(obj))
				return false;

			Profile profile = (Profile) obj;
			if(m_sAng != profile.StartSlantAngle)
				return false;
			if(m_eAng != profile.EndSlantAngle)
				return false;
			
			if(m_mode != profile.m_mode)
				return false;
			
			if(!FurUtil.compareObjects(Name, profile.Name))
				return false;
			
			if(!FurUtil.compareObjects(Code, profile.Code))
				return false;
			
			if(!FurUtil.compareMaterial(m_material, profile.m_material))
				return false;
			
			if(!FurUtil.compareMaterial(m_matCover, profile.m_matCover))
				return false;
			
			if(!FurUtil.compareObjects(m_pa, profile.m_pa))
				return false;
			
			if(!FurUtil.compareStringArray(m_secObjTreePath, profile.m_secObjTreePath))
				return false;
			
			if(!FurUtil.compareStringArray(m_pathObjTreePath, profile.m_pathObjTreePath))
				return false;
			
			if(!ContBase.ContUtil.compareObject(m_section, profile.m_section))
				return false;
			
			if(!ContBase.ContUtil.compareObject(m_path, profile.m_path))
				return false;
			
			//т.к. для объектов может быть нарушена точность контуров - делаем так
			double len1 = profile.getPathLen();
			double len2 = getPathLen();
			if(Math.Abs(len1 - len2) > 0.001)
				return false;
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		/// <summary>
		/// Loads a temporary Profile from the drawing object and compares it with this one; false
		/// if loading fails.
		/// </summary>
		public override bool equals(int objID)
		{
			Profile profile = new Profile(_ctxt);
			return profile.fromBCAD(objID) && Equals(profile);
		}
		
		public override double getPrice()
		{
			return 0;
		}
		
		
		/// <summary>
		/// Rewrites the serialized data, kind and comment on the existing group without touching
		/// geometry.
		/// </summary>
		public virtual void updateProfileData()
		{
			setProfileData();
			bCAD4.bCAD.setObjectKind(ObjID, Name);
			bCAD4.bCAD.setObjectComment(ObjID, Comment);
			FurUtil.setSameObjectCommentName(_ctxt, ObjID, true);
		}
		
		/// <summary>
		/// Reads data and axes for all ids in one call each. Ids lacking either, or failing
		/// readData, are skipped. Returns null instead of an empty array when nothing loads.
		/// </summary>
		public static Profile[] createObjectsFromArray(bCAD4.bCADEditor ctxt, int[] objID)
		{
			if(objID == null)
				return null;
			byte[][] data = bCAD4.bCAD.getObjectsData(objID, StdGuids.ProfilesGuid);
			double[][] vert = bCAD4.bCAD.getObjectsVertices(objID, StdGuids.ProfilesAxisGuid);
			
			System.Collections.Generic.List<Profile> profiles = new System.Collections.Generic.List<Profile>();
			
			for(int i = 0; i < objID.Length; i++)
			{
				if(data[i] == null || data[i].Length == 0 || vert[i] == null || vert[i].Length == 0)
					continue;
				
				int id = objID[i];
				Profile prof = new Profile(ctxt);
				prof.ObjID = id;
				prof.m_axes = vert[i];
				
				MemoryStream ms = new MemoryStream(data[i]);
				if(prof.readData(ms))
				{
					prof.createPathFromVert(id);
					
					string name = bCAD4.bCAD.getObjectKind(id);
					if(!System.String.IsNullOrEmpty(name))
						prof.Name = System.String.Copy(name);
					prof.Comment = bCAD4.bCAD.getObjectComment(id);
					
					profiles.Add(prof);
				}
			}
			if(profiles.Count != 0)
				return profiles.ToArray();
			return null;
		}
	}
}

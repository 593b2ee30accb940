namespace drarebex.dxf.entities
{
	
	using CommonProp = drarebex.dxf.commondata.CommonProp;
	using BlockRecord = drarebex.dxf.tables.BlockRecord;
	using Layer = drarebex.dxf.tables.Layer;
	using LType = drarebex.dxf.tables.LType;
	using DataStream = SupportClass.DataStream;
	using Value0_9Gr = drarebex.dxf.util.Value0_9Gr;
	using Value10_39Gr = drarebex.dxf.util.Value10_39Gr;
	using Value60_79Gr = drarebex.dxf.util.Value60_79Gr;
	using Value210_239Gr = drarebex.dxf.util.Value210_239Gr;
	using Value330_369Gr = drarebex.dxf.util.Value330_369Gr;
	using Value100Gr = drarebex.dxf.util.Value100Gr;
	
	/// <summary>
	/// Writes the fields shared by all entities: type, handle, owner, layer, line type, color and
	/// subclass marker. Extrusion and thickness are stored here, but subclasses decide where to
	/// write them.
	/// </summary>
	public class EntityItem
	{/// <summary> This class used for describes common parameters of entities. Class uses method
		/// <see cref="CommonProp.getNextHandleHex"/> for obtain identifiers and {@link Layer}, {@link LType} classes for holding data about
		/// this class members.
		/// 
		/// </summary>
		
		private Value0_9Gr m_type;
		private Value0_9Gr m_id;
		protected internal Value330_369Gr m_ownerID;
		private Value0_9Gr m_layer;
		private Value0_9Gr m_lineType;
		private Value60_79Gr m_color;
		protected internal Value10_39Gr m_thickness;
		private Value100Gr m_objMarker;
		protected internal Value210_239Gr m_extrusionDirX;
		protected internal Value210_239Gr m_extrusionDirY;
		protected internal Value210_239Gr m_extrusionDirZ;
		
		private static readonly Value100Gr SUBCLASS_MARKER = new Value100Gr(100, "AcDbEntity");
		
		
		/// <summary> Constructor for {@link EntityItem} class</summary>
		/// <param name="type">is a string that is a type of description of entity
		/// </param>
		/// <param name="objMarker">is a string that is a subclass data marker of entity
		/// 
		/// </param>
		protected internal EntityItem(System.String type, System.String objMarker)
		{
			m_type = new Value0_9Gr(0, type);
			// Each entity gets the next handle at construction, so creation order sets handle
			// order, even for entities that are never added.
			m_id = new Value0_9Gr(5, CommonProp.getNextHandleHex());
			// When objMarker is null, no subclass marker is written after the common data.
			if (objMarker != null)
			{
				m_objMarker = new Value100Gr(100, objMarker);
			}
			// The default extrusion direction is (0,0,1), the world Z axis.
			m_extrusionDirX = new Value210_239Gr(210, 0);
			m_extrusionDirY = new Value210_239Gr(220, 0);
			m_extrusionDirZ = new Value210_239Gr(230, 1);
		}
		
		
		/// <summary> Method for defining the owner of an entity</summary>
		/// <param name="item">is an {@link EntityItem} and holds the owner of this entity
		/// </param>
		protected internal virtual void  setOwner(EntityItem item)
		{
			// Store only the owner's handle. A later change to the owner object does not update
			// it.
			m_ownerID = new Value330_369Gr(330, item.getHandle());
		}
		
		
		/// <summary> Method for defining entity's owner object as {@link BlockRecord} instance</summary>
		/// <param name="owner">is a {@link BlockRecord} that is a block owning this object
		/// </param>
		public virtual void  setOwnerBlockRecord(BlockRecord owner)
		{
			m_ownerID = new Value330_369Gr(330, owner.getHandle());
		}
		
		
		/// <summary> Method for defining the layer (using its name) in which entity is placed</summary>
		/// <param name="layer">is a {@link Layer} instance used for getting the name of that layer
		/// </param>
		public virtual void  setLayer(Layer layer)
		{
			m_layer = new Value0_9Gr(8, layer.getName());
		}
		
		/// <summary> Method for defining the line type (using its name) in which entity is drawn</summary>
		/// <param name="ltype">is a {@link LType} instance used for getting the name of that ltype
		/// </param>
		public virtual void  setLineType(LType ltype)
		{
			m_lineType = new Value0_9Gr(6, ltype.getName());
		}
		
		/// <summary> Method for defining the color of the entity</summary>
		/// <param name="color">is a short value that means index of color in plate of standard colors
		/// </param>
		public virtual void  setColor(System.Int16 color)
		{
			// The color group is written only once a color has been set. Until then it is omitted,
			// and the layer color applies.
			if (m_color == null)
				m_color = new Value60_79Gr(62, color);
			else
				m_color.setValue(color);
		}
		
		/// <summary> Method for setting thickness of element</summary>
		/// <param name="val">is a double that is a thickness of element
		/// </param>
		public virtual void  setThickness(double val)
		{
			// Thickness is created on first use. The subclasses write group 39 only when it is not
			// null.
			if (m_thickness == null)
				m_thickness = new Value10_39Gr(39, val);
			else
				m_thickness.Value = val;
		}
		
		/// <summary> Method for defining direction of entity, that is a related part of entire drawing.</summary>
		/// <param name="xDir">is a double a,
		/// </param>
		/// <param name="yDir">is a double b
		/// </param>
		/// <param name="zDir">is a double c, 
		/// 
		/// There direction is a*X + b*Y + c*Z vector.
		/// </param>
		public virtual void  setExtrusionDir(double xDir, double yDir, double zDir)
		{
			// The three values are stored as given, with no normalisation. The caller supplies the
			// direction vector.
			m_extrusionDirX.Value = xDir;
			m_extrusionDirY.Value = yDir;
			m_extrusionDirZ.Value = zDir;
		}
		
		
		/// <summary> Method that returns hexadecimal number that contains the handle identifier of entity.</summary>
		/// <returns> return a hexadecimal number that contains the handle identifier of entity
		/// </returns>
		public virtual System.String getHandle()
		{
			return m_id.getValue();
		}
		
		/// <summary> Used for caching the content of {@link EntityItem} into {@link DataStream}
		/// 
		/// </summary>
		/// <param name="stream">is a {@link DataStream} to which element's content is written
		/// </param>
		public virtual void  write(DataStream stream)
		{
			m_type.write(stream);
			m_id.write(stream);
			// Optional groups are skipped while null, so an entity with no owner, layer or line
			// type still writes valid output.
			if (m_ownerID != null)
			{
				m_ownerID.write(stream);
			}
			// The AcDbEntity marker comes before layer, line type and color, so those groups fall
			// under that subclass.
			SUBCLASS_MARKER.write(stream);
			if (m_layer != null)
			{
				m_layer.write(stream);
			}
			if (m_lineType != null)
			{
				m_lineType.write(stream);
			}
			if (m_color != null)
			{
				m_color.write(stream);
			}
			if (m_objMarker != null)
			{
				m_objMarker.write(stream);
			}
		}
	}
}

/*
 * Writes one DXF block definition: a BLOCK record with handle, owner, layer, names, flag and base
 * point, then the tied entities in the order they were added, then an ENDBLK record with its own
 * handle. Entities must be tied before setLayer and setParentHandle, because those calls push the
 * layer and owner record onto the entities already held. Both calls must also happen before write,
 * which uses the layer and owner values without null checks.
 */
using System;
using System.Collections.Generic;
using drarebex.util;
using drarebex.dxf.commondata;
using drarebex.dxf.entities;
using drarebex.dxf.util;
using drarebex.dxf.tables;

namespace drarebex.dxf.blocks
{

public class Block
	{

		/// <summary>
		/// Draws two handles, one for BLOCK and one for ENDBLK. The name is stored twice because it
		/// is written under both group 2 and group 3. The base point starts at the origin with
		/// group code 10.
		/// </summary>
		public Block(String name)
		{
			m_handle = new Value0_9Gr(5,CommonProp.getNextHandleHex());
			m_handleEnd = new Value0_9Gr(5,CommonProp.getNextHandleHex());
			m_blockName2 = new Value0_9Gr(2,name);
			m_blockName3 = new Value0_9Gr(3,name);
			m_layerName=null;
			m_layerNameEnd=null;
			m_description=null;
			m_outputFlag=null;
			m_base=new Point3D(0,0,0,10);

		}

		public virtual String getName()
		{
			return m_blockName2.getValue();
		}

		/// <summary>
		/// Rejects VERTEX and INSERT entities first. Then it refuses any entity once a layer or
		/// owner is set, since an entity added later would miss what setLayer and setParentHandle
		/// apply to the held items.
		/// </summary>
		public virtual void  tieObject(EntityItem item)
		{
			if (item is VERTEX)
			{
				throw new System.SystemException("VERTEX is illegal type for this operation");
			}
			if (item is INSERT)
			{
				throw new System.SystemException("INSERT is illegal type for this operation");
			}
			if ((m_layerName != null) || m_parentHandle!=null)
			{
				throw new System.SystemException("It is bad idea, add new items after layer or parent object setting");
			}
			m_items.Add(item);
			
		
		}

		/// <summary>
		/// The layer name is kept twice, once for BLOCK and once for ENDBLK, and a null layer
		/// throws on getName. Calling this again replaces both names and re-applies the new layer
		/// to every held entity.
		/// </summary>
		public virtual void  setLayer(Layer layer)
		{
			m_layerName=new Value0_9Gr(8, layer.getName());
			m_layerNameEnd=new Value0_9Gr(8, layer.getName());
			for (int i = 0; i < m_items.Count; i++)
			{
				m_items[i].setLayer(layer);
			}
		}

		/// <summary>
		/// Uses the record's handle as the group 330 owner on both BLOCK and ENDBLK, and makes the
		/// record the owner of each held entity.
		/// </summary>
		public virtual void  setParentHandle(BlockRecord rec)
		{
			m_parentHandle = new Value330_369Gr(330,rec.getHandle());
			m_parentHandleEnd = new Value330_369Gr(330,rec.getHandle());
			for(int i=0; i < m_items.Count; i++)
			{
				m_items[i].setOwnerBlockRecord(rec);
			}
		}

		public virtual void  setDescription(String str)
		{
			m_description=new Value0_9Gr(4, str);
		}

		public virtual void  setBasePoint(double x, double y, double z)
		{
			m_base.X = x;
			m_base.Y = y;
			m_base.Z = z;
		}

		/// <summary>
		/// The output flag and description are written only when non-null. The parent handle and
		/// layer name must already be set, or this throws NullReferenceException partway through
		/// the stream.
		/// </summary>
		public virtual void write(SupportClass.DataStream stream)
		{
			
			BLOCK_BEG.write(stream);
			m_handle.write(stream);
			m_parentHandle.write(stream);
			ENTITY_MARKER.write(stream);
			if ((m_outputFlag != null))
			{
				m_outputFlag.write(stream);
			}
			m_layerName.write(stream);
			BLOCKBEGIN_MARKER.write(stream);
			m_blockName2.write(stream);
			m_flag.write(stream);
			m_base.write(stream);
			m_blockName3.write(stream);
			m_xref.write(stream);
			if (m_description != null)
			{
				m_description.write(stream);
			}
			for(int i=0;i<m_items.Count;i++)
			{
				EntityItem item=m_items[i];
				item.write(stream);
			}
			BLOCK_END.write(stream);
			m_handleEnd.write(stream);
			m_parentHandleEnd.write(stream);
			ENTITY_MARKER_END.write(stream);
			m_layerNameEnd.write(stream);
			BLOCK_END_MARKER.write(stream);
			
		}

		private Value0_9Gr m_handle;
		private Value330_369Gr m_parentHandle;
		private Value60_79Gr m_outputFlag;
		private Value0_9Gr m_layerName;
		private Value0_9Gr m_blockName2;
		private Point3D m_base;
		private Value0_9Gr m_blockName3;
		private Value0_9Gr m_description;
		private Value0_9Gr m_handleEnd;
		private Value330_369Gr m_parentHandleEnd;
		private Value0_9Gr m_layerNameEnd;
		private List<EntityItem> m_items=new List<EntityItem>();

		//statics
		private static readonly Value0_9Gr BLOCK_BEG = new Value0_9Gr(0,"BLOCK");
		/// <summary>
		/// These statics are shared by every Block. ENTITY_MARKER_END is the same object as
		/// ENTITY_MARKER, so both records write an identical marker.
		/// </summary>
		private static readonly Value100Gr  ENTITY_MARKER = new Value100Gr(100,"AcDbEntity");
		private static readonly Value100Gr  BLOCKBEGIN_MARKER = new Value100Gr(100,"AcDbBlockBegin");
		/// <summary>
		/// Every block writes flag 0 under group 70 and an empty group 1 value.
		/// </summary>
		private static readonly Value60_79Gr   m_flag = new Value60_79Gr(70,0);
		private static readonly Value0_9Gr m_xref=new Value0_9Gr(1,"");
		private static readonly Value0_9Gr BLOCK_END = new Value0_9Gr(0,"ENDBLK");
		private static readonly Value100Gr ENTITY_MARKER_END = ENTITY_MARKER;
		private static readonly Value100Gr BLOCK_END_MARKER = new Value100Gr(100,"AcDbBlockEnd");

	}
}

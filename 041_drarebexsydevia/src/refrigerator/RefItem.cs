/*
 * Abstract base for refrigerator items that write themselves to a memory stream and draw
 * themselves as bCAD blocks. read takes the two-ulong type tag at the front of a stream and passes
 * the rest of the stream to the matching subclass reader. loadBlock is the shared helper
 * subclasses use in draw to place one library block. Items form a doubly linked chain through
 * setNext and setPrev, and subclasses consult those links while drawing.
 */
using System;
using CyteRel.bCAD4;
using System.Collections.Generic;




namespace drarebex.sydevia.refrigerator
{
	public abstract class RefItem
	{
		
		private string m_name = System.String.Empty;
		
		/// <summary>
		/// Placement of the item inside the frame passed to draw; subclasses fill it in, and a
		/// previous item in the chain may set it.
		/// </summary>
		protected internal Tform m_tf;
		protected internal ColorItem m_color;
		protected internal int m_sectionNumber;
		
		/// <summary>
		/// Neighbours in the chain; a null link marks an end of the run, which Vigora uses to
		/// decide where end pieces go.
		/// </summary>
		private RefItem m_next;
		private RefItem m_prev;
		public static readonly ulong[] TYPE_GUID = new ulong[]{17379260656829023620ul, 12745417272008751712ul};
		
		/// <summary>
		/// Key under which loadBlock and subclasses attach AppSpecific.APP_TYPE to the objects they
		/// draw.
		/// </summary>
		public static readonly System.Guid refItemTypeGuid = new System.Guid("F12F897C-F537-4584-B0E0-D17B1435BA60");
		
		public virtual int SectionNumber
		{
			get
			{
				return m_sectionNumber;
			}
			
			set
			{
				m_sectionNumber = value;
			}
			
		}
		public virtual ColorItem color
		{
			get
			{
				return m_color;
			}
			
			set
			{
				m_color = value;
			}
			
		}
		
		protected internal RefItem()
		{
			m_name = System.String.Empty;
			m_tf = null;
			m_color = null;
		}
		
		public abstract void  copyFrom(RefItem val);
		public abstract void  wtite(SupportClass.MemoryStream stream);
		public abstract System.Collections.Generic.List<int> draw(bCADEditor ctxt, int sign, Tform tf);

		/// <summary>
		/// Returns a fresh default instance of the same concrete type; any subclass other than
		/// these three throws.
		/// </summary>
		public virtual RefItem getNewItem()
		{
			if (this is Venta)
				return new Venta();
			if (this is Versa)
				return new Versa();
			if (this is Vigora)
				return new Vigora();
			throw new System.ApplicationException("Unknow RefType object");
		}
		
		/// <summary>
		/// Compares only the first two elements, so both arrays must hold at least two.
		/// </summary>
		public static bool isEquals(ulong[] guid1, ulong[] guid2)
		{
			return guid1[0] == guid2[0] && guid1[1] == guid2[1];
		}
		
		/// <summary>
		/// The tag read here is the one each subclass's wtite writes first. An unknown tag gives
		/// null and leaves the stream just after the tag.
		/// </summary>
		public static RefItem read(SupportClass.MemoryStream ms)
		{
			ulong[] guid = ms.ReadULongs(2);
			if (isEquals(guid, Versa.VersaGUID))
			{
				return Versa.readVersa(ms);
			}
			else if (isEquals(guid, Venta.VentaGUID))
			{
				return Venta.readVenta(ms);
			}
			else if (isEquals(guid, Vigora.GUID))
			{
				return Vigora.readVigora(ms);
			}
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// Loads the block for alias from BlocksAlias.PATH at the origin with unit scale and names
		/// it from the database entry, falling back to the block name. It applies tf last so the
		/// block lands in place. With addTypeGuid false the block stays untagged, for pieces that
		/// are later grouped and tagged as a whole.
		/// </summary>
		protected internal virtual int loadBlock(bCADEditor ctxt, System.String alias, System.String addName, Tform tf, bool addTypeGuid)
		{
			double[] p = new double[3];
			double[] s = new double[]{1, 1, 1};
			double[] r = new double[]{1, 0, 0};
			
			System.String blockName = AppSpecific.db.getBlockName("Refrigerator", alias);
			System.String objName = AppSpecific.db.getObjectName("Refrigerator", alias);
			if (System.String.IsNullOrEmpty(objName))
				objName = blockName;
			int block = bCAD.loadBlock(BlocksAlias.PATH + blockName + ".mcr", p, s, r, 0);
			if (System.String.IsNullOrEmpty(addName))
			{
				bCAD.setObjectNameKind(block, objName);
			}
			else
			{
				bCAD.setObjectNameKind(block, objName + ' ' + addName);
			}
			
			if (addTypeGuid)
			{
				bCAD.setObjectData(block, refItemTypeGuid, AppSpecific.APP_TYPE);
				// Colour data gets m_color only when addName is non-null; an empty addName
				// therefore names the object bare yet still passes the colour.
				bCAD.setObjectData(block, AppSpecific.colorDataGuid, AppSpecific.getAliasColorBytes(alias, (addName == null) ? null : m_color));
			}
			
			bCAD.transform(block, null, false, tf);
			
			return block;
		}
		
		protected internal virtual int loadBlock(bCADEditor ctxt, System.String alias, System.String addName, Tform tf)
		{
			return loadBlock(ctxt, alias, addName, tf, true);
		}
		
		/// <summary>
		/// Values of -1 are dropped rather than written.
		/// </summary>
		protected internal virtual void  addInt(int val, SupportClass.MemoryStream ms)
		{
			if (val == - 1)
				return ;
			ms.WriteInt(val);
		}
		
		protected internal virtual void  addInts(int[] val, SupportClass.MemoryStream ms)
		{
			if (val == null)
				return ;
			for (int i = 0; i < val.Length; i++)
			{
				addInt(val[i], ms);
			}
		}

		public virtual System.String Name
		{
			get
			{
				return m_name;
			}
			
			set
			{
				m_name = String.Copy(value);
			}
		}

		public virtual void  setNext(RefItem val)
		{
			m_next = val;
		}
		
		public virtual RefItem getNext()
		{
			return m_next;
		}
		
		public virtual void  setPrev(RefItem val)
		{
			m_prev = val;
		}
		
		public virtual RefItem getPrev()
		{
			return m_prev;
		}
		
		public override System.String ToString()
		{
			return m_name;
		}
	}
}

/*
 * Vigora describes one refrigerator unit by its type, length, end sides, separator, curtain and
 * shelf fittings, reads and writes those options as a tagged stream behind its type GUID, and
 * draws itself from library blocks. draw turns the item's stored placement into a start frame and
 * a body-centre frame. It builds the body and shelves into one tagged group, then adds sides,
 * separator, curtain, dividers and fences as separate objects. Before returning, it stores the
 * next item's placement one unit length further along, so a chain must be drawn from its first
 * item onward for later items to line up end to end.
 */
using System;
using System.ComponentModel;
using CyteRel.bCAD4;
using System.Collections.Generic;


namespace drarebex.sydevia.refrigerator
{
	public class Vigora:RefItem
	{
		public static readonly ulong[] GUID = new ulong[]{14514248641760674525ul, 13228447499865357890ul};
		
		/// <summary>
		/// The enumerated options are checked only by their setters; readVigora and copyFrom assign
		/// these fields directly.
		/// </summary>
		private int m_type;
		private int m_size;
		private int m_leftSideType;
		private int m_rightSideType;
		private int m_separatorType;
		private bool m_addCurtain;
		private int m_botSepQty;
		private bool m_addFrontFence;
		private int m_shelfSepQty;
		private bool m_shelfAngularly;
		
		/// <summary>
		/// Defaults give an M-type 190 unit with glass sides at both ends, a simple separator and
		/// no extras; RAL_3002 is also the colour for which draw skips recolouring.
		/// </summary>
		public Vigora():base()
		{
			m_color = ColorItem.RAL_3002;
			m_type = EnumVigoraType.TYPE_M;
			m_size = EnumVigoraSize.SIZE_190;
			m_leftSideType = EnumVigoraSideType.GLASS_SIDE;
			m_rightSideType = EnumVigoraSideType.GLASS_SIDE;
			m_separatorType = EnumVigoraSeparatorType.SIMPLE;
			m_addCurtain = false;
			m_botSepQty = 0;
			m_addFrontFence = false;
			m_shelfSepQty = 0;
			m_shelfAngularly = false;
		}
		
		/// <summary>
		/// Reads tag and value pairs in any order until a -1 tag, starting from constructor
		/// defaults, so a field absent from the stream keeps its default.
		/// </summary>
		public static Vigora readVigora(SupportClass.MemoryStream stream)
		{
			Vigora retr = new Vigora();
			int tag;
			while ((tag = stream.ReadInt()) != - 1)
			{
				switch (tag)
				{
					
					case 1: 
						retr.Name = stream.ReadString();
						break;
					
					case 2: 
						// C# evaluates arguments left to right, so the name and the three channels
						// are read in the order wtite wrote them.
						retr.m_color = new ColorItem(stream.ReadString(), stream.ReadInt(), stream.ReadInt(), stream.ReadInt());
						break;
					
					case 3: 
						retr.m_type = stream.ReadInt();
						break;
					
					case 4: 
						retr.m_size = stream.ReadInt();
						break;
					
					case 5: 
						retr.m_leftSideType = stream.ReadInt();
						break;
					
					case 6: 
						retr.m_rightSideType = stream.ReadInt();
						break;
					
					case 7: 
						retr.m_separatorType = stream.ReadInt();
						break;
					
					case 8: 
						retr.m_addCurtain = stream.ReadBoolean();
						break;
					
					case 9: 
						retr.m_botSepQty = stream.ReadInt();
						break;
					
					case 10: 
						retr.m_addFrontFence = stream.ReadBoolean();
						break;
					
					case 11: 
						retr.m_shelfSepQty = stream.ReadInt();
						break;
					
					case 12: 
						retr.m_shelfAngularly = stream.ReadBoolean();
						break;
					
					case 13: 
						// Fills the arrays a fresh Tform already holds, each to its existing
						// length, matching the full arrays wtite writes.
						retr.m_tf = new Tform();
						stream.ReadDoubles(retr.m_tf.dir, 0, retr.m_tf.dir.Length);
						stream.ReadDoubles(retr.m_tf.inv, 0, retr.m_tf.inv.Length);
						break;
					
					// An unknown tag abandons the whole item, since its payload length can't be
					// known.
					default: 
						return null;
					
				}
			}
			return retr;
		}

		/// <summary>
		/// Copies every option and the colour but leaves Name, placement, section number and chain
		/// links as they were.
		/// </summary>
		public override void copyFrom(RefItem val)
		{
			if (!(val is Vigora))
				throw new System.ApplicationException("Illegal type");
			Vigora newV = (Vigora) val;
			m_type = newV.m_type;
			m_size = newV.m_size;
			m_leftSideType = newV.m_leftSideType;
			m_rightSideType = newV.m_rightSideType;
			m_separatorType = newV.m_separatorType;
			m_addCurtain = newV.m_addCurtain;
			m_botSepQty = newV.m_botSepQty;
			m_addFrontFence = newV.m_addFrontFence;
			m_shelfSepQty = newV.m_shelfSepQty;
			m_shelfAngularly = newV.m_shelfAngularly;
			m_color = newV.m_color;
		}

		/// <summary>
		/// Each field is written behind its tag and ended with -1, as readVigora expects; tag 13 only
		/// once m_tf is set, which draw does.
		/// </summary>
		public override void wtite(SupportClass.MemoryStream stream)
		{
			stream.WriteULongs(GUID);
			Utils.writeString(stream, 1, Name);
			// The colour is written by hand because its tag carries four values: name, R, G and B.
			stream.WriteInt(2);
			stream.WriteString(m_color.Name);
			stream.WriteInt(m_color.R);
			stream.WriteInt(m_color.G);
			stream.WriteInt(m_color.B);
			Utils.writeInt(stream, 3, m_type);
			Utils.writeInt(stream, 4, m_size);
			Utils.writeInt(stream, 5, m_leftSideType);
			Utils.writeInt(stream, 6, m_rightSideType);
			Utils.writeInt(stream, 7, m_separatorType);
			Utils.writeBoolean(stream, 8, m_addCurtain);
			Utils.writeInt(stream, 9, m_botSepQty);
			Utils.writeBoolean(stream, 10,m_addFrontFence);
			Utils.writeInt(stream, 11, m_shelfSepQty);
			Utils.writeBoolean(stream, 12, m_shelfAngularly);
			if (m_tf != null)
			{
				stream.WriteInt(13);
				stream.WriteDoubles(m_tf.dir);
				stream.WriteDoubles(m_tf.inv);
			}
			stream.WriteInt(- 1);
		}
		
		public virtual int getType()
		{
			return m_type;
		}
		/// <summary>
		/// The enumerated setters reject anything their Enum class's valid() refuses; the quantity
		/// and flag setters further down accept any value.
		/// </summary>
		public virtual void  setType(int val)
		{
			if (!EnumVigoraType.valid(val))
				throw new InvalidEnumArgumentException("val", val, typeof(EnumVigoraType));
			m_type = val;
		}
		
		public virtual int getSize()
		{
			return m_size;
		}
		public virtual void  setSize(int val)
		{
			if (!EnumVigoraSize.valid(val))
				throw new InvalidEnumArgumentException("val", val, typeof(EnumVigoraSize));
			m_size = val;
		}
		
		public virtual int getLeftSideType()
		{
			return m_leftSideType;
		}
		public virtual void  setLeftSideType(int val)
		{
			if (!EnumVigoraSideType.valid(val))
				throw new InvalidEnumArgumentException("val", val, typeof(EnumVigoraSideType));
			m_leftSideType = val;
		}
		
		public virtual int getRightSideType()
		{
			return m_rightSideType;
		}
		public virtual void  setRightSideType(int val)
		{
			if (!EnumVigoraSideType.valid(val))
				throw new InvalidEnumArgumentException("val", val, typeof(EnumVigoraSideType));
			m_rightSideType = val;
		}
		
		public virtual int getSeparatorType()
		{
			return m_separatorType;
		}
		public virtual void  setSeparatorType(int val)
		{
			if (!EnumVigoraSeparatorType.valid(val))
				throw new InvalidEnumArgumentException("val", val, typeof(EnumVigoraSeparatorType));
			m_separatorType = val;
		}
		
		public virtual bool getAddCurtain()
		{
			return m_addCurtain;
		}
		public virtual void  setAddCurtain(bool val)
		{
			m_addCurtain = val;
		}
		
		public virtual int getBotSepQty()
		{
			return m_botSepQty;
		}
		/// <summary>
		/// Zero means no bottom dividers; loadBottomSep splits the unit length into qty+1 equal
		/// gaps.
		/// </summary>
		public virtual void  setBotSepQty(int val)
		{
			m_botSepQty = val;
		}
		
		public virtual bool getAddFrontFence()
		{
			return m_addFrontFence;
		}
		public virtual void  setAddFrontFence(bool val)
		{
			m_addFrontFence = val;
		}
		
		public virtual int getShelfSepQty()
		{
			return m_shelfSepQty;
		}
		public virtual void  setShelfSepQty(int val)
		{
			m_shelfSepQty = val;
		}
		
		public virtual bool getShelfAngularly()
		{
			return m_shelfAngularly;
		}
		public virtual void  setShelfAngularly(bool val)
		{
			m_shelfAngularly = val;
		}

		/// <summary>
		/// Unit length along x in drawing units: 1900, 2500 or 3750 by size.
		/// </summary>
		private double getVigoraLen()
		{
			switch (m_size)
			{
				
				case EnumVigoraSize.SIZE_190: 
					return 1900;
				
				case EnumVigoraSize.SIZE_250: 
					return 2500;
				
				case EnumVigoraSize.SIZE_375: 
					return 3750;
				
				default: 
					throw new InvalidEnumArgumentException("m_size", m_size, typeof(EnumVigoraSideType));
				
			}
		}
		
		/// <summary>
		/// Shift from the item's start to the middle of its body; sign sets the direction the run
		/// grows. For example, SIZE_250 with sign -1 gives -1250 along x.
		/// </summary>
		public virtual Tform getAddInsertTform(int sign)
		{
			Tform retr = new Tform();
			retr.shift(getVigoraLen() / 2 * sign, 0, 0);
			return retr;
		}
		
		/// <summary>
		/// Shift by one full unit length, from the item's start to its far end.
		/// </summary>
		public virtual Tform getNextTform(int sign)
		{
			Tform retr = new Tform();
			retr.shift(getVigoraLen() * sign, 0, 0);
			return retr;
		}

		private System.String getBodyBlockName()
		{
			System.String retr = "";
			switch (m_size)
			{
				
				case EnumVigoraSize.SIZE_190: 
					retr = "VIGORA_190";
					break;
				
				case EnumVigoraSize.SIZE_250: 
					retr = "VIGORA_250";
					break;
				
				case EnumVigoraSize.SIZE_375: 
					retr = "VIGORA_375";
					break;
				
				default: 
					throw new InvalidEnumArgumentException("m_size", m_size, typeof(EnumVigoraSideType));
				
			}
			return retr;
		}
		
		/// <summary>
		/// Database alias for the body, used for the group's name and colour data; it differs from
		/// the block name because M and MF bodies share one block per size.
		/// </summary>
		private System.String getBodyAlias()
		{
			System.String retr = System.String.Empty;
			switch (m_type)
			{
				
				case EnumVigoraType.TYPE_M: 
					switch (m_size)
					{
						
						case EnumVigoraSize.SIZE_190: 
							retr = "VIGORA_M_190_BODY";
							break;
						
						case EnumVigoraSize.SIZE_250: 
							retr = "VIGORA_M_250_BODY";
							break;
						
						case EnumVigoraSize.SIZE_375: 
							retr = "VIGORA_M_375_BODY";
							break;
						
						default: 
							throw new InvalidEnumArgumentException("m_size", m_size, typeof(EnumVigoraSideType));
						
					}
					break;
				
				case EnumVigoraType.TYPE_MF: 
					switch (m_size)
					{
						
						case EnumVigoraSize.SIZE_190: 
							retr = "VIGORA_MF_190_BODY";
							break;
						
						case EnumVigoraSize.SIZE_250: 
							retr = "VIGORA_MF_250_BODY";
							break;
						
						case EnumVigoraSize.SIZE_375: 
							retr = "VIGORA_MF_375_BODY";
							break;
						
						default: 
							throw new InvalidEnumArgumentException("m_size", m_size, typeof(EnumVigoraSideType));
						
					}
					break;
				
				default: 
					throw new InvalidEnumArgumentException("m_type", m_type, typeof(EnumVigoraType));
				
			}
			return retr;
		}
		
		/// <summary>
		/// Database object name for the body followed by the colour name, e.g. "&lt;name&gt;
		/// RAL..." for the group draw builds.
		/// </summary>
		private System.String BodyName
		{
			get
			{
				return AppSpecific.db.getObjectName("Refrigerator", getBodyAlias()) + ' ' + m_color.Name;
			}
			
		}
		
		private System.String getCurtainBlockName()
		{
			System.String retr = "";
			switch (m_size)
			{
				
				case EnumVigoraSize.SIZE_190: 
					retr = "VIGORA_CURTAIN_190";
					break;
				
				case EnumVigoraSize.SIZE_250: 
					retr = "VIGORA_CURTAIN_250";
					break;
				
				case EnumVigoraSize.SIZE_375: 
					retr = "VIGORA_CURTAIN_375";
					break;
				
				default: 
					throw new InvalidEnumArgumentException("m_size", m_size, typeof(EnumVigoraSideType));
				
			}
			return retr;
		}
		
		private System.String getMirrorBlockName()
		{
			System.String retr = "";
			switch (m_size)
			{
				
				case EnumVigoraSize.SIZE_190: 
					retr = "VIGORA_MIRROR_190";
					break;
				
				case EnumVigoraSize.SIZE_250: 
					retr = "VIGORA_MIRROR_250";
					break;
				
				case EnumVigoraSize.SIZE_375: 
					retr = "VIGORA_MIRROR_375";
					break;
				
				default: 
					throw new InvalidEnumArgumentException("m_size", m_size, typeof(EnumVigoraSideType));
				
			}
			return retr;
		}
		
		/// <summary>
		/// Sizes 250 and 375 share the 125 shelf block, which loadShelfs lays two or three times
		/// per level.
		/// </summary>
		private System.String getShelfBlockName()
		{
			System.String retr = "";
			switch (m_size)
			{
				
				case EnumVigoraSize.SIZE_190: 
					retr = "VIGORA_SHELF_190";
					break;
				
				case EnumVigoraSize.SIZE_250:
				case EnumVigoraSize.SIZE_375: 
					retr = "VIGORA_SHELF_125";
					break;
				
				default: 
					throw new InvalidEnumArgumentException("m_size", m_size, typeof(EnumVigoraSideType));
				
			}
			return retr;
		}
		
		private System.String getPriceHolderBlockName()
		{
			System.String retr = "";
			switch (m_size)
			{
				
				case EnumVigoraSize.SIZE_190: 
					retr = "VIGORA_PH_190";
					break;
				
				case EnumVigoraSize.SIZE_250:
				case EnumVigoraSize.SIZE_375: 
					retr = "VIGORA_PH_125";
					break;
				
				default: 
					throw new InvalidEnumArgumentException("m_size", m_size, typeof(EnumVigoraSideType));
				
			}
			return retr;
		}
		
		private System.String getFrontFenceBlockName()
		{
			System.String retr = "";
			switch (m_size)
			{
				
				case EnumVigoraSize.SIZE_190: 
					retr = "VIGORA_SHELF_FENCE_930";
					break;
				
				case EnumVigoraSize.SIZE_250:
				case EnumVigoraSize.SIZE_375: 
					retr = "VIGORA_SHELF_FENCE_1240";
					break;
				
				default: 
					throw new InvalidEnumArgumentException("m_size", m_size, typeof(EnumVigoraSideType));
				
			}
			return retr;
		}
		
		/// <summary>
		/// NO_SIDE gives null; loadSides checks the side type first, so null never reaches
		/// loadBlock.
		/// </summary>
		private System.String getSideBlockName(bool left)
		{
			int tp = left?m_leftSideType:m_rightSideType;
			switch (tp)
			{
				
				case EnumVigoraSideType.NO_SIDE: 
					return null;
				
				case EnumVigoraSideType.GLASS_SIDE: 
					if (!left)
						return "VIGORA_RIGHT_GLASS";
					return "VIGORA_LEFT_GLASS";
				
				case EnumVigoraSideType.MIRROR_SIDE: 
					if (!left)
						return "VIGORA_RIGHT_MIRROR";
					return "VIGORA_LEFT_MIRROR";

				default:
					throw new InvalidEnumArgumentException("m_" + (left?"left":"right") + "SideType", tp, typeof(EnumVigoraSideType));
			}
		}
		
		private System.String getSeparatorBlockName()
		{
			switch (m_separatorType)
			{
				
				case EnumVigoraSeparatorType.SIMPLE: 
					return "VIGORA_SEPARATOR";
				
				case EnumVigoraSeparatorType.GLASS: 
					return "VIGORA_SEPARATOR_GLASS";
				
				default: 
					throw new InvalidEnumArgumentException("m_separatorType", m_separatorType, typeof(EnumVigoraSeparatorType));
				
			}
		}
		
		/// <summary>
		/// Loaded untagged because draw groups these blocks and tags the group instead; TYPE_MF
		/// adds a mirror block in the same frame.
		/// </summary>
		private void  loadBody(bCADEditor ctxt, Tform tf, List<int> list)
		{
			list.Add(loadBlock(ctxt, getBodyBlockName(), null, tf, false));
			if (m_type == EnumVigoraType.TYPE_MF)
			{
				list.Add(loadBlock(ctxt, getMirrorBlockName(), null, tf, false));
			}
		}
		
		/// <summary>
		/// Returns -1 when the curtain is off; draw appends the result either way.
		/// </summary>
		private int loadCurtain(bCADEditor ctxt, Tform tf)
		{
			if (m_addCurtain)
			{
				return loadBlock(ctxt, getCurtainBlockName(), null, tf);
			}
			return - 1;
		}
		
		/// <summary>
		/// Sides are drawn only at the ends of the chain. With sign positive, the left side sits at
		/// the item's start when there is no previous item, and the right side sits at its far end
		/// when there is no next item.
		/// </summary>
		private void  loadSides(bCADEditor ctxt, int sign, Tform tf, List<int> list)
		{
			if (sign > 0)
			{
				if (getPrev() == null && m_leftSideType != EnumVigoraSideType.NO_SIDE)
				{
					list.Add(loadBlock(ctxt, getSideBlockName(true), null, tf));
				}
				if (getNext() == null && m_rightSideType != EnumVigoraSideType.NO_SIDE)
				{
					// The far end is one unit length along, so the start frame is combined with
					// that shift into myTf.
					Tform myTf = getNextTform(sign);
					tf.tformTform(myTf, myTf);
					list.Add(loadBlock(ctxt, getSideBlockName(false), null, myTf));
				}
			}
			else
			{
				// With sign negative the run grows the other way, so left and right swap ends:
				// left goes to the far end of the last item, and right to the start of the first.
				if (getNext() == null && m_leftSideType != EnumVigoraSideType.NO_SIDE)
				{
					Tform myTf = getNextTform(sign);
					tf.tformTform(myTf, myTf);
					list.Add(loadBlock(ctxt, getSideBlockName(true), null, myTf));
				}
				if (getPrev() == null && m_rightSideType != EnumVigoraSideType.NO_SIDE)
				{
					list.Add(loadBlock(ctxt, getSideBlockName(false), null, tf));
				}
			}
		}
		
		/// <summary>
		/// A separator is drawn only between units, so the last item in the chain gets none and
		/// returns -1.
		/// </summary>
		private int loadSeparator(bCADEditor ctxt, int sign, Tform tf)
		{
			if (getNext() == null)
				return - 1;
			// A non-simple separator is set 20 further out. For example, SIZE_190 GLASS gives 1920
			// along x. Since draw pushes the next item's start 40 further, the separator sits in
			// the middle of that gap.
			double offs = getVigoraLen() + ((m_separatorType == EnumVigoraSeparatorType.SIMPLE)?0:20);
			Tform myTf = new Tform();
			myTf.shift(offs * sign, 0, 0);
			tf.tformTform(myTf, myTf);
			return loadBlock(ctxt, getSeparatorBlockName(), null, myTf);
		}

		/// <summary>
		/// Shelves per level along x, paired with getShelfLen: one 1870 shelf, two 1240 shelves, or
		/// three 1240 shelves.
		/// </summary>
		private int getShelfQty()
		{
			switch (m_size)
			{
				
				case EnumVigoraSize.SIZE_190: 
					return 1;
				
				case EnumVigoraSize.SIZE_250: 
					return 2;
				
				case EnumVigoraSize.SIZE_375: 
					return 3;
				
				default: 
					throw new InvalidEnumArgumentException("m_size", m_size, typeof(EnumVigoraSideType));
				
			}
		}
		
		private double getShelfLen()
		{
			switch (m_size)
			{
				
				case EnumVigoraSize.SIZE_190: 
					return 1870;
				
				case EnumVigoraSize.SIZE_250: 
					return 1240;
				
				case EnumVigoraSize.SIZE_375: 
					return 1240;
				
				default: 
					throw new InvalidEnumArgumentException("m_size", m_size, typeof(EnumVigoraSideType));
				
			}
		}
		
		/// <summary>
		/// Tilted shelves start 92.758 higher; both cases are lowered by 2. For example, an angular
		/// M unit starts at VIGORA_M_SHELF_START + 90.758.
		/// </summary>
		private double getShelfStartY()
		{
			double add = (m_shelfAngularly?92.758:0) - 2;
			switch (m_type)
			{
				
				case EnumVigoraType.TYPE_M: 
					return GeomConst.VIGORA_M_SHELF_START + add;
				
				case EnumVigoraType.TYPE_MF: 
					return GeomConst.VIGORA_MF_SHELF_START + add;
				
				default: 
					throw new InvalidEnumArgumentException("m_type", m_type, typeof(EnumVigoraType));
				
			}
		}
		
		private double getShelfDeltaY()
		{
			switch (m_type)
			{
				
				case EnumVigoraType.TYPE_M: 
					return 292.5;
				
				case EnumVigoraType.TYPE_MF: 
					return 438.75;
				
				default: 
					throw new InvalidEnumArgumentException("m_type", m_type, typeof(EnumVigoraType));
				
			}
		}
		
		/// <summary>
		/// Shelf levels: 5 for M spaced 292.5 apart, 3 for MF spaced 438.75 apart, per
		/// getShelfDeltaY.
		/// </summary>
		private int getShelfQtyY()
		{
			switch (m_type)
			{
				
				case EnumVigoraType.TYPE_M: 
					return 5;
				
				case EnumVigoraType.TYPE_MF: 
					return 3;
				
				default: 
					throw new InvalidEnumArgumentException("m_type", m_type, typeof(EnumVigoraType));
				
			}
		}
		
		private int getFrontFencePerShelfQty()
		{
			switch (m_size)
			{
				
				case EnumVigoraSize.SIZE_190: 
					return 2;
				
				case EnumVigoraSize.SIZE_250: 
					return 1;
				
				case EnumVigoraSize.SIZE_375: 
					return 1;
				
				default: 
					throw new InvalidEnumArgumentException("m_size", m_size, typeof(EnumVigoraSideType));
				
			}
		}
		
		/// <summary>
		/// For each level it places shelves and price holders in pairs at the same frame, stepping
		/// shelfLen along x between shelves; the body centre frame is the reference.
		/// </summary>
		private void  loadShelfs(bCADEditor ctxt, Tform tf, List<int> list)
		{
			System.String shelfBlockName = getShelfBlockName();
			System.String phBlockName = getPriceHolderBlockName();
			int shelfQty = getShelfQty();
			int shelfQtyY = getShelfQtyY();
			double shelfLen = getShelfLen();
			// The offset centres the row on the body. SIZE_250: 1240/(4-2)=620, so the shelves
			// start at -620 and +620. SIZE_375: 1240/(4-3)=1240, giving -1240, 0 and +1240.
			// SIZE_190: the single shelf sits at 0.
			double shelfDel = (shelfQty > 1) ?(shelfLen / (4 - shelfQty)) : 0;
			double startY = getShelfStartY();
			double dy = getShelfDeltaY();
			Tform dTf = new Tform();
			Tform rTf = new Tform();
			// Tilt of π/9 (20°) about the x axis, applied to a level's frame only when
			// m_shelfAngularly is set.
			rTf.rotate(new double[]{0, 0, 0}, new double[]{1, 0, 0}, System.Math.PI / 9);
			Tform tTf = new Tform();
			for (int j = 0; j < shelfQtyY; j++)
			{
				// Each level restarts from the reference frame so that the x steps of the previous
				// level don't carry over.
				tTf.identity();
				dTf.shift(- shelfDel, startY + j * dy, 114);
				tf.tformTform(tTf, dTf);
				if (m_shelfAngularly)
				{
					tTf.tformTform(tTf, rTf);
				}
				for (int k = 0; k < shelfQty; k++)
				{
					list.Add(loadBlock(ctxt, shelfBlockName, null, tTf, false));
					list.Add(loadBlock(ctxt, phBlockName, null, tTf, false));
					dTf.shift(shelfLen, 0, 0);
					tTf.tformTform(tTf, dTf);
				}
			}
		}
		
		private void  loadShelfSep(bCADEditor ctxt, Tform tf, List<int> list)
		{
			if (m_shelfSepQty == 0)
				return ;
			int shelfQtyY = getShelfQtyY();
			// Dividers split the unit length into m_shelfSepQty+1 equal gaps and sit only at the
			// inner points. For example, SIZE_190 with 3 dividers gives a step of 475 and places
			// them at -475, 0 and +475. The pattern repeats on every shelf level, tilted with the
			// shelves.
			double step = getVigoraLen() / (m_shelfSepQty + 1);
			double startY = getShelfStartY();
			double dy = getShelfDeltaY();
			Tform dTf = new Tform();
			Tform rTf = new Tform();
			rTf.rotate(new double[]{0, 0, 0}, new double[]{1, 0, 0}, System.Math.PI / 9);
			Tform tTf = new Tform();
			for (int j = 0; j < shelfQtyY; j++)
			{
				tTf.identity();
				dTf.shift(- getVigoraLen() / 2 + step, startY + j * dy, 114);
				tf.tformTform(tTf, dTf);
				if (m_shelfAngularly)
				{
					tTf.tformTform(tTf, rTf);
				}
				for (int k = 0; k < m_shelfSepQty; k++)
				{
					list.Add(loadBlock(ctxt, "VIGORA_SHELF_SEP_500", null, tTf));
					dTf.shift(step, 0, 0);
					tTf.tformTform(tTf, dTf);
				}
			}
		}
		
		private void  loadBottomSep(bCADEditor ctxt, Tform tf, List<int> list)
		{
			if (m_botSepQty == 0)
				return ;
			// Same even spacing as the shelf dividers, but on one level at y 364. For example,
			// SIZE_250 with 1 divider gives a step of 1250, placing it at x 0.
			double step = getVigoraLen() / (m_botSepQty + 1);
			Tform dTf = new Tform();
			Tform tTf = new Tform();
			dTf.shift(- getVigoraLen() / 2 + step, 364, 114);
			tf.tformTform(tTf, dTf);
			for (int k = 0; k < m_botSepQty; k++)
			{
				list.Add(loadBlock(ctxt, "VIGORA_SHELF_SEP_730", null, tTf));
				dTf.shift(step, 0, 0);
				tTf.tformTform(tTf, dTf);
			}
		}
		
		private void  loadFrontFence(bCADEditor ctxt, Tform tf, List<int> list)
		{
			if (!m_addFrontFence)
			{
				return ;
			}
			System.String fenceBlockName = getFrontFenceBlockName();
			int shelfQty = getShelfQty();
			int shelfQtyY = getShelfQtyY();
			int fencePerShelfQty = getFrontFencePerShelfQty();
			double shelfLen = getShelfLen();
			// Two fences per shelf split it in half, one fence spans it whole. SIZE_190: shelfLen
			// 1870 gives fencesDel 935 and shelfDel 467.5, so the fences start at -467.5 and
			// +467.5. SIZE_375: three fences, 1240 apart, starting at -1240.
			double fencesDel = (fencePerShelfQty > 1) ?(shelfLen / 2):shelfLen;
			double shelfDel = (shelfQty > 1) ?(shelfLen / (4 - shelfQty)):(shelfLen / 4);
			double startY = getShelfStartY();
			double dy = getShelfDeltaY();
			Tform dTf = new Tform();
			Tform rTf = new Tform();
			rTf.rotate(new double[]{0, 0, 0}, new double[]{1, 0, 0}, System.Math.PI / 9);
			Tform tTf = new Tform();
			for (int j = 0; j < shelfQtyY; j++)
			{
				dTf.shift(- shelfDel, startY + j * dy, 114);
				tf.tformTform(tTf, dTf);
				if (m_shelfAngularly)
				{
					tTf.tformTform(tTf, rTf);
				}
				for (int i = 0; i < shelfQty; i++)
				{
					for (int k = 0; k < fencePerShelfQty; k++)
					{
						list.Add(loadBlock(ctxt, fenceBlockName, null, tTf));
						dTf.shift(fencesDel, 0, 0);
						tTf.tformTform(tTf, dTf);
					}
				}
			}
		}
		
		/// <summary>
		/// Draws the unit in the frame tf and returns the handles of the top-level objects it made.
		/// It also stores where the next item in the chain starts.
		/// </summary>
		public override System.Collections.Generic.List<int> draw(bCADEditor ctxt, int sign, Tform tf)
		{
			// An item without a placement, such as the first in a chain, starts at tf's origin.
			if (m_tf == null)
				m_tf = new Tform();
			Tform addTf = getAddInsertTform(sign);
			Tform bodyTformA = new Tform();
			Tform bodyTformN = new Tform();
			// bodyTformA is the item's start in tf; bodyTformN adds the half-length shift to reach
			// the body centre, which the centred pieces use.
			tf.tformTform(bodyTformA, m_tf);
			bodyTformA.tformTform(bodyTformN, addTf);

			System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
			loadBody(ctxt, bodyTformN, list);
			loadShelfs(ctxt, bodyTformN, list);

			int curt;
			System.Collections.Generic.List<int> retrVec = new System.Collections.Generic.List<int>();
			if (list.Count > 0)
			{
				// Blocks are recoloured only when the colour differs from the constructor default.
				if (!m_color.Equals(ColorItem.RAL_3002))
				{
					Utils.changeColor(ctxt, list, m_color);
				}
				// The body and shelf blocks were loaded untagged, so the type and colour data go
				// on the group once.
				curt = bCAD.makeGroup(list);
				bCAD.setObjectNameKind(curt, BodyName);
				bCAD.setObjectData(curt, RefItem.refItemTypeGuid, AppSpecific.APP_TYPE);
				bCAD.setObjectData(curt, AppSpecific.colorDataGuid, AppSpecific.getAliasColorBytes(getBodyAlias(), m_color));
				retrVec.Add(curt);
			}

			// Sides and separator are placed at the start or far end, so they take the start frame
			// rather than the centre frame.
			loadSides(ctxt, sign, bodyTformA, retrVec);

			curt = loadSeparator(ctxt, sign, bodyTformA);
			retrVec.Add(curt);

			curt = loadCurtain(ctxt, bodyTformN);
			retrVec.Add(curt);

			loadShelfSep(ctxt, bodyTformN, retrVec);

			loadBottomSep(ctxt, bodyTformN, retrVec);

			loadFrontFence(ctxt, bodyTformN, retrVec);

			// The next item's placement is built from m_tf alone, without tf, because the next
			// item is drawn with its own tf. A non-simple separator adds 40 per unit, e.g. 1940
			// along x for SIZE_190.
			addTf = getNextTform(sign);
			Tform nextTf = new Tform();
			m_tf.tformTform(nextTf, addTf);
			if (m_separatorType != EnumVigoraSeparatorType.SIMPLE)
			{
				addTf.shift((double) 40 * sign, 0, 0);
				nextTf.tformTform(nextTf, addTf);
			}
			
			// This assignment is why items must be drawn in chain order: a next item drawn earlier
			// would use its old placement.
			if (getNext() != null)
			{
				getNext().m_tf = nextTf;
			}
			return retrVec;
		}
	}
}

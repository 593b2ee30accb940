/*
 * Venta is a chainable RefItem with a type, a connector kind and a color; it writes itself as
 * keyed fields ended by -1, and readVenta rebuilds it from them. Drawing walks a linked chain:
 * each item inserts its block at tf, then its own m_tf, then a type-specific offset. It then hands
 * the next item its m_tf and draws a connector, or draws a closing side block when it is last.
 * Because each draw sets the next item's placement, items must be drawn in chain order from the
 * first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using CyteRel.bCAD4;

using static SupportClass;

namespace drarebex.sydevia.refrigerator
{
	public class Venta : RefItem
	{
		public static readonly ulong[] VentaGUID = {0x1fd99007031745e6, 0xae815551c503849d};
		public static readonly Guid VentaGuid = new Guid("1fd99007-0317-45e6-ae81-5551c503849d");

		/// <summary>
		/// Holds an EnumVentaTypes value; setType validates it, but readVenta assigns it unchecked,
		/// so an unknown value only throws later when a block name or offset is looked up.
		/// </summary>
		private int m_type;
		private int m_connector;


		public Venta()
		{
			m_type = EnumVentaTypes.VENTA_125;
			m_connector = EnumConnectorTypes.WITH_GLASS;
			m_color = ColorItem.RAL_1018;
			m_sectionNumber = -1;
		}


		/// <summary>
		/// The copy keeps type, connector, color and name, but gets section number -1 and no
		/// transform, so it is not placed in any chain position.
		/// </summary>
		public Venta(Venta val)
		{
			m_type = val.m_type;
			m_connector = val.m_connector;
			m_color = val.m_color;
			m_sectionNumber = -1;
			Name = val.Name;
		}
	

		/// <summary>
		/// Copies only type, connector and color; name, transform and section number of this item
		/// stay as they were.
		/// </summary>
		public override void copyFrom(RefItem val)
		{
			if(!(val is Venta))
			{
				throw new ApplicationException("Illegal type");
			}

			Venta src = (Venta)val;
			m_type = src.m_type;
			m_connector = src.m_connector;
			m_color = src.m_color;
		}


		public virtual void setType(int val)
		{
			if(!EnumVentaTypes.valid(val))
			{
				throw new InvalidEnumArgumentException("val", val, typeof(EnumVentaTypes));
			}
			m_type = val;
		}


		public virtual int getType()
		{
			return m_type;
		}


		public virtual void setConnector(int val)
		{
			if(!EnumConnectorTypes.valid(val))
			{
				throw new InvalidEnumArgumentException("val", val, typeof(EnumConnectorTypes));
			}
			m_connector = val;
		}


		public virtual int getConnector()
		{
			return m_connector;
		}


		#region Writing & reading
		/// <summary>
		/// Writes the GUID, then numbered fields that readVenta decodes by the same keys. Key 2 is
		/// written raw as the color name plus three ints, key 5 appears only when a transform
		/// exists, and -1 ends the record.
		/// </summary>
		public override void wtite(MemoryStream stream)
		{
			stream.WriteULongs(VentaGUID);
			Utils.writeString(stream, 1, Name);
			stream.WriteInt(2);
				stream.WriteString(m_color.Name);
				stream.WriteInt(m_color.R);
				stream.WriteInt(m_color.G);
				stream.WriteInt(m_color.B);
			Utils.writeInt(stream, 3, m_type);
			Utils.writeInt(stream, 4, m_connector);
			if(m_tf != null)
			{
				stream.WriteInt(5);
					stream.WriteDoubles(m_tf.dir);
					stream.WriteDoubles(m_tf.inv);
			}
			Utils.writeInt(stream, 6, m_sectionNumber);
			stream.WriteInt(-1);
		}


		/// <summary>
		/// Starts at the first key and does not read the GUID, so the caller must consume it first.
		/// Keys left out keep the constructor defaults (VENTA_125, WITH_GLASS, RAL_1018, section
		/// -1), and any unknown key makes the whole read return null.
		/// </summary>
		public static Venta readVenta(MemoryStream stream)
		{
			Venta result = new Venta();

			int key;
			while((key = stream.ReadInt()) != -1)
			{
				switch(key)
				{
					case 1:
						result.Name = stream.ReadString();
						break;
					case 2:
						result.m_color = new ColorItem(
							stream.ReadString(), stream.ReadInt(), stream.ReadInt(), stream.ReadInt());
						break;
					case 3:
						result.m_type = stream.ReadInt();
						break;
					case 4:
						result.m_connector = stream.ReadInt();
						break;
					case 5:
						result.m_tf = new Tform();
						// Fills the arrays allocated by the new Tform to their full lengths, in
						// the same dir-then-inv order used by wtite.
						stream.ReadDoubles(result.m_tf.dir, 0, result.m_tf.dir.Length);
						stream.ReadDoubles(result.m_tf.inv, 0, result.m_tf.inv.Length);
						break;
					case 6:
						result.m_sectionNumber = stream.ReadInt();
						break;
					default:
						return null;
				}
			}

			return result;
		}
		#endregion


		#region draw
		private string getVentaBlockName()
		{
			switch(m_type)
			{
				case EnumVentaTypes.VENTA_125:
					return "VENTA_125";
				case EnumVentaTypes.VENTA_250:
					return "VENTA_250";
				case EnumVentaTypes.VENTA_375:
					return "VENTA_375";
				case EnumVentaTypes.VENTA_OPEN:
					return "VENTA_OPEN";
				case EnumVentaTypes.VENTA_CLOSE:
					return "VENTA_CLOSE";
				default:
					throw new InvalidEnumArgumentException("m_type", m_type,typeof(EnumVentaTypes));
			}
		}


		private string getConnectorBlockName()
		{
			switch(m_connector)
			{
				case EnumConnectorTypes.WITH_GLASS:
					return "VENTACONNGLASS";
				case EnumConnectorTypes.WITHOUT_GLASS:
					return "VENTACONNNOGLASS";
				default:
					throw new InvalidEnumArgumentException("m_connector", m_connector, typeof(EnumConnectorTypes));
			}
		}


		/// <summary>
		/// Offset along X for the current type, multiplied by sign in both getAddInsertTform and
		/// getNextTform; for example VENTA_250 with sign -1 gives -1250.
		/// </summary>
		private double getInsertDeltaX()
		{
			switch(m_type)
			{
				case EnumVentaTypes.VENTA_125:
					return 625;
				case EnumVentaTypes.VENTA_250:
					return 1250;
				case EnumVentaTypes.VENTA_375:
					return 1875;
				case EnumVentaTypes.VENTA_OPEN:
					return 114.41;
				case EnumVentaTypes.VENTA_CLOSE:
					return 563.2475;
				default:
					throw new InvalidEnumArgumentException("m_type",m_type,typeof(EnumVentaTypes));
			}
		}


		/// <summary>
		/// Builds this item's placement offset: an X shift of getInsertDeltaX()*sign. VENTA_OPEN
		/// also rotates by π/4·sign about Y, while VENTA_CLOSE adds a further shift of
		/// (563.2475+398.2762)*sign in X and -398.2762 in Z, then rotates by -π/4·sign. Other types
		/// get the shift alone.
		/// </summary>
		public virtual Tform getAddInsertTform(int sign)
		{
			Tform tf = new Tform();
			tf.shift(getInsertDeltaX() * sign, 0, 0);
			
			switch(m_type)
			{
				case EnumVentaTypes.VENTA_OPEN:
				{
					Tform rt = new Tform();
					rt.rotate(new double[3], 0, (Math.PI / 4) * sign, 0);
					rt.tformTform(tf, tf);
					break;
				}
				case EnumVentaTypes.VENTA_CLOSE:
				{
					tf.shift((getInsertDeltaX() + 398.2762) * sign,0, -398.2762);
					Tform rt = new Tform();
					rt.rotate(new double[3], 0, - (Math.PI / 4) * sign, 0);
					rt.tformTform(tf, tf);
					break;
				}
			}

			return tf;
		}


		/// <summary>
		/// Builds the offset from this item's insert point to the next item's by the same shift,
		/// with the rotation combined in the opposite argument order. For VENTA_CLOSE the Z shift
		/// is +398.2762 instead of -398.2762. The result is then combined with insTf, which draw
		/// passes as its own insert offset.
		/// </summary>
		public virtual Tform getNextTform(Tform insTf, int sign)
		{
			Tform tf = new Tform();
			tf.shift(getInsertDeltaX() * sign, 0, 0);
			
			switch(m_type)
			{
				case EnumVentaTypes.VENTA_OPEN:
				{
					Tform rt = new Tform();
					rt.rotate(new double[3], 0, (Math.PI / 4) * sign, 0);
					tf.tformTform(tf, rt);
					break;
				}
				case EnumVentaTypes.VENTA_CLOSE:
				{
					tf.shift((getInsertDeltaX() + 398.2762) * sign, 0, 398.2762);
					Tform rt = new Tform();
					rt.rotate(new double[3], 0, - (Math.PI / 4) * sign, 0);
					tf.tformTform(tf, rt);
					break;
				}
			}

			insTf.tformTform(tf, tf);

			return tf;
		}


		/// <summary>
		/// Creates an m_tf for an item that has none, then places the body block at tf combined
		/// with m_tf and getAddInsertTform(sign). Every block id inserted here is collected in
		/// retIds and returned.
		/// </summary>
		public override List<int> draw(bCADEditor ctxt, int sign, Tform tf)
		{
			if(m_tf == null)
			{
				m_tf = new Tform();
			}

			List<int> retIds = new List<int>();

			Tform tfAdd = getAddInsertTform(sign);
			Tform tfOutInsert = new Tform();
			tf.tformTform(tfOutInsert, m_tf);
			tfOutInsert.tformTform(tfOutInsert, tfAdd);

			int id = loadBlock(ctxt, getVentaBlockName(), m_color.Name, tfOutInsert);
			retIds.Add(id);

			if (getPrev() == null)
			{
				// Reuses tfOutInsert for the starting side block, placing it at tf and m_tf
				// without the type offset.
				tf.tformTform(tfOutInsert, m_tf);
				// The side choice flips with sign: for sign > 0 the first item gets VENTALEFTSIDE
				// and the last gets VENTARIGHTSIDE, and for sign < 0 the reverse.
				id = loadBlock(ctxt, (sign > 0) ? "VENTALEFTSIDE" : "VENTARIGHTSIDE", null, tfOutInsert);
				retIds.Add(id);	
			}

			tfAdd = getNextTform(tfAdd, sign);

			Tform  tNext = new Tform();
			// tNext is this item's placement advanced by the next-offset, and tfOutInsert becomes
			// that position in drawing space for the connector or the closing side.
			m_tf.tformTform(tNext, tfAdd);
			tf.tformTform(tfOutInsert, tNext);

			if(getNext() != null) 
			{
				// set tform for Next Venta
				getNext().m_tf = tNext;
				
				// draw connector
				id = loadBlock(ctxt, getConnectorBlockName(), null, tfOutInsert);
				retIds.Add(id);
			}
			else 
			{
				id = loadBlock(ctxt, (sign < 0) ? "VENTALEFTSIDE" : "VENTARIGHTSIDE", null, tfOutInsert);
				retIds.Add(id);
			}

			// All ids from this call are recolored unless the color equals RAL_3002, in which case
			// they are left as inserted.
			if(!m_color.Equals(ColorItem.RAL_3002))
			{
				Utils.changeColor(ctxt, retIds, m_color);
			}
			return retIds;
		}
		
		#endregion
	}

}

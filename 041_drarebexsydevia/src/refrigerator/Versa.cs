/*
 * Models one refrigerated case that sits in a chain of cases, reached through getPrev and getNext,
 * and draws itself as bCAD blocks. Type, size, superstructure and color choose the block names and
 * the X step between neighbouring cases. draw places the case and, when a next case exists, writes
 * that case's m_tf. Cases therefore have to be drawn in chain order. wtite and readVersa store the
 * settings and placement as tagged records ending in -1.
 */
using System;
using CyteRel.bCAD4;
using static SupportClass;
using drarebex.sydevia;
using System.Collections.Generic;

namespace drarebex.sydevia.refrigerator
{
	public class Versa : RefItem
	{
		/// <summary>
		/// Written as two longs ahead of the tagged record, with a cast that keeps the bit pattern,
		/// so a reader can recognise the record before it calls readVersa.
		/// </summary>
		public static readonly ulong[] VersaGUID = {2606149047808706854,11130212033140797279};
		/// <summary>
		/// readVersa starts from these defaults, so any tag missing from a stream keeps these
		/// values.
		/// </summary>
		public Versa() : base()
		{
			m_type = 1;
			m_size = 2;
			m_struct = 1;
			m_color = ColorItem.RAL_1018;
			m_sectionNumber = -1;
		}

		/// <summary>
		/// Copies only type, size, superstructure and color; name, placement and section number
		/// stay as they were. Any argument that is not a Versa throws.
		/// </summary>
		public override void copyFrom(RefItem val)
		{
			if (!(val is Versa))
				throw new ApplicationException("Illegal type");
			Versa v = (Versa)val;
			m_type = v.m_type;
			m_size = v.m_size;
			m_struct = v.m_struct;
			m_color = v.m_color;
		}
		private int m_type;

		public virtual int _Type
		{
			get { return m_type; }
			set
			{
				if ( !EnumVersaTypes.valid(value) )
					throw new System.ComponentModel.InvalidEnumArgumentException("val", (int)value, typeof( EnumVersaTypes ));
				m_type = value;
			}
		}

		private int m_size;

		/// <summary>
		/// Unlike the other setters this one does not validate, so an unknown size only throws
		/// later in getVersaBlockName or getInsertDeltaX.
		/// </summary>
		public virtual int Size
		{
			get { return m_size; }
			set { m_size = value; }
		}
		private int m_struct;

		public virtual int SuperStructureType
		{
			get { return m_struct; }
			set
			{
				if ( !EnumSuperStructTypes.valid(value) )
					throw new System.ComponentModel.InvalidEnumArgumentException("val", (int)value, typeof( EnumSuperStructTypes ));
				m_struct = value;
			}
		}

		/// <summary>
		/// Each field follows its tag number: 1 name, 2 color name and RGB, 3 to 5 the ints, and 6
		/// the direct and inverse matrices.
		/// </summary>
		public override void wtite(MemoryStream stream)
		{
			stream.WriteLong((long)VersaGUID[0]);
			stream.WriteLong((long)VersaGUID[1]);
			Utils.writeString(stream, 1, Name);
			stream.WriteInt(2);
			stream.WriteString(m_color.Name);
			stream.WriteInt(m_color.R);
			stream.WriteInt(m_color.G);
			stream.WriteInt(m_color.B);
			Utils.writeInt(stream, 3, m_type);
			Utils.writeInt(stream, 4, m_size);
			Utils.writeInt(stream, 5, m_struct);
			stream.WriteInt(6);
			// A case that was never placed is saved at the identity transform.
			Tform tfOut = (m_tf!=null ? m_tf : new Tform());
			stream.WriteDoubles(tfOut.dir);
			stream.WriteDoubles(tfOut.inv);
			// The -1 is the terminator that ends readVersa's loop.
			stream.WriteInt(-1);
		}

		/// <summary>
		/// Expects the stream to be positioned just after the two GUID longs, because the first
		/// value it reads is a tag.
		/// </summary>
		public static Versa readVersa(MemoryStream stream)
		{
			Versa ret = new Versa();

			int cmd;
			while ( (cmd=stream.ReadInt())!=-1 )
			{
				switch ( cmd )
				{
					case 1: ret.Name = stream.ReadString(); break;
					case 2: ret.m_color = new ColorItem(stream.ReadString(), stream.ReadInt(), stream.ReadInt(), stream.ReadInt()); break;
					case 3: ret.m_type = stream.ReadInt(); break;
					case 4: ret.m_size = stream.ReadInt(); break;
					case 5: ret.m_struct = stream.ReadInt(); break;
					case 6:
					{
						ret.m_tf = new Tform();
						stream.ReadDoubles(ret.m_tf.dir, 0, ret.m_tf.dir.Length);
						stream.ReadDoubles(ret.m_tf.inv, 0, ret.m_tf.inv.Length);
						break;
					}
					// An unknown tag makes the whole read return null instead of skipping that
					// field.
					default: return null;
				}
			}

			return ret;
		}


		/// <summary>
		/// Builds an alias such as "VERSAA_250" for VERSA_A with SIZE_250 and resolves it through
		/// BlocksAlias.
		/// </summary>
		private string getVersaBlockName()
		{
			string alias = "VERSA";
			switch ( m_type )
			{
				// The goto lets all three types share the size suffix step after adding their
				// letter.
				case EnumVersaTypes.VERSA_A: alias += "A"; goto case EnumVersaTypes.VERSA;
				case EnumVersaTypes.VERSA_G: alias += "G"; goto case EnumVersaTypes.VERSA;
				case EnumVersaTypes.VERSA:
					switch ( m_size )
					{
						case EnumVersaSizes.SIZE_190: alias += "_190"; break;
						case EnumVersaSizes.SIZE_250: alias += "_250"; break;
						case EnumVersaSizes.SIZE_375: alias += "_375"; break;
						default: throw new System.ComponentModel.InvalidEnumArgumentException("m_size", (int)m_size, typeof( EnumVersaSizes ));
					}
					string blockName = BlocksAlias.getBlocksNameFieldValue(alias);
					return blockName;
			    default: throw new System.ComponentModel.InvalidEnumArgumentException("m_type", (int)m_type, typeof( EnumVersaTypes ));
			}
		}

		/// <summary>
		/// This name and the superstructure name are returned directly; they are not resolved
		/// through BlocksAlias.
		/// </summary>
		private string getConnectorBlockName()
		{
			switch ( m_type )
			{
				case EnumVersaTypes.VERSA_A: return "VERSAA_CONN";
				case EnumVersaTypes.VERSA_G: return "VERSAG_CONN";
				case EnumVersaTypes.VERSA: return "VERSA_CONN";
			    default: throw new System.ComponentModel.InvalidEnumArgumentException("m_type", (int)m_type, typeof( EnumVersaTypes ));
			}
		}

		private string getSideBlockName(bool left)
		{
			string alias;
			switch ( m_type )
			{
				case EnumVersaTypes.VERSA_A: alias = "VERSAA_SIDE"; break;
				case EnumVersaTypes.VERSA_G: alias = "VERSAG_SIDE"; break;
				case EnumVersaTypes.VERSA: alias = "VERSA_SIDE"; break;
				default: throw new System.ComponentModel.InvalidEnumArgumentException("m_type", (int)m_type, typeof( EnumVersaTypes ));
			}

			// Appends "_L" when left is true, so "VERSAG_SIDE_R" is looked up for a right side.
			string blockName = BlocksAlias.getBlocksNameFieldValue(alias+(left ? "_L" : "_R"));
			return blockName;
		}

		private string getSuperStructureBlockName()
		{
			switch ( m_struct )
			{
				case EnumSuperStructTypes.VERSA_250_STRUCT_BOT: return "VERSA_250_STRUCT_BOT";
				case EnumSuperStructTypes.VERSA_250_STRUCT_BOTH: return "VERSA_250_STRUCT_BOTH";
				case EnumSuperStructTypes.VERSA_375_STRUCT_BOT: return "VERSA_375_STRUCT_BOT";
				case EnumSuperStructTypes.VERSAA_190_STRUCT_BOTH: return "VERSAA_190_STRUCT_BOTH";
				case EnumSuperStructTypes.VERSAA_250_STRUCT_BOTH: return "VERSAA_250_STRUCT_BOTH";
				case EnumSuperStructTypes.VERSAG_250_STRUCT_BOT: return "VERSAG_250_STRUCT_BOT";
				case EnumSuperStructTypes.VERSAG_250_STRUCT_BOTH: return "VERSAG_250_STRUCT_BOTH";
				case EnumSuperStructTypes.VERSAG_375_STRUCT_BOT: return "VERSAG_375_STRUCT_BOT";
				default: throw new System.ComponentModel.InvalidEnumArgumentException("m_struct", (int)m_struct, typeof( EnumSuperStructTypes ));
			}
		}

		/// <summary>
		/// The X distance between neighbouring cases; only SIZE_250 differs by type (1250.5 for
		/// VERSA_A, 1250.0 otherwise).
		/// </summary>
		private double getInsertDeltaX()
		{
			switch ( m_size )
			{
				case EnumVersaSizes.SIZE_190: return 937.5;
				case EnumVersaSizes.SIZE_250: return (m_type==EnumVersaTypes.VERSA_A ? 1250.5 : 1250.0);
				case EnumVersaSizes.SIZE_375: return 1875.0;
				default: throw new System.ComponentModel.InvalidEnumArgumentException("m_size", (int)m_size, typeof( EnumVersaSizes ));
			}
		}

		/// <summary>
		/// sign sets the direction, so sign -1 with SIZE_375 shifts by -1875.0.
		/// </summary>
		public virtual Tform getAddInsertTform( int sign )
		{
			Tform tfDelta = new Tform();
			tfDelta.shift( getInsertDeltaX() * sign, 0, 0 );
			return tfDelta;
		}

		/// <summary>
		/// Builds the same shift again and combines insTf with it in tfDelta, so the result carries
		/// the step from insTf plus one more step.
		/// </summary>
		public virtual Tform getNextTform(Tform insTf, int sign)
		{
			Tform tfDelta = new Tform();
			tfDelta.shift( getInsertDeltaX() * sign, 0, 0 );

			insTf.tformTform(tfDelta, tfDelta);
			return tfDelta;
		}

		/// <summary>
		/// Returns the ids of every block loaded; m_tf is the case's own placement within tf.
		/// </summary>
		public override List<int> draw(bCADEditor ctxt, int sign, Tform tf)
		{
			if ( m_tf==null )
				m_tf = new Tform();
			string actColor = m_color.Name;
			List<int> objs = new List<int>();

			Tform tfInsert = getAddInsertTform( sign );
			Tform tfIns = new Tform();
			// tfIns becomes tf combined with m_tf and then with the insert shift; the body and
			// superstructure share this placement.
			tf.tformTform(tfIns, m_tf);
			tfIns.tformTform(tfIns, tfInsert);
			int obj = loadBlock(ctxt, getVersaBlockName(), actColor, tfIns);
			objs.Add(obj);

			obj = loadBlock(ctxt, getSuperStructureBlockName(), actColor, tfIns);
			objs.Add(obj);


			// Only the first case in the chain gets a side at its unshifted origin, on the left
			// when sign is positive.
			if ( getPrev()==null )
			{
					tf.tformTform(tfIns, m_tf);
					obj = loadBlock(ctxt, getSideBlockName(sign>0), actColor, tfIns);
					objs.Add(obj);
			}

			// The next case's placement is m_tf combined with the doubled shift, which is also
			// where this case's connector or closing side goes.
			tfInsert = getNextTform(tfInsert, sign);
			Tform m_tfInst = new Tform();
			m_tf.tformTform(m_tfInst, tfInsert);
			tf.tformTform(tfIns, m_tfInst);


			if ( getNext()!=null )
			{
				// This overwrites the next case's m_tf, so that case's draw must run after this
				// one.
				getNext().m_tf = m_tfInst;
				// The connector is loaded with a null color; the closing side in the else branch
				// is the opposite side to the opening one.
				obj = loadBlock(ctxt, getConnectorBlockName(), null, tfIns);
				objs.Add(obj);
			}
			else
			{
				obj = loadBlock(ctxt, getSideBlockName(sign<0), actColor, tfIns);
				objs.Add(obj);
			}

			// Recolors every collected block, connector included, unless the color is RAL_3002.
			if( ! m_color.Equals( ColorItem.RAL_3002 ) )
				Utils.changeColor( ctxt, objs, m_color );

			return objs;
		}
	}
}

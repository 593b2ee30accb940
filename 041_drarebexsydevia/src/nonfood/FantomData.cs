using System;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood.objtypes;
namespace drarebex.sydevia.nonfood
{
	
	/// <summary> Specific object for storing data about non-dynamic Non-Food objects.</summary>
	public class FantomData
	{
		
		/// <summary> Object name, which will be stored in the drarebex file.</summary>
		protected internal const System.String objName = "FantomData";
		
		
		/// <summary> Returns, whether the FantomData object was changed or not.
		/// 
		/// </summary>
		/// <value> {@code true}, if this FantomData was changed, else {code false}.
		/// </value>
		public bool RequireSave
		{
			get
			{
				return _requireSave;
			}
			
		}
		
		/// <summary>
		/// Same identifier as the Guid below, split into two 64-bit halves; the bCAD data calls in
		/// this file use only the Guid.
		/// </summary>
		private static readonly ulong[] GUID = new ulong[]{unchecked((ulong) 0xEAC3F34F80C246FCL), unchecked((ulong) 0xB6DB8CA7878F12EAL)};
		
		/// <summary> Classes ID for the C++ add-ons.</summary>
		private static readonly System.Guid guid = new System.Guid("EAC3F34F-80C2-46fc-B6DB-8CA7878F12EA");
		
		private bool _requireSave;
		
		/// <summary> The projections of the 3d object.</summary>
		protected internal double[] m_vert;
		
		/// <summary> The indices for m_vert array.</summary>
		protected internal int[] m_line;
		
		/// <summary>
		/// Used only by fromBytes, which fills the arrays from the stream; a loaded object starts
		/// unchanged.
		/// </summary>
		private FantomData()
		{
			_requireSave = false;
		}
		
		/// <summary> Constructs a new FantomData object.</summary>
		/// <param name="vert">The 3d representation of the non-dynamic object.
		/// </param>
		/// <param name="line">The indices for {@code vert}.
		/// </param>
		public FantomData(double[] vert, int[] line)
		{
			m_vert = vert;
			m_line = line;
			// A freshly built object has never been stored, so it counts as changed.
			_requireSave = true;
		}
		
		/// <summary> Copy constructor.
		/// 
		/// </summary>
		/// <param name="src">Another FantomData object, which all members
		/// are using for construcing this one.
		/// </param>
		public FantomData(FantomData src)
		{
			// Deep copy: later transform or combineWith calls on this object must not alter the
			// source arrays. The source must have both arrays set, or this throws. The changed
			// flag is not copied and stays false.
			m_vert = new double[src.m_vert.Length];
			m_line = new int[src.m_line.Length];
			
			for (int i = 0; i < m_vert.Length; i++)
			{
				m_vert[i] = src.m_vert[i];
			}
			
			for (int i = 0; i < m_line.Length; i++)
			{
				m_line[i] = src.m_line[i];
			}
		}
		
		
		/// <summary> Transforms /  moves the 3d representation of the -
		/// object using the specific transformation tform.
		/// 
		/// In most of the cases the specific transformation has already
		/// been applyed on the non-dynamic object, which this object belongs to.
		/// So this method can be used to update the internals of 
		/// a FantomData object with this transformation.
		/// </summary>
		public virtual void  transform(Tform tf)
		{
			double[] v = new double[3];
			
			// m_vert holds packed x,y,z triples, so its length must be a multiple of 3; otherwise
			// the last partial triple reads past the end.
			for (int j = 0; j < m_vert.Length; j += 3)
			{
				v[0] = m_vert[j];
				v[1] = m_vert[j + 1];
				v[2] = m_vert[j + 2];
				
				// Transforms in place through the scratch vector; the same array serves as input
				// and output.
				tf.tformVector(v, v, false);
				
				m_vert[j] = v[0];
				m_vert[j + 1] = v[1];
				m_vert[j + 2] = v[2];
			}
			
			_requireSave = true;
		}
		
		/// <summary> Combines two non-dynamic objects, which have also FantomData's.</summary>
		/// <param name="val">The second non-dynamic object's FantomData.
		/// 
		/// </param>
		public virtual void  combineWith(FantomData val)
		{
			double[] vert = new double[m_vert.Length + val.m_vert.Length];
			int[] line = new int[m_line.Length + val.m_line.Length];
			
			// Vertex count of this object, not array length. For example, 12 doubles give 4
			// vertices, so val's line index 0 becomes 4 and points at val's first vertex in the
			// joined array.
			int m_vertlen = m_vert.Length / 3;
			
			for (int i = 0; i < m_vert.Length; i++)
			{
				vert[i] = m_vert[i];
			}
			
			for (int i = m_vert.Length; i < vert.Length; i++)
			{
				vert[i] = val.m_vert[i - m_vert.Length];
			}
			
			
			for (int i = 0; i < m_line.Length; i++)
			{
				line[i] = m_line[i];
			}
			
			for (int i = m_line.Length; i < line.Length; i++)
			{
				// Offsets val's indices past this object's vertices, because val's vertices now
				// follow them.
				line[i] = val.m_line[i - m_line.Length] + m_vertlen;
			}
			
			m_vert = vert;
			m_line = line;
			
			_requireSave = true;
		}
		
		/// <summary> Writes an array of blocks into a memory stream.
		/// 
		/// </summary>
		/// <param name="ms">The stream, in which to write the data.
		/// </param>
		public virtual void  write(SupportClass.MemoryStream ms)
		{
			// Block header: id 0, then the name, so ElementReader.getElementName can check the
			// element type before the body is parsed.
			ms.WriteInt(0);
			ms.WriteString(objName);
			
			// Block 1600 carries the vertex doubles and block 1400 the line indices, each prefixed
			// with its count. Readers match on these ids, so the values must not change.
			ms.WriteInt(1600);
			ms.WriteInt(m_vert.Length);
			ms.WriteDoubles(m_vert);
			
			ms.WriteInt(1400);
			ms.WriteInt(m_line.Length);
			ms.WriteInts(m_line);
			
			ms.WriteInt(- 1); // terminating block id
		}
		
		/// <summary> Writes an array of blocks into a data stream.
		/// 
		/// </summary>
		/// <param name="ms">The stream, in which to write the data.
		/// </param>
		public virtual void  write(SupportClass.DataStream ms)
		{
			// Same layout as the MemoryStream overload; the two must stay identical.
			ms.WriteInt(0);
			ms.WriteString(objName);
			
			ms.WriteInt(1600);
			ms.WriteInt(m_vert.Length);
			ms.WriteDoubles(m_vert);
			
			ms.WriteInt(1400);
			ms.WriteInt(m_line.Length);
			ms.WriteInts(m_line);
			
			ms.WriteInt(- 1); // terminating block id
		}
		
		/// <summary> Creates a FantomData object from an array of blocks.</summary>
		/// <param name="data">an array of blocks for the FantomData object.
		/// 
		/// </param>
		public static FantomData fromBytes(SupportClass.MemoryStream data)
		{
			FantomData res = new FantomData();
			
			int block;
			
			int i, j;
			
			try
			{
				// Reads blocks until the -1 terminator. Blocks may come in any order, and unknown
				// ids are skipped, so extra blocks do not break older readers.
				while ((block = data.ReadInt()) != - 1)
				{
					switch (block)
					{
						
						case 1600: 
						
							i = data.ReadInt();
							res.m_vert = data.ReadDoubles(i);
							break;
						
						
						case 1400: 
						
							j = data.ReadInt();
							res.m_line = data.ReadInts(j);
							break;
						
						
						default: 
							
							ElementReader.readWithSkip(block, data);
							break;
						
					}
				}
			}
			catch (System.Exception)
			{
				// Any read failure, such as a truncated stream, yields null instead of a partial
				// object. A stream with no 1600 or 1400 block still returns an object whose array
				// is null.
				return null;
			}
			
			return res;
		}
		
		/// <summary> Creates a FantomData object from an array of blocks.</summary>
		/// <param name="data">an array of blocks for the FantomData object.
		/// 
		/// </param>
		public static FantomData fromBytes(SupportClass.DataStream data)
		{
			FantomData res = new FantomData();
			int block;
			int i, j;
			
			try
			{
				while ((block = data.ReadInt()) != - 1)
				{
					switch (block)
					{
						
						case 1600: 
						
							i = data.ReadInt();
							res.m_vert = data.ReadDoubles(i);
							break;
						
						
						case 1400: 
						
							j = data.ReadInt();
							res.m_line = data.ReadInts(j);
							break;
						
						
						default: 
							ElementReader.readWithSkip(block, data);
							break;
						
					}
				}
			}
			catch (System.Exception)
			{
				return null;
			}
			
			return res;
		}
		
		/// <summary> Tries to obtain an object's ByteArray salved in tha bCAD file, and to
		/// create a FantomData object with this ByteArray.
		/// Note that the null can also be returned, when the object
		/// has not such user data as a FantomData structure.
		/// 
		/// </summary>
		/// <param name="id">the id of an object in bCAD., Internal method, do not use.
		/// </param>
		public static FantomData fromBCAD(int id)
		{
			// 1 means the object carries user data under this guid; any other result means there
			// is nothing to read.
			if (bCAD.chkObjectData(id, guid) != 1)
				return null;
			
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream(bCAD.getObjectData(id, guid));
			
			// Consumes the name header, so fromBytes starts at the first block id.
			System.String obj = ElementReader.getElementName(ms);
			
			if (!obj.Equals(objName))
				return null;
			
			FantomData res = fromBytes(ms);
			if (res != null)
				res._requireSave = false;
			
			return res;
		}
		
		
		/// <summary> Writes the ByteArray value of this object in the bCAD object's
		/// user data structure.
		/// 
		/// </summary>
		/// <param name="id">the id of an object in bCAD., Internal method, do not use.
		/// </param>
		public virtual void  toBCAD(int id)
		{
			bCAD.setObjectData(id, guid, getBytes());
		}
		
		/// <summary> Draws the 3d representation of a non-dynamic object with
		/// lines in bCAD3.
		/// </summary>
		public virtual void  drawTest()
		{
			// Resets the current transform so vertices are drawn in world coordinates as stored.
			bCAD.setTformIdentity();
			double[] one = new double[]{0.0, 0.0, 0.0}, two = new double[]{0.0, 0.0, 0.0};
			
			// m_line holds index pairs, one line segment per pair; the length must be even.
			for (int index = 0; index < m_line.Length; index += 2)
			{
				one[0] = m_vert[m_line[index] * 3];
				one[1] = m_vert[m_line[index] * 3 + 1];
				one[2] = m_vert[m_line[index] * 3 + 2];
				
				two[0] = m_vert[m_line[index + 1] * 3];
				two[1] = m_vert[m_line[index + 1] * 3 + 1];
				two[2] = m_vert[m_line[index + 1] * 3 + 2];
				
				bCAD.createLine(one, two);
			}
		}
		
		private byte[] getBytes()
		{
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
			write(ms);
			
			return Utils.getBytes(ms);
		}
	}
}

using System;
using bCADLib.Containers;
using CyteRel.bCAD4;
namespace CyteRel.Plugins.Standard.CompositeContour
{
	public class Serializer
	{
		internal Serializer(Internal repr)
		{
			Representation = repr;
		}
		
		/// <summary>
		/// Inserts serialized internal Representation into the bCAD ptr (in object X 3D`s body)
		/// </summary>
		/// <param name="obj">Object where knot, csection and internal are to be stored as data blocks</param>
		public virtual void  setData(int obj)
		{
			// All-ones handle is treated as no object; nothing is written.
			if (obj == unchecked((int) 0xffffffff))
				return ;
			// Five blocks under three GUIDs; tstObjectForData checks the same five, so any change
			// here must be made there too.
			bCAD.setObjectData(obj, oneGuid, Knot.getSerializableData());
			bCAD.setObjectVertices(obj, oneGuid, Knot.getSerializableVertices());
			bCAD.setObjectData(obj, twoGuid, CSection.getSerializableData());
			bCAD.setObjectVertices(obj, threeGuid, Representation.getSerializableVertices());
			bCAD.setObjectData(obj, threeGuid, Representation.getSerializableData());
		}
		
		/// <summary>
		/// Fills internal object with the data restored from bCAD object ptr 
		/// </summary>
		/// <param name="obj">Object where knot, csection and internal as a data blocks are stored</param>
		public virtual void  getData(int obj)
		{
			
			if (obj == unchecked((int) 0xffffffff))
				return ;
			
			// Restores blocks under the same GUIDs setData used, so both methods must keep the
			// GUID-to-block pairing the same.
			Representation.resurrectWithData(bCAD.getObjectData(obj, threeGuid));
			Representation.setSerializableVertices(bCAD.getObjectVertices(obj, threeGuid));
			CSection.resurrectWithData(bCAD.getObjectData(obj, twoGuid));
			Knot.resurrectWithData(bCAD.getObjectData(obj, oneGuid));
			Knot.setSerializableVertices(bCAD.getObjectVertices(obj, oneGuid));
		}
		
		
		/// <summary>
		/// Test for object
		/// </summary>
		/// <param name="obj">bCAD object (X3D primitive body)</param>
		/// <returns></returns>
		public static bool  tstObjectForData(int obj)
		{
			
			// True only when all five blocks are present; a partly filled object counts as having
			// no data.
			if (bCAD.chkObjectVertices(obj, threeGuid) == 1 && bCAD.chkObjectData(obj, threeGuid) == 1 && bCAD.chkObjectData(obj, oneGuid) == 1 && bCAD.chkObjectVertices(obj, oneGuid) == 1 && bCAD.chkObjectData(obj, twoGuid) == 1)
				return true;
			return false;
		}
		
		/// <summary>
		/// Splits abstract "long" into bytes[], stored in some array. ***Notation up to bottom.
		/// </summary>
		/// <param name="source">Source "long" to be decomposed</param>
		/// <returns>Receiver bytes[8]</returns>
		public static byte[] DecomposeIntoBytes(long source)
		{
			byte[] decompos = new byte[8];
			// Byte 0 gets the top 8 bits, so the output is big-endian; 0x0102 gives
			// 0,0,0,0,0,0,1,2.
			int intr = (int) (56);
			
			for (int i = 0; i < 7; i++)
			{
				long temp = source >> intr;
				decompos[i] = (byte) (temp);
				// The extracted byte is removed from source, so the next shift sees only the lower
				// bits.
				temp <<= intr;
				source -= temp;
				intr -= 8;
			}
			decompos[7] |= (byte) source;
			return decompos;
		}
		
		/// <summary>
		/// Composes bytes Array into "long" - reverse decomposer. **** Vice Versa
		/// </summary>
		/// <param name="source">bytes[]. Source that is to be composed into long</param>
		/// <returns>Receiver "long"</returns>
		public static long ComposeBytesToLong(byte[] source)
		{
			long reversal = 0;
			// Reads the bytes back big-endian, shifting after every byte except the last, so
			// 0,...,1,2 gives 0x0102.
			for (int i = 0; i < (byte) (8); i++)
			{
				long temppo;
				if (source[i] < 0)
				{
					temppo = 128 + source[i];
					reversal |= 128;
					reversal |= temppo;
				}
				else
				{
					temppo = (int) (source[i]);
				}
				reversal |= temppo;
				
				if (i < 7)
					reversal <<= 8;
			}
			return reversal;
		}
		
		/// <summary>
		/// Composes bytes Array into int value 
		/// </summary>
		/// <param name="source">bytes[4]. Source to be composed into int</param>
		/// <returns>Receiver int</returns>
		public static int ComposeBytesToInt(byte[] source)
		{
			int reverseAr = 0;
			// Big-endian four-byte read to match DecomposeIntoBytes(int); 0,0,1,2 gives 0x0102.
			for (int i = (byte) (0); i < (byte) (4); i++)
			{
				if (source[i] < 0)
				{
					int a2 = 128 + source[i];
					reverseAr |= 128;
					reverseAr |= a2;
				}
				else
				{
					reverseAr |= source[i];
				}
				if (i < 3)
					reverseAr <<= 8;
			}
			return reverseAr;
		}
		
		/// <summary>
		/// Decomposes int into bytes[4] - reverse to Compos... Vice Versa
		/// </summary>
		/// <param name="source">int - source</param>
		/// <returns>bytes[4] - receiver</returns>
		public static byte[] DecomposeIntoBytes(int source)
		{
			byte[] ar = new byte[4];
			// Peels bytes from the top down: 0x01020304 gives 1,2,3,4.
			int temp = (int) (source >> (int) (24));
			ar[0] = (byte) temp;
			temp <<= (byte) (24);
			source -= temp;
			temp = (int) (source >> (int) (16));
			ar[1] = (byte) temp;
			temp <<= (int) (16);
			source -= temp;
			temp = (int) (source >> (int) (8));
			ar[2] = (byte) temp;
			temp <<= (int) (8);
			source -= temp;
			ar[3] = (byte) source;
			return ar;
		}
		private static readonly Guid oneGuid = new Guid("67D329F0-A255-11d3-B5DC-0000E8DBB86D");
		private static readonly Guid twoGuid = new Guid("67D329F1-A255-11d3-B5DC-0000E8DBB86D");
		private static readonly Guid threeGuid = new Guid("3FFE2741-A30D-11d3-B5DD-0000E8DBB86D");
		private Internal Representation;
	}
}

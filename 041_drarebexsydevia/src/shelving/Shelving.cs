/*
 * Base class for a shelving run: a linked list of ShelvingSection objects drawn as one bCAD group
 * and stored on that group so it can be rebuilt later. update draws every section, groups the
 * results and marks the group inseparable. It then attaches a tagged data block under the subclass
 * GUID and four transformed points under the shared shelvingGuid. fromBCAD reverses this: it picks
 * the subclass by type checks, rebuilds the Tform from the points and reads the sections and
 * direction back from the tagged block.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving
{
	public abstract class Shelving
	{
		public static readonly ulong[] GUID_LONGS = new ulong[] { 13155774071333995930L, 9863482402686576610L };
		public static readonly Guid shelvingGuid = bCAD.GuidFromUlongs(GUID_LONGS[0], GUID_LONGS[1]);

		private bool m_leftDir;
		/// <summary>
		/// -1 means no group exists yet; update deletes the old group only when this holds a real
		/// id.
		/// </summary>
		internal int m_id;
		internal ShelvingSection m_sec;
		internal Tform m_tf;

		public Shelving()
		{
			m_leftDir = false;
			m_id = -1;
			m_sec = null;
			m_tf = null;
		}

		public abstract ulong[] Ulongs { get; }
		public abstract Guid _guid { get; }
		public virtual bool LeftDir {
			get { return m_leftDir; }
			set { m_leftDir = value; }
		}

		private void prepareForDrawing()
		{
			// Two passes: every section fetches its shelf before any neighbour link is set.
			for (var sec = m_sec; sec != null; sec = sec.Next) {
				sec.getShelf();
			}


			for (var sec = m_sec; sec != null; sec = sec.Next) {
				sec.setShelfNeighbor();
			}
		}

		public virtual int load(bCADEditor ctxt, Tform tf)
		{
			m_tf = tf;
			// Resetting the id makes update build a new group instead of deleting a previous one.
			m_id = -1;
			update(ctxt, true);
			return m_id;
		}
		public virtual void update(bCADEditor ctxt, bool temp)
		{
			prepareForDrawing();

			if (m_id != -1) {
				bCAD.deleteObject(m_id);
			}

			var list = new List<int>();
			double[] vertices = getVertices(m_tf);
			// Left-direction runs are mirrored: every section receives -1 instead of 1.
			int sign = m_leftDir ? -1 : 1;

			for (ShelvingSection section = m_sec; section != null; section = section.Next) {
				int[] section2 = section.load(ctxt, sign, m_tf);

				if (section2 != null) {
					list.AddRange(section2);
				}
			}

			m_id = bCAD.makeGroup(list);

			//Определяем группу как не разбиваемую
			bCAD.setObjectData(m_id, AppSpecific.inseparableGuid, new byte[] {0});

			bCAD.setObjectData(m_id, _guid, getSimpleShelvingData());
			bCAD.setObjectVertices(m_id, shelvingGuid, vertices);

			if (temp) {
				bCAD.toTempBuf(m_id);
			}

		}
		private Double[] getVertices(Tform tf)
		{
			// The origin followed by the three unit axes; once transformed, these four points are
			// what fromBCAD turns back into a Tform.
			var dArray = new Double[12] { 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1 };

			var dArray2 = new Double[3];

			for (int i = 0; i < dArray.Length; ) {
				dArray2[0] = dArray[i];
				dArray2[1] = dArray[i + 1];
				dArray2[2] = dArray[i + 2];
				tf.tformVector(dArray2, dArray2, false);
				dArray[i++] = dArray2[0];
				dArray[i++] = dArray2[1];
				dArray[i++] = dArray2[2];
			}
			return dArray;
		}
		private byte[] getSimpleShelvingData()
		{
			ulong[] numArray = Ulongs;
			var ms = new SupportClass.MemoryStream();

			ms.WriteLong((long)numArray[0]);
			ms.WriteLong((long)numArray[1]);

			long pos = ms.Position;

			// Placeholder count written before the sections are counted. After the loop the stream
			// is rewound to pos and the real count is written over it, which works because both
			// calls write the same width.
			Utils.writeInt(ms, 1, 0);

			int count = 0;
			ShelvingSection section;
			for (section = m_sec; section != null; section = section.Next) {
				count++;
				section.write(ms);
			}
			Utils.writeBoolean(ms, 2, m_leftDir);
			// -1 ends the tag sequence; fromBCAD stops reading there.
			ms.WriteInt(-1);

			ms.Position = pos;
			Utils.writeInt(ms, 1, count);

			ms.Position = 0L;
			byte[] result = ms.ReadBytes((int)ms.Length);

			return result;
		}

		public static bool checkType(int id)
		{
			return bCAD.chkObjectVertices(id, shelvingGuid) == 1;
		}
		/// <summary>
		/// The first subclass whose checkType accepts the id is created; null if none does.
		/// </summary>
		private static Shelving initializeShelving(int id)
		{
			Shelving result = null;

			if (SimpleShelving.checkType(id)) {
				result = new SimpleShelving();
			}
			else if (SnakeShelving.checkType(id)) {
				result = new SnakeShelving();
			}
			else if (InsularShelving.checkType(id)) {
				result = new InsularShelving();
			}
			else if (DeepShelving.checkType(id)) {
				result = new DeepShelving();
			}
			return result;
		}
		/// <summary>
		/// Returns null when the header GUID pair does not match, a section fails to read, or an
		/// unknown tag appears. It also returns null when anything throws, including an id no
		/// subclass recognises and a tag 1 block with count 0.
		/// </summary>
		public static Shelving fromBCAD(int id)
		{
			Shelving result = initializeShelving(id);

			try {
				result.m_id = id;
				result.m_tf = Utils.getTform(bCAD.getObjectVertices(id, shelvingGuid));
				ulong[] GUID_LONG = result.Ulongs;
				Guid shelvingg = result._guid;
				var stream = new SupportClass.MemoryStream(bCAD.getObjectData(id, shelvingg));
				if (stream.ReadLong() != (long)GUID_LONG[0] || stream.ReadLong() != (long)GUID_LONG[1]) {
					return null;
				}
				int typ;
				while ((typ = stream.ReadInt()) != -1) {
					switch (typ) {
						case 1: {
								int count = stream.ReadInt();
								var shelvingSectionArray = new ShelvingSection[count];
								for (int i = 0; i < count; i++) {
									shelvingSectionArray[i] = ShelvingSection.read(stream);
									if (shelvingSectionArray[i] == null) {
										return null;
									}
								}
								result.m_sec = shelvingSectionArray[0];
								// Relinks the sections in stored order, e.g. three sections become
								// 0<->1<->2 with m_sec on the first.
								for (int j = 1; j < count; j++) {
									shelvingSectionArray[j].Prev = shelvingSectionArray[j - 1];
									shelvingSectionArray[j - 1].Next = shelvingSectionArray[j];
								}
								break;
							}
						case 2:
							result.m_leftDir = stream.ReadBoolean();
							break;
						default:
							return null;
					}
				}
			}
			catch (Exception) {
				return null;
			}
			return result;
		}

		public virtual ShelvingSection getLastSection()
		{
			ShelvingSection m_sect = m_sec;
			// Requires at least one section; walks Next to the tail.
			while (m_sect.Next != null) { m_sect = m_sect.Next; }

			return m_sect;
		}

		public virtual void setSections(ShelvingSection sec)
		{
			m_sec = sec;
		}
		public virtual ShelvingSection[] getSections()
		{
			var vectorshelving = ArrayList.Synchronized(new ArrayList(10));

			for (var shelvingSection = m_sec; shelvingSection != null; shelvingSection = shelvingSection.Next) {
				var shelvingSection2 = new ShelvingSection();
				shelvingSection2.copyFrom(shelvingSection);
				shelvingSection2.m_name = shelvingSection.m_name;
				vectorshelving.Add(shelvingSection);
			}

			// An empty run yields null rather than an empty array.
			if (vectorshelving.Count == 0) {
				return null;
			}

			var shelvings = new ShelvingSection[vectorshelving.Count];
			vectorshelving.CopyTo(shelvings);

			return shelvings;
		}
	}
}

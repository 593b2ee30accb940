/*
 * Stores a refrigerator as a CAD group and rebuilds it from one. update draws every section in the
 * linked RefItem chain, groups the resulting object ids, and tags the group three ways: an
 * inseparable marker, a serialized record under the subclass Guid, and four transformed points
 * under guid_vert. fromBCAD reverses this. initializeShelving picks the subclass by probing those
 * tags, the points become m_tf again, and the record restores the section chain and direction.
 * load must run before update, because update reads m_tf.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using drarebex.sydevia.shelving;
using CyteRel.bCAD4;

namespace drarebex.sydevia.refrigerator
{
    public abstract class Refrigerator
    {
        public static readonly ulong[] GUID_VERT = new ulong[]
        {
            6598596423100943535UL,
            13012671546974660271UL
        };

        /// <summary>
        /// The same ulong pair turned into a Guid; it keys the vertex data that marks every
        /// refrigerator group.
        /// </summary>
        public static readonly System.Guid guid_vert = bCAD.GuidFromUlongs(GUID_VERT[0], GUID_VERT[1]);

        private bool m_leftDir;
        /// <summary>
        /// -1 means no group exists yet; otherwise it holds the id of the group update last built.
        /// </summary>
        internal int m_id = -1;
        /// <summary>
        /// Head of the doubly linked section chain; the rest is reached through getNext.
        /// </summary>
        internal RefItem m_sec;
        internal Tform m_tf;

        public abstract ulong[] Ulongs { get; }
        public abstract System.Guid _guid { get; }

        public Refrigerator()
        {
        }

        public virtual bool LeftDir
        {
            get { return this.m_leftDir; }
            set { this.m_leftDir = value; }
        }

        /// <summary>
        /// Resetting m_id to -1 first makes update build a new group instead of deleting whatever
        /// id this object held, so each load returns a fresh id.
        /// </summary>
        public virtual int load(bCADEditor ctxt, Tform tf)
        {
            this.m_tf = tf;
            this.m_id = -1;
            this.update(ctxt);
            return this.m_id;
        }

        public virtual void update(bCADEditor ctxt)
        {
            // Rebuilding replaces the old group: it is deleted before the new one is made, and
            // m_id is overwritten below.
            if (this.m_id != -1)
            {
                bCAD.deleteObject(this.m_id);
            }
            List<int> obj = new List<int>();
            double[] vertices = this.getVertices(this.m_tf);
            // Left direction mirrors each section by passing sign -1; otherwise sign is 1.
            int sign = this.m_leftDir ? -1 : 1;
            for (RefItem sec = this.m_sec; sec != null; sec = sec.getNext())
            {
                obj.AddRange(sec.draw(ctxt, sign, this.m_tf));
            }
            this.m_id = bCAD.makeGroup(obj);
            bCAD.setObjectData(this.m_id, AppSpecific.inseparableGuid, new byte[1]);
            bCAD.setObjectData(this.m_id, this._guid, this.getRefrigeratorData());
            bCAD.setObjectVertices(this.m_id, guid_vert, vertices);
        }

        /// <summary>
        /// Transforms the origin and the three unit-axis points by tf and returns 12 doubles in
        /// x,y,z order; fromBCAD feeds this array back to Utils.getTform to recover the transform.
        /// </summary>
        private double[] getVertices(Tform tf)
        {
            double[] vert = new double[]
            {
            0.0,0.0,0.0,
            1.0,0.0,0.0,
            0.0,1.0,0.0,
            0.0,0.0,1.0
            };
            double[] values = new double[3];
            int i = 0;
            while (i < vert.Length)
            {
                values[0] = vert[i];
                values[1] = vert[i + 1];
                values[2] = vert[i + 2];
                tf.tformVector(values, values, false);
                vert[i++] = values[0];
                vert[i++] = values[1];
                vert[i++] = values[2];
            }
            return vert;
        }

        /// <summary>
        /// Layout: the subclass ulong pair, tag 1 with the section count followed by each section's
        /// own bytes, tag 2 with the direction flag, then -1 as terminator. The count isn't known
        /// until the chain is walked, so a 0 is written first and patched afterwards.
        /// </summary>
        private byte[] getRefrigeratorData()
        {
            SupportClass.MemoryStream stream = new SupportClass.MemoryStream();
            stream.WriteULongs(this.Ulongs);
            long position = stream.Position;
            Utils.writeInt(stream, 1, 0);
            int n = 0;
            RefItem current = this.m_sec;
            while (current != null)
            {
                n++;
                current.wtite(stream);
                current = current.getNext();
            }
            Utils.writeBoolean(stream, 2, this.m_leftDir);
            stream.WriteInt(-1);
            // Seeks back to the placeholder and rewrites tag 1 with the real count. This assumes
            // both writes take the same number of bytes; otherwise the section bytes after it
            // would be overwritten.
            stream.Position = position;
            Utils.writeInt(stream, 1, n);
            stream.Position = 0L;
            byte[] buf = stream.ReadBytes((int)stream.Length);
            return buf;
        }

        /// <summary>
        /// True when the object carries vertices under guid_vert; every subclass check builds on
        /// this.
        /// </summary>
        public static bool checkType(int id)
        {
            return bCAD.chkObjectVertices(id, guid_vert) == 1;
        }

        /// <summary>
        /// Probes the subclasses in a fixed order (Venta, Versa, Vigora) and keeps the first that
        /// matches; returns null when none does.
        /// </summary>
        private static Refrigerator initializeShelving(int id)
        {
            Refrigerator tmp = null;
            if (RefrigeratorVenta.checkType(id))
            {
                tmp = new RefrigeratorVenta();
            }
            else if (RefrigeratorVersa.checkType(id))
            {
                tmp = new RefrigeratorVersa();
            }
            else if (RefrigeratorVigora.checkType(id))
            {
                tmp = new RefrigeratorVigora();
            }
            return tmp;
        }

        public static Refrigerator fromBCAD(bCADEditor ctxt, int id)
        {
            // A null from initializeShelving makes the next line throw, so an unrecognized object
            // also ends in the catch and yields null.
            Refrigerator tmp = Refrigerator.initializeShelving(id);
            try
            {
                tmp.m_id = id;
                tmp.m_tf = Utils.getTform(bCAD.getObjectVertices(id, guid_vert));
                ulong[] GUID = tmp.Ulongs;
                System.Guid _guid = tmp._guid;
                SupportClass.MemoryStream stream = new SupportClass.MemoryStream(bCAD.getObjectData(id, _guid));
                ulong first = stream.ReadULong();
                ulong second = stream.ReadULong();
                // The record must start with the subclass's own ulong pair; on a mismatch the data
                // isn't this type's, and the load returns null.
                if ((first != GUID[0]) || (second != GUID[1]))
                {
                    return null;
                }
                int tag;
                // Tagged fields repeat until -1 and may come in any order; any tag other than 1 or
                // 2 aborts with null.
                while ((tag = stream.ReadInt()) != -1)
                {
                    switch (tag)
                    {
                        case 1:
                            {
                                int count = stream.ReadInt();
                                RefItem[] items = new RefItem[count];
                                int idx = 0;
                                while (idx < count)
                                {
                                    items[idx] = RefItem.read(stream);
                                    if (items[idx] == null)
                                    {
                                        return null;
                                    }
                                    idx++;
                                }
                                // A count of zero throws on items[0], and the catch turns
                                // that into null.
                                tmp.m_sec = items[0];
                                int i = 1;
                                while (i < count)
                                {
                                    // Links neighbours both ways so the chain can be walked
                                    // forward and back; count 3 links 0 with 1 and 1 with 2.
                                    items[i].setPrev(items[i - 1]);
                                    items[i - 1].setNext(items[i]);
                                    i++;
                                }
                                break;
                            }
                        case 2:
                            tmp.m_leftDir = stream.ReadBoolean();
                            break;
                        default:
                            return null;
                    }
                }
                return tmp;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        public virtual void setSections(RefItem sec)
        {
            this.m_sec = sec;
        }

        /// <summary>
        /// Collects the chain's sections in order into an array; returns null rather than an empty
        /// array when there are no sections.
        /// </summary>
        public virtual RefItem[] getSections()
        {
            ArrayList list = ArrayList.Synchronized(new ArrayList(10));
            RefItem next;
            for (next = this.m_sec; next != null; next = next.getNext())
            {
                RefItem item = this.m_sec.getNewItem();
                item.copyFrom(next);
                item.Name = next.Name;
                list.Add(next);
            }
            if (list.Count == 0)
            {
                return null;
            }
            RefItem[] array = new RefItem[list.Count];
            list.CopyTo(array);
            return array;
        }
    }
}

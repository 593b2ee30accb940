/*
 * Reads and writes the edge-profile bank file as one data block per edge group, indexed by an
 * in-memory table of positions. Loading checks a leading version number, builds the position table
 * (a GUID-tagged list in the current layout, a count-prefixed scan in the old one), then copies
 * the remaining bytes into m_edgeData. Callers then fetch a group's stream with getEdgeStorage.
 * Writing runs prepareForWrite, then beginWriteEdgeGroup and endWriteEdgeGroup for each group,
 * then endWrite, which saves to .temp and rotates it over .dat, keeping the previous .dat as
 * .back. One static lock object, created on demand, is shared by every instance.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using drarebex.util;
using drarebex.sys;

namespace fo.Edges
{
	public class EdgeReadWrite
    {
        /// <summary>
        /// Base name of the bank file; the constructor appends .dat, .temp and .back to whatever
        /// full path the caller builds from it.
        /// </summary>
        public const string EdgeFileName = "Edge";

        /// <summary>
        /// One entry of the position table. It identifies a group either by GUID or, for old-layout
        /// files, by an integer type, and records where that group's data starts in m_edgeData.
        /// </summary>
        private class EdgeDataPos
        {
            /// <summary>
            /// Written as the record length after the header GUID. read() uses the stored length
            /// only to jump ahead when it meets an unknown tag.
            /// </summary>
            private int LEN = 32;
            /// <summary>
            /// Marks the start of each position record; read() rewinds and reports failure when
            /// this header is not found.
            /// </summary>
            public readonly static Guid _guid = new Guid("CFF40286-0159-4F27-AC22-D8DD99B82828"); 
            private Guid _id = Guid.Empty;
            private long m_pos;
            private bool m_byType;
            private int m_type;
            public EdgeDataPos() 
            {
                _id = Guid.Empty;
                // -1 stands for "no position" and "no type" until a value is set.
                this.m_pos = -1;
                this.m_byType = false;
                this.m_type = -1;
            }
            public EdgeDataPos(Guid id)
                : this()
            {
                this._id = id;
                this.m_byType = false;
                this.m_type = -1;
            }
            /// <summary>
            /// Integer key used for old-layout files; m_byType makes Equals compare m_type instead
            /// of the GUID.
            /// </summary>
            public EdgeDataPos(int id)
                : this()
            {
                this.m_byType = true;
                this.m_type = id;
            }
            public long Position { get { return this.m_pos; } set { this.m_pos = value; } }

            private Guid makeGuid(UInt64 id0, UInt64 id1)
            {
                return CyteRel.bCAD4.bCAD.GuidFromUlongs(id0, id1);
            }

            /// <summary>
            /// Reads one record: header GUID, length, then tag/value pairs until tag -1, where tag
            /// 1 carries the group GUID and tag 2 the position. It returns false and restores the
            /// starting position when the header doesn't match or reading throws. fillEdgePosVec
            /// relies on this to detect the end of the table.
            /// </summary>
            public virtual bool read(IDataStream stream)
            {
                bool load = false;
                long pos = stream.GetPosition();
                try
                {
                    if (_guid.Equals(stream.ReadGuid()))
                    {
                        int len = stream.ReadInt();
                        long mypos = stream.GetPosition();
                        int id;
                        while((id = stream.ReadInt())!= -1)
                        {
                            switch (id)
                            {
                                case 1:
                                    this._id = stream.ReadGuid();
                                    break;
                                
                                case 2:
                                    this.m_pos = stream.ReadLong();
                                    break;
                                
                                // An unknown tag jumps to the record start plus the stored length,
                                // and the loop then reads the next tag from that point.
                                default://go to exit from while
                                    stream.SetPosition(mypos + len);
                                    break;
                            }
                        }
                        load = true;
                    }
                }
                catch (Exception e)
                {
                    drarebex.sys.baseDir.traceErrorMessage(e);
                }

                // Putting the stream back lets the caller read the same bytes as something else,
                // such as the edgeID marker.
                if (!load)
                    stream.SetPosition(pos);
                
                return load;
            }

            /// <summary>
            /// Writes the layout read() expects: header GUID, LEN, tag 1 with the GUID, the
            /// position under tag 2 through SimpleData, then -1. Only the GUID key is written,
            /// never the integer type.
            /// </summary>
            public virtual void write(SupportClass.DataStream stream)
            {
                stream.WriteGuid(_guid);
                stream.WriteInt(this.LEN);
                stream.WriteInt(1);
                stream.WriteGuid(this._id);
                SimpleData.writeSimpleData(stream, 2, this.m_pos);
                stream.WriteInt(-1);
            }

            /// <summary>
            /// Two entries match only when both use the same kind of key. Type-keyed entries match
            /// on equal types that are not -1; GUID-keyed entries match on equal GUIDs. A type
            /// entry never equals a GUID entry. findStream depends on this through List.IndexOf.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is EdgeDataPos)
                {
                    EdgeDataPos edp = (EdgeDataPos)obj;
                    if (edp.m_byType && this.m_byType)
                    {
                        if ((this.m_type != -1 && edp.m_type != -1))
                            return this.m_type == edp.m_type;
                    }
                    else if (!edp.m_byType && !this.m_byType)
                        return this._id.Equals(edp._id);
                }
                return false;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// posID opens the position table in the current layout; edgeID follows the table, directly
        /// before the group data.
        /// </summary>
        private static readonly Guid posID = new Guid("A53D424E-ED3F-4A9A-98F3-60CA9A5F8BCF");
        private static readonly Guid edgeID = new Guid("E78924D8-9058-42D9-9203-B9F672000045");

        /// <summary>
        /// The first int of the file is compared with these to choose the current layout (FILE_VER)
        /// or the old one (OLD_FILE_VER); any other value makes the load fail.
        /// </summary>
        private const int OLD_FILE_VER = 386408448;
        private const int FILE_VER = 152182789;
        /// <summary>
        /// Static, so the lock taken through lockBD is the one that canWrite, prepareForWrite and
        /// endWrite test in any instance.
        /// </summary>
        private static LockBD lock_Renamed = null;
        private static string lockFileName = "LockEdges.$$$";

        private string m_fileName;
        private string back_name;
        private string tmp_name;
        private string f_name;
        /// <summary>
        /// Holds every group's data back to back; the offsets in the position table point into this
        /// stream.
        /// </summary>
        private SupportClass.MemoryStream m_edgeData;
        private System.Collections.Generic.List<EdgeDataPos> _edgePosVec;
        /// <summary>
        /// Scratch buffer that one group writes into before endWriteEdgeGroup appends it to
        /// m_edgeData.
        /// </summary>
        private SupportClass.MemoryStream m_edgeGroupTmp;
        private bool m_old_ver;

        public EdgeReadWrite(String file)
        {
            this.m_fileName = file;
            this.back_name = file + ".back";
            this.tmp_name  = file + ".temp";
            this.f_name    = file + ".dat";
            this.m_edgeData = new SupportClass.MemoryStream();
            this._edgePosVec = new System.Collections.Generic.List<EdgeDataPos>();
            this.m_edgeGroupTmp = new SupportClass.MemoryStream();
            this.m_old_ver = false;
        }

        /// <summary>
        /// Creates the shared lock on the first call, then tries to take it and returns whether
        /// that worked.
        /// </summary>
        public static bool lockBD()
        {
            if (lock_Renamed == null)
            {
                lock_Renamed = new LockBD(lockFileName);
            }
            return lock_Renamed.lockBD();
        }
        public static void unlockBD()
        {
            if (lock_Renamed != null)
            {
                lock_Renamed.unlockBD();
            }
        }

        /// <summary>
        /// Returns false until lockBD or whoLock has created the lock object; after that, the lock
        /// object decides.
        /// </summary>
        public static bool canWrite()
        {
            if (lock_Renamed == null)
                return false;
            return lock_Renamed.canWrite();
        }

        public static String whoLock()
        {
            if (lock_Renamed == null)
                lock_Renamed = new LockBD(lockFileName);
            return lock_Renamed.whoLock();
        }

        /// <summary>
        /// Checks the lock file by name without creating the shared lock object.
        /// </summary>
        public static bool canLock()
        {
            return LockBD.canLock(lockFileName);
        }

        /// <summary>export from database first down version
        /// return true if load old version
        /// </summary>
        public virtual bool isOldVersionFile()
        {
            return m_old_ver;
        }

        /// <summary>
        /// Appends everything from the current stream position to the end, so table offsets are
        /// measured from where this copy starts.
        /// </summary>
        private void fillDataStorage(SupportClass.DataStream ms)
        {
            try
            {
                this.m_edgeData.WriteBytes(ms.ReadBytes((int)(ms.Length - ms.Position)));
            }
            catch (Exception e)
            {
                drarebex.sys.baseDir.traceErrorMessage("EdgeDataPos.fillDataStorage", e);
            }
        }

        /// <summary>
        /// Old layout: a count, then for each group an int id, an entry count, a parameter count
        /// and, per entry, a string and that many doubles. Each position is taken just before the
        /// id (Position - 4, since the id is a 4-byte int). The stream is then rewound to 0, so
        /// fillDataStorage copies the whole file and the offsets stay valid. For example, the first
        /// id follows the version and count ints, so its position is 8.
        /// </summary>
        private bool fillOldEdgePosVec(SupportClass.DataStream ms)
        {
            bool res = true;
            try
            { 
                int count = ms.ReadInt();
                int id, len, par;

                for (int i = 0; i < count; i++)
                {
                    id = ms.ReadInt();
                    EdgeDataPos pos = new EdgeDataPos(id);
                    pos.Position = ms.Position - 4;
                    this._edgePosVec.Add(pos);

                    len = ms.ReadInt();
                    par = ms.ReadInt();
                    for (int j = 0; j < len; j++)
                    {
                        ms.ReadString();
                        ms.ReadDoubles(par);
                    }
                }

                ms.Position = 0;
            }
            catch (Exception e)
            {
                drarebex.sys.baseDir.traceErrorMessage("EdgeDataPos.fillOldEdgePosVec", e);
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Current layout: posID, then EdgeDataPos records until one fails to read, then edgeID. If
        /// either marker is missing, it returns false and rewinds the stream. On success the stream
        /// is left just after edgeID, where the group data begins.
        /// </summary>
        private bool fillEdgePosVec(SupportClass.DataStream ms)
        {
            bool res = false;
            long pos = ms.Position;
            try
            {
                bool complete = false;
                EdgeDataPos edp;

                if (posID.Equals(ms.ReadGuid()))
                {
                    complete = true;
                    // The loop ends when read() fails; that call has already rewound the stream to
                    // just before edgeID.
                    do
                    {
                        edp = new EdgeDataPos();
                        complete = edp.read(ms);
                        if (complete)
                            this._edgePosVec.Add(edp);
                    }
                    while (complete);
                    res = true;
                }

                if (!edgeID.Equals(ms.ReadGuid()))
                    res = false;
            }
            catch (Exception e)
            {
                drarebex.sys.baseDir.traceErrorMessage("EdgeDataPos.fillEdgePosVec", e);
            }
            if (!res)
                ms.Position = pos;

            return res;
        }

        /// <summary>
        /// Finds the stored entry through EdgeDataPos.Equals and moves the shared m_edgeData to its
        /// offset. Every lookup returns the same stream, so a second lookup moves the position seen
        /// by the first caller.
        /// </summary>
        private SupportClass.MemoryStream findStream(EdgeDataPos pos)
        {
            int index = this._edgePosVec.IndexOf(pos);
            if (index == -1)
                return null;

            // The stored entry is used because the probe entry passed in has no position.
            pos = (EdgeDataPos)this._edgePosVec[index];
            this.m_edgeData.Position = pos.Position;
            return this.m_edgeData;
        }

        protected internal virtual SupportClass.MemoryStream getEdgeStorage(int type)
        {
            EdgeDataPos pos = new EdgeDataPos(type);
            return this.findStream(pos);
        }

        protected internal virtual SupportClass.MemoryStream getEdgeStorage(Guid type)
        {
            EdgeDataPos pos = new EdgeDataPos(type);
            return this.findStream(pos);
        }

        private void cleanStorage()
        {
            this.m_edgeData.SetLength(0);
            this._edgePosVec.Clear();
        }

        /// <summary>
        /// Tries up to StdConst.retry times to open the file, waiting StdConst.wait_ms after each
        /// IOException, then returns false if it never opened. After that it reads the version,
        /// builds the table, copies the rest of the file and closes it. The table and data are
        /// cleared first, so a failed load leaves them empty.
        /// </summary>
        protected internal virtual bool loadDataFile()
        {
            this.cleanStorage();

            string name = this.m_fileName + ".dat";
            if (!System.IO.File.Exists(name))
                return false;
            SupportClass.File iStr = null;
            int i;

            for (i = 0; i < StdConst.retry && iStr == null; i++)
            {
                try
                {
                    iStr = SupportClass.File.OpenRead(name);
                }
                catch (System.IO.IOException ex)
                {
                    drarebex.sys.baseDir.traceErrorMessage("EdgeReadWrite.loadDataFile", ex);
                    iStr = null;
                    this.waitForTime(StdConst.wait_ms);
                }
            }
            if (iStr == null)
                return false;

            int ver = this.getDataVersion(iStr);
            bool ok = false;
            // ver is 0 for the current layout and 1 for the old one; -1 (unknown or unreadable)
            // leaves ok false.
            if (ver == 0)
                ok = this.fillEdgePosVec(iStr);
            else if (ver == 1)
            {
                this.m_old_ver = true;
                ok = this.fillOldEdgePosVec(iStr);
            }

            if (!ok)
            {
                iStr.Close();
                iStr = null;
                return false;
            }
            this.fillDataStorage(iStr);
            iStr.Close();
            iStr = null;

            return true;
        }

        /// <summary>
        /// Requires the shared lock to be held. It clears the in-memory table and data and removes
        /// any leftover .temp file before groups are added.
        /// </summary>
        protected internal virtual bool prepareForWrite()
        {
            if (!canWrite())
                return false;

            this.cleanStorage();

            string path = this.m_fileName + ".temp";

            if (System.IO.File.Exists(path))
                System.IO.File.Delete(path);

            return true;
        }

        /// <summary>
        /// Records the group's GUID with the current end of m_edgeData as its offset and returns
        /// the cleared scratch buffer; endWriteEdgeGroup must be called before the next group. For
        /// example, if m_edgeData already holds 120 bytes, this entry gets position 120.
        /// </summary>
        protected internal virtual SupportClass.MemoryStream beginWriteEdgeGroup(IEdge edge)
        {
            EdgeDataPos pos = new EdgeDataPos(edge.EdgeID);
            this.m_edgeGroupTmp.SetLength(0);
            pos.Position = this.m_edgeData.Length;
            this._edgePosVec.Add(pos);
            return this.m_edgeGroupTmp;
        }

        protected internal virtual void endWriteEdgeGroup()
        {
            // A group that wrote nothing has its entry removed, so it is absent from the file and
            // getEdgeStorage returns null for it after the next load.
            if (this.m_edgeGroupTmp.Length == 0)
            {
                this._edgePosVec.RemoveAt(this._edgePosVec.Count - 1);
                return;
            }

            SimpleData.writeStream(this.m_edgeData, this.m_edgeGroupTmp);
        }

        /// <summary>
        /// Reads the first int and maps it to 0, 1 or -1. Only IOException is caught; any other
        /// exception reaches the caller.
        /// </summary>
        private int getDataVersion(SupportClass.DataStream ds)
        {
            int ver = -1;
            try
            {
                int mid = ds.ReadInt();

                if (mid == FILE_VER)
                    ver = 0;
                else if (mid == OLD_FILE_VER)
                    ver = 1;
            }
            catch (System.IO.IOException ex)
            {
                drarebex.sys.baseDir.traceErrorMessage("EdgeReadWrite.getDataVersion", ex);
            }
            return ver;
        }

        private SupportClass.File createFile(String fileName)
        {
            SupportClass.File res = null;
            try
            {
                res = new SupportClass.File(fileName, 1, 2, 0);
            }
            catch (System.IO.IOException ex)
            {
                drarebex.sys.baseDir.traceErrorMessage("EdgeReadWrite.createFile", ex);
                res = null;
            }
            return res;
        }

        private void waitForTime(int msec)
        {
            try
            {
                // TimeSpan counts 100-nanosecond ticks, so 10000 ticks make one millisecond and
                // msec is in milliseconds.
                System.Threading.Thread.Sleep(new TimeSpan(10000L * msec));
            }
            catch (Exception e)
            {
                drarebex.sys.baseDir.traceErrorMessage("EdgeReadWrite.traceErrorMessage", e);
            }
        }

        /// <summary>
        /// Nothing reaches disk before endWrite, so cancelling only has to skip that call; the
        /// in-memory data is left as it is.
        /// </summary>
        protected internal virtual void cancelWrite()
        {
        }

        /// <summary>
        /// If the lock isn't held, it only logs a warning and still writes. It retries creating
        /// .temp like loadDataFile does. With at least one group, .temp gets FILE_VER, posID, every
        /// table entry, edgeID and the group data; with none it stays empty. Then the old .dat
        /// becomes .back and .temp becomes .dat.
        /// </summary>
        protected internal virtual void endWrite()
        {
            if (!canWrite())
                CyteRel.bCAD4.bCAD.traceMessage("Предупреждение: Запись сечений кромок без захвата банка. Запись разрешена.");

            SupportClass.File new_file = null;
            
            for (int i = 0; i < StdConst.retry && new_file == null; i++)
            {
                try
                {
                    new_file = new SupportClass.File(tmp_name, 1, 2, 0);
                }
                catch (System.IO.IOException ex)
                {
                    drarebex.sys.baseDir.traceErrorMessage("EdgeReadWrite.prepareForWrite:", ex);
                    new_file = null;
                    this.waitForTime(StdConst.wait_ms);
                }
            }

            if (new_file == null)
                return;

            try
            {
                if (this._edgePosVec.Count > 0)
                {
                    new_file.WriteInt(FILE_VER);
                    new_file.WriteGuid(posID);
                    for (int i = 0; i < this._edgePosVec.Count; i++)
                    {
                        this._edgePosVec[i].write(new_file);
                    }
                    new_file.WriteGuid(edgeID);
                    SimpleData.writeStream(new_file, this.m_edgeData);
                }
                new_file.Flush();
                new_file.Close();
                new_file = null;
                if (System.IO.File.Exists(this.back_name))
                    System.IO.File.Delete(this.back_name);
                if (System.IO.File.Exists(this.f_name))
                    System.IO.File.Move(this.f_name, this.back_name);
                System.IO.File.Move(this.tmp_name, this.f_name);
            }
            catch (System.IO.IOException ex)
            {
                drarebex.sys.baseDir.traceErrorMessage("EdgeReadWrite.endWrite", ex);
                if (!System.IO.File.Exists(this.f_name) && System.IO.File.Exists(this.back_name))
                    System.IO.File.Move(this.back_name, this.f_name);
            }
            finally
            {
                if (new_file != null)
                {
                    new_file.Flush();
                    new_file.Close();
                    new_file = null;
                }
                // The wait runs after every attempt, whether the write succeeded or not.
                this.waitForTime(StdConst.wait_ms);
            }
        }
	}
}

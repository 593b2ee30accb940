/*
 * Base for objects stored inside bCAD model objects. Each instance is bound to a model id, writes
 * its own fields into a tagged binary blob under a fixed Guid, and links both to the Sections it
 * belongs to and to other SecObjects attached to it. create reads the blob and picks the concrete
 * subclass from the leading element name. read then fills the common fields while subclasses
 * handle their own tags, and fromBCAD loads the rule, coordinate and fantom data. Setters raise
 * _requireSave, and toBCAD rewrites the blob only while that flag is set. Attachment uses a
 * two-part identifier: an owner stores its own, each attached object keeps a copy, and
 * updateAttachForAllObjects rebuilds the links from those copies.
 */
using System;

using CyteRel.bCAD4;
using System.Collections;

using bCAD = CyteRel.bCAD4.bCAD;

namespace drarebex.sydevia.nonfood.objtypes
{
    public abstract class SecObject
    {
        /// <summary>
        /// Key under which the serialised blob is stored in bCAD object data; isThisType and create
        /// look for this key.
        /// </summary>
        public static readonly System.Guid guid = new System.Guid("1C2C394C-693B-4db9-bb7d-99040c74ece3");
        /** array for GUID
         */
        static public readonly ulong[] GUID = { (ulong)2030060532383043001L, (ulong)13510122699849264355L };
        /// <summary>
        /// Dirty flag. It is true for new objects, is cleared only by fromBCAD, and is tested by
        /// toBCAD before the blob is rewritten.
        /// </summary>
        protected internal bool _requireSave;

        /// <summary>
        /// This object's own two-part identifier. attachObject creates it on first use and copies
        /// it into each attached object's m_ownedObjId.
        /// </summary>
        private ulong[] m_guid;
        /// <summary>
        /// Objects attached to this one; the m_ownedObj field of each points back here.
        /// </summary>
        protected internal ArrayList m_attachedObj;
        protected internal SecObject m_ownedObj;
        protected internal ulong[] m_ownedObjId;
        protected internal int m_id;
        protected internal int m_objType;
        /// <summary>
        /// m_secOwnedObj holds the Section instances and m_secOwnedId their two-part identifiers.
        /// Only the identifiers are serialised, and setOwnedSections resolves them back to
        /// instances.
        /// </summary>
        protected internal ArrayList m_secOwnedObj;
        protected internal ArrayList m_secOwnedId;
        protected internal bool m_seeParent;
        protected internal string m_name;
        protected internal string m_code;
        protected internal bool m_insertAngularly;
        protected internal double m_insertAngle;
        protected internal bool m_addToReport;
        protected internal RuleTypeList m_posibleInsert;
        protected internal InsertRulesList m_rules;
        protected internal CoordSystem m_cs;
        protected internal FantomData m_fd;
        protected internal SecObject m_parent;

        public SecObject()
        {
            m_posibleInsert = null;
            m_rules = null;
            m_cs = null;
            m_fd = null;
            m_seeParent = false;
            m_name = null;
            m_code = null;
            m_parent = null;
            m_objType = 0;
            m_guid = null;
            m_attachedObj = new ArrayList();
            m_ownedObj = null;
            m_ownedObjId = null;
            m_secOwnedObj = new ArrayList();
            m_secOwnedId = new ArrayList();
            m_insertAngle = 0;
            m_insertAngularly = false;
            _requireSave = true;
        }

        public virtual string getCode()
        {
            return m_code;
        }

        public virtual SecObject getParentObject()
        {
            return m_parent;
        }

        public virtual Section[] getOwnedSections()
        {
            // Returns null rather than an empty array when no sections are held.
            if (m_secOwnedObj.Count == 0)
                return null;
            return (Section[])m_secOwnedObj.ToArray(typeof(Section)); ;
        }

        protected internal virtual ArrayList getOwnedSectionsGuidList()
        {
            return m_secOwnedId;
        }

        public virtual void setOwnedSections(ArrayList secList)
        {
            // Resolves stored identifiers to sections from secList. For each identifier in order,
            // the list is scanned from the start (hence the Reset) and the first section with an
            // equal identifier is appended. Identifiers with no match are skipped, and existing
            // entries in m_secOwnedObj are kept, not cleared.
            System.Collections.IEnumerator guidEnum = m_secOwnedId.GetEnumerator();
            System.Collections.IEnumerator secEnum = secList.GetEnumerator();
            // One buffer is reused for every section; each comparison follows its own
            // getIdentifier call, so it always sees the current section's value.
            ulong[] tempGuid = new ulong[2];

            while (guidEnum.MoveNext())
            {
                ulong[] clearGuid = (ulong[])guidEnum.Current;
                secEnum.Reset();
                while (secEnum.MoveNext())
                {
                    Section tempSec = (Section)secEnum.Current;
                    tempSec.getIdentifier(tempGuid);
                    if (tempGuid[0] == clearGuid[0] && tempGuid[1] == clearGuid[1])
                    {
                        m_secOwnedObj.Add(tempSec);
                        break;
                    }
                }
            }
        }

        public virtual void addOwnedSection(Section sec)
        {
            // Records the section and its identifier, then registers every attached object with
            // the section as well.
            ulong[] tempGuid = new ulong[2];
            sec.getIdentifier(tempGuid);
            m_secOwnedId.Add(tempGuid);
            m_secOwnedObj.Add(sec);
            IEnumerator enumerator = m_attachedObj.GetEnumerator();
            while (enumerator.MoveNext())
            {
                sec.setSectionObject((SecObject)enumerator.Current);
            }
            _requireSave = true;
        }

        public virtual int removeOwnedSection(Section sec)
        {
            // Removes sec from this object and, recursively, from every attached object. The
            // return value is how many sections this object still holds, which delete uses to
            // decide whether the model object is deleted.
            for (int i = 0; i < m_secOwnedObj.Count; i++)
            {
                if (sec == m_secOwnedObj[i])
                {
                    m_secOwnedObj.Remove(sec);
                    // Matched by identifier, since the identifier list may not be in step with the object list.
                    ulong[] secGuid = new ulong[2];
                    sec.getIdentifier(secGuid);
                    for (int j = 0; j < m_secOwnedId.Count; j++)
                    {
                        ulong[] idGuid = (ulong[])m_secOwnedId[j];
                        if (idGuid[0] == secGuid[0] && idGuid[1] == secGuid[1])
                        {
                            m_secOwnedId.RemoveAt(j);
                            break;
                        }
                    }
                }
            }
            IEnumerator enumerator = m_attachedObj.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ((SecObject)enumerator.Current).removeOwnedSection(sec);
            }
            _requireSave = true;
            return m_secOwnedObj.Count;
        }

        public int ObjectType
        {
            get
            {
                return m_objType;
            }

            set
            {
                // Values that SectionObjectTypeEnum.valid refuses raise
                // InvalidEnumArgumentException before the dirty flag or the field changes.
                if (!SectionObjectTypeEnum.valid(value))
                    throw (new System.ComponentModel.InvalidEnumArgumentException("val", value, typeof(SectionObjectTypeEnum)));
                _requireSave = true;
                m_objType = value;
            }
        }

        public virtual void setObjectId(int val)
        {
            m_id = val;
        }

        public virtual void setSeeParent(bool val)
        {
            // The OR-assignment raises the dirty flag only when the value actually changes and
            // never clears a flag already raised; AddToReport and InsertAngularly follow the same
            // pattern.
            _requireSave |= !(val == m_seeParent);
            m_seeParent = val;
        }

        public bool AddToReport
        {
            get
            {
                return m_addToReport;
            }

            set
            {
                _requireSave |= !(value == m_addToReport);
                m_addToReport = value;
            }
        }

        public virtual void setCode(string val)
        {
            _requireSave = true;
            m_code = val;
        }

        public bool InsertAngularly
        {
            get
            {
                return m_insertAngularly;
            }

            set
            {
                _requireSave |= !(value == m_insertAngularly);
                m_insertAngularly = value;
            }
        }

        public double AngularlyAngle
        {
            get
            {
                return m_insertAngle;
            }
            set
            {
                // Angles equal within FurnitureObject.tolerance count as unchanged, so neither the
                // value nor the dirty flag is touched.
                if (fo.FurUtil.compareDoubles(m_insertAngle, value, fo.FurnitureObject.tolerance))
                    return;
                _requireSave = true;
                m_insertAngle = value;
            }
        }

        public virtual void setRuleTypeList(RuleTypeList val)
        {
            _requireSave = true;
            m_posibleInsert = val;
        }

        public virtual RuleTypeList getPosibleInsertList()
        {
            return m_posibleInsert;
        }

        public virtual InsertRulesList getInsertRulesList()
        {
            return m_rules;
        }

        public virtual void setInsertRulesList(InsertRulesList val)
        {
            _requireSave = true;
            m_rules = val;
            if (val == null)
                return;
            // The rules receive the inverted transform of the coordinate system, so m_cs must be
            // set before a non-null list is passed.
            m_rules.updateObjectTform(Utils.changeDirInvArr(m_cs.getTform()));
        }

        public virtual void setCoordSystem(CoordSystem val)
        {
            m_cs = val;
        }

        public virtual CoordSystem getCoordSystem()
        {
            return m_cs;
        }

        public virtual void transformCoordSystem(Tform tf)
        {
            // Moves the coordinate system, then refreshes the rules with its new inverted
            // transform so the two stay in step.
            if (m_cs != null)
                m_cs.transform(tf, false);
            if (m_rules != null)
                m_rules.updateObjectTform(Utils.changeDirInvArr(m_cs.getTform()));
        }

        public virtual void setFantomData(FantomData val)
        {
            _requireSave = true;
            m_fd = val;
        }

        public virtual FantomData getFantomData()
        {
            return m_fd;
        }

        public virtual void toBCAD()
        {
            // Sub-data is written on every call. The main blob and the one-byte marker under
            // AppSpecific.inseparableGuid are written only while _requireSave is set, and the flag
            // is not cleared here.
            if (m_posibleInsert != null)
                m_posibleInsert.toBCAD(m_id);
            if (m_rules != null)
                m_rules.toBCAD(m_id);
            if (m_cs != null)
                m_cs.toBCAD(m_id);
            if (m_fd != null)
                m_fd.toBCAD(m_id);
            if (_requireSave)
            {
                bCAD.setObjectData(m_id, guid, getBytes());
                bCAD.setObjectData(m_id, AppSpecific.inseparableGuid, new byte[1]);
            }
        }

        public virtual int ObjId
        {
            get
            {
                return m_id;
            }
        }

        //загрузка объекта из объектных данных
        public static SecObject create(int id)
        {
            // Returns null when the id carries no SecObject blob or when its element name is
            // neither SecGroupObj nor SingleObject.
            if (!isThisType(id))
                return null;
            ;
            SupportClass.MemoryStream ms =
                new SupportClass.MemoryStream(bCAD.getObjectData(id, guid));
            string s = ElementReader.getElementName(ms);
            SecObject so;
            if (s.Equals("SecGroupObj"))
            {
                so = new objtypes.SecGroupObj();
            }
            else
            {
                if (s.Equals("SingleObject"))
                    so = new objtypes.SingleObject();
                else
                    return null;
            }
            // read fills the common and subclass fields from the blob. fromBCAD then loads the
            // separately stored rule, coordinate and fantom data and clears the dirty flag. The
            // result of read is not checked.
            so.read(ms);
            so.fromBCAD(id);
            return so;
        }

        public static bool isThisType(int id)
        {
            return bCAD.chkObjectData(id, SecObject.guid) == 1;
        }

        protected internal virtual void deleteFromModel()
        {
            // Detaches from the owner, removes itself from every section's child list, deletes
            // attached objects recursively, and finally deletes its own model object.
            detachObject();
            System.Collections.IEnumerator e = m_secOwnedObj.GetEnumerator();
            while(e.MoveNext())
                ((Section)e.Current).deleteObjectFromChildList(this);
            m_secOwnedObj.Clear();
            m_secOwnedId.Clear();
            m_parent = null;
            int i = 0;
            // Always takes index 0. Each child's deleteFromModel starts with detachObject, which
            // removes the child from its owner's attached list, and that shrinking list is what
            // moves the loop on.
            while (m_attachedObj.Count > 0)
            {
                SecObject so = (SecObject)m_attachedObj[i];
                so.deleteFromModel();
            }
            m_attachedObj.Clear();
            bCAD.deleteObject(ObjId);
        }

        protected internal virtual void delete(Section sec)
        {
            // Removes sec here and in attached objects. When no section is left, the model object
            // is deleted and each attached object is detached.
            int r = removeOwnedSection(sec);
            if (r == 0)
                bCAD.deleteObject(ObjId);

            for (int i = 0; i < m_attachedObj.Count; i++)
            {
                SecObject so = (SecObject)m_attachedObj[i];
                so.delete(sec);
                if (r == 0)
                {
                    so.detachObject();
                    // detachObject removed the current item from m_attachedObj, so the index steps
                    // back to visit the item that shifted into its place.
                    i--;
                }
            }
        }

        protected internal virtual bool fromBCAD(int id)
        {
            // Loads each sub-datum from the model; these are not part of the blob that read
            // parses. Clearing _requireSave marks the object as matching the model.
            m_id = id;
            m_posibleInsert = RuleTypeList.fromBCAD(m_id);
            m_rules = InsertRulesList.fromBCAD(m_id);
            m_cs = CoordSystem.fromBCAD(m_id);
            m_fd = FantomData.fromBCAD(m_id);
            _requireSave = false;
            return true;
        }

        private void createObjectGUID()
        {
            // Builds a random Guid and splits its text form into the two 64-bit halves kept in
            // m_guid.
            m_guid = new ulong[2];
            System.Guid g = System.Guid.NewGuid();
            Utils.parseGUID(g.ToString(), m_guid);
        }

        private bool read(SupportClass.MemoryStream stream)
        {
            int _code;
            int length;
            try
            {
                // Reads tag and value pairs until the -1 terminator that getBytes writes. Tags
                // this class does not know go to readSpecificData, and ElementReader.readWithSkip
                // passes over any the subclass also rejects. Any exception ends reading with
                // false.
                while ((_code = stream.ReadInt()) != -1)
                {
                    switch (_code)
                    {
                        case 100:
                            m_insertAngle = stream.ReadDouble();
                            break;
                        case 11:
                            m_objType = stream.ReadInt();
                            break;
                        case 600:
                            m_seeParent = stream.ReadBoolean();
                            break;
                        case 800:
                            m_code = stream.ReadString();
                            break;
                        case 801:
                            m_name = stream.ReadString();
                            break;
                        case 1800:
                            // The stored count is the number of 64-bit values, two per identifier.
                            // For example, three sections are written as 6 and read back as 3
                            // pairs.
                            length = stream.ReadInt() / 2;
                            for (int i = 0; i < length; i++)
                            {
                                long[] gu = stream.ReadLongs(2);
                                m_secOwnedId.Add(gu);
                            }
                            break;
                        case 601:
                            m_insertAngularly = stream.ReadBoolean();
                            break;
                        case 602:
                            m_addToReport = stream.ReadBoolean();
                            break;
                        case 1801:
                            length = stream.ReadInt();
                            m_guid = stream.ReadULongs(length);
                            break;
                        case 1802:
                            length = stream.ReadInt();
                            m_ownedObjId = stream.ReadULongs(length);
                            break;
                        default:
                            if (!readSpecificData(stream, _code))
                                ElementReader.readWithSkip(_code, stream);
                            break;
                    }
                }
                if (m_secOwnedId.Count == 0)
                    m_guid = null;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private byte[] getBytes()
        {
            // Layout: a leading 0, the element name that create uses to choose the subclass, the
            // tagged common fields, optional identifier blocks 1800, 1801 and 1802, the subclass
            // fields, and -1 as terminator.
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
            ms.WriteInt(0);
            ms.WriteString(getObjectName());
            Utils.writeBoolean(ms, 600, m_seeParent);
            Utils.writeString(ms, 800, m_code);
            Utils.writeString(ms, 801, m_name);
            Utils.writeBoolean(ms, 601, m_insertAngularly);
            Utils.writeDouble(ms, 100, m_insertAngle);
            Utils.writeBoolean(ms, 602, m_addToReport);
            Utils.writeInt(ms, 11, m_objType);
            // Blocks with no data are left out entirely, and read then leaves the matching fields
            // at their defaults.
            if (m_secOwnedId.Count > 0)
            {
                ms.WriteInt(1800);
                ms.WriteInt(m_secOwnedId.Count * 2);
                System.Collections.IEnumerator e = m_secOwnedId.GetEnumerator();
                while(e.MoveNext())
                    ms.WriteLongs((long[])e.Current);
            }
            if (m_guid != null)
            {
                ms.WriteInt(1801);
                ms.WriteInt(m_guid.Length);
                ms.WriteULongs(m_guid);
            }
            if (m_ownedObjId != null)
            {
                ms.WriteInt(1802);
                ms.WriteInt(m_ownedObjId.Length);
                ms.WriteULongs(m_ownedObjId);
            }
            writeSpecificData(ms);
            ms.WriteInt(-1);
            return Utils.getBytes(ms);
        }

        protected internal virtual void updateAttachForAllObjects(System.Collections.Generic.List<SecObject> detail)
        {
            // Rebuilds the attached list from scratch by picking every object in detail whose
            // stored owner identifier equals this object's identifier. An object without an
            // identifier keeps its current links.
            if (m_guid == null)
                return;
            m_attachedObj.Clear();
            for (int i = 0; i < detail.Count; i++)
            {
                SecObject so = (SecObject)detail[i];
                if ((so.m_ownedObjId != null) && (so.m_ownedObjId[0] == m_guid[0]) && (so.m_ownedObjId[1] == m_guid[1]))
                {
                    m_attachedObj.Add(so);
                    so.m_ownedObj = this;
                }
            }
        }

        protected internal virtual void attachAllObjects(SecObject obj)
        {
            // Re-attaches each object attached to obj to this one. attachObject adds the object
            // here but does not remove it from obj's list.
            for (int i = 0; i < obj.m_attachedObj.Count; i++)
            {
                SecObject so = (SecObject)obj.m_attachedObj[i];
                attachObject(so);
            }
        }

        protected internal virtual void detachObject()
        {
            // Does nothing when there is no owner. Otherwise the owner's list drops this object
            // and the stored owner identifier is cleared, while m_ownedObj still points at the
            // former owner.
            if (m_ownedObj != null)
            {
                m_ownedObj.m_attachedObj.Remove(this);
                m_ownedObjId = null;
                _requireSave = true;
            }
        }

        public virtual void attachObject(SecObject obj)
        {
            if (m_guid == null)
                createObjectGUID();
            m_attachedObj.Add(obj);
            obj.m_ownedObj = this;
            // The child gets its own array holding the owner's identifier, and its dirty flag is
            // raised so the new link is saved.
            obj.m_ownedObjId = new ulong[2] { m_guid[0], m_guid[1] };
            obj._requireSave = true;
        }

        public virtual ArrayList getAttachedObjects()
        {
            return m_attachedObj;
        }

        public virtual SecObject getOwnedObj()
        {
            return m_ownedObj;
        }

        public abstract void setMaterials(CyteRel.bCAD4.bCADEditor ctxt);
        public abstract void updateMaterial(bCADEditor ctxt);
        public abstract int load(bCADEditor ctxt);
        public abstract int loadPriorDataForFantom(bCADEditor ctxt);
        /**
         * tells SecObject to write information to stream that is specific for concrete 
         * type of SecObject child. 
         * */
        protected internal abstract void writeSpecificData(SupportClass.MemoryStream stream);
        /**
         * Tells the object to read the information from stream concerned to it.
         * @return true if the code is valid for this instance, false otherwise
         * Сообщает объекту о необходимости прочитать информацию, соответствующую ему
         * @return true если данный код соответствует этому экземпляру, false в противном случае
         * */
        protected internal abstract bool readSpecificData(SupportClass.MemoryStream stream, int code);
        /// <summary>
        /// Overload reading from SupportClass.File, with the same contract as the MemoryStream
        /// version.
        /// </summary>
        protected internal abstract bool readSpecificData(SupportClass.File stream, int code);
        /**
         * Since all children of the SecObject must have the unique name for serialization/deserialization process
         * this method gives the name for each children.
         * @return object name for the particular SecObject
         * */
        protected internal abstract System.String getObjectName();
    }
}

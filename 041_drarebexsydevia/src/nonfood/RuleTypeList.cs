/*
 * Keeps an ordered list of rule type identifiers, each a pair of ulongs, and stores it as bCAD
 * object data under a fixed Guid. addRule and removeAllRules mark the list dirty, and toBCAD
 * writes only when that flag is set. fromBCAD reads the bytes back, checks the leading element
 * name and returns null when there is no data, the name differs or an exception occurs. A list is
 * written as an int 0 and its name, a count under key 10, then key 1200 followed by that many
 * RuleType records, then -1. The MemoryStream and DataStream overloads use the same layout.
 */
namespace drarebex.sydevia.nonfood
{
    using System;
    using System.Collections;
    using bCAD = CyteRel.bCAD4.bCAD;
	
    public class RuleTypeList
    {
        /// <summary>
        /// A new list is empty and not dirty, so toBCAD writes nothing until a rule is added or the
        /// list is cleared.
        /// </summary>
        public RuleTypeList()
        {
            m_list = new ArrayList();
            _requireSave = false;
        }
        virtual public void removeAllRules()
        {
            m_list.Clear();
            _requireSave = true;
        }
        /// <summary>
        /// Copies the first two elements of id into a new RuleType, so id needs at least two
        /// elements. Duplicates are not checked, so the same pair can appear more than once.
        /// </summary>
        virtual public void addRule(ulong[] id)
        {
            RuleType t = new RuleType(this);
            t.type[0] = id[0];
            t.type[1] = id[1];
            m_list.Add(t);

            _requireSave = true;
        }
        virtual public int getSize()
        {
            return m_list.Count;
        }
        /// <summary>
        /// Returns the entry's own two-element array, so writing into it changes the stored rule
        /// without marking the list dirty.
        /// </summary>
        virtual public ulong[] getItem(int idx)
        {
            return ((RuleType) m_list[idx]).type;
        }

        /// <summary>
        /// Serializes through the MemoryStream overload of write, and this is the payload that
        /// toBCAD stores.
        /// </summary>
        private byte[] getBytes()
        {
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
            write(ms);
            return Utils.getBytes(ms);
        }

        virtual public void write(SupportClass.MemoryStream stream)
        {
            stream.WriteInt(0);
            stream.WriteString(objName);
            // The count under key 10 goes before key 1200 because read needs it to know how many
            // RuleType records follow.
            Utils.writeInt(stream, 10, m_list.Count);
            stream.WriteInt(1200);
            IEnumerator enm = m_list.GetEnumerator();
            while (enm.MoveNext())
                ((RuleType) enm.Current).write(stream);
            // The -1 ends the key loop in read.
            stream.WriteInt(-1);
        }

        virtual public void write(SupportClass.DataStream stream)
        {
            stream.WriteInt(0);
            stream.WriteString(objName);
            Utils.writeInt(stream, 10, m_list.Count);
            stream.WriteInt(1200);
            IEnumerator enm = m_list.GetEnumerator();
            while (enm.MoveNext())
                ((RuleType) enm.Current).write(stream);
            stream.WriteInt(-1);
        }

    	/// <summary>
    	/// Appends to the current list rather than replacing it, and leaves _requireSave as it is.
    	/// </summary>
    	virtual public bool read(SupportClass.MemoryStream stream)
        {
            int key;
            int listSize = 0;

            try
            {
                while ((key = stream.ReadInt()) != -1)
                {
                    switch (key)
                    {
                        case 10:	
                            listSize = stream.ReadInt();
                            break;
                        case 1200:
                            for (int i = 0; i < listSize; i++)
                            {
                                // Every record inside key 1200 must begin with the RuleType name.
                                // Any other name stops reading and returns false.
                                String name = ElementReader.getElementName(stream);
                                if (name.Equals(ruleTypeObjName))
                                {
                                    RuleType t = new RuleType(this);
                                    t.read(stream);
                                    m_list.Add(t);
                                }
                                else
                                    return false;
                            }
                            break;
                        default:
                            // Unknown keys are skipped through ElementReader.readWithSkip so the
                            // loop can go on to the next key.
                            ElementReader.readWithSkip(key, stream);
                            break;
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception gives false, and rules read before the failure stay in the list.
                return false;
            }
            return true;
    	}

    	/// <summary>
    	/// Same layout and rules as the MemoryStream overload, reading from a DataStream.
    	/// </summary>
    	virtual public bool read(SupportClass.DataStream stream)
        {
            int key;
            int listSize = 0;

            try
            {
                while ((key = stream.ReadInt()) != -1)
                {
                    switch (key)
                    {
                        case 10:	
                            listSize = stream.ReadInt();
                            break;
                        case 1200:
                            for (int i = 0; i < listSize; i++)
                            {
                                String name = ElementReader.getElementName(stream);
                                if (name.Equals(ruleTypeObjName))
                                {
                                    RuleType t = new RuleType(this);
                                    t.read(stream);
                                    m_list.Add(t);
                                }
                                else
                                    return false;
                            }
                            break;
                        default:
                            ElementReader.readWithSkip(key, stream);
                            break;
                    }
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
    	}

        virtual public void toBCAD(int id) 
        {
            // Writes only after addRule or removeAllRules. The flag is not reset here, so later
            // calls write again.
            if (_requireSave)
            {
                bCAD.setObjectData(id, guid, getBytes());
            }
        }

        public static RuleTypeList fromBCAD(int id)
        {
            // Any chkObjectData result other than 1 means no usable data and gives null.
            if (bCAD.chkObjectData(id, guid) != 1)
                return null;
            try
            {
                SupportClass.MemoryStream stream = new SupportClass.MemoryStream(bCAD.getObjectData(id, guid));
                if (!ElementReader.getElementName(stream).Equals(objName))
                    return null;
                RuleTypeList l = new RuleTypeList();
                l.read(stream);
                // Marked clean because its contents came from bCAD.
                l._requireSave = false;
                return l;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Используется для записи и чтения информации об одном правиле
        /// </summary>
        private class RuleType
        {
	        /// <summary>
	        /// Fills type from key 1000 (first half) and key 1001 (second half) until -1. Other
	        /// keys are skipped, and an exception gives false.
	        /// </summary>
	        virtual internal bool read(SupportClass.MemoryStream stream)
	        {
		        int key;
                try
                {
		            while ((key = stream.ReadInt()) != -1)
		            {
			            switch (key)
			            {
				            case 1000: 
                                type[0] = (ulong) stream.ReadLong();
					            break;

                            case 1001:
                                type[1] = (ulong) stream.ReadLong();
					            break;

				            default:
                                ElementReader.readWithSkip(key, stream);
					            break;
			            }
		            }
                }
                catch (System.Exception)
                {
                    return false;
                }
                return true;
	        }

	        virtual internal bool read(SupportClass.DataStream stream)
	        {
		        int key;
                try
                {
		            while ((key = stream.ReadInt()) != -1)
		            {
			            switch (key)
			            {
				            case 1000: 
                                type[0] = (ulong) stream.ReadLong();
					            break;

                            case 1001:
                                type[1] = (ulong) stream.ReadLong();
					            break;

				            default:
                                ElementReader.readWithSkip(key, stream);
					            break;
			            }
		            }
                }
                catch (System.Exception)
                {
                    return false;
                }
                return true;
	        }

            virtual internal void write(SupportClass.MemoryStream stream)
	        {
		        stream.WriteInt(0);
		        stream.WriteString(ruleTypeObjName);
		        // Each ulong half is cast to long for writing and cast back to ulong in read.
		        Utils.writeLong(stream, 1000, (long) type[0]);
                Utils.writeLong(stream, 1001, (long) type[1]);
		        stream.WriteInt(-1);
	        }

            virtual internal void write(SupportClass.DataStream stream)
	        {
		        stream.WriteInt(0);
		        stream.WriteString(ruleTypeObjName);
		        Utils.writeLong(stream, 1000, (long) type[0]);
                Utils.writeLong(stream, 1001, (long) type[1]);
		        stream.WriteInt(-1);
	        }
        /// <summary>
        /// Two-element identifier pair, allocated by InitBlock.
        /// </summary>
        internal ulong[] type;

        /// <summary>
        /// Owning list, exposed only through Enclosing_Instance.
        /// </summary>
        private RuleTypeList enclosingInstance;
        public RuleTypeList Enclosing_Instance
        {
            get
            {
                return enclosingInstance;
            }
        }
        internal RuleType(RuleTypeList enclosingInstance)
        {
            InitBlock(enclosingInstance);
        }
        private void  InitBlock(RuleTypeList enclosingInstance)
        {
            this.enclosingInstance = enclosingInstance;
            type = new ulong[2];
        }
    }

        private ArrayList m_list;
        private bool _requireSave;

        protected internal const String objName = "RuleTypeList";
        protected internal const String ruleTypeObjName = "RuleType";
        private static readonly ulong[] GUID = new ulong[]
        {
            9656198515407604463ul,
            11285405357756204116ul
        };

        /// <summary>
        /// Key under which toBCAD stores the serialized list on a bCAD object and fromBCAD looks it
        /// up.
        /// </summary>
        private static readonly System.Guid guid = new System.Guid("8601B563-9786-4aef-9c9d-d06157594454");
    }
}

/*
 * Base for shelving objects built from an ordered run of Section objects stored in bCAD. Loading
 * goes through fromBCAD. It first calls createSectionClassInstance(int), which rebuilds the
 * concrete subclass from the class name stored under type_guid. It then calls the subclass's
 * createDataFromBCAD, which reads the shared coordinate system and rules, parses its own byte
 * block with readData and binds the drawing's objects to sections in fillObjects. Every edit (add,
 * insert or delete a section) changes m_sec and the Prev/Next links, moves the neighbouring
 * sections, then calls toBCAD. toBCAD rebases m_cs on the first section, rebuilds the insertion
 * rule and writes everything back through setCommonDataFromBCAD.
 */
using System;
using System.Collections;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood.creator;

namespace drarebex.sydevia.nonfood.objtypes
{
    /// <summary>
    /// Summary description for NonFoodShelving.
    /// </summary>
    public abstract class NonFoodShelving
    {
        /// <summary>
        /// Key of the bCAD object data slot that holds the concrete subclass's full type name; an
        /// object with data in this slot is treated as some NonFoodShelving.
        /// </summary>
        public static readonly Guid type_guid = 
            new Guid("8616EA8E-5DC6-4198-B74B-A5D6C19F031C");
        public static readonly ulong[] TYPE_GUID = 
            new ulong[] {9662167947749507480, 13207832673984119580};

        /// <summary>
        /// Shelving placement; toBCAD rebases it on the first section, so after every edit it
        /// follows section 0.
        /// </summary>
        protected internal CoordSystem m_cs;
        /// <summary>
        /// Insertion rules for the whole shelving; setShelvingRules rebuilds them from scratch on
        /// each toBCAD.
        /// </summary>
        protected internal InsertRulesList m_ruleList;
        /// <summary>
        /// bCAD object id; -1 while the shelving is not bound to a drawing object, and again after
        /// deleteShelving.
        /// </summary>
        protected internal int m_id;
        /// <summary>
        /// Sections in left-to-right order, index 0 leftmost; the Prev/Next links on each Section
        /// must mirror this order, which tieSections and the add, insert and delete methods keep.
        /// </summary>
        protected internal ArrayList m_sec;

        // Methods should be overrided in subclasses
        protected internal abstract bool createDataFromBCAD(int id);
        protected internal abstract string getShelvingName();
        public abstract ulong[] getGUID();
        public abstract string getSteelMaterialGUID();
        public abstract string getWoodMaterialGUID();
        
        /// <summary>
        /// Starts unbound with no sections and an empty rule list; a section must be added before
        /// toBCAD, which indexes m_sec[0].
        /// </summary>
        protected internal NonFoodShelving()
        {
            m_id = -1;
            m_sec = new ArrayList();
            m_ruleList = new InsertRulesList();
        }

        /// <summary>
        /// True only when chkObjectData reports 1 for the type_guid slot of the object.
        /// </summary>
        public static bool isThisType(int id)
        {
            return bCAD.chkObjectData(id, type_guid) == 1;
        }

        /// <summary>
        /// Requires at least one section. The new frame starts as identity, then takes the first
        /// section's transform, then the old shelving transform, so the first section's placement
        /// is folded into m_cs. Each section then gets the first-section transform reversed by
        /// Utils.changeDirInvArr, so its own transform is expressed against the new base. Rules and
        /// data are written only after this rebasing, because setShelvingRules reads m_cs and the
        /// section transforms.
        /// </summary>
        public virtual bool toBCAD()
        {
            Section sec0 = (Section)m_sec[0];
            Tform tfBase = Utils.changeDirInvArr(sec0.getSectionTform());
            CoordSystem csBase = CoordSystem.identity();
            csBase.transform(sec0.getSectionTform(), false);
            csBase.transform(m_cs.getTform(), false);
            m_cs = csBase;
            IEnumerator it = m_sec.GetEnumerator();
            while (it.MoveNext()) 
            {
                Section sec = (Section)it.Current;
                sec.updateSectionTform(tfBase);
            }
            setShelvingRules();
            setCommonDataFromBCAD();
            return true;
        }

        /// <summary>
        /// Returns null in three cases: the id has no type_guid data, the stored class name cannot
        /// be instantiated as a NonFoodShelving, or the subclass's createDataFromBCAD rejects the
        /// data.
        /// </summary>
        public static NonFoodShelving fromBCAD(int id)
        {
            if (!isThisType(id))
            {
                return null;
            }
            NonFoodShelving shelving = createSectionClassInstance(id);
            if (shelving == null) return shelving;
            if (!shelving.createDataFromBCAD(id))
            {
                return null;
            }
            return shelving;
        }

        // Read bCAD own data to fields
        protected internal virtual bool readData(byte[] b)
        {
            // Parses the layout that writeData produces. The shelving name comes first and must
            // equal getShelvingName, followed by tagged blocks up to a -1 tag. Tag 1200 holds a
            // section count, then for each section the name "Section", the tag 800, its class name
            // and its own data. Other tags go to ElementReader.readWithSkip, and any exception
            // while reading yields false.
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream(b);
            if (!ElementReader.getElementName(ms).Equals(getShelvingName()))
            {
                return false;
            }
            int num;
            try 
            {
                while ((num = ms.ReadInt()) != -1) 
                {
                    switch (num) 
                    {
                        case 1200: 
                            int sizeSec = ms.ReadInt();
                            for (int i = 0; i < sizeSec; i++)
                            {
                                if (!ElementReader.getElementName(ms).Equals("Section"))
                                {
                                    return false;
                                }
                                if (ms.ReadInt() != 800) 
                                {
                                    return false;
                                }
                                Section section = Section.createSectionClassInstance(ms.ReadString());
                                section.setParentShelving(this);
                                if (!section.readData(ms))
                                {
                                    return false;
                                }
                                m_sec.Add(section);
                            }
                            break;
                        default:
                            ElementReader.readWithSkip(num, ms);
                            break;
                    }
                }
            } 
            catch (Exception) 
            {
                return false;
            }
            // Prev/Next links are not stored, so they are rebuilt from list order once all
            // sections are read; fillObjects depends on them.
            tieSections();
            return true;
        }

        // Serialize to bCAD memory stream
        private byte[] writeData()
        {
            // Writes 0 and the shelving name, then tag 1200 with the section count and each
            // section's data, then -1 as the terminator; readData parses the same order.
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
            ms.WriteInt(0);
            ms.WriteString(getShelvingName());

            //write sections
            ms.WriteInt(1200);
            ms.WriteInt(m_sec.Count);
            IEnumerator it = m_sec.GetEnumerator();
            while(it.MoveNext())
            {
                Section sec = (Section)it.Current;
                sec.writeData(ms);
            }

            ms.WriteInt(-1);
            return Utils.getBytes(ms);
        }

        /// <summary>
        /// Reflection factory. Type.GetType returns null for a name it cannot resolve, and
        /// CreateInstance then throws. That exception and any other one, as well as an instance of
        /// an unrelated type, all give null.
        /// </summary>
        public static NonFoodShelving createSectionClassInstance(string qualifiedName)
        {
            try 
            {
                object instance = System.Activator.CreateInstance(Type.GetType(qualifiedName));
                if (instance is NonFoodShelving)
                {
                    return (NonFoodShelving)instance;
                }
            } 
            catch (UnauthorizedAccessException) 
            {
            }
            catch (Exception) 
            {
            }
            return null;
        }

        /// <summary>
        /// Reads back the full type name that setTypeDataToBCAD stored under type_guid, converts
        /// the bytes to characters and instantiates that class.
        /// </summary>
        protected internal static NonFoodShelving createSectionClassInstance(int id) 
        {
            string qualifiedName =
                new string(SupportClass.ToCharArray(
                             bCAD.getObjectData(id, type_guid)));
            return createSectionClassInstance(qualifiedName);
        }

        public virtual int ShelvingId 
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public virtual Tform getShelvingTf()
        {
            return m_cs.getTform();
        }

        /// <summary>
        /// Removes the bCAD object and forgets the sections, leaving the instance unbound with m_id
        /// -1.
        /// </summary>
        public virtual bool deleteShelving()
        {
            bCAD.deleteObject(m_id);
            m_sec.Clear();
            m_id = -1;
            return true;
        }

        /// <summary>
        /// A rule list missing from bCAD is replaced by an empty one, so later code such as
        /// setShelvingRules can call m_ruleList without a null check.
        /// </summary>
        protected internal virtual void getCommonDataFromBCAD(int id)
        {
            m_cs = CoordSystem.fromBCAD(id);
            m_ruleList = InsertRulesList.fromBCAD(id);
            if (m_ruleList == null) m_ruleList = new InsertRulesList();
        }

        /// <summary>
        /// Writes to bCAD despite its name and needs a valid m_id. It writes, in order: rules,
        /// coordinate system, class name under type_guid, a one-byte marker under
        /// AppSpecific.inseparableGuid, the subclass's own data block under the GUID built from
        /// getGUID, then each section through its own toBCAD.
        /// </summary>
        protected internal virtual void setCommonDataFromBCAD()
        {
            if(m_ruleList!=null)
            {
                m_ruleList.toBCAD(m_id);
            }
            m_cs.toBCAD(m_id);
            setTypeDataToBCAD();
            bCAD.setObjectData(m_id, AppSpecific.inseparableGuid, new byte[1]);

            ulong[] guid = getGUID();
            Guid g = bCAD.GuidFromUlongs(guid[0],guid[1]);
            bCAD.setObjectData(m_id, g, writeData());

            IEnumerator it = m_sec.GetEnumerator();
            while (it.MoveNext()) 
            {
                Section sec = (Section)it.Current;
                sec.toBCAD();
            }
        }

        private void setTypeDataToBCAD()
        {
            bCAD.setObjectData(m_id, type_guid, SupportClass.ToByteArray(GetType().FullName));
        }

        /// <summary>
        /// Sets the same one-byte marker that setCommonDataFromBCAD writes; each section edit calls
        /// this before changing geometry.
        /// </summary>
        public virtual void prepareForUpdate()
        {
            bCAD.setObjectData(m_id, AppSpecific.inseparableGuid, new byte[1]);
        }

        public virtual InsertRulesList getRulesList()
        {
            return m_ruleList;
        }

        /// <summary>
        /// Throws when there are no sections, as does getLastSection.
        /// </summary>
        public virtual Section getFirstSection()
        {
            return (Section)m_sec[0];
        }

        public virtual Section getLastSection()
        {
            return (Section) m_sec[m_sec.Count - 1];
        }

        /// <summary>
        /// Searches the sections in list order and returns the first hit, or null when no section
        /// finds the id.
        /// </summary>
        public virtual SecObject findSecObjectById(int id)
        {
            SecObject ret = null;
            IEnumerator it = m_sec.GetEnumerator();
            while (it.MoveNext())
            {
                Section sec = (Section)it.Current;
                ret = sec.findSecObjectById(id);
                if (ret != null)
                {
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// The point {0,0,0} and the vectors {1,0,0}, {0,1,0} and {0,0,1} are passed through tf,
        /// and the results become m_cs. The first section is created with no neighbour and data
        /// mask 3; left and right additions use masks 1 and 2.
        /// </summary>
        protected internal virtual void addFirstSectionBase(bCADEditor ctxt, string qualifiedname, int type, Tform tf)
        {
            double[] x = {0,0,0},
                y = {1,0,0},
                z = {0,1,0},
                n = {0,0,1};
            tf.tformVector(x, x, false); 
            tf.tformVector(y, y, false);
            tf.tformVector(z, z, false);
            tf.tformVector(n, n, false);
            m_cs = new CoordSystem(x, y, z, n);
            int dataMask = 3;
            SectionHelper secHelper = new SectionHelper(ctxt);
            Section sec = Section.createSectionClassInstance(qualifiedname, type);
            sec.generateUniqIdentifier();
            sec.setParentShelving(this);
            sec.setSectionTform(null, dataMask);
            secHelper.createSection(sec, tf, dataMask, (Section)null);
            m_sec.Add(sec);
        }

        //!!!attention!!! tf should be with identity dir and inv
        public virtual void addFirstSection(bCADEditor ctxt, string qualifiedname, int type, Tform tf)
        {
            // toBCAD then rebases m_cs on this section and writes the new shelving out.
            addFirstSectionBase(ctxt,qualifiedname,type,tf);
            toBCAD();
        }

        /// <summary>
        /// The new section is placed from the current first section with mask 1, linked before it
        /// and inserted at index 0. toBCAD then rebases the shelving on the new first section.
        /// </summary>
        public virtual void addSectionLeft(bCADEditor ctxt, string qualifiedName, int type)
        {
            prepareForUpdate();
            int dataMask = 1;
            SectionHelper secHelper = new SectionHelper(ctxt);
            Section newSection = Section.createSectionClassInstance(qualifiedName, type);
            Section leftSection = (Section)m_sec[0];
            newSection.generateUniqIdentifier();
            newSection.setParentShelving(this);
            newSection.setSectionTform(leftSection, dataMask);

            secHelper.createSection(newSection, m_cs.getTform(), dataMask, leftSection);
            leftSection.Prev = newSection;
            newSection.Next = leftSection;
            m_sec.Insert(0, newSection);
            toBCAD();
        }

        /// <summary>
        /// Mirror of addSectionLeft: the new section is placed from the last section with mask 2,
        /// linked after it and appended. Existing section transforms are not moved; only the
        /// rebasing in toBCAD runs.
        /// </summary>
        public virtual void addSectionRight(bCADEditor ctxt, string qualifiedname, int type)
        {
            prepareForUpdate();
            int dataMask = 2;
            SectionHelper secHelper = new SectionHelper(ctxt);
            Section newSection = Section.createSectionClassInstance(qualifiedname, type);
            Section rightSection = (Section)m_sec[m_sec.Count-1];
            newSection.generateUniqIdentifier();
            newSection.setParentShelving(this);
            newSection.setSectionTform(rightSection, dataMask);
            secHelper.createSection(newSection, m_cs.getTform(), dataMask, rightSection);
            rightSection.Next = newSection;
            newSection.Prev = rightSection;
            m_sec.Add(newSection);
            toBCAD();
        }

        /// <summary>
        /// Inserts after the section that findMinSectionIndex finds; nothing happens when no listed
        /// identifier matches.
        /// </summary>
        public virtual void insertSection(bCADEditor ctxt, ArrayList secOwnedId, string qualifiedName, int type)
        {
            int idx = findMinSectionIndex(secOwnedId);
            if (idx == -1) 
            {
                return;
            }
            insertSection(ctxt, idx + 1, qualifiedName, type);
        }

        /// <summary>
        /// Inserts between sections idx-1 and idx. The new section's span is measured in world
        /// terms (tfBase) and in section terms (tfInner), and every section from idx onward is
        /// moved by it. Only then is the new section created between its neighbours and linked.
        /// Example: with four sections and idx 2, sections 2 and 3 are moved by the span and the
        /// new section becomes index 2.
        /// </summary>
        public virtual void insertSection(bCADEditor ctxt, int idx, string qualifiedName, int type)
        {
            // An index at or past the end appends on the right.
            if (idx >= m_sec.Count) 
            {
                addSectionRight(ctxt, qualifiedName, type);
                return;
            }
            // Index 0 returns without any change.
            if (idx == 0) return;
            prepareForUpdate();
            int dataMask = 2;
            SectionHelper secHelper = new SectionHelper(ctxt);
            Section newSection = Section.createSectionClassInstance(qualifiedName, type);
            Section leftSection = (Section)m_sec[idx - 1];
            Section rightSection = (Section)m_sec[idx];
            newSection.generateUniqIdentifier();
            newSection.setParentShelving(this);
            newSection.setSectionTform(leftSection, dataMask);
            //NEED for correct getInsideSectionTform
            leftSection.getRightSupportObj().removeOwnedSection(leftSection);
            // Both spans are taken from the new section before any existing section is moved.
            Tform tfBase = getInsideSectionTform(newSection, true);
            Tform tfInner = getInsideSectionTform(newSection, false);
            for (int i = idx; i < m_sec.Count; i++) 
            {
                Section sec = (Section)m_sec[i];
                sec.transformSection(tfBase);
                sec.updateSectionTform(tfInner);
            }
            secHelper.createSection(newSection, m_cs.getTform(), leftSection, rightSection);
            leftSection.Next = newSection;
            newSection.Prev = leftSection;
            rightSection.Prev = newSection;
            newSection.Next = rightSection;
            m_sec.Insert(idx, newSection);
            toBCAD();
        }

        /// <summary>
        /// Deletes the section that findMinSectionIndex finds; identifiers that match nothing leave
        /// the shelving unchanged.
        /// </summary>
        public virtual void deleteSection(bCADEditor ctxt, ArrayList secOwnedId)
        {
            int idx = findMinSectionIndex(secOwnedId);
            if (idx == -1) return;
            deleteSection(ctxt, idx);
        }

        /// <summary>
        /// Deleting the only section deletes the whole shelving. Otherwise the erased section's
        /// span is reversed and applied to every section on its right, which moves them back across
        /// the gap. The two neighbours are then linked to each other, and the left neighbour's
        /// right support is updated against the right neighbour. For the first section leftSection
        /// is null, for the last rightSection is null, and the link updates skip the null side.
        /// </summary>
        public virtual void deleteSection( bCADEditor ctxt, int idx)
        {
            if (m_sec.Count == 1 && idx == 0)
            {
                deleteShelving();
                return;
            }
            Section eraseSection = (Section)m_sec[idx];

            eraseSection.delete();
            // Measured after eraseSection.delete() but before the section leaves m_sec, using that
            // section's own support transforms.
            Tform tfBase = getInsideSectionTform(eraseSection, true);
            Tform tfInner = getInsideSectionTform(eraseSection, false);
            //Reverse in order to  transform base sections
            tfBase = Utils.changeDirInvArr(tfBase);
            tfInner = Utils.changeDirInvArr(tfInner);
            for (int i = idx+1; i < m_sec.Count; i++)
            {
                Section sec = (Section)m_sec[i];
                sec.transformSection(tfBase);
                sec.updateSectionTform(tfInner);
            }
            Section leftSection = eraseSection.Prev;
            Section rightSection = eraseSection.Next;
            if (leftSection != null) leftSection.Next = rightSection;
            if (rightSection != null) rightSection.Prev = leftSection;
            SectionHelper secHelper = new SectionHelper(ctxt);
            secHelper.updateRightSupport(leftSection, m_cs.getTform(), rightSection);
            m_sec.Remove(eraseSection);
            toBCAD();
        }

        /// <summary>
        /// Compares element by element with a 0.001 tolerance; it reads s at every index of f, so s
        /// must be at least as long as f.
        /// </summary>
        private bool isEqualsArrays(double[] f, double[] s)
        {
            for (int i = 0; i < f.Length; i ++ )
            {
                if (Math.Abs(f[i] - s[i]) > 0.001)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Two transforms match when both their dir and their inv arrays match within tolerance.
        /// </summary>
        private bool isEqualsTforms(Tform f, Tform s)
        {
            return 
                isEqualsArrays(f.dir, s.dir) && 
                isEqualsArrays(f.inv, s.inv);
        }

        /// <summary>
        /// With a single section, a support object owns only that section, so its side is decided
        /// by geometry. The expected world transform of each support is the section transform
        /// combined with the shelving transform, then with the left or right support transform, and
        /// the object's own transform is compared with each. Left is tried first, an object
        /// matching neither is left unassigned, and an object without a coordinate system is
        /// skipped.
        /// </summary>
        private void setSupportObjForSingleSection(SecObject obj)
        {
            CoordSystem cs = obj.getCoordSystem();
            if (cs == null) 
                return;
            Tform tf1 = new Tform();
            Tform tf2 = new Tform();
            
            Tform objTf = cs.getTform();
            Section sec = (Section)m_sec[0];
            Tform secTf = sec.getSectionTform();
            Tform shelvTf = m_cs.getTform();

            secTf.tformTform(tf2, shelvTf);
            Tform leftTf = sec.getLeftSupportTform();
            tf2.tformTform(tf1, leftTf);
            if (isEqualsTforms(tf1, objTf))
            {
                sec.m_leftSupport = obj;
            }
            else
            {
                Tform rightTf = sec.getRightSupportTform();
                tf2.tformTform(tf1, rightTf);
                if (isEqualsTforms(tf1, objTf)) 
                {
                    sec.m_rightSupport = obj;
                }
            }
        }
    
        /// <summary>
        /// Binds loaded objects to sections by ObjectType. For an object owned by one section, type
        /// 1 becomes a support: left on the first section and right on the last, decided by
        /// transform when there is only one section, and ignored on inner sections. Types 2, 3 and
        /// 4 fill m_bot, m_buckle and m_sew, and type 5 joins the detail list. For other owners,
        /// type 1 is a support shared by sec[0] and sec[1], and type 5 is added to both detail
        /// lists.
        /// </summary>
        private void setObjectsToSections(ArrayList objList)
        {
            IEnumerator it = objList.GetEnumerator();
            while (it.MoveNext())
            {    
                SecObject obj = (SecObject)it.Current;
                Section[] sec = obj.getOwnedSections();
                if (sec != null)
                {
                    if (sec.Length == 1)
                    {
                        int objType = obj.ObjectType;
                        switch (objType) 
                        {
                            case 1:
                                if (m_sec.Count == 1) 
                                {
                                    setSupportObjForSingleSection(obj);
                                }
                                else 
                                {
                                    if (sec[0].Prev == null) 
                                    {
                                        sec[0].m_leftSupport = obj;
                                    }
                                    else 
                                    {
                                        if (sec[0].Next == null) 
                                        {
                                            sec[0].m_rightSupport = obj;
                                        }
                                    }
                                }
                                break;
                            case 2:
                                sec[0].m_bot = obj;
                                break;
                            case 3:
                                sec[0].m_buckle = obj;
                                break;
                            case 4:
                                sec[0].m_sew = obj;
                                break;
                            case 5:
                                sec[0].addToDetailList(obj);
                                break;
                            default:
                                break;
                        }
                    }
                    else 
                    {
                        switch (obj.ObjectType) 
                        {
                            case 1:
                                // Uses the Next links set by tieSections: the support becomes the
                                // right one of the earlier section and the left one of the later;
                                // if the two are not neighbours, it is not assigned.
                                if (sec[0].Next == sec[1]) 
                                {
                                    sec[0].m_rightSupport = obj;
                                    sec[1].m_leftSupport = obj;
                                }
                                else 
                                {
                                    if (sec[1].Next == sec[0]) 
                                    {
                                        sec[0].m_leftSupport = obj;
                                        sec[1].m_rightSupport = obj;
                                    }
                                }
                                break;
                            case 5:
                                sec[0].addToDetailList(obj);
                                sec[1].addToDetailList(obj);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        
        }

        /// <summary>
        /// Walks groups recursively. Ids that are neither SecObject data nor groups are skipped, as
        /// are SecObjects for which create returns null.
        /// </summary>
        private void iterateObject(int startId, ArrayList objList)
        {
            if (SecObject.isThisType(startId))
            {
                SecObject obj = SecObject.create(startId);
                if (obj != null) 
                {
                    objList.Add(obj);
                    obj.setOwnedSections(m_sec);
                }
            }
            else if (bCAD.getObjectType(startId) == bCAD.typeGroup)
            {
                int[] subIds = bCAD.analyseGroup(startId);
                for (int i = 0; i < subIds.Length; i++) 
                {
                    iterateObject(subIds[i], objList);
                }
            }
        }

        /// <summary>
        /// Needs m_id set and the sections already read and tied. It scans the members of the
        /// shelving group, assigns the objects found to sections, then lets each section set up its
        /// child objects.
        /// </summary>
        protected internal virtual void fillObjects()
        {
            int[] ids = bCAD.analyseGroup(m_id);
            ArrayList objList = new ArrayList();
            for (int i = 0; i < ids.Length; i++) 
            {
                iterateObject(ids[i], objList);
            }
            setObjectsToSections(objList);
            IEnumerator it = m_sec.GetEnumerator();
            while (it.MoveNext()) 
            {
                Section sec = (Section)it.Current;
                sec.setChildObjects();
            }
        }

        /// <summary>
        /// Links each pair of list neighbours; with zero or one section no link is touched.
        /// </summary>
        private void tieSections()
        {
            Section[] secArr = (Section[])m_sec.ToArray(typeof(Section));
            for (int i = 1; i < secArr.Length; i++) 
            {
                secArr[i].Prev = secArr[i-1];
                secArr[i-1].Next = secArr[i];
            }
        }

        /// <summary>
        /// Clears the rules and adds at most one: a point-to-point insertion rule under the first
        /// section's insertion GUID. It spans from the first section's left support to the last
        /// section's right support, each taken in its section frame and carried back to the
        /// shelving base by the reversed m_cs transform. No sections, or a null GUID as
        /// SectionTypeL and ModulSection return, leave the list empty.
        /// </summary>
        private void setShelvingRules()
        {
            m_ruleList.removeAllRules();
            if (m_sec.Count == 0)
                return;
            Section firstSection = (Section)m_sec[0];
            Section lastSection = (Section)m_sec[m_sec.Count - 1];
            ulong[] guid = firstSection.getSectionsInsGuid();
            if (guid == null)
                return;
            Tform firstSupportTf = firstSection.getLeftSupportTform();
            Tform lastSupportTf = lastSection.getRightSupportTform();
            Tform firstSectionTf = firstSection.getSectionTform();
            Tform lastSectionTf = lastSection.getSectionTform();
            Tform tf1 = new Tform();
            Tform tf2 = new Tform();
            firstSupportTf.tformTform(tf1, firstSectionTf);
            lastSupportTf.tformTform(tf2, lastSectionTf);
            Tform toBaseTf = Utils.changeDirInvArr(m_cs.getTform());
            InsPointPointTform insPtPtTf = new InsPointPointTform(toBaseTf);
            insPtPtTf.setObjectTforms(tf1, tf2);
            m_ruleList.addRule(new InsertRule(guid, insPtPtTf));
        }

        /// <summary>
        /// Returns the relative transform from the section's left support to its right support. dir
        /// combines the left support's inverse with the right support's direct matrix, and inv
        /// combines the opposite pair. With wrd true, both supports are first placed through m_cs
        /// and the section transform; with wrd false, only the section transform is applied.
        /// insertSection moves later sections by this span, and deleteSection by its reverse.
        /// </summary>
        private Tform getInsideSectionTform(Section sec, bool wrd)
        {
            Tform tfBase;
            if (wrd) 
            {
                tfBase = m_cs.getTform();
                tfBase.tformTform(tfBase, sec.getSectionTform());
            }
            else 
            {
                tfBase = sec.getSectionTform();
            }
            Tform tfLeftSup = sec.getLeftSupportTform();
            Tform tfRightSup = sec.getRightSupportTform();
            tfBase.tformTform(tfLeftSup, tfLeftSup);
            tfBase.tformTform(tfRightSup, tfRightSup);
            Tform tf = new Tform();
            Tform.matrMatrix(tf.dir, tfLeftSup.inv, tfRightSup.dir);
            Tform.matrMatrix(tf.inv, tfRightSup.inv, tfLeftSup.dir);
            return tf;
        }

        /// <summary>
        /// Walks the identifiers in the given order and returns the index of the section that the
        /// first matching identifier belongs to, so list order decides the result. Given
        /// identifiers of sections 3 and then 2, it returns 3; it returns -1 when none match.
        /// </summary>
        private int findMinSectionIndex(ArrayList secOwnedId)
        {
            IEnumerator it = secOwnedId.GetEnumerator();
            while (it.MoveNext()) 
            {
                ulong[] id1 = (ulong[])it.Current;
                for (int i = 0; i < m_sec.Count; i++) 
                {
                    Section sec = (Section)m_sec[i];
                    ulong[] id2 = new ulong[2];
                    sec.getIdentifier(id2);
                    if (id1[0] == id2[0] && id1[1] == id2[1]) {
                        return i;
                    }
                }
            }
            return -1;
        }  
    }
}

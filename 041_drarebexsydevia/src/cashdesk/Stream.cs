/*
 * Stores one configurable cash-desk stream as a tagged group in the bCAD drawing and reads it back
 * again. A subclass's load places library blocks at a base point and collects their ids in a list.
 * makeGroup then recolors and optionally mirrors those blocks, groups them, and stamps the group
 * with four data entries: an inseparable marker, axis vertices, the serialized settings and the
 * application type. fromBCAD accepts only groups that carry exactly those four entries, picks the
 * matching prototype from a caller-supplied pattern list by the two-ulong key at the head of the
 * data, and restores settings, placement and id. update then rebuilds the geometry from those
 * settings and moves it back by the stored placement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using static SupportClass;

using CyteRel.bCAD4;

namespace drarebex.sydevia.cashdesk
{
    /// <summary>
    /// Base for the stream variants. Subclasses supply the type key, a fresh-instance factory and
    /// the load that lays out the blocks, while the shared fields and helpers here drive
    /// serialization and block selection.
    /// </summary>
    public abstract class Stream
    {
        #region VARIABLES
        #region PUBLIC
        #endregion PUBLIC

        #region INTERNAL
        #region SERIALIZING
        /// <summary>
        /// Marker code that introduces subclass-specific data. It sits well above the field codes 1
        /// to 30, so readData can tell it apart from base fields.
        /// </summary>
        internal const int SPECIFIC_DATA_BEG = 10000;

        /// <summary>
        /// Placement rebuilt from the group's axis vertices in fromBCAD. It is null until then, and
        /// update applies it after rebuilding the geometry at the origin.
        /// </summary>
        internal Tform m_tf;
        /// <summary>
        /// Id of the drawing group this object was read from; -1 means unbound, and update throws
        /// in that case.
        /// </summary>
        internal int m_id = -1;
        internal string _name = String.Empty;
        /// <summary>
        /// Default color; makeGroup recolors the blocks only when the color differs from this
        /// value.
        /// </summary>
        internal ColorItem m_color = ColorItem.RAL_3002;
        internal int m_material;

        internal int m_scannerCaseSize;
        internal int m_scannerCase;
        /// <summary>
        /// Value 1 makes makeGroup mirror the collected blocks; StreamL also compares it with
        /// EnumStreamType.Asymmetric to swap its Z sizes.
        /// </summary>
        internal int m_type;
        internal int m_buyerPlane;
        /// <summary>
        /// Storage length and buyer-plane length, used as X offsets and stretch amounts when
        /// placing blocks and cover plates.
        /// </summary>
        internal int m_storageH;
        internal int m_buyerPlaneH;
        internal bool m_setExtraSupport = false;
        /// <summary>
        /// Optional features come in pairs. The En flag, cleared here and again by the base
        /// constructor, is turned on by subclasses that offer the feature, and StreamL turns on
        /// every one. The m_set flag comes from the saved settings, and each load helper draws its
        /// block only when both flags are true.
        /// </summary>
        internal bool m_cashdeskProtectionEn = false;
        internal bool m_setCashdeskProtection = false;
        internal bool m_scannerProtectionEn = false;

        internal bool m_setScannerProtection = false;
        /// <summary>
        /// loadScannerProtection throws InvalidEnumArgumentException when the feature is drawn and
        /// this value matches none of its six cases.
        /// </summary>
        internal int m_scannerProtectionType = -1;
        internal bool m_thingSepEn = false;
        internal bool m_setThingSep = false;
        internal int m_thingSepType = -1;
        /// <summary>
        /// Number of thing separators spread evenly over the buyer plane; zero or less draws none.
        /// </summary>
        internal int m_thingSepQty = 0;
        internal bool m_shelfTblCnvEn = false;
        internal bool m_setShelfTblCnv = false;
        internal bool m_shelfStorageEn = false;
        internal bool m_setShelfStorage = false;

        internal bool m_fenceEn = false;
        internal bool m_setFence = false;
        internal bool m_cashdeskNumberEn = false;
        internal bool m_setCashdeskNumber = false;
        /// <summary>
        /// The only feature flag that defaults to true; it is saved and restored as code 30.
        /// </summary>
        internal bool m_scannerCaseEn = true;
        #endregion SERIALIZING

        #region Keys
        /// <summary>
        /// Each key is kept both as a ulong pair and as the Guid built from it with
        /// bCAD.GuidFromUlongs. guid_data holds the serialized settings, guid_vert the axis
        /// vertices and guid_type the application type tag.
        /// </summary>
        static public readonly ulong[] GUID_DATA = new ulong[] { 4181731299925639903ul, 10455881858087425187ul };
        static public readonly Guid guid_data = bCAD.GuidFromUlongs(GUID_DATA[0], GUID_DATA[1]);
        static public readonly ulong[] GUID_VERT = new ulong[] { 7516551676939617903ul, 12929030456599761134ul };
        static public readonly Guid guid_vert = bCAD.GuidFromUlongs(GUID_VERT[0], GUID_VERT[1]);
        static public readonly ulong[] GUID_TYPE = new ulong[] { 1477766699282024017ul, 13787249669695249959ul };
        static public readonly Guid guid_type = bCAD.GuidFromUlongs(GUID_TYPE[0], GUID_TYPE[1]);
        #endregion Keys
        #endregion INTERNAL
        #endregion VARIABLES

        #region PROPERTIES
        public virtual string Name
        {
            // Setter only. A null value is stored as an empty string and any other value is
            // copied, so this path never leaves _name null; readData, however, assigns _name
            // directly from the stream.
            set { _name = value == null ? String.Empty : String.Copy(value); }
        }
        #endregion PROPERTIES

        #region CONSTRUCTOR
        /// <summary>
        /// Resets the same defaults the field initializers already set, with every En flag off, so
        /// each subclass starts from that state and then enables its own features.
        /// </summary>
        internal Stream()
        {
            m_tf = null;
            m_id = -1;
            m_color = ColorItem.RAL_3002;
            m_setExtraSupport = false;
            m_cashdeskProtectionEn = false;
            m_setCashdeskProtection = false;
            m_scannerProtectionEn = false;
            m_setScannerProtection = false;
            m_scannerProtectionType = -1;
            m_thingSepEn = false;
            m_setThingSep = false;
            m_thingSepType = -1;
            m_thingSepQty = 0;
            m_shelfTblCnvEn = false;
            m_setShelfTblCnv = false;
            m_shelfStorageEn = false;
            m_setShelfStorage = false;
            m_fenceEn = false;
            m_setFence = false;
            m_cashdeskNumberEn = false;
            m_setCashdeskNumber = false;
            m_scannerCaseEn = true;
        }
        #endregion CONSTRUCTOR

        #region ABSTRACT
        /// <summary>
        /// Builds the geometry at base point bp and returns the group id. update stores the result
        /// as m_id, and StreamL returns makeGroup's result, which is -1 when no block was loaded.
        /// </summary>
        public abstract int load(bCADEditor ctxt, double[] bp);
        /// <summary>
        /// Two-ulong type key that is written at the head of the serialized data and matched by
        /// readData against each pattern.
        /// </summary>
        public abstract ulong[] Ulongs { get; }
        public abstract Guid _guid { get; }
        /// <summary>
        /// A fresh instance with the subclass's constructor defaults; readData fills this instead
        /// of the pattern itself.
        /// </summary>
        public abstract Stream NewObject { get; }
        public abstract string BaseName { get; }
        /// <summary>
        /// StreamL returns 516 and 588 here, swapped when its type is asymmetric.
        /// </summary>
        public abstract int ZPlusSize { get; }
        public abstract int ZMinusSize { get; }
        #endregion ABSTRACT

        #region METHODS
        #region INTERNAL
        /// <summary>
        /// Turns the blocks in list into one tagged group and returns its id, or -1 when the list
        /// is empty. Recoloring and mirroring run before grouping so they act on the member blocks.
        /// All four data entries must be written, each once, because checkType rejects a group that
        /// lacks any of them.
        /// </summary>
        internal virtual int makeGroup(bCADEditor ctxt, double[] bp, List<int> list)
        {
            if (list.Count == 0)
            {
                return -1;
            }
            //
            if (!m_color.Equals(ColorItem.RAL_3002))
            {
                Utils.changeColor(ctxt, list, m_color);
            }
            //
            if (m_type == 1)
            {
                // The three points bp, bp+(1,0,0) and bp+(0,1,0) all lie in the plane z = bp[2];
                // they are the three arguments passed to tf.mirror.
                Tform tf = new Tform();
                double[] b = new double[3];
                b[0] = bp[0] + 1;
                b[1] = bp[1];
                b[2] = bp[2];
                double[] c = new double[3];
                c[0] = bp[0];
                c[1] = bp[1] + 1;
                c[2] = bp[2];
                tf.mirror(bp, b, c);
                bCAD.transform(list, null, false, tf);
            }

            //
            int gid = bCAD.makeGroup(-1, list);
            bCAD.setObjectData(gid, AppSpecific.inseparableGuid, new byte[1]);
            // Records bp and unit offsets from it; fromBCAD later turns these vertices into m_tf
            // via Utils.getTform.
            bCAD.setObjectVertices(gid, guid_vert, getAxisVertices(bp));
            bCAD.setObjectData(gid, guid_data, getDataBytes());
            bCAD.setObjectData(gid, guid_type, AppSpecific.APP_TYPE);
            bCAD.setObjectNameKind(gid, _name);
            return gid;
        }

        /// <summary>
        /// True only when the object holds exactly one entry under each of the four keys makeGroup
        /// writes; a count of 0 or of 2 fails alike.
        /// </summary>
        static public bool checkType(int id)
        {
            int max_verts = bCAD.chkObjectVertices(id, guid_vert);
            int max_data = bCAD.chkObjectData(id, guid_data);
            int max_data_inseparable = bCAD.chkObjectData(id, AppSpecific.inseparableGuid);
            int max_data_type = bCAD.chkObjectData(id, guid_type);
            return max_verts == 1 && max_data == 1 && max_data_inseparable == 1 && max_data_type == 1;
        }

        /// <summary>
        /// Returns null for objects that fail checkType, for data that no pattern matches, and for
        /// any exception while reading. Only a successful read gets its placement and id set.
        /// </summary>
        public static Stream fromBCAD(int id, List<Stream> patterns)
        {
            if (!checkType(id))
            {
                return null;
            }

            //
            try
            {
                MemoryStream amystream = new MemoryStream(bCAD.getObjectData(id, guid_data));
                Stream res = readData(amystream, patterns);
                if (res == null)
                {
                    return res;
                }
                res.m_tf = Utils.getTform(bCAD.getObjectVertices(id, guid_vert));
                res.m_id = id;
                return res;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Rebuilds the group in place. The old object is deleted, load draws fresh geometry at the
        /// origin from the current settings, and m_tf moves it to the stored placement. fromBCAD
        /// must run first so that m_id and m_tf are set, and m_id is then replaced by the new group
        /// id.
        /// </summary>
        public virtual void update(bCADEditor ctxt)
        {
            if (m_id == -1)
            {
                throw new ApplicationException("First use fromBCAD method");
            }
            //
            bCAD.deleteObject(m_id);
            // new double[3] is (0,0,0), so the new geometry is built at the origin before m_tf
            // places it.
            m_id = load(ctxt, new double[3]);
            bCAD.transform(m_id, null, false, m_tf);
        }

        //
        public virtual void writeSpecificData(MemoryStream stream)
        {
        }

        /// <summary>
        /// Hook for subclass data, called right after the SPECIFIC_DATA_BEG code. It must consume
        /// exactly what writeSpecificData wrote, or the next value read as a code is misaligned.
        /// Both hooks are empty here.
        /// </summary>
        public virtual void readSpecificData(MemoryStream stream)
        {
        }
        #endregion INTERNAL

        #region SERIALIZING
        /// <summary>
        /// Parses one serialized stream: a 16-byte type key, then code/value pairs until the code
        /// -1. Fewer than 20 remaining bytes (the key plus one int code) count as unrecognized
        /// data: the position jumps to the end and null is returned. If no pattern's key matches,
        /// null is returned with the position just past the key.
        /// </summary>
        public static Stream readData(MemoryStream stream, List<Stream> patterns)
        {
            if (stream.Length - stream.Position < 20)
            {
                //Unrecognized data
                stream.Position = stream.Length;
                return null;
            }
            int k;
            ulong[] ulongs;
            Stream res;
            ulongs = stream.ReadULongs(2); // check Type
            // Patterns act as prototypes: the first one whose Ulongs pair equals the key decides
            // the concrete type.
            for (k = 0; k < patterns.Count; k++)
            {
                res = patterns[k];
                ulong[] ulongs_pattern = res.Ulongs;
                if (ulongs[0] == ulongs_pattern[0] && ulongs[1] == ulongs_pattern[1])
                {
                    // Clear object
                    res = res.NewObject;
                    //
                    int code=-1;
                    // Each field is a code followed by its value. Codes may come in any order, and
                    // fields that are missing keep the defaults from NewObject.
                    while ((code = stream.ReadInt()) != (-1))
                    {
                        switch (code)
                        {
                            case 1:
                                res._name = stream.ReadString();
                                break;
                            case 2:
                                // C# evaluates arguments left to right, so the name and then R, G
                                // and B are read in the order writeData writes them.
                                res.m_color = new ColorItem(
                                    stream.ReadString(),
                                    stream.ReadInt(),
                                    stream.ReadInt(),
                                    stream.ReadInt()
                                    );
                                break;
                            case 3:
                                res.m_material = stream.ReadInt();
                                break;
                            case 4:
                                res.m_scannerCaseSize = stream.ReadInt();
                                break;
                            case 5:
                                res.m_scannerCase = stream.ReadInt();
                                break;
                            case 6:
                                res.m_type = stream.ReadInt();
                                break;
                            case 7:
                                res.m_buyerPlane = stream.ReadInt();
                                break;
                            case 8:
                                res.m_storageH = stream.ReadInt();
                                break;
                            case 9:
                                res.m_buyerPlaneH = stream.ReadInt();
                                break;
                            case 10:
                                res.m_setExtraSupport = stream.ReadBoolean();
                                break;
                            case 11:
                                res.m_cashdeskProtectionEn = stream.ReadBoolean();
                                break;
                            case 12:
                                res.m_setCashdeskProtection = stream.ReadBoolean();
                                break;
                            case 13:
                                res.m_scannerProtectionEn = stream.ReadBoolean();
                                break;
                            case 14:
                                res.m_setScannerProtection = stream.ReadBoolean();
                                break;
                            case 15:
                                res.m_scannerProtectionType = stream.ReadInt();
                                break;
                            case 16:
                                // Codes 16 and 17 carry a boolean that is read and discarded; the
                                // base writeData never emits them.
                                stream.ReadBoolean();
                                break;
                            case 17:
                                stream.ReadBoolean();
                                break;
                            case 18:
                                res.m_thingSepEn = stream.ReadBoolean();
                                break;
                            case 19:
                                res.m_setThingSep = stream.ReadBoolean();
                                break;
                            case 20:
                                res.m_thingSepType = stream.ReadInt();
                                break;
                            case 21:
                                res.m_thingSepQty = stream.ReadInt();
                                break;
                            case 22:
                                res.m_shelfTblCnvEn = stream.ReadBoolean();
                                break;
                            case 23:
                                res.m_setShelfTblCnv = stream.ReadBoolean();
                                break;
                            case 24:
                                res.m_shelfStorageEn = stream.ReadBoolean();
                                break;
                            case 25:
                                res.m_setShelfStorage = stream.ReadBoolean();
                                break;
                            case 26:
                                res.m_fenceEn = stream.ReadBoolean();
                                break;
                            case 27:
                                res.m_setFence = stream.ReadBoolean();
                                break;

                            case 28:
                                res.m_cashdeskNumberEn = stream.ReadBoolean();
                                break;
                            case 29:
                                res.m_setCashdeskNumber = stream.ReadBoolean();
                                break;
                            case 30:
                                res.m_scannerCaseEn = stream.ReadBoolean();
                                break;

                            #region Specific
                            // The subclass reads its own data here, after which code reading
                            // resumes.
                            case Stream.SPECIFIC_DATA_BEG:
                                res.readSpecificData(stream);
                                break;
                            #endregion Specific
                            default:
                                // An unknown code stops parsing and discards the partly filled
                                // object, since the length of its value cannot be known.
                                return null;
                        }
                    }
                    return res;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns four points: bp itself and bp offset by 1 along X, Y and Z. For bp = (0,0,0) the
        /// result is 0,0,0, 1,0,0, 0,1,0, 0,0,1, and fromBCAD turns these back into a Tform.
        /// </summary>
        internal virtual double[] getAxisVertices(double[] bp)
        {
            double[] cdesk_vert = 
            { 
                bp[0], bp[1], bp[2],
                bp[0] + 1, bp[1], bp[2], 
                bp[0], bp[1] + 1, bp[2], 
                bp[0], bp[1], bp[2] + 1
            };
            return cdesk_vert;
        }

        /// <summary>
        /// Serializes into a new stream, rewinds it and reads every byte back; without Position = 0
        /// the read would start at the end.
        /// </summary>
        internal virtual byte[] getDataBytes()
        {
            MemoryStream stream = new MemoryStream();
            writeData(stream);
            stream.Position = 0;
            byte[] ret = stream.ReadBytes((int)stream.Length);
            return ret;
        }

        /// <summary>
        /// Writes the layout that readData expects. It starts with the Ulongs key as two longs,
        /// then the fields with codes 1 to 15 and 18 to 30. It ends with the SPECIFIC_DATA_BEG code
        /// followed by subclass data, and the terminating -1. Code 2 is written inline because the
        /// color needs its name plus three ints.
        /// </summary>
        public virtual void writeData(MemoryStream stream)
        {
            ulong[] us = Ulongs;
            // The ulong halves are cast to long for writing; readData compares them as ulongs
            // against each pattern's key.
            stream.WriteLong((long)us[0]);
            stream.WriteLong((long)us[1]);
            //
            Utils.writeString(stream, 1, _name);
            stream.WriteInt(2);
            stream.WriteString(m_color.Name);
            stream.WriteInt((int)m_color.R);
            stream.WriteInt((int)m_color.G);
            stream.WriteInt((int)m_color.B);
            Utils.writeInt(stream, 3, m_material);
            Utils.writeInt(stream, 4, m_scannerCaseSize);
            Utils.writeInt(stream, 5, m_scannerCase);
            Utils.writeInt(stream, 6, m_type);
            Utils.writeInt(stream, 7, m_buyerPlane);
            Utils.writeInt(stream, 8, m_storageH);
            Utils.writeInt(stream, 9, m_buyerPlaneH);
            Utils.writeBoolean(stream, 10, m_setExtraSupport);
            Utils.writeBoolean(stream, 11, m_cashdeskProtectionEn);
            Utils.writeBoolean(stream, 12, m_setCashdeskProtection);
            Utils.writeBoolean(stream, 13, m_scannerProtectionEn);
            Utils.writeBoolean(stream, 14, m_setScannerProtection);
            Utils.writeInt(stream, 15, m_scannerProtectionType);

            Utils.writeBoolean(stream, 18, m_thingSepEn);
            Utils.writeBoolean(stream, 19, m_setThingSep);
            Utils.writeInt(stream, 20, m_thingSepType);
            Utils.writeInt(stream, 21, m_thingSepQty);

            Utils.writeBoolean(stream, 22, m_shelfTblCnvEn);
            Utils.writeBoolean(stream, 23, m_setShelfTblCnv);
            Utils.writeBoolean(stream, 24, m_shelfStorageEn);
            Utils.writeBoolean(stream, 25, m_setShelfStorage);

            Utils.writeBoolean(stream, 26, m_fenceEn);
            Utils.writeBoolean(stream, 27, m_setFence);

            Utils.writeBoolean(stream, 28, m_cashdeskNumberEn);
            Utils.writeBoolean(stream, 29, m_setCashdeskNumber);
            Utils.writeBoolean(stream, 30, m_scannerCaseEn);

            //
            stream.WriteInt(SPECIFIC_DATA_BEG);
            writeSpecificData(stream);
            stream.WriteInt((-1));
        }

        /// <summary>
        /// Builds the alias from scanner case and material and resolves it through
        /// BlocksAlias.getBlocksNameFieldValue. For example, CASE_FM with STAINLESS gives
        /// "SCANNER_CASE_FM_S". Any scanner case or material outside the listed cases throws
        /// InvalidEnumArgumentException.
        /// </summary>
        internal virtual string getScannerCaseBlockName()
        {
            string res;
            switch (m_scannerCase)
            {
                case EnumScannerCase.CASE_300:
                    res = "SCANNER_CASE_300";
                    break;
                case EnumScannerCase.CASE_CASHBOX:
                    res = "SCANNER_CASE_CB";
                    break;
                case EnumScannerCase.CASE_SIMPLE:
                    res = "SCANNER_CASE";
                    break;
                case EnumScannerCase.CASE_CASHBOX_FM:
                    res = "SCANNER_CASE_FM_CB";
                    break;
                case EnumScannerCase.CASE_FM:
                    res = "SCANNER_CASE_FM";
                    break;
                default:
                    throw new InvalidEnumArgumentException("m_scannerCase", m_scannerCase, typeof(EnumScannerCase));
            }
            switch (m_material)
            {
                case EnumMaterial.STAINLESS:
                    res += "_S";
                    break;
                case EnumMaterial.FLAX:
                    res += "_F";
                    break;
                default:
                    throw new InvalidEnumArgumentException("m_material", m_material, typeof(EnumMaterial));
            }
            return BlocksAlias.getBlocksNameFieldValue(res);
        }

        /// <summary>
        /// Uses the same scheme for the buyer plane; for example, TABLE with FLAX gives "TABLE_F".
        /// </summary>
        internal virtual string getBuyerPlaneBlockName()
        {
            string res;
            switch (m_buyerPlane)
            {
                case EnumBuyerPlane.CONVEYER:
                    res = "CONVEYER";
                    break;
                case EnumBuyerPlane.TABLE:
                    res = "TABLE";
                    break;
                default:
                    throw new InvalidEnumArgumentException("m_buyerPlane", m_buyerPlane, typeof(EnumBuyerPlane));
            }
            switch (m_material)
            {
                case EnumMaterial.STAINLESS:
                    res += "_S";
                    break;
                case EnumMaterial.FLAX:
                    res += "_F";
                    break;
                default:
                    throw new InvalidEnumArgumentException("m_material", m_material, typeof(EnumMaterial));
            }
            return BlocksAlias.getBlocksNameFieldValue(res);
        }

        /// <summary>
        /// Material comes first, then a fixed "_R"; for example, STAINLESS gives "STORAGE_S_R".
        /// </summary>
        internal virtual string getStorageBlockName()
        {
            string res;
            switch (m_material)
            {
                case EnumMaterial.STAINLESS:
                    res = "STORAGE_S";
                    break;
                case EnumMaterial.FLAX:
                    res = "STORAGE_F";
                    break;
                default:
                    throw new InvalidEnumArgumentException("m_material", m_material, typeof(EnumMaterial));
            }
            //
            res += "_R";
            return BlocksAlias.getBlocksNameFieldValue(res);
        }

        /// <summary>
        /// The cash-box and simple cases share the 560 plate, and the two FM cases share the FM
        /// plate.
        /// </summary>
        internal virtual string getFrontCoverPlateBlockName()
        {
            string res;
            switch (m_scannerCase)
            {
                case EnumScannerCase.CASE_300:
                    res = "COVERPLATE_FRONT_300";
                    break;
                case EnumScannerCase.CASE_CASHBOX:
                case EnumScannerCase.CASE_SIMPLE:
                    res = "COVERPLATE_FRONT_560";
                    break;
                case EnumScannerCase.CASE_CASHBOX_FM:
                case EnumScannerCase.CASE_FM:
                    res = "COVERPLATE_FRONT_FM";
                    break;
                default:
                    throw new InvalidEnumArgumentException("m_scannerCase", m_scannerCase, typeof(EnumScannerCase));
            }
            return BlocksAlias.getBlocksNameFieldValue(res);
        }

        internal virtual string getFrontPanelBlockName()
        {
            string res = "FRONT_PANEL_R";
            return BlocksAlias.getBlocksNameFieldValue(res);
        }

        internal virtual string getSupportStorageBlockName()
        {
            string res = "SUPPORT_STORAGE_R";
            return BlocksAlias.getBlocksNameFieldValue(res);
        }

        internal virtual string getSupportTableBlockName()
        {
            string res = "SUPPORT_TABLE_R";
            return BlocksAlias.getBlocksNameFieldValue(res);
        }

        /// <summary>
        /// Width of the scanner case along X: 300 for CASE_300 and 560 for the other four cases. It
        /// sets how far the buyer plane and its cover plate sit from the scanner position.
        /// </summary>
        internal virtual int getScannerCaseSizeX()
        {
            switch (m_scannerCase)
            {
                case EnumScannerCase.CASE_300:
                    return 300;
                case EnumScannerCase.CASE_CASHBOX:
                case EnumScannerCase.CASE_SIMPLE:
                case EnumScannerCase.CASE_CASHBOX_FM:
                case EnumScannerCase.CASE_FM:
                    return 560;
                default:
                    throw new InvalidEnumArgumentException("m_scannerCase", m_scannerCase, typeof(EnumScannerCase));
            }
        }

        /// <summary>
        /// Base X length of the buyer-plane block; StreamL passes this value minus m_buyerPlaneH to
        /// transformBuyerPlane as the stretch.
        /// </summary>
        internal virtual int getBuyerPlaneBaseSizeX()
        {
            switch (m_buyerPlane)
            {
                case EnumBuyerPlane.CONVEYER:
                    return 1000;
                case EnumBuyerPlane.TABLE:
                    return 770;
                default:
                    throw new InvalidEnumArgumentException("m_buyerPlane", m_buyerPlane, typeof(EnumBuyerPlane));
            }
        }

        /// <summary>
        /// Inserts a library block at point with unit scale and direction (1,0,0). The alias is
        /// resolved to a file name under the "CashDesk" entry of AppSpecific.db and loaded from
        /// BlocksAlias.PATH with the ".mcr" extension. Returns the id from bCAD.loadBlock; callers
        /// keep only positive ids.
        /// </summary>
        internal virtual int loadBlock(double[] point, string alias)
        {
            double[] ratio = new double[3] { 1.0, 1.0, 1.0 };
            double[] vect2 = new double[3];
            vect2[0] = 1;
            string fn = AppSpecific.db.getBlockName("CashDesk", alias);
            int res = bCAD.loadBlock(BlocksAlias.PATH + fn + ".mcr", point, ratio, vect2, 0);
            return res;
        }

        /// <summary>
        /// Loads the block, names it from the database object name plus the postfix, and tags it
        /// with the application type and color data. The stream color goes to getAliasColorBytes
        /// only when a postfix is given; with none, it gets null. For example, the postfix " 50"
        /// from loadShelfStorage adds " 50" to the name and uses m_color.
        /// </summary>
        internal virtual int loadBlockAndSetName(bCADEditor ctxt, double[] point, string alias, string postfix)
        {
            int res = loadBlock(point, alias);
            string objName = AppSpecific.db.getObjectName("CashDesk", alias);
            if (postfix != null)
            {
                objName += postfix;
            }
            bCAD.setObjectNameKind(res, objName);
            bCAD.setObjectData(res, Stream.guid_type, AppSpecific.APP_TYPE);
            bCAD.setObjectData(res, AppSpecific.colorDataGuid, AppSpecific.getAliasColorBytes(alias,
                postfix == null ? null : m_color));
            return res;
        }

        internal virtual int loadBlockAndSetName(bCADEditor ctxt, double[] bp, string fname)
        {
            return loadBlockAndSetName(ctxt, bp, fname, null);
        }

        /// <summary>
        /// Writes val to ds unless it is -1, in which case nothing is written.
        /// </summary>
        internal virtual void addInt(int val, MemoryStream ds)
        {
            if (val == (-1))
            {
                return;
            }
            ds.WriteInt(val);
        }

        internal virtual void transform(int id, Tform tf)
        {
            bCAD.transform(id, null, false, tf);
        }

        /// <summary>
        /// Does nothing for id -1. For val 0 no move is added, but the empty transform is still
        /// prepared and applied. moveZone and centerMoveZone go straight to Transformer.moveZ.
        /// </summary>
        internal virtual void transformZ(int id, int val, double moveZone, double centerMoveZone)
        {
            if (id == (-1))
            {
                return;
            }
            Transformer tf = new Transformer();
            tf.setObject(id);
            if (val != 0)
            {
                tf.moveZ(val, moveZone, centerMoveZone);
            }
            tf.prepareForTransform();
            transform(id, tf);
        }

        internal virtual void transformZ(int id, int val, double moveZone)
        {
            transformZ(id, val, moveZone, double.NaN);
        }

        /// <summary>
        /// Stretches a storage block by deltaX along X and deltaZ along Z through a Transformer. It
        /// returns early for id -1 or when both deltas are 0.
        /// </summary>
        internal virtual void transformStorage(int id, int deltaX, int deltaZ)
        {
            if (id == (-1))
            {
                return;
            }
            if (deltaX == 0 && deltaZ == 0)
            {
                return;
            }
            //
            Transformer tf = new Transformer();
            tf.setObject(id);
            if (deltaX != 0)
            {
                tf.moveX(deltaX, 78, 15);
            }

            if (deltaZ != 0)
            {
                tf.moveZ(deltaZ, 62, 15);
            }
            tf.prepareForTransform();
            transform(id, tf);
        }

        /// <summary>
        /// Works like transformStorage but for buyer-plane blocks, with its own zone values and a
        /// moveX type that the short overload sets to 1.
        /// </summary>
        internal virtual void transformBuyerPlane(int id, int deltaX, int deltaZ, int moveXType)
        {
            if (id == (-1))
            {
                return;
            }
            if (deltaX == 0 && deltaZ == 0)
            {
                return;
            }
            //
            Transformer tf = new Transformer();
            tf.setObject(id);
            if (deltaX != 0)
            {
                tf.moveX(deltaX, 72, 20, moveXType);
            }

            if (deltaZ != 0)
            {
                tf.moveZ(deltaZ, 60, 20);
            }
            tf.prepareForTransform();
            transform(id, tf);
        }

        internal virtual void transformBuyerPlane(int id, int deltaX, int deltaZ)
        {
            transformBuyerPlane(id, deltaX, deltaZ, 1);
        }

        /// <summary>
        /// Loads three cover plates and adds each positive id to list. The front plate is stretched
        /// twice along X, first by rMove + 25 and then by -(lMove + 25), with tf.clear between so
        /// the second move does not repeat the first. The storage and table/conveyor plates are
        /// placed relative to bp and then moved along Z once per entry of storageMove or
        /// cnvTblMove.
        /// </summary>
        internal virtual void loadCoverplates(double[] bp, int lMove, int rMove,
            int[] cnvTblMove, int[] storageMove, List<int> list)
        {
            int res;
            //
            Transformer tf = new Transformer();
            //
            res = loadBlock(bp, getFrontCoverPlateBlockName());
            if (res > 0)
            {
                list.Add(res);
            }

            tf.setObject(res);
            tf.moveX(rMove + 25, 41, double.NaN);
            tf.prepareForTransform();
            transform(res, tf);

            tf.clear();
            tf.setObject(res);
            tf.moveX(-(lMove + 25), 41, double.NaN);
            tf.prepareForTransform();
            transform(res, tf);

            //
            double[] storagePoint = new double[3] { bp[0] + rMove - 40, bp[1], bp[2] };
            res = loadBlock(storagePoint, "COVERPLATE_STORAGE");
            if (res > 0)
            {
                list.Add(res);
            }

            if (storageMove != null)
            {
                for (int k = 0; k < storageMove.Length; k++)
                {
                    tf.clear();
                    tf.setObject(res);
                    tf.moveZ(storageMove[k], 41, double.NaN);
                    tf.prepareForTransform();
                    transform(res, tf);
                }
            }
            //
            double[] cnvTblPoint = new double[3] { bp[0] - (getScannerCaseSizeX() + 40 + lMove), bp[1], bp[2] };
            res = loadBlock(cnvTblPoint, "COVERPLATE_TBL_CNV");
            if (res > 0)
            {
                list.Add(res);
            }
            if (cnvTblMove != null)
            {
                for (int k = 0; k < cnvTblMove.Length; k++)
                {
                    tf.clear();
                    tf.setObject(res);
                    tf.moveZ(cnvTblMove[k], 41, double.NaN);
                    tf.prepareForTransform();
                    transform(res, tf);
                }
            }
        }

        /// <summary>
        /// Uses the buyer-plane length as the left move and the storage length as the right move.
        /// </summary>
        internal virtual void loadCoverplates(double[] bp, int[] cnvTblMove, int[] storageMove, List<int> list)
        {
            loadCoverplates(bp, m_buyerPlaneH, m_storageH, cnvTblMove, storageMove, list);
        }

        /// <summary>
        /// Loads the front master only for the two FM scanner cases, and returns -1 otherwise. It
        /// uses the color name as postfix, so the block takes the stream color.
        /// </summary>
        internal virtual int loadFrontMaster(bCADEditor ctxt, double[] bp)
        {
            int err = -1;
            if (m_scannerCase == EnumScannerCase.CASE_CASHBOX_FM ||
                m_scannerCase == EnumScannerCase.CASE_FM)
            {
                err = loadBlockAndSetName(ctxt, bp, "FRONT_MASTER", m_color.Name);
            }
            return err;
        }

        /// <summary>
        /// Draws nothing unless both scanner protection flags are on. The type picks one of six
        /// aliases, and any other value throws InvalidEnumArgumentException.
        /// </summary>
        internal virtual void loadScannerProtection(bCADEditor ctxt, double[] bp, List<int> list)
        {
            if (!m_scannerProtectionEn || !m_setScannerProtection)
            {
                return;
            }

            string alias;
            switch (m_scannerProtectionType)
            {
                case EnumScannerProtection.PROT_300:
                    alias = "SCANNER_PROT_300";
                    break;
                case EnumScannerProtection.PROT_300_L:
                    alias = "SCANNER_PROT_300_L";
                    break;
                case EnumScannerProtection.PROT_560_S_L:
                    alias = "SCANNER_PROT_560_S_L";
                    break;
                case EnumScannerProtection.PROT_560_S:
                    alias = "SCANNER_PROT_560_S";
                    break;
                case EnumScannerProtection.PROT_560_L:
                    alias = "SCANNER_PROT_560_L";
                    break;
                case EnumScannerProtection.PROT_560:
                    alias = "SCANNER_PROT_560";
                    break;
                default:
                    throw new InvalidEnumArgumentException("m_scannerProtectionType", m_scannerProtectionType,
                        typeof(EnumScannerProtection));
            }

            int res = loadBlockAndSetName(ctxt, bp, alias);
            if (res > 0)
            {
                list.Add(res);
            }
        }

        /// <summary>
        /// Draws only when both cash-desk protection flags are on.
        /// </summary>
        internal virtual void loadCashdeskProtection(bCADEditor ctxt, double[] bp, List<int> list)
        {
            if (!m_cashdeskProtectionEn || !m_setCashdeskProtection)
            {
                return;
            }

            string alias;
            alias = "CASHDESK_PROT";
            list.Add(loadBlockAndSetName(ctxt, bp, alias));
        }

        /// <summary>
        /// The pedal and the control panel (next method) are both skipped for the table buyer
        /// plane.
        /// </summary>
        internal virtual void loadPedal(double[] bp, List<int> list)
        {
            if (m_buyerPlane == EnumBuyerPlane.TABLE)
            {
                return;
            }
            int res = loadBlock(bp, "PEDAL");
            if (res > 0)
            {
                list.Add(res);
            }
        }

        internal virtual void loadControlPanel(double[] bp, List<int> list)
        {
            if (m_buyerPlane == EnumBuyerPlane.TABLE)
            {
                return;
            }
            int res = loadBlock(bp, "CONTROLPANEL");
            if (res > 0)
            {
                list.Add(res);
            }
        }

        /// <summary>
        /// Loads the block at bp and moves it along X only when move is non-zero; the transform is
        /// applied either way.
        /// </summary>
        internal virtual void loadStorageSeparator(double[] bp, int move, int storeSize, List<int> list)
        {
            int res = loadBlock(bp, "STORAGE_SEP");
            if (res > 0)
            {
                list.Add(res);
            }
            Transformer tf = new Transformer();
            tf.setObject(res);
            if (move != 0)
            {
                // STORAGE_SEP_MOVE_X_CENTER
                tf.moveX(move, 35, double.NaN);
            }
            tf.prepareForTransform();
            transform(res, tf);
        }

        /// <summary>
        /// Spreads m_thingSepQty separators evenly along X over len, starting from s. The step is
        /// len / (qty + 1), so len 1000 with qty 3 puts them at s[0] + 250, + 500 and + 750. It
        /// returns before dividing when either flag is off or the count is 0 or less. An unknown
        /// type throws InvalidEnumArgumentException.
        /// </summary>
        internal virtual void loadThingSeparators(bCADEditor ctxt, double[] s, int len, List<int> list)
        {
            if (!m_thingSepEn || !m_setThingSep || m_thingSepQty <= 0)
            {
                return;
            }
            //
            string fn;
            switch (m_thingSepType)
            {
                case EnumThingSeparatorType.NEW:
                    fn = "THINGS_SEP_NEW";
                    break;
                case EnumThingSeparatorType.OLD:
                    fn = "THINGS_SEP";
                    break;
                default:
                    throw new InvalidEnumArgumentException("m_thingSepType", m_thingSepType, typeof(EnumThingSeparatorType));
            }
            //
            double dlt = (double)len / ((double)m_thingSepQty + 1);
            double[] p = new double[3] { s[0] + dlt, s[1], s[2] };
            //
            for (int k = 0; k < m_thingSepQty; k++)
            {
                int res = loadBlockAndSetName(ctxt, p, fn);
                if (res > 0)
                {
                    list.Add(res);
                }
                // The same point array is shifted and reused for each separator.
                p[0] += dlt;
            }
        }

        internal virtual void loadShelfTblCnv(bCADEditor ctxt, double[] bp, List<int> list)
        {
            if (!m_shelfTblCnvEn || !m_setShelfTblCnv)
            {
                return;
            }
            int res = loadBlockAndSetName(ctxt, bp, "SHELF_TABLE_CONVEYER");
            if (res > 0)
            {
                list.Add(res);
            }
        }

        /// <summary>
        /// Uses " " + shelfSize as postfix, which also gives the block the stream color. The block
        /// is moved along Z only for a non-zero move.
        /// </summary>
        internal virtual void loadShelfStorage(bCADEditor ctxt, double[] bp, int move, int shelfSize, List<int> list)
        {
            if (!m_shelfStorageEn || !m_setShelfStorage)
            {
                return;
            }
            int res = loadBlockAndSetName(ctxt, bp, "SHELF_STORAGE", " " + shelfSize);
            if (res > 0)
            {
                list.Add(res);
            }


            Transformer tf = new Transformer();
            tf.setObject(res);
            if (move != 0)
            {
                tf.moveZ(move, 26, double.NaN);
            }
            tf.prepareForTransform();
            transform(res, tf);
        }

        internal virtual void loadCashdeskNumber(bCADEditor ctxt, double[] bp, List<int> list)
        {
            if (!m_cashdeskNumberEn || !m_setCashdeskNumber)
            {
                return;
            }
            int res = loadBlockAndSetName(ctxt, bp, "CASHDESK_NUMBER");
            if (res > 0)
            {
                list.Add(res);
            }
        }

        /// <summary>
        /// The cash-desk number (above) and the fence each need both their En and Set flags on.
        /// </summary>
        internal virtual void loadFence(bCADEditor ctxt, double[] point, List<int> list)
        {
            if (!m_fenceEn || !m_setFence)
            {
                return;
            }
            int res = loadBlockAndSetName(ctxt, point, "FENCE");
            if (res > 0)
            {
                list.Add(res);
            }
        }
        #endregion SERIALIZING
        #endregion METHODS

        #region OVERRIDES
        /// <summary>
        /// Shows the stored name, which may be whatever readData read from the data.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
        #endregion OVERRIDES
    }
}

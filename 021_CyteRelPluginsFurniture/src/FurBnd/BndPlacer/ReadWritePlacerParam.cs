/*
 * Saves and loads the two placer parameter lists in the data bank. Each list goes to a binary .dat
 * file headed by a list GUID and an item count, followed by each item's own record. The edge list
 * is also written as XML. Writing goes through a .tmp file that then replaces the .dat, optionally
 * keeping the old one as .bak. readPlaceParams reads both binary files in order and stops at the
 * first failure; readEdgePlaserParams reads the edge list from the XML file instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using fo;
using fo.material;
using drarebex;
using drarebex.sys;
using drarebex.util;
using CyteRel.bCAD4;
using CyteRel.Works.Core;
using File = global::SupportClass.File;
using MemoryStream = global::SupportClass.MemoryStream;
using UInt64 = System.UInt64;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
    public class ReadWritePlacerParam
    {
        /// <summary>
        /// These list markers precede the item count; readList compares the file header with them
        /// to choose the item reader.
        /// </summary>
        private static readonly ulong[] GUID_E = { 5618062350088490390ul, 10994758355509252951ul };
        private static readonly ulong[] GUID_P = { 3152372726960375771ul, 9436268564538411097ul };
        private const string EXT_TMP = ".tmp", EXT_DAT = ".dat", EXT_BAK = ".bak", EXT_XML = ".xml";
        private const string FILE_EDGE_NAME = "PlEdge", FILE_PLANE_NAME = "PlPlane";

        private void writeToFile(string path, string fileName, MemoryStream ms)
        {
            // path and fileName are joined by plain concatenation, so path must end with a
            // separator for the files to land inside it.
            string tmpName = path + fileName + EXT_TMP;
            string datName = path + fileName + EXT_DAT;

            if (!Directory.Exists(path))
            {
                var di = Directory.CreateDirectory(path);
                if (!di.Exists)
                {
                    string sss = FurBinding.Properties.Resources.CreateDirectory + "<" + path + ">";
                    MessageBox.Show(sss, foStrings.TTL_CriptDataBank,
                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Data goes to the .tmp file first, so the .dat is replaced only after the whole
            // buffer has been written.
            File file = File.Create(tmpName);
            // After writing, the buffer's position is at its end, so it is rewound before its
            // bytes are read out.
            ms.Position = 0L;
            file.WriteBytes(ms.ReadBytes((int)ms.Length));
            file.Close();

            // When reg.readCreateBak() returns true, the current .dat becomes the .bak, replacing
            // any earlier .bak.
            if (System.IO.File.Exists(datName) && reg.readCreateBak())
            {
                string strBakName = path + fileName + EXT_BAK;
                System.IO.File.Delete(strBakName);
                System.IO.File.Move(datName, strBakName);

            }
            // File.Move fails when the target exists, so the .dat is deleted first; File.Delete
            // does not throw when the file is absent.
            System.IO.File.Delete(datName);
            System.IO.File.Move(tmpName, datName);
        }

        private bool writeList(ListMat list, IDataStream ds, UInt64[] guid)
        {
            int count = list.ItemsCount;
            // The layout is the two GUID values, the item count, then one record per item; writing
            // stops with false at the first item whose record fails.
            ds.WriteULongs(guid);
            ds.WriteInt(
                   count
            );
            for (int i = 0; i < count; i++)
            {
                // Every item must be a CommonPlacerParam, or the cast throws.
                if (!((CommonPlacerParam)list.getItem(i)).writePlacerParam(ds)) return false;
            }
            return true;
        }
        /// <summary>
        /// The error is passed back through e[0]. The stream is written to disk only when
        /// serializing succeeded, so a partly written list never replaces the .dat file.
        /// </summary>
        private bool writeList(string path, string fName, ListMat list, UInt64[] guid, Exception[] e) {
            var ms = new MemoryStream();
            bool result = writeList(list, ms, guid);
            try {
                if (result) writeToFile(path, fName, ms);
            } catch(Exception ex){
                e[0] = ex;
                result = false;
            }
            return result;
        }
        private bool compareGuids(UInt64[] p1, UInt64[] p2) {
            return p1[0] == p2[0] && p1[1] == p2[1];
        }
        private bool readList(ListMat list, IDataStream ds, UInt64[] guid) {
            UInt64[] g = ds.ReadULongs(2);
            // A header that differs from the expected GUID returns false before anything is added
            // to the list.
            if(!compareGuids(g, guid))
                return false;
            CommonPlacerParam placeParams;
            // The expected GUID chooses the item reader; items read before a failing record stay
            // in the list.
            if(compareGuids(GUID_E, guid)) {
                int cnt = ds.ReadInt();
                for(int i = 0; i < cnt; i++) {
                    placeParams = ByEdgeParam.readPlacerParam(ds);
                    if(placeParams == null) return false;
                    list.addItem(placeParams, false);
                }
            }
            else if(compareGuids(GUID_P, guid)) {
                int cnt = ds.ReadInt();
                for(int i = 0; i < cnt; i++) {
                    placeParams = ByPlaneParam.readPlacerParam(ds);
                    if(placeParams == null) return false;
                    list.addItem(placeParams, false);
                }
            }
            else {
                throw new SystemException("Unknown placer parameters type");
            }
            return true;
        }
        private bool readList(string fName, ListMat list, UInt64[] guid, Exception[] e) {
            File fs = null;
            bool result = false;
            try {
                string fileName = fName;
                // A missing file returns false and leaves the list unchanged; exceptions come back
                // through e[0], and the file is closed in every case.
                if(System.IO.File.Exists(fileName)) {
                    fs = File.OpenRead(fileName);
                    result = readList(list, fs, guid);
                    result = true;
                }
            } catch(Exception ex) {
                e[0] = ex;
                result = false;
            } finally {
                if(fs!=null) fs.Close();
            }
            return result; 
        }
        
        public virtual bool readPlaceParams(string path, ListMat byEdge, ListMat byPlane, Exception[] e) {
            string fName;
          
            // The edge file is read first; if it fails, the plane file is not read at all.
            fName = baseDir.getExistsBankFile(FILE_EDGE_NAME + EXT_DAT);
            if(!readList(fName, byEdge, GUID_E, e)) return false;
           
            fName = baseDir.getExistsBankFile(FILE_PLANE_NAME + EXT_DAT);
            if(!readList(fName, byPlane, GUID_P, e)) return false;
            return true;
        }

        private static class XML
        {
            public const string settings = @"bcad_edgeRules_settings";
            public const string element = @"element";
            public const string Name = @"element_name";
        }

        private void ReadBool(XmlReader reader, string code, ref bool val)
        {
            // val changes only when the attribute is present, so missing attributes keep the
            // constructor's defaults.
            if (reader.MoveToAttribute(code)) val = reader.ReadContentAsBoolean();
        }
        private void ReadInt(XmlReader reader, string code, ref int val)
        {
            if (reader.MoveToAttribute(code)) val = reader.ReadContentAsInt();
        }
        private void ReadDouble(XmlReader reader, string code, ref double val)
        {
            if (reader.MoveToAttribute(code)) val = reader.ReadContentAsDouble();
        }

        private void WriteBool(XmlWriter writer, string str, bool val)
        {
            writer.WriteStartAttribute(str);
            // XML boolean parsing accepts lower-case true and false, while bool.ToString gives
            // True or False, so the text is lowered.
            writer.WriteValue(val.ToString().ToLower());
            writer.WriteEndAttribute();
        }
        private void WriteInt(XmlWriter writer, string str, int val)
        {
            writer.WriteStartAttribute(str);
            writer.WriteValue(val);
            writer.WriteEndAttribute();
        }
        private void WriteDouble(XmlWriter writer, string str, double val)
        {
            writer.WriteStartAttribute(str);
            writer.WriteValue(val);
            writer.WriteEndAttribute();
        }

        private ByEdgeParam ReadByEdgeParam(XmlReader reader)
        {
            ByEdgeParam param = new ByEdgeParam();
            int depth = reader.Depth;
            // Reads every element nested under the current one until the reader climbs back to its
            // depth; each nested element's attributes overwrite the fields, so the last one wins.
            while (reader.Read() && reader.Depth > depth)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // The name is decoded with StringToXML.ReadStringContent, matching the
                    // stringToXML encoding used when writing.
                    if (reader.MoveToAttribute("element_name"))
                        param.Name = StringToXML.ReadStringContent(reader);

                    ReadDouble(reader, "deltaSegStart", ref param.m_deltaSegStart);
                    ReadDouble(reader, "deltaSegEnd", ref param.m_deltaSegEnd);
                    ReadInt(reader, "placeFrom", ref param.m_placeFrom);
                    ReadBool(reader, "useQtyMode", ref param.m_useQtyMode);
                    ReadBool(reader, "useDeltaMode", ref param.m_useDeltaMode);
                    ReadInt(reader, "bndQty", ref param.m_bndQty);
                    ReadDouble(reader, "bndStep", ref param.m_bndStep);
                    ReadDouble(reader, "step", ref param.m_step);
                    ReadBool(reader, "byGabarit", ref param.m_byGabarit);
                    ReadInt(reader, "useShiftType", ref param.m_useShiftType);
                    ReadDouble(reader, "shiftOutValue", ref param.m_shiftOutValue);
                    ReadDouble(reader, "shiftInValue", ref param.m_shiftInValue);
                    ReadInt(reader, "placeZStart", ref param.m_placeZStart);
                    ReadBool(reader, "OppositeEdge", ref param._onOppositeEdge);
                    ReadDouble(reader, "placeZDelta", ref param.m_placeZDelta);
                }
            }
            return param;
        }

        private void WritePropertySettings(XmlWriter writer, ByEdgeParam curr)
        {
            // Each rule's values are attributes of one Settings element inside its element
            // wrapper.
            writer.WriteStartElement("Settings");
            writer.WriteStartAttribute("element_name");
            string str = CyteRel.Works.Core.StringToXML.stringToXML(curr.Name);
            writer.WriteValue(str);
            writer.WriteEndAttribute();

            WriteDouble(writer, "deltaSegStart", curr.m_deltaSegStart);
            WriteDouble(writer, "deltaSegEnd", curr.m_deltaSegEnd);
            WriteInt(writer, "placeFrom", curr.m_placeFrom);
            WriteBool(writer, "useQtyMode", curr.m_useQtyMode);
            WriteBool(writer, "useDeltaMode", curr.m_useDeltaMode);
            WriteInt(writer, "bndQty", curr.m_bndQty);
            WriteDouble(writer, "bndStep", curr.m_bndStep);
            WriteDouble(writer, "step", curr.m_step);
            WriteBool(writer, "byGabarit", curr.m_byGabarit);
            WriteInt(writer, "useShiftType", curr.m_useShiftType);
            WriteDouble(writer, "shiftOutValue", curr.m_shiftOutValue);
            WriteDouble(writer, "shiftInValue", curr.m_shiftInValue);
            WriteInt(writer, "placeZStart", curr.m_placeZStart);
            WriteBool(writer, "OppositeEdge", curr._onOppositeEdge);
            WriteDouble(writer, "placeZDelta", curr.m_placeZDelta);
            writer.WriteEndElement();
        }

        public void writeEdgesXML(string saveFile, ListMat rules)
        {
            // An empty list writes nothing, so an existing XML file stays as it is.
            if (rules.isEmpty) return;
            try
            {
                using (FileStream fs = System.IO.File.Create(saveFile))
                {
                    if (fs != null)
                    {
                        XmlWriterSettings setting = new XmlWriterSettings();
                        setting.Indent = true;
                        setting.IndentChars = @" ";

                        using (XmlWriter writer = XmlWriter.Create(fs, setting))
                        {
                            writer.WriteStartDocument(true);
                            writer.WriteStartElement(XML.settings);
                            var list = rules.List;
                            for (int i = 0; i < list.Count; i++)
                            {
                                // Every item must be a ByEdgeParam; errors are shown in a message
                                // box and not passed on, so writePlaceParams still returns true.
                                ByEdgeParam curr = (ByEdgeParam)list[i];
                                writer.WriteStartElement(XML.element);
                                WritePropertySettings(writer, curr);
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
                            writer.Flush();
                            writer.Close();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                string error = FurBinding.Properties.Resources.FileWriteError + "<" + saveFile + "> : " + exc.Message;
                System.Windows.Forms.MessageBox.Show(error);
            }
        }

        private ListMat readEdgesXML(string fileName)
        {
            ListMat result = new ListMat();
            // A missing file yields an empty list rather than an error.
            if (!System.IO.File.Exists(fileName))
                return result;
            FileStream st = null;
            try
            {
                st = System.IO.File.Open(fileName, FileMode.Open);
                if (st == null)
                {
                    return result;
                }
                using (FileStream fs = st)
                {
                    XmlReaderSettings setting = new XmlReaderSettings();
                    setting.CloseInput = true;
                    using (XmlReader reader = XmlReader.Create(st, setting))
                    {
                        // The root must be bcad_edgeRules_settings; otherwise the XmlException is
                        // caught below and the empty list is returned after the message.
                        if (!reader.IsStartElement(XML.settings))
                            throw new System.Xml.XmlException(@"NOLOC:Некорректное определение типа документа в исходном xml.");

                        reader.MoveToContent();
                        int depth = reader.Depth;
                        while (reader.Read() && reader.Depth > depth)
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                // element and element_name children are each parsed as one rule;
                                // any other element is skipped by reading its content.
                                if (reader.Name == XML.Name || reader.Name == XML.element)
                                {
                                    var curr = ReadByEdgeParam(reader);
                                    result.addItem(curr);
                                }
                                else reader.ReadElementContentAsString();
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Read errors are shown, not thrown; rules parsed before the error stay in the
                // returned list.
                string error = FurBinding.Properties.Resources.FileReadError + "<" + fileName + "> : " + exc.Message;
                System.Windows.Forms.MessageBox.Show(error);
            }
            finally
            {
                if (st != null)
                {
                    st.Close();
                    st = null;
                }
            }
            return result;
        }

        public ListMat readEdgePlaserParams()
        {
            string fName = baseDir.getExistsBankFile(FILE_EDGE_NAME + EXT_XML);
            var result = readEdgesXML(fName);
            return result;
         }
      

        public virtual bool writePlaceParams(ListMat byEdge, ListMat byPlane, Exception[] e)
        {
            // Binary files go to the data bank directory while the XML path comes from
            // getExistsBankFile; a failing edge list stops before the plane list and the XML are
            // written.
            string path = baseDir.getDataBankDir();

            if (!writeList(path, FILE_EDGE_NAME, byEdge, GUID_E, e)) return false;
            if (!writeList(path, FILE_PLANE_NAME, byPlane, GUID_P, e)) return false;

            string fName = baseDir.getExistsBankFile(FILE_EDGE_NAME + EXT_XML);
            writeEdgesXML(fName, byEdge);

            return true;
        }
    }
}

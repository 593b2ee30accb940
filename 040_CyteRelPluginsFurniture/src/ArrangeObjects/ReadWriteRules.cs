/*
 * Saves and loads lists of arrangement rules as XML files, in four families: cover rules, shelf
 * rules, front-board rules and profile rules. Each public write method turns a list into a file
 * whose root element holds one wrapper element per rule, and a private writer for that family
 * fills each wrapper. Each public read method walks that root and hands every rule element to a
 * private reader for its family, which fills a fresh data object one field at a time by element
 * name; the method then sorts the collected list with a comparer for that family. A family's
 * reader and writer agree only through the element names they spell out, so a field added to one
 * side must be added under the same name to the other. No state is kept between calls, and errors
 * inside the read and write bodies are shown in a message box instead of being thrown to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using CyteRel.Plugins.Furniture.ArrangeObjects;
using CyteRel.Works.Core;

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
    /// <summary>
    /// Holds no fields, so one instance can serve every read and write, and calls may come in any
    /// order. For each family, the private reader and writer must list the same element names,
    /// because a read matches children only by name and leaves any field without a match at the
    /// value its data type's constructor gives.
    /// </summary>
    public class ReadWriteRules
    {
        /// <summary>
        /// Element names shared by every family: the document root, the wrapper written around each
        /// rule, and the element that carries the rule's name. At the top level of a read, readers
        /// also accept that name element as the start of a rule.
        /// </summary>
        private static class XML
        {
            /// <summary>
            /// Root element name. A read rejects any file whose first element has a different name,
            /// and every write opens its document with this one, so files of all four families
            /// share the same root.
            /// </summary>
            public const string settings = "bcadRules_settings";
            /// <summary>
            /// Wrapper element that each write method puts around one rule; at the top level of a
            /// read it starts a new record.
            /// </summary>
            public const string element = "element";
            /// <summary>
            /// Name field of a rule, always written first inside the wrapper. The field readers
            /// test for the same literal text, so changing it here alone would stop names from
            /// being read back.
            /// </summary>
            public const string Name = "element_name";
        }

        /// <summary>
        /// Does nothing; all the work happens in the methods, which keep nothing between calls.
        /// </summary>
        public ReadWriteRules()
        {
        }

        /// <summary>
        /// Loads cover rules from fileName and returns them ordered by CoverRulesComparer. If
        /// parsing fails part way, the method shows an error box and still returns, sorted, the
        /// complete records read before the failure, so the return value alone does not show
        /// whether the load was partial.
        /// </summary>
        public List<InsertCoverData> readInternalRulesXML(string fileName)
        {
            // Created before the existence check so that every return path, including the early
            // one, hands back a non-null list. A null fileName also takes the early path, because
            // File.Exists returns false for it.
            List<InsertCoverData> rules = new List<InsertCoverData>();
            // Интересно, что если не существует файла с такими правилами, то методы будут брать старые правила (т.е. созданные при предыдущей версии).
            // Чтобы этого избежать надо возвращать пустые значения.
            if (!File.Exists(fileName))         // файа не существует. - возвращаем обнуленный список
            {
                return rules;
            }
            // Declared outside the try so the finally block can still reach the stream when
            // opening or parsing throws.
            FileStream fs = null;
            try
            {
                // FileShare.ReadWrite lets the file open even while another handle has it open for
                // reading or writing. If the file vanished after the existence check, or cannot be
                // opened, the catch below reports it.
                fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                if (fs != null)
                {
                    // Read the xml text from the file using an XmlReader.
                    using (fs)
                    {
                        // CloseInput makes disposing the reader close fs as well; the outer using
                        // and the finally close it again, which is allowed for streams.
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.CloseInput = true;
                        using (XmlReader reader = XmlReader.Create(fs, settings))
                        {

                            // IsStartElement first skips the XML declaration, comments and
                            // whitespace, then checks that the first element has the root name.
                            // Any other root, or a file with no element at all, ends up in the
                            // catch below as an XmlException.
                            if (!reader.IsStartElement(XML.settings))
                            {
                                throw new System.Xml.XmlException("NOLOC:Некорректное определение типа документа в исходном xml.");
                            }
                            // After IsStartElement the reader already stands on the root, so this
                            // call does not move it; the depth taken next therefore belongs to the
                            // root.
                            reader.MoveToContent();
                            // Depth of the root element, 0 for a document root. The loop below
                            // visits only nodes nested deeper than this.
                            int parentLevel = reader.Depth;
                            // Ends on the root's end tag, whose depth equals parentLevel, or at
                            // the end of the file. Example: in settings > element > minDistance,
                            // the root has depth 0, each element depth 1 and each field depth 2,
                            // so every node down to the closing root tag is visited.
                            while (reader.Read() && (reader.Depth > parentLevel))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    // Name, including any prefix, is compared here, while the
                                    // field readers compare LocalName. Both the wrapper and a bare
                                    // element_name start a record, but a record is filled only
                                    // from elements nested inside it. An element_name that holds
                                    // only text therefore yields a record with every field at its
                                    // default.
                                    if (reader.Name == XML.Name || reader.Name == XML.element)
                                    {
                                        // Returns with the reader on the record's end tag, or, for
                                        // an empty record element, on the node after it; the next
                                        // Read of this loop carries on from there.
                                        InsertCoverData curRules = ReadInsertCoverParam(reader);
                                        rules.Add(curRules);
                                        continue;
                                    }
                                    // Для версии v1.0 и старее идет <element_name>conf_fagot_profile</element_name> и т.д. как дочерний элемент
                                    else
                                    {
                                        // Any other top-level element is read as text and
                                        // discarded. ReadElementContentAsString throws if that
                                        // element has child elements, and the catch then ends the
                                        // whole read. After the call the reader already stands on
                                        // the node after the end tag, and the loop's Read steps
                                        // past that node too; in the indented layout the write
                                        // methods produce, that node is the whitespace between
                                        // elements.
                                        reader.ReadElementContentAsString();
                                        continue;
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The message is the read-error text, the file name in angle brackets and the
                // exception text, for example FileReadError followed by <rules.xml> : and the
                // reason. No exception leaves the method; execution goes on to the sort below.
                string strerr = ArrangeObjectsStr.FileReadError + "<" + fileName + "> : " + ex.Message;
                MessageBox.Show(strerr);
            }
            finally
            {
                // Runs on success and on failure. On success the usings have already closed fs, so
                // this Close has nothing left to release; on an early failure it closes the stream
                // that File.Open returned.
                if (fs != null)
                    fs.Close();
                fs = null;
            }
            // The sort also runs after a caught failure, so a partial list comes back in the same
            // order a full one would. The order comes from CoverRulesComparer, not from the
            // position of records in the file.
            CoverRulesComparer comparer = new CoverRulesComparer();
            rules.Sort(comparer);
            return rules;   
        }

        /// <summary>
        /// Fills one cover record from the children of the element the reader is on. Each child
        /// element is matched by LocalName against a fixed set of names, and a recognised one is
        /// read and assigned. Anything else is not consumed, so the loop walks into it and ignores
        /// its text, and a known name nested deeper inside it would still be read. If a name
        /// appears twice, the later value overwrites the earlier one.
        /// </summary>
        private InsertCoverData ReadInsertCoverParam(XmlReader reader)
        {
            InsertCoverData data = new InsertCoverData();
            // Depth of the record element itself; reading stops when the reader climbs back to
            // this depth, on the record's end tag.
            int parentLevel = reader.Depth;
            while (reader.Read() && (reader.Depth > parentLevel))
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // Same text as XML.Name, which WriteInsertCoverRules writes first in every
                    // record.
                    if (reader.LocalName == "element_name")
                    {
                        data.Name = StringToXML.ReadElementStringContent(reader);
                        continue;
                    }
                    if (reader.LocalName == "minDistance")
                    {
                        data.minDistance = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "stepRound")
                    {
                        data.stepRound = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "Step")
                    {
                        data._step = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "qtty")
                    {
                        // ReadElementContentAsInt throws if the text is not a whole number.
                        // Nothing here catches it, so it ends the whole file read in the caller's
                        // catch and drops this record and every record after it.
                        data.qtty = reader.ReadElementContentAsInt();
                        continue;
                    }
                    if (reader.LocalName == "startFrom")
                    {
                        // The integer is cast to ArrangeTypes without a range check. C# allows any
                        // int in an enum, so an undefined number such as 99 is kept as it is.
                        int startFrom = reader.ReadElementContentAsInt();
                        data.startFrom = (ArrangeTypes)startFrom;
                        continue;
                    }
                    if (reader.LocalName == "offsetStart")
                    {
                        data.offsetStart = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetEnd")
                    {
                        data.offsetEnd = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "qttyType")
                    {
                        // Only 1 and 2 get their own kinds; 0, negative numbers and anything else,
                        // such as 7, fall back to EachOne. The result is stored as an int, the
                        // same form that WriteInsertCoverRules writes back.
                        int qttyType = reader.ReadElementContentAsInt();
                        if (qttyType == 1)
                            data.qttyType = (int)QuantEachType.Module;
                        else
                            if (qttyType == 2)
                                data.qttyType = (int)QuantEachType.Step;
                            else
                                data.qttyType = (int)QuantEachType.EachOne;
                        continue;
                    }
                    if (reader.LocalName == "direction")
                    {
                        data.direction = reader.ReadElementContentAsInt();
                        continue;
                    }
                    if (reader.LocalName == "offsetWallLeft")
                    {
                        data.offsetWallLeft = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetWallRight")
                    {
                        data.offsetWallRight = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetFront")
                    {
                        data.offsetFront = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetBack")
                    {
                        data.offsetBack = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetAllEqual")
                    {
                        // ReadElementContentAsBoolean follows xs:boolean, so it accepts true,
                        // false, 1 and 0, and throws on any other text, which ends the read like a
                        // bad number.
                        data.offsetAllEqual = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "offsetAllValue")
                    {
                        data.offsetAllValue = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "distanceChecked")
                    {
                        data._distanceChecked = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "qttyChecked")
                    {
                        data._qttyChecked = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "panelName")
                    {
                        data._panelName = StringToXML.ReadElementStringContent(reader);
                        continue;
                    }
                    // Spelled with a leading underscore here and in WriteInsertCoverRules. The
                    // profile family uses minLength without it, so the two spellings cannot be
                    // swapped.
                    if (reader.LocalName == "_minLength")
                    {
                        data._minLength = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "sizeFirst")
                    {
                        data.sizeFirst = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "sizeFirstUse")
                    {
                        data.sizeFirstUse = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "gap")
                    {
                        data.gap = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetOrtho")
                    {
                        data.offsetOrtho = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "basePlane")
                    {
                        data.basePlane = reader.ReadElementContentAsInt();
                        continue;
                    }
                }
            }
            // Returned even when no child matched, for example for an empty record element, so the
            // caller always has an object to add.
            return data;
        }
        /// <summary>
        /// Writes the children of one cover record. The caller has already opened the wrapper
        /// element and closes it afterwards. A field comes back on read only if the name it is
        /// written under is one that ReadInsertCoverParam tests.
        /// </summary>
        private void WriteInsertCoverRules(System.Xml.XmlWriter writer, InsertCoverData curr)
        {
            // The name goes first and passes through StringToXML.stringToXML, and WriteValue
            // escapes any markup characters left in the result. On read it comes back through
            // StringToXML.ReadElementStringContent.
            writer.WriteStartElement(XML.Name);
            string element_name = StringToXML.stringToXML(curr.Name);
            writer.WriteValue(element_name);
            writer.WriteEndElement();

            // Numbers, flags and text go through the ElementsXML helpers. The order of these calls
            // sets the order in the file, but the reader does not depend on it because it matches
            // by name.
            ElementsXML.WriteDoubleElement(writer, "minDistance", curr.minDistance);
            ElementsXML.WriteDoubleElement(writer, "stepRound", curr.stepRound);
            ElementsXML.WriteDoubleElement(writer, "Step", curr._step);
            ElementsXML.WriteIntElement(writer, "qtty", curr.qtty);
            ElementsXML.WriteIntElement(writer, "startFrom", (int)curr.startFrom);
            ElementsXML.WriteDoubleElement(writer, "offsetStart", curr.offsetStart);
            ElementsXML.WriteDoubleElement(writer, "offsetEnd", curr.offsetEnd);
            ElementsXML.WriteIntElement(writer, "qttyType", curr.qttyType);
            ElementsXML.WriteDoubleElement(writer, "direction", curr.direction);
            ElementsXML.WriteDoubleElement(writer, "offsetWallLeft", curr.offsetWallLeft);
            ElementsXML.WriteDoubleElement(writer, "offsetWallRight", curr.offsetWallRight);
            ElementsXML.WriteDoubleElement(writer, "offsetFront", curr.offsetFront);
            ElementsXML.WriteDoubleElement(writer, "offsetBack", curr.offsetBack);
            ElementsXML.WriteBoolElement(writer, "offsetAllEqual", curr.offsetAllEqual);
            ElementsXML.WriteDoubleElement(writer, "offsetAllValue", curr.offsetAllValue);
            ElementsXML.WriteBoolElement(writer, "distanceChecked", curr._distanceChecked);
            ElementsXML.WriteBoolElement(writer, "qttyChecked", curr._qttyChecked);
            ElementsXML.WriteStringElement(writer, "panelName", curr._panelName);
            ElementsXML.WriteDoubleElement(writer, "_minLength", curr._minLength);
            ElementsXML.WriteDoubleElement(writer, "sizeFirst", curr.sizeFirst);
            ElementsXML.WriteBoolElement(writer, "sizeFirstUse", curr.sizeFirstUse);
            ElementsXML.WriteDoubleElement(writer, "gap", curr.gap);
            ElementsXML.WriteDoubleElement(writer, "offsetOrtho", curr.offsetOrtho);
            ElementsXML.WriteIntElement(writer, "basePlane", curr.basePlane);
        }
        /// <summary>
        /// Writes the cover rules to saveFile, replacing any previous content. A null or empty list
        /// returns before the file is touched, so an existing file keeps its older rules. Errors
        /// are shown in a message box and are not rethrown.
        /// </summary>
        public void writeInsertCoverParamXML(string saveFile, List<InsertCoverData> rules)
        {
            // если правил нет, выходим из метода -- ничего не записываем
            if (rules == null || rules.Count == 0) return;

            FileStream fs;
            try
            {
                // File.Create makes a new file, or truncates an existing one to zero length,
                // before anything is written.
                fs = File.Create(saveFile);
                if (fs != null)
                {
                    using (fs)
                    {
                        XmlWriterSettings setting = new XmlWriterSettings();
                        // One space per nesting level. The line breaks and spaces this adds are
                        // the whitespace nodes that the read loops step over between elements.
                        setting.Indent = true;
                        setting.IndentChars = " ";
                        using (XmlWriter writer = XmlWriter.Create(fs, setting))
                        {
                            // Writes the XML declaration with standalone set to yes.
                            writer.WriteStartDocument(true);
                            writer.WriteStartElement(XML.settings);
                            // Records are written in list order, but a read re-sorts them with the
                            // family's comparer, so the order in the file is not what the caller
                            // gets back.
                            for (int i = 0; i < rules.Count; i++)
                            {
                                InsertCoverData curr = rules[i];
                                // Each rule is wrapped in XML.element, which the read loop takes
                                // as the start of a record.
                                writer.WriteStartElement(XML.element);
                                WriteInsertCoverRules(writer, curr);
                                writer.WriteEndElement();
                            }

                            // Closes the root element; Flush and Close push the buffered text into
                            // fs before the outer using disposes it.
                            writer.WriteEndElement();
                            writer.Flush();
                            writer.Close();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Same message shape as the read error, using FileWriteError; the method then
                // returns normally.
                string strerr = ArrangeObjectsStr.FileWriteError + "<" + saveFile + "> : " + ex.Message;
                MessageBox.Show(strerr);
            }

        }

        /// <summary>
        /// Loads shelf rules the same way readInternalRulesXML loads cover rules, using
        /// ReadShelfDataParam for each record and ShelfRulesComparer for the final order. A failure
        /// shows a message box and returns the records completed before it.
        /// </summary>
        public List<InsertShelfData> readShelfRulesXML(string fileName)
        {
            // Never null, whichever way the method returns.
            List<InsertShelfData> rules = new List<InsertShelfData>();
            // Интересно, что если не существует файла с такими правилами, то методы будут брать старые правила (т.е. созданные при предыдущей версии).
            // Чтобы этого избежать надо возвращать пустые значения.
            if (!File.Exists(fileName))         // файа не существует. - возвращаем обнуленный список
            {
                return rules;
            }
            FileStream fs = null;
            try
            {
                // Opened read-only with shared access, as for cover rules; a file that cannot be
                // opened at this point goes to the catch.
                fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                if (fs != null)
                {
                    // Read the xml text from the file using an XmlReader.
                    using (fs)
                    {
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.CloseInput = true;
                        using (XmlReader reader = XmlReader.Create(fs, settings))
                        {

                            // All families share this root name, so this check cannot tell a shelf
                            // file from a file of another family. Such a file passes, and only the
                            // fields ReadShelfDataParam knows are taken from it.
                            if (!reader.IsStartElement(XML.settings))
                            {
                                throw new System.Xml.XmlException("NOLOC:Некорректное определение типа документа в исходном xml.");
                            }
                            reader.MoveToContent();
                            int parentLevel = reader.Depth;
                            while (reader.Read() && (reader.Depth > parentLevel))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    // Either the wrapper or a bare element_name starts a record,
                                    // with the same consequences as in the cover reader.
                                    if (reader.Name == XML.Name || reader.Name == XML.element)
                                    {
                                        // Leaves the reader on the record's end tag, so the loop
                                        // continues with the next sibling.
                                        InsertShelfData curRules = ReadShelfDataParam(reader);
                                        rules.Add(curRules);
                                        continue;
                                    }
                                    // Для версии v1.0 и старее идет <element_name>conf_fagot_profile</element_name> и т.д. как дочерний элемент
                                    else
                                    {
                                        // Other top-level elements are consumed and dropped; one
                                        // that has child elements makes this call throw, which
                                        // ends the read in the catch.
                                        reader.ReadElementContentAsString();
                                        continue;
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Same message shape as the cover read error; execution continues to the sort, so
                // earlier records are kept.
                string strerr = ArrangeObjectsStr.FileReadError + "<" + fileName + "> : " + ex.Message;
                MessageBox.Show(strerr);
            }
            finally
            {
                if (fs != null)
                    fs.Close();
                fs = null;
            }
            // The order comes from ShelfRulesComparer and is applied after a caught failure as
            // well.
            ShelfRulesComparer comparer = new ShelfRulesComparer();
            rules.Sort(comparer);
            return rules;   
        }
        /// <summary>
        /// Fills one shelf record from the children of the current element, recognising only the
        /// shared fields up to panelName. Cover-only names such as gap or basePlane, if present,
        /// are walked into and ignored. Fields without a matching child keep the values set by the
        /// InsertShelfData constructor.
        /// </summary>
        private InsertShelfData ReadShelfDataParam(XmlReader reader)
        {
            InsertShelfData data = new InsertShelfData();
            // Depth of the record element; the loop ends on its end tag.
            int parentLevel = reader.Depth;
            while (reader.Read() && (reader.Depth > parentLevel))
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.LocalName == "element_name")
                    {
                        data.Name = StringToXML.ReadElementStringContent(reader);
                        continue;
                    }
                    if (reader.LocalName == "minDistance")
                    {
                        data.minDistance = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "stepRound")
                    {
                        data.stepRound = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "Step")
                    {
                        data._step = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "qtty")
                    {
                        // Whole-number text only; anything else throws and ends the whole file
                        // read in the caller's catch.
                        data.qtty = reader.ReadElementContentAsInt();
                        continue;
                    }
                    if (reader.LocalName == "startFrom")
                    {
                        int startFrom = reader.ReadElementContentAsInt();
                        // Cast without a range check, so an undefined number is kept in the enum
                        // as it is.
                        data.startFrom = (ArrangeTypes)startFrom;
                        continue;
                    }
                    if (reader.LocalName == "offsetStart")
                    {
                        data.offsetStart = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetEnd")
                    {
                        data.offsetEnd = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "qttyType")
                    {
                        // Same mapping as for cover rules: 1 becomes Module, 2 becomes Step, and
                        // every other number becomes EachOne.
                        int qttyType = reader.ReadElementContentAsInt();
                        if (qttyType == 1)
                            data.qttyType = (int)QuantEachType.Module;
                        else
                            if (qttyType == 2)
                                data.qttyType = (int)QuantEachType.Step;
                            else
                                data.qttyType = (int)QuantEachType.EachOne;
                        continue;
                    }
                    if (reader.LocalName == "direction")
                    {
                        data.direction = reader.ReadElementContentAsInt();
                        continue;
                    }
                    if (reader.LocalName == "offsetWallLeft")
                    {
                        data.offsetWallLeft = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetWallRight")
                    {
                        data.offsetWallRight = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetFront")
                    {
                        data.offsetFront = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetBack")
                    {
                        data.offsetBack = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetAllEqual")
                    {
                        // Accepts true, false, 1 or 0; other text throws.
                        data.offsetAllEqual = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "offsetAllValue")
                    {
                        data.offsetAllValue = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "distanceChecked")
                    {
                        data._distanceChecked = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "qttyChecked")
                    {
                        data._qttyChecked = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "panelName")
                    {
                        // Unlike the other families, this reader takes the panel name as plain
                        // element text and then passes it through StringToXML.StringFromXML as a
                        // separate step.
                        string systemname = reader.ReadElementContentAsString();
                        data._panelName = StringToXML.StringFromXML(systemname);
                        continue;
                    }
               }
            }
            // Returned whether or not any child matched.
            return data;
        }
        /// <summary>
        /// Writes the shelf fields, the shared set ending with panelName, inside a wrapper that the
        /// caller opens and closes. Every name written here has a matching check in
        /// ReadShelfDataParam.
        /// </summary>
        private void WriteShelfRules(System.Xml.XmlWriter writer, InsertShelfData curr)
        {
            // The name is written first and goes through StringToXML.stringToXML, as in every
            // family.
            writer.WriteStartElement(XML.Name);
            string element_name = StringToXML.stringToXML(curr.Name);
            writer.WriteValue(element_name);
            writer.WriteEndElement();

            ElementsXML.WriteDoubleElement(writer, "minDistance", curr.minDistance);
            ElementsXML.WriteDoubleElement(writer, "stepRound", curr.stepRound);
            ElementsXML.WriteDoubleElement(writer, "Step", curr._step);
            ElementsXML.WriteIntElement(writer, "qtty", curr.qtty);
            ElementsXML.WriteIntElement(writer, "startFrom", (int)curr.startFrom);
            ElementsXML.WriteDoubleElement(writer, "offsetStart", curr.offsetStart);
            ElementsXML.WriteDoubleElement(writer, "offsetEnd", curr.offsetEnd);
            ElementsXML.WriteIntElement(writer, "qttyType", curr.qttyType);
            ElementsXML.WriteDoubleElement(writer, "direction", curr.direction);
            ElementsXML.WriteDoubleElement(writer, "offsetWallLeft", curr.offsetWallLeft);
            ElementsXML.WriteDoubleElement(writer, "offsetWallRight", curr.offsetWallRight);
            ElementsXML.WriteDoubleElement(writer, "offsetFront", curr.offsetFront);
            ElementsXML.WriteDoubleElement(writer, "offsetBack", curr.offsetBack);
            ElementsXML.WriteBoolElement(writer, "offsetAllEqual", curr.offsetAllEqual);
            ElementsXML.WriteDoubleElement(writer, "offsetAllValue", curr.offsetAllValue);
            ElementsXML.WriteBoolElement(writer, "distanceChecked", curr._distanceChecked);
            ElementsXML.WriteBoolElement(writer, "qttyChecked", curr._qttyChecked);
            // Last field written; shelf records carry none of the fields that only the cover and
            // profile families have.
            ElementsXML.WriteStringElement(writer, "panelName", curr._panelName);
        }
        /// <summary>
        /// Writes shelf rules to saveFile in the same layout as writeInsertCoverParamXML. A null or
        /// empty list leaves any existing file untouched, and failures only show a message box.
        /// </summary>
        public void writeShelfRulesXML(string saveFile, List<InsertShelfData> rules)
        {
            // если правил нет, выходим из метода -- ничего не записываем
            if (rules == null || rules.Count == 0) return;

            FileStream fs;
            try
            {
                // Creates the file or truncates it to zero length before anything is written.
                fs = File.Create(saveFile);
                if (fs != null)
                {
                    using (fs)
                    {
                        XmlWriterSettings setting = new XmlWriterSettings();
                        // The indentation produces the whitespace nodes between elements that the
                        // read loops step over.
                        setting.Indent = true;
                        setting.IndentChars = " ";
                        using (XmlWriter writer = XmlWriter.Create(fs, setting))
                        {
                            // Declaration and root are the same as in every write method, so a
                            // reader of any family accepts this file's root.
                            writer.WriteStartDocument(true);
                            writer.WriteStartElement(XML.settings);
                            for (int i = 0; i < rules.Count; i++)
                            {
                                InsertShelfData curr = rules[i];
                                // One wrapper per rule, in list order; the reader puts them back
                                // in comparer order.
                                writer.WriteStartElement(XML.element);
                                WriteShelfRules(writer, curr);
                                writer.WriteEndElement();
                            }

                            // Closes the root; Flush and Close move the buffered text into fs
                            // before it is disposed.
                            writer.WriteEndElement();
                            writer.Flush();
                            writer.Close();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Same message shape as the other write errors; nothing is rethrown.
                string strerr = ArrangeObjectsStr.FileWriteError + "<" + saveFile + "> : " + ex.Message;
                MessageBox.Show(strerr);
            }

        }

        /// <summary>
        /// Loads front-board rules into InsertCoverData records, the same type the cover rules use,
        /// ordered by CoverRulesComparer. Apart from the reader used for each record, the flow is
        /// the same as readInternalRulesXML: a partial sorted list plus a message box on failure.
        /// </summary>
        public List<InsertCoverData> readFrontBoardRulesXML(string fileName)
        {
            // Non-null in every outcome, so callers need no null check.
            List<InsertCoverData> rules = new List<InsertCoverData>();
            // Интересно, что если не существует файла с такими правилами, то методы будут брать старые правила (т.е. созданные при предыдущей версии).
            // Чтобы этого избежать надо возвращать пустые значения.
            if (!File.Exists(fileName))         // файа не существует. - возвращаем обнуленный список
            {
                return rules;
            }
            FileStream fs = null;
            try
            {
                // Read-only with shared access; an open failure goes to the catch.
                fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                if (fs != null)
                {
                    // Read the xml text from the file using an XmlReader.
                    using (fs)
                    {
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.CloseInput = true;
                        using (XmlReader reader = XmlReader.Create(fs, settings))
                        {

                            // The root check is shared with every family, so it accepts any file
                            // written by this class.
                            if (!reader.IsStartElement(XML.settings))
                            {
                                throw new System.Xml.XmlException("NOLOC:Некорректное определение типа документа в исходном xml.");
                            }
                            reader.MoveToContent();
                            int parentLevel = reader.Depth;
                            while (reader.Read() && (reader.Depth > parentLevel))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    // Same test for the start of a record as in the other readers.
                                    if (reader.Name == XML.Name || reader.Name == XML.element)
                                    {
                                        // ReadFrontBoardDataParam checks the same element names
                                        // with the same conversions as ReadInsertCoverParam, so
                                        // both readers give the same record for a given element.
                                        InsertCoverData curRules = ReadFrontBoardDataParam(reader);
                                        rules.Add(curRules);
                                        continue;
                                    }
                                    // Для версии v1.0 и старее идет <element_name>conf_fagot_profile</element_name> и т.д. как дочерний элемент
                                    else
                                    {
                                        // Unrecognised top-level elements are read as text and
                                        // dropped; one with child elements throws.
                                        reader.ReadElementContentAsString();
                                        continue;
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Reported, then the records read so far are sorted and returned.
                string strerr = ArrangeObjectsStr.FileReadError + "<" + fileName + "> : " + ex.Message;
                MessageBox.Show(strerr);
            }
            finally
            {
                if (fs != null)
                    fs.Close();
                fs = null;
            }
            // Same comparer as the cover rules, because both families hold InsertCoverData.
            CoverRulesComparer comparer = new CoverRulesComparer();
            rules.Sort(comparer);
            return rules;
        }
        /// <summary>
        /// Fills one front-board record. Its set of names and conversions matches
        /// ReadInsertCoverParam, so a field added to one of the two must also be added here for
        /// both families to read it the same way.
        /// </summary>
        private InsertCoverData ReadFrontBoardDataParam(XmlReader reader)
        {
            InsertCoverData data = new InsertCoverData();
            // Depth of the record element; the loop ends on its end tag.
            int parentLevel = reader.Depth;
            while (reader.Read() && (reader.Depth > parentLevel))
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.LocalName == "element_name")
                    {
                        data.Name = StringToXML.ReadElementStringContent(reader);
                        continue;
                    }
                    if (reader.LocalName == "minDistance")
                    {
                        data.minDistance = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "stepRound")
                    {
                        data.stepRound = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "Step")
                    {
                        data._step = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "qtty")
                    {
                        // Whole-number text only; other text throws and ends the whole file read.
                        data.qtty = reader.ReadElementContentAsInt();
                        continue;
                    }
                    if (reader.LocalName == "startFrom")
                    {
                        int startFrom = reader.ReadElementContentAsInt();
                        // Any int is accepted into the enum, including undefined values.
                        data.startFrom = (ArrangeTypes)startFrom;
                        continue;
                    }
                    if (reader.LocalName == "offsetStart")
                    {
                        data.offsetStart = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetEnd")
                    {
                        data.offsetEnd = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "qttyType")
                    {
                        // 1 becomes Module, 2 becomes Step, and any other number, including 0,
                        // becomes EachOne.
                        int qttyType = reader.ReadElementContentAsInt();
                        if (qttyType == 1)
                            data.qttyType = (int)QuantEachType.Module;
                        else
                            if (qttyType == 2)
                                data.qttyType = (int)QuantEachType.Step;
                            else
                                data.qttyType = (int)QuantEachType.EachOne;
                        continue;
                    }
                    if (reader.LocalName == "direction")
                    {
                        data.direction = reader.ReadElementContentAsInt();
                        continue;
                    }
                    if (reader.LocalName == "offsetWallLeft")
                    {
                        data.offsetWallLeft = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetWallRight")
                    {
                        data.offsetWallRight = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetFront")
                    {
                        data.offsetFront = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetBack")
                    {
                        data.offsetBack = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetAllEqual")
                    {
                        data.offsetAllEqual = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "offsetAllValue")
                    {
                        data.offsetAllValue = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "distanceChecked")
                    {
                        data._distanceChecked = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "qttyChecked")
                    {
                        data._qttyChecked = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "panelName")
                    {
                        data._panelName = StringToXML.ReadElementStringContent(reader);
                        continue;
                    }
                    // Leading underscore, the same as WriteFrontBoardRules writes it.
                    if (reader.LocalName == "_minLength")
                    {
                        data._minLength = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "sizeFirst")
                    {
                        data.sizeFirst = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "sizeFirstUse")
                    {
                        data.sizeFirstUse = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "gap")
                    {
                        data.gap = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetOrtho")
                    {
                        data.offsetOrtho = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "basePlane")
                    {
                        data.basePlane = reader.ReadElementContentAsInt();
                        continue;
                    }
                }
            }
            // Returned even for a record with no matching children.
            return data;
        }
        /// <summary>
        /// Writes the front-board fields using the same wrapper scheme as the other writers. The
        /// reader matches by name, so the order of these calls has no effect on the values read
        /// back.
        /// </summary>
        private void WriteFrontBoardRules(System.Xml.XmlWriter writer, InsertCoverData curr)
        {
            // The name is written first, through StringToXML.stringToXML.
            writer.WriteStartElement(XML.Name);
            string element_name = StringToXML.stringToXML(curr.Name);
            writer.WriteValue(element_name);
            writer.WriteEndElement();

            ElementsXML.WriteDoubleElement(writer, "minDistance", curr.minDistance);
            ElementsXML.WriteDoubleElement(writer, "stepRound", curr.stepRound);
            ElementsXML.WriteDoubleElement(writer, "Step", curr._step);
            ElementsXML.WriteIntElement(writer, "qtty", curr.qtty);
            ElementsXML.WriteIntElement(writer, "startFrom", (int)curr.startFrom);
            ElementsXML.WriteDoubleElement(writer, "offsetStart", curr.offsetStart);
            ElementsXML.WriteDoubleElement(writer, "offsetEnd", curr.offsetEnd);
            ElementsXML.WriteIntElement(writer, "qttyType", curr.qttyType);
            ElementsXML.WriteDoubleElement(writer, "direction", curr.direction);
            ElementsXML.WriteDoubleElement(writer, "offsetWallLeft", curr.offsetWallLeft);
            ElementsXML.WriteDoubleElement(writer, "offsetWallRight", curr.offsetWallRight);
            ElementsXML.WriteDoubleElement(writer, "offsetFront", curr.offsetFront);
            ElementsXML.WriteDoubleElement(writer, "offsetBack", curr.offsetBack);
            ElementsXML.WriteBoolElement(writer, "offsetAllEqual", curr.offsetAllEqual);
            ElementsXML.WriteDoubleElement(writer, "offsetAllValue", curr.offsetAllValue);
            ElementsXML.WriteBoolElement(writer, "distanceChecked", curr._distanceChecked);
            ElementsXML.WriteBoolElement(writer, "qttyChecked", curr._qttyChecked);
            ElementsXML.WriteStringElement(writer, "panelName", curr._panelName);
            ElementsXML.WriteDoubleElement(writer, "stepRound", curr.stepRound);
            ElementsXML.WriteDoubleElement(writer, "_minLength", curr._minLength);
            ElementsXML.WriteDoubleElement(writer, "sizeFirst", curr.sizeFirst);
            ElementsXML.WriteBoolElement(writer, "sizeFirstUse", curr.sizeFirstUse);
            ElementsXML.WriteDoubleElement(writer, "gap", curr.gap);
            ElementsXML.WriteDoubleElement(writer, "offsetOrtho", curr.offsetOrtho);
            ElementsXML.WriteIntElement(writer, "basePlane", curr.basePlane);
        }
        /// <summary>
        /// Writes front-board rules to saveFile, with the same early return for a null or empty
        /// list, the same overwrite and the same message-box error handling as the other write
        /// methods.
        /// </summary>
        public void writeFrontBoardRulesXML(string saveFile, List<InsertCoverData> rules)
        {
            // если правил нет, выходим из метода -- ничего не записываем
            if (rules == null || rules.Count == 0) return;

            FileStream fs;
            try
            {
                // Creates or truncates the target before writing.
                fs = File.Create(saveFile);
                if (fs != null)
                {
                    using (fs)
                    {
                        XmlWriterSettings setting = new XmlWriterSettings();
                        setting.Indent = true;
                        setting.IndentChars = " ";
                        using (XmlWriter writer = XmlWriter.Create(fs, setting))
                        {
                            // Declaration with standalone set to yes, then the shared root.
                            writer.WriteStartDocument(true);
                            writer.WriteStartElement(XML.settings);
                            for (int i = 0; i < rules.Count; i++)
                            {
                                InsertCoverData curr = rules[i];
                                // One wrapper per rule, filled by WriteFrontBoardRules.
                                writer.WriteStartElement(XML.element);
                                WriteFrontBoardRules(writer, curr);
                                writer.WriteEndElement();
                            }

                            // Closing the root and flushing must happen before the usings dispose
                            // the writer and the stream.
                            writer.WriteEndElement();
                            writer.Flush();
                            writer.Close();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Shown to the user; the caller gets no exception.
                string strerr = ArrangeObjectsStr.FileWriteError + "<" + saveFile + "> : " + ex.Message;
                MessageBox.Show(strerr);
            }

        }

        /// <summary>
        /// Fills one profile record with the shared fields up to panelName, then profile-only ones:
        /// offsetTop, offsetBottom, the orientation and direction codes, minLength and _rotate.
        /// readProfileRulesXML calls it for each record element. Unknown children are walked into
        /// and ignored, and missing ones keep the values set by the InsertProfileData constructor.
        /// </summary>
        private InsertProfileData ReadProfileDataParam(XmlReader reader)
        {
            InsertProfileData data = new InsertProfileData();
            // Depth of the record element; the loop ends on its end tag.
            int parentLevel = reader.Depth;
            while (reader.Read() && (reader.Depth > parentLevel))
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.LocalName == "element_name")
                    {
                        data.Name = StringToXML.ReadElementStringContent(reader);
                        continue;
                    }
                    if (reader.LocalName == "minDistance")
                    {
                        data.minDistance = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "stepRound")
                    {
                        data.stepRound = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "Step")
                    {
                        data._step = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "qtty")
                    {
                        data.qtty = reader.ReadElementContentAsInt();
                        continue;
                    }
                    if (reader.LocalName == "startFrom")
                    {
                        int startFrom = reader.ReadElementContentAsInt();
                        data.startFrom = (ArrangeTypes)startFrom;
                        continue;
                    }
                    if (reader.LocalName == "offsetStart")
                    {
                        data.offsetStart = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetEnd")
                    {
                        data.offsetEnd = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "qttyType")
                    {
                        int qttyType = reader.ReadElementContentAsInt();
                        // Same mapping as in the other families: 1 becomes Module, 2 becomes Step,
                        // and anything else becomes EachOne.
                        if (qttyType == 1)
                            data.qttyType = (int)QuantEachType.Module;
                        else
                            if (qttyType == 2)
                                data.qttyType = (int)QuantEachType.Step;
                            else
                                data.qttyType = (int)QuantEachType.EachOne;
                        continue;
                    }
                    if (reader.LocalName == "direction")
                    {
                        data.direction = reader.ReadElementContentAsInt();
                        continue;
                    }
                    if (reader.LocalName == "offsetWallLeft")
                    {
                        data.offsetWallLeft = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetWallRight")
                    {
                        data.offsetWallRight = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetFront")
                    {
                        data.offsetFront = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetBack")
                    {
                        data.offsetBack = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetAllEqual")
                    {
                        data.offsetAllEqual = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "offsetAllValue")
                    {
                        data.offsetAllValue = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "distanceChecked")
                    {
                        data._distanceChecked = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "qttyChecked")
                    {
                        data._qttyChecked = reader.ReadElementContentAsBoolean();
                        continue;
                    }
                    if (reader.LocalName == "panelName")
                    {
                        data._panelName = StringToXML.ReadElementStringContent(reader);
                        continue;
                    }
                    // Profile-only fields start here. Their element names differ from the member
                    // names, so offsetTop feeds m_offsetTop, and it is the element name that must
                    // match WriteProfileRules.
                    if (reader.LocalName == "offsetTop")
                    {
                        data.m_offsetTop = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "offsetBottom")
                    {
                        data.m_offsetBottom = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    if (reader.LocalName == "profPathOrientation")
                    {
                        // This code and the three direction codes below are read as whole numbers;
                        // other text throws and ends the file read in the caller's catch.
                        data.m_profPathOrientation = reader.ReadElementContentAsInt();
                        continue;
                    }
                    if (reader.LocalName == "directionOffsetWidth")
                    {
                        data.m_directionOffsetWidth = reader.ReadElementContentAsInt();
                        continue;
                    }
                    if (reader.LocalName == "directionOffsetVertical")
                    {
                        data.m_directionOffsetVertical = reader.ReadElementContentAsInt();
                        continue;
                    }
                    if (reader.LocalName == "directionOffsetDeeping")
                    {
                        data.m_directionOffsetDeeping = reader.ReadElementContentAsInt();
                        continue;
                    }
                    // No underscore here, unlike the cover family's _minLength; each family reads
                    // only its own spelling.
                    if (reader.LocalName == "minLength")
                    {
                        data.m_minLength = ElementsXML.ReadElementDouble(reader);
                        continue;
                    }
                    // The element name keeps its leading underscore, as WriteProfileRules writes
                    // it.
                    if (reader.LocalName == "_rotate")
                    {
                        data.m_rotate = reader.ReadElementContentAsInt();
                        continue;
                    }
                }
            }
            // Returned whether or not any child matched.
            return data;
        }
        /// <summary>
        /// Writes the children of one profile record inside the wrapper opened by
        /// writeProfileRulesXML. The shared fields come first, then the profile-only ones, each
        /// under the name ReadProfileDataParam checks.
        /// </summary>
        private void WriteProfileRules(System.Xml.XmlWriter writer, InsertProfileData curr)
        {
            // The name is written first, through StringToXML.stringToXML, as in every family.
            writer.WriteStartElement(XML.Name);
            string element_name = StringToXML.stringToXML(curr.Name);
            writer.WriteValue(element_name);
            writer.WriteEndElement();

            ElementsXML.WriteDoubleElement(writer, "minDistance", curr.minDistance);
            ElementsXML.WriteDoubleElement(writer, "stepRound", curr.stepRound);
            ElementsXML.WriteDoubleElement(writer, "Step", curr._step);
            ElementsXML.WriteIntElement(writer, "qtty", curr.qtty);
            ElementsXML.WriteIntElement(writer, "startFrom", (int)curr.startFrom);
            ElementsXML.WriteDoubleElement(writer, "offsetStart", curr.offsetStart);
            ElementsXML.WriteDoubleElement(writer, "offsetEnd", curr.offsetEnd);
            ElementsXML.WriteIntElement(writer, "qttyType", curr.qttyType);
            ElementsXML.WriteDoubleElement(writer, "direction", curr.direction);
            ElementsXML.WriteDoubleElement(writer, "offsetWallLeft", curr.offsetWallLeft);
            ElementsXML.WriteDoubleElement(writer, "offsetWallRight", curr.offsetWallRight);
            ElementsXML.WriteDoubleElement(writer, "offsetFront", curr.offsetFront);
            ElementsXML.WriteDoubleElement(writer, "offsetBack", curr.offsetBack);
            ElementsXML.WriteBoolElement(writer, "offsetAllEqual", curr.offsetAllEqual);
            ElementsXML.WriteDoubleElement(writer, "offsetAllValue", curr.offsetAllValue);
            ElementsXML.WriteBoolElement(writer, "distanceChecked", curr._distanceChecked);
            ElementsXML.WriteBoolElement(writer, "qttyChecked", curr._qttyChecked);
            ElementsXML.WriteStringElement(writer, "panelName", curr._panelName);
            // Profile-only fields; the m_ prefix of the members is not part of the element names.
            ElementsXML.WriteDoubleElement(writer, "offsetTop", curr.m_offsetTop);
            ElementsXML.WriteDoubleElement(writer, "offsetBottom", curr.m_offsetBottom);
            ElementsXML.WriteIntElement(writer, "profPathOrientation", curr.m_profPathOrientation);
            ElementsXML.WriteIntElement(writer, "directionOffsetWidth", curr.m_directionOffsetWidth);
            ElementsXML.WriteIntElement(writer, "directionOffsetVertical", curr.m_directionOffsetVertical);
            ElementsXML.WriteIntElement(writer, "directionOffsetDeeping", curr.m_directionOffsetDeeping);
            ElementsXML.WriteDoubleElement(writer, "minLength", curr.m_minLength);
            ElementsXML.WriteIntElement(writer, "_rotate", curr.m_rotate);
        }
        /// <summary>
        /// Writes profile rules to fileName in the shared layout. A null or empty _rulesList
        /// returns before the file is created or truncated, and errors are reported only through a
        /// message box.
        /// </summary>
        public void writeProfileRulesXML(string fileName, List<InsertProfileData> _rulesList)
        {
            // если правил нет, выходим из метода -- ничего не записываем
            if (_rulesList == null || _rulesList.Count == 0) return;

            FileStream fs;
            try
            {
                // Creates the file or truncates an existing one before anything is written.
                fs = File.Create(fileName);
                if (fs != null)
                {
                    using (fs)
                    {
                        XmlWriterSettings setting = new XmlWriterSettings();
                        // The indentation gives the whitespace nodes that readProfileRulesXML
                        // steps over between elements.
                        setting.Indent = true;
                        setting.IndentChars = " ";
                        using (XmlWriter writer = XmlWriter.Create(fs, setting))
                        {
                            // Declaration and shared root, the same as the other families.
                            writer.WriteStartDocument(true);
                            writer.WriteStartElement(XML.settings);
                            for (int i = 0; i < _rulesList.Count; i++)
                            {
                                InsertProfileData curr = _rulesList[i];
                                // One wrapper per rule, in list order.
                                writer.WriteStartElement(XML.element);
                                WriteProfileRules(writer, curr);
                                writer.WriteEndElement();
                            }

                            // Closes the root, then flushes so the stream holds the whole document
                            // before it is disposed.
                            writer.WriteEndElement();
                            writer.Flush();
                            writer.Close();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Shown to the user; nothing is rethrown.
                string strerr = ArrangeObjectsStr.FileWriteError + "<" + fileName + "> : " + ex.Message;
                MessageBox.Show(strerr);
            }

        }

        /// <summary>
        /// Loads profile rules, calling ReadProfileDataParam for each record and sorting with
        /// ProfileRulesComparer. A failure shows a message box and returns, sorted, the records
        /// completed before it.
        /// </summary>
        public List<InsertProfileData> readProfileRulesXML(string fileName)
        {
            // Never null, whichever way the method returns.
            List<InsertProfileData> rules = new List<InsertProfileData>();
            // Интересно, что если не существует файла с такими правилами, то методы будут брать старые правила (т.е. созданные при предыдущей версии).
            // Чтобы этого избежать надо возвращать пустые значения.
            if (!File.Exists(fileName))         // файа не существует. - возвращаем обнуленный список
            {
                return rules;
            }

            FileStream fs = null;
            try
            {
                // Read-only with shared access, so another open handle does not block the read.
                fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                if (fs != null)
                {
                    // Read the xml text from the file using an XmlReader.
                    using (fs)
                    {
                        // With CloseInput, disposing the reader also closes fs.
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.CloseInput = true;
                        using (XmlReader reader = XmlReader.Create(fs, settings))
                        {

                            // Any file written by this class passes this check, because all
                            // families use the same root.
                            if (!reader.IsStartElement(XML.settings))
                            {
                                throw new System.Xml.XmlException("NOLOC:Некорректное определение типа документа в исходном xml.");
                            }
                            // The reader is already on the root, so this fixes the depth reading
                            // that follows.
                            reader.MoveToContent();
                            int parentLevel = reader.Depth;
                            // Visits every node inside the root and stops on the root's end tag.
                            while (reader.Read() && (reader.Depth > parentLevel))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    // The wrapper or a bare element_name starts a record, as in
                                    // the other readers.
                                    if (reader.Name == XML.Name || reader.Name == XML.element)
                                    {
                                        // Leaves the reader on the record's end tag, ready for the
                                        // next sibling.
                                        InsertProfileData curRules = ReadProfileDataParam(reader);
                                        rules.Add(curRules);
                                        continue;
                                    }
                                    // Для версии v1.0 и старее идет <element_name>conf_fagot_profile</element_name> и т.д. как дочерний элемент
                                    else
                                    {
                                        // Other top-level elements are read as text and dropped;
                                        // one with child elements throws and ends the read.
                                        reader.ReadElementContentAsString();
                                        continue;
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Reported, then the records already collected are still sorted and returned.
                string strerr = ArrangeObjectsStr.FileReadError + "<" + fileName + "> : " + ex.Message;
                MessageBox.Show(strerr);
            }
            finally
            {
                // Closes the stream if the usings did not already do so, for example when opening
                // succeeded but building the reader threw.
                if (fs != null)
                    fs.Close();
                fs = null;
            }
            // The final order comes from ProfileRulesComparer, not from the order of records in
            // the file.
            ProfileRulesComparer comparer = new ProfileRulesComparer();
            rules.Sort(comparer);
            return rules;
        }
    }
}

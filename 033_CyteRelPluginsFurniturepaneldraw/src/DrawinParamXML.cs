/*
 * Saves a list of DrawingParam objects to an XML file and loads them back. writeDrawingParamXML
 * wraps one element per parameter set in a bcadDrawingSettings root, and WritePropertySettings
 * writes the fields as named children. readDrawingParamXML walks those elements and hands each one
 * to readDrawingParam, which maps the same tag names back onto a new DrawingParam. The two tag
 * lists must match: a tag renamed on one side is silently lost on the other. Both public methods
 * report file errors in a message box with the file name and return instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CyteRel.Works.Core;
using System.Xml;


namespace CyteRel.Plugins.Furniture.paneldrawing
{
    /// <summary>
    /// Holds no instance state, since each call opens, processes and closes its own file, so one
    /// instance can be reused for any number of reads and writes.
    /// </summary>
    public class DrawinParamXML
    {
        /// <summary>
        /// Tag names shared by the writer and the reader; settings is the root tag the reader
        /// demands before it reads anything else.
        /// </summary>
        static class XML
        {
            public const String settings = "bcadDrawingSettings";
            public const String element = "element";
            /// <summary>
            /// Tag of the parameter-set name; at the top level the reader also treats an element
            /// with this tag as a parameter set of its own.
            /// </summary>
            public const String Name = "element_name";
        }
        public DrawinParamXML()
        {
        }
#region Write XML
        /// <summary>
        /// Writes the fields of curr as child elements inside the element tag the caller has
        /// already opened. Each tag string here must equal the one tested in readDrawingParam,
        /// because the reader matches by tag and ignores order. A field left out here comes back
        /// with the value a new DrawingParam starts with.
        /// </summary>
        void WritePropertySettings(XmlWriter writer, DrawingParam curr)
        {
            ElementsXML.WriteStringElement(writer,
                                           "element_name",
                                           curr.name);
            ElementsXML.WriteDoubleElement(writer,                                           
                                           "minimalHoleLen",
                                           curr.minimal_hole_len);
            ElementsXML.WriteBoolElement(writer,
                                         "formatGost",
                                         curr.format_gost);
            ElementsXML.WriteDoubleElement(writer,                                           
                                           "formatMagrinL",
                                           curr.format_magrin_l);
            ElementsXML.WriteDoubleElement(writer,                                           
                                           "formatMagrinR",
                                           curr.format_magrin_r);
            ElementsXML.WriteDoubleElement(writer,                                           
                                           "formatMagrinT",
                                           curr.format_magrin_t);
            ElementsXML.WriteDoubleElement(writer,                                           
                                           "formatMagrinB",
                                           curr.format_magrin_b);
            ElementsXML.WriteStringElement(writer,
                                           "develop",
                                           curr.develop);
            ElementsXML.WriteStringElement(writer,
                                           "check",
                                           curr.check);
            ElementsXML.WriteStringElement(writer,
                                           "tControl",
                                           curr.t_control);
            ElementsXML.WriteStringElement(writer,
                                           "nControl",
                                           curr.n_control);
            ElementsXML.WriteStringElement(writer,
                                           "confirme",
                                           curr.confirme);
            ElementsXML.WriteStringElement(writer,
                                           "factory",
                                           curr.factory);
            ElementsXML.WriteDoubleElement(writer,                                           
                                           "signSize",
                                           curr.sign_size);
            ElementsXML.WriteBoolElement(writer,
                                         "drawHoleSign",
                                         curr.draw_hole_sign);
            ElementsXML.WriteDoubleElement(writer,
                                           "solidLineWidth",
                                           curr.solid_line_width);
            ElementsXML.WriteDoubleElement(writer,
                                           "auxiliaryLineWidth",
                                           curr.auxiliary_line_width);
            ElementsXML.WriteDoubleElement(writer,                                           
                                           "dashedStrokeLen",
                                           curr.dashed_stroke_len);                                     
            ElementsXML.WriteDoubleElement(writer,                                           
                                           "centerStrokeLen",
                                           curr.center_stroke_len);            
            // The tag string, not the field name, is what gets matched: readDrawingParam looks for
            // tableDnDrawing to fill table_in_drawing, so changing either side alone drops the
            // value on load.
            ElementsXML.WriteBoolElement(writer,
                                         "tableDnDrawing",
                                         curr.table_in_drawing);
            ElementsXML.WriteBoolElement(writer,
                                         "nearestCorner",
                                         curr.nearest_corner);
            ElementsXML.WriteBoolElement(writer,
                                         "setDrawingParams",
                                         curr.set_drawing_params);
            ElementsXML.WriteBoolElement(writer,
                                         "drawPanelSize",
                                         curr.draw_panel_size);
            ElementsXML.WriteBoolElement(writer,
                                         "drawEdge",
                                         curr.draw_edge);
            ElementsXML.WriteBoolElement(writer,
                                         "drawTitle",
                                         curr.draw_title);
            ElementsXML.WriteBoolElement(writer,
                                         "drawHolePos",
                                         curr.draw_hole_pos);
            ElementsXML.WriteBoolElement(writer,
                                         "drawZeroInBase",
                                         curr.drawZeroInBase);
            ElementsXML.WriteBoolElement(writer,
                                         "drawSeriesPos",
                                         curr.draw_series_pos);
            ElementsXML.WriteBoolElement(writer,
                                         "drawUserBnd",
                                         curr.draw_userbnd);
            ElementsXML.WriteBoolElement(writer,
                                         "drawGrid",
                                         curr.draw_grid);
            ElementsXML.WriteDoubleElement(writer,                                           
                                           "gridStep",
                                           curr.grid_step);
            ElementsXML.WriteBoolElement(writer,
                                         "addMaterialPath",
                                         curr.add_material_path);
            ElementsXML.WriteBoolElement(writer,
                                         "addUserBndPath",
                                         curr.add_userbnd_path);
            ElementsXML.WriteBoolElement(writer,
                                         "useStep",
                                         curr.use_step);
            ElementsXML.WriteDoubleElement(writer,                                           
                                           "stepValue",
                                           curr.step_value);
            ElementsXML.WriteBoolElement(writer,
                                         "drawBlankSize",
                                         curr.draw_blank_size);
            // These ints are read back with ReadElementContentAsInt, so a non-numeric layer or
            // panelPlaceType in the file throws and ends the whole load at the message box.
            ElementsXML.WriteIntElement(writer,                                           
                                           "layer",
                                           curr.layer);
            ElementsXML.WriteIntElement(writer,                                           
                                           "panelPlaceType",
                                           curr.panel_place_type);
            ElementsXML.WriteBoolElement(writer,
                                         "addTextureDirection",
                                         curr.addTextureDirection);
            ElementsXML.WriteBoolElement(writer,
                                         "addKeySign",
                                         curr.addKeySign);
            ElementsXML.WriteBoolElement(writer,
                                         "addSawcutSize",
                                         curr.addSawcutSize);
            ElementsXML.WriteBoolElement(writer,
                                         "drawEdgeContour",
                                         curr.draw_edgeContour);
            ElementsXML.WriteBoolElement(writer,
                                         "inNewModel",
                                         curr.inNewModel);
            ElementsXML.WriteBoolElement(writer,
                                         "drawBaseDot",
                                         curr.draw_base_dot);
            // This is the last child written; adding a field means adding both a write call here
            // and a matching branch in readDrawingParam.
            ElementsXML.WriteBoolElement(writer,
                                         "inNewView",
                                         curr.inNewView);
        }
        /// <summary>
        /// Writes all parameter sets to fileName, replacing any existing file. Returns true on
        /// success or when there is nothing to write, and false after showing a message if the file
        /// work throws.
        /// </summary>
        public bool writeDrawingParamXML(String fileName, List<DrawingParam> paramList)
        {
            // An empty list returns before the file is created, so an existing file keeps its old
            // contents. A null list throws here, outside the try, and reaches the caller instead
            // of the message box.
            if (paramList.Count == 0)
                return true;
            try
            {
                // File.Create creates the file, or truncates an existing one to zero length,
                // before any writing starts.
                using (FileStream output = System.IO.File.Create(fileName))
                {
                    if (output == null) return true;

                    // Indents each level by one space. The reader depends on the whitespace nodes
                    // this puts after every element, because its loops step one node past each
                    // element they consume.
                    XmlWriterSettings xset = new XmlWriterSettings();
                    xset.Indent = true;
                    xset.IndentChars = " ";
                    using (XmlWriter writer = XmlWriter.Create(output, xset))
                    {
                        // Writes the XML declaration with standalone set to yes.
                        writer.WriteStartDocument(true);
                        // This root tag is checked by readDrawingParamXML; a file with any other
                        // root fails to load.
                        writer.WriteStartElement(XML.settings);
                        // Sets are written in list order, and the reader adds them to its list in
                        // the order found, so order survives a round trip.
                        for(int i=0;i<paramList.Count;++i)
                        {
                            DrawingParam curr = paramList[i];
                            writer.WriteStartElement(XML.element);
                            WritePropertySettings(writer, curr);
                            writer.WriteEndElement(); //curr
                        }
                        writer.WriteEndElement(); //curr.settings
                        writer.Flush();
                        writer.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Builds the message from the plugin's write-error text, the file name in angle
                // brackets and the exception message.
                String mess = PanelDrawing.PanelDrawing.FileWriteError + "<" + fileName + "> : " + ex.Message;
                System.Windows.Forms.MessageBox.Show(mess);
                // If File.Create succeeded before the failure, the file is left truncated or
                // partly written at this point.
                return false;
            }

            return true;
        }
#endregion
#region Read XML
        /// <summary>
        /// Reads one parameter set. The reader must be on the start tag of the set's element. On
        /// return it sits on that element's end tag, or on the node after an empty element, ready
        /// for the caller's next Read.
        /// </summary>
        DrawingParam readDrawingParam(XmlReader reader)
        {
            // Fields with no matching child keep whatever a new DrawingParam starts with.
            DrawingParam drPar = new DrawingParam();
            // Depth of the set's element. Its children are one level deeper, so the loop ends at
            // the first node back at this depth, normally the end tag.
            int d = reader.Depth;
            // Цикл по дочерним узлам <element>
            while (reader.Read() && reader.Depth > d)
            {
                // Skips whitespace, text and end tags between children.
                if (reader.NodeType != XmlNodeType.Element)
                    continue;
                // Each branch reads the whole child and leaves the reader on the node after its
                // end tag. The loop's next Read skips that node, which is the indentation
                // whitespace in files made by writeDrawingParamXML. For a repeated tag the last
                // value wins, and a boolean or int that does not parse throws out to the caller's
                // catch. Unknown tags fall to the last branch, which reads and discards their text
                // so that files with extra tags still load.
                if (reader.LocalName == "element_name")
                    drPar.name = StringToXML.ReadElementStringContent(reader);
                else if (reader.LocalName == "minimalHoleLen")
                    drPar.minimal_hole_len = ElementsXML.ReadElementDouble(reader);
                else if (reader.LocalName == "formatGost")
                    drPar.format_gost = reader.ReadElementContentAsBoolean();
                else if (reader.LocalName == "formatMagrinL")
                    drPar.format_magrin_l = ElementsXML.ReadElementDouble(reader);
                else if (reader.LocalName == "formatMagrinR")
                    drPar.format_magrin_r = ElementsXML.ReadElementDouble(reader);
                else if (reader.LocalName == "formatMagrinT")
                    drPar.format_magrin_t = ElementsXML.ReadElementDouble(reader);
                else if (reader.LocalName == "formatMagrinB")
                    drPar.format_magrin_b = ElementsXML.ReadElementDouble(reader);
                else if (reader.LocalName == "develop")
                    drPar.develop = StringToXML.ReadElementStringContent(reader);
                else if (reader.LocalName == "check")
                    drPar.check = StringToXML.ReadElementStringContent(reader);
                else if (reader.LocalName == "tControl")
                    drPar.t_control = StringToXML.ReadElementStringContent(reader);
                else if (reader.LocalName == "nControl")
                    drPar.n_control = StringToXML.ReadElementStringContent(reader);
                else if (reader.LocalName == "confirme")
                    drPar.confirme = StringToXML.ReadElementStringContent(reader);
                else if (reader.LocalName == "factory")
                    drPar.factory = StringToXML.ReadElementStringContent(reader);
                else if (reader.LocalName == "signSize")
                    drPar.sign_size = ElementsXML.ReadElementDouble(reader);
                else if (reader.LocalName == "drawHoleSign")
                    drPar.draw_hole_sign = reader.ReadElementContentAsBoolean();
                else if (reader.LocalName == "solidLineWidth")
                    drPar.solid_line_width = ElementsXML.ReadElementDouble(reader);
                else if (reader.LocalName == "auxiliaryLineWidth")
                    drPar.auxiliary_line_width = ElementsXML.ReadElementDouble(reader);
                else if (reader.LocalName == "dashedStrokeLen")
                    drPar.dashed_stroke_len = ElementsXML.ReadElementDouble(reader);
                else if (reader.LocalName == "centerStrokeLen")
                    drPar.center_stroke_len = ElementsXML.ReadElementDouble(reader);
                else if(reader.LocalName == "tableDnDrawing")
                    drPar.table_in_drawing = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "nearestCorner")
                    drPar.nearest_corner = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "setDrawingParams")
                    drPar.set_drawing_params = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "drawPanelSize")
                    drPar.draw_panel_size = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "drawEdge")
                    drPar.draw_edge = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "drawTitle")
                    drPar.draw_title = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "drawHolePos")
                    drPar.draw_hole_pos = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName=="drawZeroInBase")
                    drPar.drawZeroInBase = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "drawSeriesPos")
                    drPar.draw_series_pos = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "drawUserBnd")
                    drPar.draw_userbnd = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "drawGrid")
                    drPar.draw_grid = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "gridStep")
                    drPar.grid_step = ElementsXML.ReadElementDouble(reader);
                else if(reader.LocalName == "addMaterialPath")
                    drPar.add_material_path = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "addUserBndPath")
                    drPar.add_userbnd_path = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "useStep")
                    drPar.use_step = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "stepValue")
                    drPar.step_value = ElementsXML.ReadElementDouble(reader);
                else if(reader.LocalName == "drawBlankSize")
                    drPar.draw_blank_size = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "layer")
                    drPar.layer = reader.ReadElementContentAsInt();
                else if(reader.LocalName == "panelPlaceType")
                    drPar.panel_place_type = reader.ReadElementContentAsInt();
                else if(reader.LocalName == "addTextureDirection")
                    drPar.addTextureDirection = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "addKeySign")
                    drPar.addKeySign = reader.ReadElementContentAsBoolean();
                else if(reader.LocalName == "addSawcutSize")
                    drPar.addSawcutSize = reader.ReadElementContentAsBoolean();
                else if (reader.LocalName == "drawEdgeContour")
                    drPar.draw_edgeContour = reader.ReadElementContentAsBoolean();
                else if (reader.LocalName == "inNewModel")
                    drPar.inNewModel = reader.ReadElementContentAsBoolean();
                else if (reader.LocalName == "drawBaseDot")
                    drPar.draw_base_dot = reader.ReadElementContentAsBoolean();
                else if (reader.LocalName == "inNewView")
                    drPar.inNewView = reader.ReadElementContentAsBoolean();
                else
                    reader.ReadElementContentAsString();
            }

            // A new object is made per call, so entries in the result never share a DrawingParam.
            return drPar;
        }
        /// <summary>
        /// Loads the parameter sets in fileName in file order. A missing file gives an empty list
        /// without a message. A file that fails to parse shows a message and gives back the sets
        /// read before the failure.
        /// </summary>
        public List<DrawingParam> readDrawingParamXML(String fileName)
        {
            List<DrawingParam> ret = new List<DrawingParam>();
            if (!System.IO.File.Exists(fileName))
                return ret;

            // Declared outside the try so that finally can close it however the block exits.
            FileStream input = null;

            try
            {
                // Opened for reading only, sharing read and write access with other processes.
                input = System.IO.File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                if (input == null) 
                    return ret;

                using (FileStream fs = input)
                {
                    XmlReaderSettings xset = new XmlReaderSettings();
                    // CloseInput makes disposing the reader also close the file stream.
                    xset.CloseInput = true;
                    using (XmlReader reader = XmlReader.Create(input, xset))
                    {
                        // IsStartElement first moves past the declaration and whitespace, then
                        // checks for a bcadDrawingSettings start tag. Any other root throws, and
                        // the catch below reports it and returns the still-empty list.
                        if (!reader.IsStartElement(XML.settings))
                            throw new System.Xml.XmlException("NOLOC:Некорректное определение типа документа в исходном xml.");
                        reader.MoveToContent();
                        // Depth of the root, which is 0. The loop stops when Read reaches the
                        // root's end tag, which is back at this depth, or the end of input.
                        int d = reader.Depth;
                        // Цикл по дочерним узлам drawingsettings (element)
                        while (reader.Read() && reader.Depth > d)
                        {
                            // Skips whitespace, text and end tags between sets.
                            if (reader.NodeType != XmlNodeType.Element)
                                continue;
                            // Top-level tags other than element and element_name are skipped
                            // whole. A top-level element_name is read as a set: it holds text but
                            // no child elements, so readDrawingParam returns a DrawingParam with
                            // only starting values, and that is added too.
                            if (reader.Name != XML.Name && reader.Name != XML.element)
                                reader.ReadElementContentAsString();
                            else
                            {
                                // readDrawingParam leaves the reader on the set's end tag, so the
                                // next Read moves on to whatever follows it.
                                DrawingParam drPar = readDrawingParam(reader);
                                ret.Add(drPar);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure lands here, including the root check above. ret keeps the sets added
                // before the failure and is returned below.
                String mess = PanelDrawing.PanelDrawing.FileReadError + "<" + fileName + "> : " + ex.Message;
                System.Windows.Forms.MessageBox.Show(mess);
            }
            finally
            {
                // Runs on every path. The using blocks have normally closed the stream already,
                // and closing a FileStream again has no effect.
                if (input != null)
                    input.Close();
                input = null;
            }

            // An empty result cannot be told apart from a missing file or a failed read except by
            // the message box shown.
            return ret;
        }
#endregion
    }
}

/*
 * Builds and edits multiline text in bCAD as a group of single-line text objects. The static
 * createMultiLineText splits the text into lines and, when a block width is given, word-wraps them
 * to it. It then computes each line's horizontal offset from the alignment, creates one text per
 * line, and rotates and groups them. It attaches to the group six frame vertices and a data record
 * holding the parameters and source text. fromBCAD and readData load that record into an instance,
 * and UpdateObject rebuilds the group from the instance fields at the stored anchor, replacing the
 * old object.
 */
namespace CyteRel.Plugins.ESKD.MultiLineText
{
    using System;
    using System.IO;
    using System.Text;
    using CyteRel.bCAD4;
    using drarebex;
    using drarebex.sys;
    using drarebex.util;
    using drarebex.ui;
    using drarebex.geom;

    #region Public enumerations
    /// <summary>
    /// The numeric values are saved with each object: createMultiLineText writes the value as an
    /// int and readData casts it back, so changing them changes how stored objects load. Undefined
    /// lays out like LEFTALIGN, since only RIGHTALIGN and CENTERALIGN get a nonzero factor.
    /// </summary>
    public enum Align
    {
        Undefined = -1,
        LEFTALIGN = 1,
        CENTERALIGN = 2,
        RIGHTALIGN = 3
    }
    #endregion

    #region Internal enumerations
    internal enum MTextResultState
    {
        Cancel = -1,
        OK = 0,
        SelectToEdit = 1,
        SelectToAdd = 2,
        Apply = 3
    };
    #endregion

    /// <summary>
    /// MultiLineText class definition.
    /// </summary>
    public class
    MultiLineText
    {
        #region Private protected member variables

        /// <summary>
        /// Font parameters used by the instance overload of createMultiLineText; SetDefault creates
        /// it and readData fills its fields in place, so it must be non-null before readData runs.
        /// </summary>
        protected FontParam m_fp;
        protected string m_text;     

        /// <summary>
        /// Static, so it is read from the user settings once when the type is first used and then
        /// shared; setting TabSpaces on any instance changes tab expansion for every instance and
        /// for the static builder.
        /// </summary>
        protected static int m_tabSpaces = MuliLine.Default.TabSpaces;

        #endregion

        #region Public properties

        /// <summary>
        /// Количество пробелов на 1 tab.
        /// </summary>
        public int TabSpaces
        {
            get
            {
                return MultiLineText.m_tabSpaces;
            }

            set
            {
                MultiLineText.m_tabSpaces = value;
            }
        }

        /// <summary>
        /// ID текстового объекта.
        /// </summary>
        private int m_objID = -1;
        /// <summary>
        /// -1 means the instance is not bound to a drawing object; fromBCAD sets it only after a
        /// full successful read, and UpdateObject replaces it with the id of the rebuilt group.
        /// </summary>
        public int ObjID
        {
            get
            {
                return m_objID;
            }

            set
            {
                m_objID = value;
            }
        }

        protected Align m_align = Align.LEFTALIGN;
        public Align TextAlign
        {
            get
            {
                return m_align;
            }

            set
            {
                m_align = value;
            }
        }

        /// <summary>
        /// A value of zero or less makes createMultiLineText size the block to its widest line
        /// instead of wrapping.
        /// </summary>
        protected double m_textBlockWidth = MuliLine.Default.TextBlockWidth;
        public double TextBlockWidth
        {
            get
            {
                return m_textBlockWidth;
            }

            set
            {
                m_textBlockWidth = value;
            }
        }

        public FontParam FontProperty
        {
            get
            {
                return m_fp;
            }

            set
            {
                m_fp = value;
            }
        }

        public string Text
        {
            get
            {
                return m_text;
            }

            set
            {
                m_text = value;
            }
        }

        #endregion

        #region Public constructor

        /// <summary>
        /// MultiLineText default constructor.
        /// </summary>
        public
        MultiLineText()
        {
            this.SetDefault();
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Default parameters.
        /// </summary>
        public void
        SetDefault()
        {
            // Resets alignment, block width and text, and replaces the font parameters with a new
            // FontParam; the shared static tab width is left unchanged.
            this.m_align = Align.LEFTALIGN;
            this.m_textBlockWidth = MuliLine.Default.TextBlockWidth;
            this.m_fp = new FontParam();

            this.m_text = string.Empty;
        }

        private string
        changeTABbySPACE(string text, int spaces)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            StringBuilder changed_text = new StringBuilder(text.Length);
            string blank = string.Empty;
            for (int i = 0; i < spaces; i++)
            {
                blank += " ";
            }
            char ch;

            // Each tab becomes a fixed run of spaces rather than a move to the next tab stop: with
            // 4 spaces "a\tb" becomes "a    b". With spaces of zero or less, tabs are simply
            // removed.
            for (int j = 0; j < text.Length; j++)
            {
                ch = text[j];
                if (text[j] == '\t')
                {
                    changed_text.Append(blank);
                }
                else
                {
                    changed_text.Append(ch);
                }
            }
            return changed_text.ToString();
        }

        private static double
        DegToRad(double x)
        {
            // 360 returns 2π directly; any other value is scaled by π/180, so 90 gives about
            // 1.5708.
            if (x == 360.0)
            {
                return 2 * Math.PI;
            }
            return x * Math.PI / 180.0;
        }

        private static double
        RadToDeg(double x)
        {
            return x * 180 / Math.PI;
        }

        /// <summary>
        /// Returns the id of the created group, or -1 when the text is empty, yields no lines, or
        /// the group cannot be made. lu is the upper-left anchor; it is mapped through the
        /// transform in place near the end, so the caller's array holds the transformed point
        /// afterward.
        /// </summary>
        public static int
        createMultiLineText(double[] lu, string text, FontParam fp, double textBlockWidth, Align align)
        {
            int obj_id = -1;

            if (text == null || text.Length == 0)
            {
                return obj_id;
            }

            // Замена tab на пробелы по умолчанию.
            string blank = string.Empty;
            for (int spaces = 0; spaces < m_tabSpaces; spaces++)
            {
                blank += " ";
            }

            int stringCount = 0;
            int lineCount = 0;
            int index = 0;
            string buffer = string.Empty;
            StringBuilder readLine = new StringBuilder();

            SupportClass.MemoryStream memTextString = new SupportClass.MemoryStream();   // string ::= new_line old_line(n)
            SupportClass.MemoryStream memStringText = new SupportClass.MemoryStream();   // string::= old_line(n)

            // Holds one horizontal offset per output line, read back in step with memStringText.
            SupportClass.MemoryStream memStringPos = new SupportClass.MemoryStream();
            SupportClass.Tokenizer st;

            // The italic slant arrives in degrees; this radian value is used both for creating the
            // texts and in the saved record.
            double deg = DegToRad(fp.fontItalic);

            // parsing string into substring separated ln_endl from buffer.
            bool empty_string = false;
            // Splits on '\n' and drops every '\r', so "a\r\nb" yields the lines "a" and "b". A
            // trailing newline adds no empty last line, because the flag is set only by characters
            // after the last '\n'. Text made only of '\r' gives no lines and returns -1.
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (ch == '\n')   // end of line.
                {
                    memTextString.WriteString(readLine.ToString());
                    readLine = new StringBuilder();
                    ++stringCount;
                    empty_string = false;
                }
                else if (ch == '\r') // Ignore '\r'.
                {
                    continue;
                }
                else if (ch == '\t') // Change '\t' to space string.
                {
                    readLine.Append(blank); // Change '\t' to space string.
                    empty_string = true;
                }
                else
                {
                    readLine.Append(ch);
                    empty_string = true;
                }
            }

            if (empty_string)
            {
                memTextString.WriteString(readLine.ToString());
                ++stringCount;
            }

            if (stringCount == 0) // If string count equal to 0, Returns.
            {
                return obj_id;
            }

            // Analyze aligne.
            double k = 0;
            // k turns a line's free space into its left offset: 0 for left and undefined, 0.5 for
            // centre, 1 for right.
            if (align == Align.RIGHTALIGN)
            {
                k = 1;
            }
            else if (align == Align.CENTERALIGN)
            {
                k = 0.5;
            }

            double textBlockLength = 0;
            double zapLenXY = 0;

            memTextString.Position = 0;

            double textLength;

            // If m_textBlockWidth equal to 0.
            if (textBlockWidth <= 0)
            {
                // calc TextBlockWidth automatically.
                double[] lenOfLine = new double[stringCount];

                // Auto width: each line is measured, the widest sets the block length, and each
                // offset is (widest − line)·k; centred lines of 30 and 50 get offsets 10 and 0.
                // Lines are copied unchanged, so there is one output line per source line.
                for (index = 0; index < stringCount; index++)
                {
                    buffer = memTextString.ReadString();
                    lenOfLine[index] =
                        bCAD4.bCAD.textLength(buffer, fp.fontName, fp.fontWidth);

                    memStringText.WriteString(buffer);
                }

                for (index = 0; index < lenOfLine.Length; index++)
                {
                    if (lenOfLine[index] > textBlockLength)
                    {
                        textBlockLength = lenOfLine[index];
                    }
                }

                for (index = 0; index < lenOfLine.Length; index++)
                {
                    zapLenXY = (textBlockLength - lenOfLine[index]) * k;
                    memStringPos.WriteDouble(zapLenXY);
                }

                lineCount = lenOfLine.Length;
            }
            else
            {
                // The usable width is reduced by the horizontal reach of a slanted glyph: width
                // 100, height 10 and 30° italic give 100 − 10·0.5 = 95.
                textBlockLength = textBlockWidth - fp.fontHeight * Math.Sin(deg);

                // Every word is appended with a trailing space; this width is subtracted when
                // measuring a finished line, and Substring drops the space itself, so the offset
                // reflects only the visible text.
                double underline_ignored_length = bCAD.textLength(" ", fp.fontName, fp.fontWidth);

                string newLine = "";

                for (index = 0; index < stringCount; index++)
                {
                    buffer = memTextString.ReadString();

                    int j = 0;
                    readLine = new StringBuilder("");
                    // Leading characters up to and including space, control characters among them,
                    // are kept as the starting prefix, so a line's indentation stays on its first
                    // output line.
                    while (j < buffer.Length)
                    {
                        char ch = buffer[j];
                        if (ch <= ' ')
                        {
                            readLine.Append(ch);
                            ++j;
                        }
                        else
                        {
                            j = buffer.Length;
                        }
                    }

                    newLine = readLine.ToString();

                    st = new SupportClass.Tokenizer(buffer);

                    for (int itoken = 0; st.HasMoreTokens(); itoken++)
                    {
                        string s = st.NextToken();

                        // Greedy wrapping: a token that would push the line past the usable width
                        // flushes the current line and starts a new one with that token. A single
                        // token wider than the block is still placed alone on a line, so such a
                        // line exceeds the width.
                        textLength = bCAD4.bCAD.textLength(newLine + s, fp.fontName, fp.fontWidth);
                        if (textLength > textBlockLength)     // 다음줄로 넘어갈꺼니까
                        {
                            if (newLine.Length > 0)
                            {
                                textLength = bCAD4.bCAD.textLength(newLine, fp.fontName, fp.fontWidth);
                                textLength -= underline_ignored_length;
                                zapLenXY = (textBlockLength - textLength) * k;
                                memStringPos.WriteDouble(zapLenXY);

                                memStringText.WriteString(newLine.Substring(0, newLine.Length - 1));
                                ++lineCount;
                            }
                            newLine = s + " ";
                        }
                        else
                        {
                            newLine = newLine + s + " ";
                        }
                    }

                    // Every source line adds a line, an offset and a string, which is empty when
                    // no text was written for it.
                    ++lineCount;
                   
                    textLength = bCAD4.bCAD.textLength(newLine, fp.fontName, fp.fontWidth);
                    textLength -= underline_ignored_length;
                    zapLenXY = (textBlockLength - textLength) * k;
                    memStringPos.WriteDouble(zapLenXY);
                    // newLine is empty only when the source line had no leading whitespace and no
                    // tokens; writing an empty string keeps this entry paired with its offset.
                    if (newLine.Length > 0)
                    {
                        memStringText.WriteString(newLine.Substring(0, newLine.Length - 1));
                    }
                    else
                    {
                        memStringText.WriteString(string.Empty);
                    }
                    newLine = string.Empty;
                }
            }
            
            // Creates a text object;       
            int[] ov = new int[lineCount];
            // Both streams are rewound so strings and offsets are read back together, one pair per
            // output line.
            memStringText.Position = 0;
            memStringPos.Position = 0;

            Tform tfm = bCAD.getTform();
            // Each line text gets the negated Z angle of the current transform; the font rotation
            // is applied later to the whole set.
            double rot_z = -Vectmatr.matr_z_angle(tfm);

            double[] pos = new double[3] { lu[0], lu[1], lu[2] };

            for (int loop = 0; loop < lineCount; loop++)
            {
                string beReadLine = string.Empty;
                try
                {
                    beReadLine = memStringText.ReadString();
                }
                catch
                {
                    beReadLine = string.Empty;
                }
                // Y is lowered before creation, so the first line sits one font height below the
                // anchor and each following line one height further down; X is the anchor plus
                // that line's offset.
                pos[1] -= fp.fontHeight;
                pos[0] = lu[0] + memStringPos.ReadDouble();
                ov[loop] = bCAD.createText2D(pos, beReadLine, fp.fontWidth, fp.fontHeight, rot_z, deg, fp.fontName);
            }
            
            // The frame is the block expanded by 5 units on each side: from 5 left of the anchor
            // to 5 past the block length, and from 5 above the anchor to 5 below the last line.
            double[] lu1 = new double[3] { lu[0] - 5, lu[1] + 5, lu[2] };
            double[] ru = new double[3] { lu[0] + textBlockLength + 5, lu[1] + 5, lu[2] };
            double[] rl = new double[3] { lu[0] + textBlockLength + 5, pos[1] - 5, lu[2] };
            double[] ll = new double[3] { lu[0] - 5, pos[1] - 5, lu[2] };

            // Math.Sin and Math.Cos take radians, so fontRotate is used as radians here; the
            // corners turn about the anchor in X and Y only.
            double sfr = Math.Sin(fp.fontRotate);
            double csr = Math.Cos(fp.fontRotate);
            rotate(lu1, lu, csr, sfr);
            rotate(ru, lu, csr, sfr);
            rotate(rl, lu, csr, sfr);
            rotate(ll, lu, csr, sfr);

            // read buffer initialize;
            memStringText.SetLength(0);
            memStringPos.SetLength(0);
            memTextString.SetLength(0);

            pos = new double[3] { lu[0], lu[1], lu[2] };
            // pos and v2 differ only by 10 in Z, so once both are mapped through tfm they give the
            // axis about which all line texts are rotated by fontRotate.
            double[] v2 = new double[3] { lu[0], lu[1], lu[2] + 10 };

            tfm.tformVector(pos, pos, true);
            tfm.tformVector(v2, v2, true);

            bCAD.rotate(ov, ov, false, pos, v2, fp.fontRotate);

            // When grouping fails, the line texts already created are deleted so none are left
            // loose, and -1 is returned.
            obj_id = bCAD.makeGroup(ov);
            if (obj_id == -1)
            {
                for (int reset = 0; reset < ov.Length; reset++)
                {
                    bCAD.deleteObject(ov[reset]);
                }
                return obj_id;
            }

            tfm.tformVector(lu, lu, true);
            tfm.tformVector(lu1, lu1, true);
            tfm.tformVector(ru, ru, true);
            tfm.tformVector(rl, rl, true);
            tfm.tformVector(ll, ll, true);

            // Six vertices, 18 doubles: the closed frame lu1, ru, rl, ll, lu1, then the anchor lu
            // last, which UpdateObject reads back from indices 15 to 17.
            memTextString.WriteDoubles(lu1);
            memTextString.WriteDoubles(ru);
            memTextString.WriteDoubles(rl);
            memTextString.WriteDoubles(ll);
            memTextString.WriteDoubles(lu1);
            memTextString.WriteDoubles(lu);

            memTextString.Position = 0;
            bCAD.setObjectVertices(obj_id, StdGuids.MultiLineTextVertexGuid, memTextString.ReadDoubles(18));

            // Record order: align, block width, font name, height, width, line width, rotation,
            // italic in radians, source text; readData reads in this exact order, so both must
            // change together. The stored width is the argument, so zero still means auto width on
            // rebuild.
            memStringPos.WriteInt((int)align);
            memStringPos.WriteDouble(textBlockWidth);
            memStringPos.WriteString(fp.fontName);
            memStringPos.WriteDouble(fp.fontHeight);
            memStringPos.WriteDouble(fp.fontWidth);
            memStringPos.WriteDouble(fp.fontLineWidth);
            memStringPos.WriteDouble(fp.fontRotate);
            memStringPos.WriteDouble(deg);
            memStringPos.WriteString(text);

            memStringPos.Position = 0;
            bCAD.setObjectData(obj_id, StdGuids.MultiLineTextGuid, memStringPos.ReadBytes((int)memStringPos.Length));

            return obj_id;
        } // createMultiLineText

        /// <summary>
        /// Builds from the instance fields; the returned id is not stored in ObjID here, which
        /// UpdateObject does itself.
        /// </summary>
        public int
        createMultiLineText(double[] lu)
        {
            return createMultiLineText(lu, m_text, m_fp, m_textBlockWidth, m_align);
        }

        /// <summary>
        /// Rotates m about z in the XY plane in place, given the angle's cosine and sine; m[2] is
        /// untouched. With z at the origin and 90° (ca 0, sa 1), m (2, 0) becomes (0, 2).
        /// </summary>
        public static void
        rotate(double[] m, double[] z, double ca, double sa)
        {
            double x = m[0] - z[0];
            double y = m[1] - z[1];

            // [0]  x =  C * (x - ox) - S * (y - oy) + ox;
            // [1]  y =  S * (x - ox) + C * (y - oy) + oy;
            m[0] = ca * x - sa * y + z[0];
            m[1] = sa * x + ca * y + z[1];
        }
        #endregion

        #region Public virtual methods
        /// <summary>
        /// Returns false and logs the exception when the record is short or malformed; fields read
        /// before the failure stay overwritten. The italic angle is stored in radians and converted
        /// back to degrees.
        /// </summary>
        public virtual bool
        readData(byte[] data)
        {
            bool result = true;

            SupportClass.MemoryStream memData = new SupportClass.MemoryStream(data);

            try
            {
                memData.Position = 0;

                m_align = (Align)memData.ReadInt();
                m_textBlockWidth = memData.ReadDouble();
                m_fp.fontName = memData.ReadString();
                m_fp.fontHeight = memData.ReadDouble();
                m_fp.fontWidth = memData.ReadDouble();
                m_fp.fontLineWidth = memData.ReadDouble();
                m_fp.fontRotate = memData.ReadDouble();
                double radDeg = memData.ReadDouble();
                m_fp.fontItalic = RadToDeg(radDeg);
                m_text = memData.ReadString();
            }
            catch (Exception e)
            {
                baseDir.traceErrorMessage(e);
                memData.Close();
                return false;
            }

            return result;
        }

        public virtual bool
        fromBCAD(int objID)
        {
            byte[] data = bCAD.getObjectData(objID, StdGuids.MultiLineTextGuid);

            // A missing or empty record returns false without changing the instance.
            bool result = (data != null && data.Length > 0);

            if (result)
            {
                result = this.readData(data);

                if (result)
                {
                    m_objID = objID;
                }
            }

            return result;
        }
        #endregion Public virtual methods

        #region Public static variables
        /// <summary>
        /// Objects contained within a multiline text object.
        /// </summary>
        public static readonly System.Guid[] Guids =
        {
			StdGuids.MultiLineTextGuid
        };
        #endregion Public static variables

        #region Public static methods

        /// <summary>
        /// Replaces the bound object with a new group built from the current fields at its stored
        /// anchor, keeping its color and parent, and returns the new id or -1. ObjID must be bound
        /// first, since the anchor, color and parent are all looked up through it.
        /// </summary>
        public int
        UpdateObject(bCADEditor ed)
        {
            // 1. Change TAB by SPACE.
            m_text = this.changeTABbySPACE(m_text, m_tabSpaces);

            // 2. Get basis vertex. 
            bCAD.setTformByView();
            // The transform is taken from the view first, so converting the anchor here and
            // creating the group use the same transform.
            Tform tfm = bCAD.getTform();
            double[] vertex = bCAD.getObjectVertices(this.ObjID, StdGuids.MultiLineTextVertexGuid);
            if (vertex == null)
            {
                return -1;
            }

            // This is the anchor written last by createMultiLineText; it is mapped back with the
            // false flag here and mapped forward again during creation.
            double[] lu = new double[3] { vertex[15], vertex[16], vertex[17] };
            tfm.tformVector(lu, lu, false);

            // 3. Get original parent object ID.
            int parentID = bCAD.getObjectParent(m_objID);

            // 4. Get original object.
            OBJECT original = OBJECT.attach((bCAD)ed, this.ObjID);

            // 5. Change color.
            int oldColor = bCAD.setColor(original.color);

            // 6. Get the line width.
            double line_width = MuliLine.Default.FontLineWidth;
            // The line width comes from the user setting rather than the loaded font parameters;
            // the previous width returned here is restored right after creation.
            double bpl = bCAD.setTextLineWidth(line_width);

            // 7. Creates a text object.
            int oID = this.createMultiLineText(lu);

            // 8. Restore line width;
            bCAD.setTextLineWidth(bpl);

            // 7. Delete an original object.
            if (oID != -1)
            {
                // The original is deleted only once the new group exists, so a failed rebuild
                // leaves the old object in place.
                bCAD.deleteObject(this.m_objID);
                this.m_objID = oID;
                bCAD.setTformIdentity();
            }

            // 8. Restore color.
            bCAD.setColor(oldColor);

            // 9. Move original parent ID
            bCAD.setObjectParent(oID, parentID);

            return oID;

        } // UpdateObject

        #endregion
    }
}

/*
 * Groups a panel's drilling series by side into the DRILLINGLIST element. Face, back and edge each
 * hold an array of DrillingListEqualsXml, and a null array leaves that side out of the output. The
 * constructor sums the holes of every series on each side once, so QTY for a side counts holes
 * while QTYSERIALS counts series. Equals compares the three sides in turn with
 * compareDrillingListEqualsXmlObj, which relies on DrillingListEqualsXml.Equals.
 */
using System;

using static SupportClass;

using CyteRel.Plugins.Furniture.paneldrawing;

using fo.Edges;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    // <!ELEMENT DRILLINGLIST (FACEDRILLING?, BACKDRILLING?, EDGEDRILLING?)>
    public class DrillingListXml : ElementXML
    {
        public DrillingListEqualsXml[] faceDrilling = null;
        public int faceTotalHoles = 0;
        
        public DrillingListEqualsXml[] backDrilling = null;
        public int backTotalHoles = 0;
        
        public DrillingListEqualsXml[] edgeDrilling = null;
        public int edgeTotalHoles = 0;
        
        public DrillingListXml(
            DrillingListEqualsXml[] face, 
            DrillingListEqualsXml[] back,
            DrillingListEqualsXml[] edge)
        {
            faceDrilling = face;
            backDrilling = back;
            edgeDrilling = edge;
            
            // Totals are computed only here; replacing a public drilling array later does not
            // update its total.
            faceTotalHoles = 0;
            
            if (faceDrilling != null) {
                for (int i = 0; i < faceDrilling.Length; i++) {
                    // Example: face series with 3 and 2 holes give faceTotalHoles 5, and writeBody
                    // reports QTYSERIALS 2.
                    faceTotalHoles += faceDrilling[i].holes.Length;
                }
            }
            backTotalHoles = 0;
            if (backDrilling != null) {
                for (int i = 0; i < backDrilling.Length; i++) {
                    backTotalHoles += backDrilling[i].holes.Length;
                }
            }
            edgeTotalHoles = 0;
            if (edgeDrilling != null) {
                for (int i = 0; i < edgeDrilling.Length; i++) {
                    edgeTotalHoles += edgeDrilling[i].holes.Length;
                }
            }
        }
        
        /// <summary>
        /// Two null arrays match, but null never matches a non-null array, so an empty array and
        /// null are unequal. Otherwise the lengths must match and the series are compared pairwise
        /// in order, so the same series in a different order are unequal.
        /// </summary>
        private bool compareDrillingListEqualsXmlObj(DrillingListEqualsXml[] f, DrillingListEqualsXml[] s)
        {
            if (f == null && s == null) {
                return true;
            }
            if (f != null && s != null) {
                if (f.Length != s.Length) {
                    return false;
                }
                for (int i = 0; i < f.Length; i++) {
                    if (!f[i].Equals(s[i])) {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
        
        public override void writeElement(string indent, DataStream stream)
        {
            string tagName = (m_xmlName == null || m_xmlName.Length == 0) ? "DRILLINGLIST" : m_xmlName;
            writeBeginTag(indent, tagName, stream, true);
            this.writeBody(indent, stream);
            writeEndTag(indent, tagName, stream, true);
        }
        
        public override void writeBody(string indent, DataStream stream)
        {
            String inIndent = indent + INDENTSTR;
            String inIndent2 = inIndent + INDENTSTR;
            // A non-null but empty array still writes FACEDRILLING with QTY 0 and QTYSERIALS 0;
            // only null omits the side.
            if (faceDrilling != null) {
                writeBeginTag(inIndent, "FACEDRILLING", stream, true);
                writeElement(inIndent, stream, "QTY", faceTotalHoles);
                writeElement(inIndent, stream, "QTYSERIALS", faceDrilling.Length);
                for (int i = 0; i < faceDrilling.Length; i++) {
                    faceDrilling[i].writeElement(inIndent2, stream);
                }
                writeEndTag(inIndent, "FACEDRILLING", stream, true);
            }
            if (backDrilling != null) {
                writeBeginTag(inIndent, "BACKDRILLING", stream, true);
                writeElement(inIndent, stream, "QTY", backTotalHoles);
                writeElement(inIndent, stream, "QTYSERIALS", backDrilling.Length);
                for (int i = 0; i < backDrilling.Length; i++) {
                    backDrilling[i].writeElement(inIndent2, stream);
                }
                writeEndTag(inIndent, "BACKDRILLING", stream, true);
            }
            if (edgeDrilling != null) {
                writeBeginTag(inIndent, "EDGEDRILLING", stream, true);
                writeElement(inIndent, stream, "QTY", edgeTotalHoles);
                writeElement(inIndent, stream, "QTYSERIALS", edgeDrilling.Length);
                for (int i = 0; i < edgeDrilling.Length; i++) {
                    edgeDrilling[i].writeElement(inIndent2, stream);
                }
                writeEndTag(inIndent, "EDGEDRILLING", stream, true);
            }
        }
        
        /// <summary>
        /// Only the three arrays are compared; the totals follow from them.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DrillingListXml) {
                DrillingListXml xmlObjEq = (DrillingListXml)obj;
                bool res;
                res = compareDrillingListEqualsXmlObj(faceDrilling, xmlObjEq.faceDrilling);
                if (!res) {
                    return false;
                }
                res = compareDrillingListEqualsXmlObj(backDrilling, xmlObjEq.backDrilling);
                if (!res) {
                    return false;
                }
                res = compareDrillingListEqualsXmlObj(edgeDrilling, xmlObjEq.edgeDrilling);
                if (!res) {
                    return false;
                }
                return true;
            }
            return false;
        }
        
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

/*
 * Captures one form milling of a board at construction, as plain fields and child XML elements,
 * then writes it as a FORMMILLING element. Snap and board-side values are kept as integers and
 * turned into their XML strings only when written, through the enum helper classes. The material
 * child is optional, while the path, contour and edge-geometry children are always built and
 * always written, each under its own element name.
 */
using static SupportClass;
using fo;
using drarebex.util;
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class FormMillingXML : ElementXML
    {
        public int index;
        public String name = String.Empty;

        public double xPos;
        public double yPos;

        public int snapHorz;
        public int snapVert;
        public int boardSide;

        public int matType;
        public double textureAng;

        public MaterialOuterXML material = null;

        public PathItemListXML path = null;
        public ContourXML contour = null;
        public EdgeGeomFormXML geomForm = null;

        /// <summary>
        /// idx is stored as given and written as INDEX; the constructor does not derive it from the
        /// milling.
        /// </summary>
        public FormMillingXML(FormMilling fm, int idx)
        {
            this.index = idx;
            this.name = fm.Name;

            this.xPos = fm.PositionHorz;
            this.yPos = fm.PositionVert;

            this.snapHorz = fm.HorzSnapType;
            this.snapVert = fm.VertSnapType;
            this.boardSide = fm.BoardSide; 
            
            // The material type is mapped here with UtilsXML.getMaterialType and turned into text
            // with getMaterialTypeStr at write time, so both helpers must agree on the same codes.
            matType = UtilsXML.getMaterialType(fm.MaterialType);
            this.textureAng = fm.TextureAngle;

            // Without a material no MATERIAL element is written for this milling.
            if (fm.getMaterial() == null)
                this.material = null;
            else
            {
                this.material = new MaterialOuterXML(fm.getMaterial());
                this.material.ElementName = "MATERIAL";
            }

            //path
            path = new PathItemListXML(fm.getFormMillingPathPlace());
            path.ElementName = "PATH";

            //contour
            contour = new ContourXML(fm.getFormMillingPathContour());
            contour.ElementName = "CONTOUR";

            //geomForm
            geomForm = new EdgeGeomFormXML(fm.Edge);
            geomForm.ElementName = "GEOMFORM";
        }

        public override void writeElement(string indent, DataStream stream)
        {
            // FORMMILLING is the default; a name set through ElementName replaces it.
            String tag = (String.IsNullOrEmpty(m_xmlName)) ? "FORMMILLING" : m_xmlName;
            writeBeginTag(indent, tag, stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, tag, stream, true);
        }


        public override void writeBody(string indent, DataStream stream)
        {
            // All children sit one indent step below the FORMMILLING tag.
            string indentElemXML = indent + INDENTSTR;

            base.writeElement(indentElemXML, stream, "INDEX", this.index);
            base.writeElement(indentElemXML, stream, "NAME", this.name);

            base.writeElement(indentElemXML, stream, "XPOS", this.xPos);
            base.writeElement(indentElemXML, stream, "YPOS", this.yPos);

            base.writeElement(indentElemXML, stream, "SNAPHORZ", SnapHorzEnumXML.getTypeString(this.snapHorz));
            base.writeElement(indentElemXML, stream, "SNAPVERT", SnapVertEnumXML.getTypeString(this.snapVert));
            base.writeElement(indentElemXML, stream, "BOARDSIDE", BoardSideEnumXML.getTypeString(this.boardSide));

            base.writeElement(indentElemXML, stream, "MATTYPE", UtilsXML.getMaterialTypeStr(this.matType));
            // The texture angle goes through the overload that takes an extra argument, here 7,
            // unlike the other numeric fields.
            base.writeElement(indentElemXML, stream, "TEXTUREANG", this.textureAng, 7);
            
            if(this.material != null)
                this.material.writeElement(indentElemXML, stream);

            //path
            path.writeElement(indentElemXML, stream);

            //contour
            contour.writeElement(indentElemXML, stream);

            //geomForm
            geomForm.writeElement(indentElemXML, stream);

        }
    }
}

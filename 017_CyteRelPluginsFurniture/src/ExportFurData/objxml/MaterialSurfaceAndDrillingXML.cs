/*
 * Writes furniture material and drilling data as tagged XML elements through a
 * writeElement/writeBody chain, where each subclass first lets its base write its fields and then
 * adds its own. Surface materials add an APPEARANCE element, and profile assortments add a nested
 * assortment element after that. Values are captured in the constructors from bank data, so output
 * reflects the source object at construction time. A drilling is written as a DRILLING wrapper
 * holding a BASE vertex and a DIR vertex.
 */
using System;
using static SupportClass;
using mat = fo.material;
using CyteRel.Plugins.Furniture.paneldrawing;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class MaterialSurfaceXML : MaterialBaseXML
    {
        public const string DefaultTag = "MATERIALSURFACE";
        /// <summary>
        /// Stays empty when the source has no bank data, yet writeBody still passes it as the
        /// APPEARANCE value.
        /// </summary>
        public string appearance = string.Empty;

        public MaterialSurfaceXML(fo.Material mat)
            : base(mat)
        {
            // The cast throws InvalidCastException unless the material is an fo.FurObjectMat, so
            // callers must pass that subtype.
            fo.FurObjectMat curMat = (fo.FurObjectMat)mat;
            if (curMat.HaveBankData)
            {
                appearance = string.Copy(curMat.m_matProp.face.Name);
            }
        }

        public MaterialSurfaceXML(fo.ProfileAssortment pa)
            : base(pa)
        {
            if (pa.HaveBankData)
            {
                appearance = string.Copy(pa.Assortment.visualProp.Name);
            }
        }

        /// <summary>
        /// Base material fields are written first, so APPEARANCE always comes after them.
        /// </summary>
        public override void writeBody(string indent, SupportClass.DataStream stream)
        {
            base.writeBody(indent, stream);
            writeElement(indent, stream, "APPEARANCE", appearance);
        }
    }

    public class MaterialProfileAssortmentXML : MaterialSurfaceXML
    {
        public const string DefaultTag = "MATERIALPROFILEASSORTMENT";
        /// <summary>
        /// Left null when the assortment had no bank data, and writeBody then writes no assortment
        /// element.
        /// </summary>
        public ProfileAssortmentPropertyXML m_assortmentData;

        public MaterialProfileAssortmentXML(fo.ProfileAssortment mat)
            : base(mat)
        {
            if (mat.HaveBankData)
            {
                m_assortmentData = new ProfileAssortmentPropertyXML(mat);
            }
        }

        public override void writeBody(string indent, SupportClass.DataStream stream)
        {
            base.writeBody(indent, stream);            

            if (m_assortmentData != null)
            {
                m_assortmentData.writeElement(indent, stream);
            }
        }
    }

    public class DrillingXML : ElementXML
    {
        public VertexXML base_Renamed;
        public VertexXML dir;

        public DrillingXML(Hole hole)
            : base()
        {
            base_Renamed = new VertexXML(hole.BasePoint);
            base_Renamed.ElementName = "BASE";
            dir = new VertexXML(hole.getHoleDirVector());
            dir.ElementName = "DIR";
        }

        public override bool Equals(object obj)
        {
            if (!(obj is DrillingXML))
            {
                return false;
            }
            DrillingXML v = (DrillingXML)obj;
            // Equality holds only when both the BASE and DIR vertices are equal according to
            // VertexXML.Equals.
            return base_Renamed.Equals(v.base_Renamed) && dir.Equals(v.dir);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void writeElement(string indent, DataStream stream)
        {
            writeBeginTag(indent, "DRILLING", stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, "DRILLING", stream, true);
        }

        public override void writeBody(string indent, DataStream stream)
        {
            // Child vertices sit one INDENTSTR deeper than the DRILLING tags, with BASE always
            // written before DIR.
            string tagIndent = indent + ElementXML.INDENTSTR;
            base_Renamed.writeElement(tagIndent, stream);
            dir.writeElement(tagIndent, stream);
        }
    }
}

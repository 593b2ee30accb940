/*
 * Exports an fo.Profile as a PROFILE element. It holds three optional materials (assortment,
 * covering and profile material), the section and path contours with their tree-position lists,
 * the start and end slant angles and the path length. Everything is read once in the constructor,
 * and writeBody then writes the fields in a fixed order.
 */
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class ProfileXML : CommentedObjectXML
    {
        public MaterialOuterXML assortment = null;
        public MaterialOuterXML coveringMaterial = null;
        public MaterialOuterXML material = null;
        public PathItemListXML secPath = null;
        public ContourXML section = null;
        public PathItemListXML pathPath = null;
        public ContourXML path = null;
        public double chamferStart = 0d;
        public double chamferEnd = 0d;
        internal double m_length = 0d;

        public ProfileXML(fo.Profile p)
            : base(p)
        {
            // Each material is wrapped only when present and gets its own element name; a null one
            // is skipped at write time.
            if (p.profileAssortment == null)
            {
                assortment = null;
            }
            else
            {
                assortment = new MaterialOuterXML(p.profileAssortment);
                assortment.ElementName = @"ASSORTMENT";
            }

            if (p.CoverMaterial == null)
            {
                coveringMaterial = null;
            }
            else
            {
                coveringMaterial = new MaterialOuterXML(p.CoverMaterial);
                coveringMaterial.ElementName = @"COVERINGMATERIAL";
            }

            if (p.ProfileMaterial == null)
            {
                material = null;
            }
            else
            {
                material = new MaterialOuterXML(p.ProfileMaterial);
                material.ElementName = @"MATERIAL";
            }

            // The section, the path and their position lists are always built, so writeBody writes
            // them unconditionally.
            secPath = new PathItemListXML(p.getSectionTreePos());
            secPath.ElementName = @"SECPATH";

            section = new ContourXML(p.getSection());
            section.ElementName = @"SECTION";

            pathPath = new PathItemListXML(p.getPathTreePos());
            pathPath.ElementName = @"PATHPATH";

            path = new ContourXML(p.getPath());
            path.ElementName = @"PATH";

            chamferStart = p.StartSlantAngle;
            chamferEnd = p.EndSlantAngle;
            m_length = p.getPathLen();
        }

		public override void writeElement(System.String indent, SupportClass.DataStream stream)
		{
			writeBeginTag(indent, "PROFILE", stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, "PROFILE", stream, true);
		}
		
		/// <summary>
		/// This does not call the base writeBody. It writes NAME, CODE and COMMENT itself so that
		/// QTY comes after the chamfers, not straight after the comment as in CommentedObjectXML.
		/// </summary>
		public override void writeBody(System.String indent, SupportClass.DataStream stream)
		{
			System.String indObj = indent + INDENTSTR;
			writeElement(indObj, stream, "NAME", name);
			writeElement(indObj, stream, "CODE", code);
			System.String com = this.Comment;
			if (!string.IsNullOrEmpty(com))
			{
				writeElement(indObj, stream, "COMMENT", com);
			}
			if (assortment != null)
			{
				assortment.writeElement(indObj, stream);
			}
			if (coveringMaterial != null)
			{
				coveringMaterial.writeElement(indObj, stream);
			}
			if (material != null)
			{
                material.writeElement(indObj, stream);
			}
			secPath.writeElement(indObj, stream);
			section.writeElement(indObj, stream);
			pathPath.writeElement(indObj, stream);
			path.writeElement(indObj, stream);
			// The chamfer tags carry the start and end slant angles read in the constructor.
			writeElement(indObj, stream, "CHAMFERSTART", chamferStart, 7);
			writeElement(indObj, stream, "CHAMFEREND", chamferEnd, 7);
			writeElement(indObj, stream, "QTY", qty);
            // LENGTH is written only for a positive path length, so a zero-length profile leaves
            // it out.
            if (m_length > 0)
            {
                writeElement(indObj, stream, "LENGTH", m_length);
            }
		}
    }
}

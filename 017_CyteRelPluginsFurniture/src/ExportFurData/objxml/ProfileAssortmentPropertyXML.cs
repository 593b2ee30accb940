/*
 * Writes a profile's cross-section rectangle, density and bend-by-place flag as XML. The values
 * come either from a ProfileAssortment's bank assortment or from a Material's properties.
 * ProfileAssortmentPropertyXML writes the same body and adds a SECTIONLINK element after it. When
 * the source lacks data, the fields keep their defaults: a null rectangle, zero density and a
 * false flag.
 */
using System;
using static SupportClass;
using fo;
using fo.material;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class ProfileCorePropertyXML : ElementXML
    {
        public const string DefaultTag = "PROFILECOREDATA";

        public RectangleXML m_rectangle;
        public double m_density;
        // для гибкого материала: можно ли гнуть по месту?
        public bool m_bendByPlace;

        public ProfileCorePropertyXML()
        {
        }
        public ProfileCorePropertyXML(ProfileAssortment mat)
        {
            if (mat.HaveBankData)
            {
                Assortment ass = mat.Assortment;
                if (ass != null)
                {
                    m_rectangle = new RectangleXML(ass);
                    // The width is zeroed after the rectangle is built, and the Material
                    // constructor below does the same.
                    m_rectangle.m_width = 0;
                    m_density = ass.Density;
                    m_bendByPlace = ass.Flexible;
                }
            }
        }
        public ProfileCorePropertyXML(Material mat)
        {
            if (mat.m_matProp != null)
            {
                m_rectangle = new RectangleXML(mat);
                m_rectangle.m_width = 0;
                m_density = mat.m_matProp.density;
                // For materials, the bend flag is taken from texture_enabled.
                m_bendByPlace = mat.m_matProp.texture_enabled;
            }
        }
        /// <summary>
        /// Children are written at the caller's indent, not one level deeper. The rectangle is
        /// skipped when absent, but DENSITY and BENDBYPLACE are written in every case.
        /// </summary>
        public override void writeBody(String indent, DataStream stream)
        {
            if (m_rectangle != null)
            {
                m_rectangle.writeElement(indent, stream);
            }
            writeElement(indent, stream, "DENSITY", m_density);
            writeElement(indent, stream, "BENDBYPLACE", m_bendByPlace);
        }
    }
    public class ProfileAssortmentPropertyXML : ProfileCorePropertyXML
    {
        public const string DefaultTag = "ASSORTMENTDATA";

        public string m_sectionName = String.Empty;

        public ProfileAssortmentPropertyXML(ProfileAssortment pa)
            : base(pa)
        {
            // m_sectionName ends up as StringUndefined on both branches.
            if (pa != null)
            {
                m_sectionName = StringUndefined;
            }
            else
            {
                m_sectionName = StringUndefined;
            }
        }
        public override void writeBody(String indent, DataStream stream)
        {
            base.writeBody(indent, stream);
            writeElement(indent, stream, "SECTIONLINK", m_sectionName);
        }
    }
}

/*
 * Adds optional sheet data to the material surface element. When the material or profile
 * assortment reports HaveBankData, a SheetPropertyXML is built and written after the base body;
 * otherwise only the base body is written.
 */
using static SupportClass;
using fo;


namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class MaterialOuterXML : MaterialSurfaceXML
    {
        public const string DefaultTag = "MATERIALOUTER";

        public SheetPropertyXML _sheetData;

        public MaterialOuterXML(fo.Material mat) : base(mat)
        {
            if (mat.HaveBankData)
                _sheetData = new SheetPropertyXML(mat);
        }

        public MaterialOuterXML(fo.ProfileAssortment pa) : base(pa)
        {
            if (pa.HaveBankData)
                _sheetData = new SheetPropertyXML(pa);
        }

        public override void writeBody(string indent, DataStream stream)
        {
            base.writeBody(indent, stream);
            if (_sheetData != null)
                _sheetData.writeElement(indent, stream);
        }
    }
}

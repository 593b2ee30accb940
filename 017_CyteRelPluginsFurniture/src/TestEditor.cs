/*
 * When the editor starts, it builds an XML document holding a comment and a schema reference, then
 * writes it to a file. getXML supplies the document, so an override of getXML changes what gets
 * written.
 */
using fo.util;
using drarebex.sys;
using static SupportClass;
using drarebex.xml;
using CyteRel.bCAD4;
using System.Collections;
using System.Collections.Generic;

namespace CyteRel.Plugins.Furniture
{
    public class TestEditor : bCADEditor
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools) { yield return null; }

        protected override void OnEditorStarted()
        {
            // FileMode.Create replaces any existing file with this relative name.
            File fs = new File("tstXMLBank.xml", System.IO.FileMode.Create);
            Document xml = getXML();
            xml.writeElement("", fs);
            fs.Close();
        }

        public virtual Document getXML()
        {
            Document card = new Document("tstXML");
            string nm = "ExportProjectsData.xsd" ;
            string path = base_Renamed.getDataBankDir() + @"template\\";
            card.addComment(" Проверка экспорта банка ");
            // The same schema file name forms both the namespace URI and the local template path.
            card.addShema("http://cyterel.ru/xml/" + nm, path + nm);
            MatBankData md = new MatBankData();
            md.readData();
            return card;
        }
    }
}

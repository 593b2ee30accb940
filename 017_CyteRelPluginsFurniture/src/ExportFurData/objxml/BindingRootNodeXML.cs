/*
 * Writes a BINDINGROOTNODE element holding up to four object lists, each under a fixed child name
 * and in a fixed order: AXISSYM, FASTENINGANGLES, ARBITRARYBND, COMPANENTRYBND. The lists come
 * from the constructor and are kept in public fields.
 */
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class BindingRootNodeXML : ElementXML
    {
        public CommentedObjectListXML axisSym, fasteningAngles, arbitraryBnd, companentryBnd;

        public BindingRootNodeXML(CommentedObjectListXML axisSym, CommentedObjectListXML fasteningAngles,
            CommentedObjectListXML arbitraryBnd, CommentedObjectListXML companentryBnd)
        {
            this.axisSym = axisSym;
            this.fasteningAngles = fasteningAngles;
            this.arbitraryBnd = arbitraryBnd;
            this.companentryBnd = companentryBnd;
        }

		public override void  writeElement(System.String indent, SupportClass.DataStream stream)
		{
			writeBeginTag(indent, "BINDINGROOTNODE", stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, "BINDINGROOTNODE", stream, true);
		}

        public override void writeBody(string indent, SupportClass.DataStream stream)
        {
            // Each list's ElementName is overwritten just before writing, so any name set earlier
            // is replaced. A null list is skipped, and an empty one writes nothing because
            // CommentedObjectListXML.writeElement emits only when it has items.
            System.String indObj = indent + INDENTSTR;
            if (axisSym != null)
            {
                axisSym.ElementName = "AXISSYM";
                axisSym.writeElement(indObj, stream);
            }
            if (fasteningAngles != null)
            {
                fasteningAngles.ElementName = "FASTENINGANGLES";
                fasteningAngles.writeElement(indObj, stream);
            }
            if (arbitraryBnd != null)
            {
                arbitraryBnd.ElementName = "ARBITRARYBND";
                arbitraryBnd.writeElement(indObj, stream);
            }
            if (companentryBnd != null)
            {
                companentryBnd.ElementName = "COMPANENTRYBND";
                companentryBnd.writeElement(indObj, stream);
            }
        }
    }
}

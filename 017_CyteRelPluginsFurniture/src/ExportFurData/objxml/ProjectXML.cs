/*
 * Represents the root of a project export and writes it as a PROJECT XML document. The constructor
 * stores the sections and sets the root attributes: format version 2 and subversion 7, the name
 * and code, plus a schema reference chosen by schemaLocation. save creates the file and writes the
 * declaration and each present section in a fixed order. For schemaLocation 1 it also copies the
 * schema file next to the output.
 */
using System;
using System.Globalization;
using System.IO;
using static SupportClass;
using drarebex.sys;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class ProjectXML : ElementXML
    {
        /// <summary>
        /// Written as the version and subver attributes of PROJECT.
        /// </summary>
        public const int ver = 2;
        public const int subver = 7;

        public string name = string.Empty;
        public string code = string.Empty;
        public string schema = string.Empty;
        public MaterialRootNodeXML materials = null;
        public BoardRootNodeXML boards = null;
        public CommentedObjectListXML profiles = null;
        public BindingRootNodeXML bindings = null;
        public CommentedObjectListXML commObjectRootNode = null;
        public BindingArbitraryXML label = null;
        public int schemaLocation = 0;
 
        public ProjectXML(string schema, string name, string code, MaterialRootNodeXML materials,
            BoardRootNodeXML boards, CommentedObjectListXML profiles, BindingRootNodeXML bindings,
            CommentedObjectListXML commObjectRootNode, int schemaLocation, BindingArbitraryXML label)
        {
            this.schema = schema;
            this.name = name;
            this.code = code;
            this.materials = materials;
            this.boards = boards;
            this.profiles = profiles;
            this.bindings = bindings;
            this.commObjectRootNode = commObjectRootNode;
            this.label = label;
            this.schemaLocation = schemaLocation;

            addAttribute(new AttributeXML("version", ver.ToString()));
            addAttribute(new AttributeXML("subver", subver.ToString()));
            addAttribute(new AttributeXML("name", name));
            addAttribute(new AttributeXML("code", code));

            // With schemaLocation 1, the schema is referenced by its bare file name, which matches
            // the copy save places beside the output. With 3, it is referenced by its full path as
            // a file URL. Any other value adds no schema attributes.
            if (schemaLocation == 1)
            {
                addAttribute(new AttributeXML("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance"));
                addAttribute(new AttributeXML("xsi:noNamespaceSchemaLocation", Path.GetFileName(this.schema)));
            }
            if (schemaLocation == 3)
            {
                addAttribute(new AttributeXML("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance"));
                addAttribute(new AttributeXML("xsi:noNamespaceSchemaLocation", "file:///" + this.schema));
            }
        }

        /// <summary>
        /// Returns an empty string on success, or the exception message, which is also traced. A
        /// failed schema copy is reported the same way, after the XML has already been written.
        /// </summary>
        public virtual string save(string fileName)
		{
			string rez = String.Empty;
			SupportClass.File file = null;
			try
			{
                file = SupportClass.File.Create(fileName);
                writeElement("", file);

                if (schemaLocation == 1)
                {
                    // The copy overwrites any existing file of the same name in the output folder.
                    string dest = Path.Combine( Path.GetDirectoryName(fileName), Path.GetFileName(schema));
                    System.IO.File.Copy(schema, dest, true);
                }

            }
            catch (Exception exc)
			{
				rez = exc.Message;
                baseDir.traceErrorMessage("ProjectXML::save", exc);
			}
			finally
			{
				if(file != null) file.Close();
			}
			return rez;
		}

		public override void writeElement(string indent, DataStream stream)
		{
			int codePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
			stream.writeStringCharsAnsi("<?xml version=\"1.0\" encoding=\"windows-" + codePage + "\"?>\r\n");
			writeBeginTag(indent, "PROJECT", stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, "PROJECT", stream, true);
		}

		/// <summary>
		/// Sections are written in this order: materials, boards, profiles, bindings, commented
		/// objects, label. Null sections are skipped, and profiles, commented objects and label are
		/// also skipped when their qty is 0.
		/// </summary>
		public override void writeBody(string indent, DataStream stream)
		{
			string auxIndent = indent + INDENTSTR;
			if(materials != null)
			{
				materials.writeElement(auxIndent, stream);
			}
			if(boards != null)
			{
				boards.writeElement(auxIndent, stream);
			}
            if (profiles != null && profiles.qty > 0)
            {
                profiles.writeElement(auxIndent, stream);
            }
			if(bindings != null)
			{
				bindings.writeElement(auxIndent, stream);
			}
			if(commObjectRootNode != null  && commObjectRootNode.qty > 0)
			{
				commObjectRootNode.writeElement(auxIndent, stream);
			}
			if (label != null && label.qty > 0)
			{
                // The label is named LABEL only for this write and is reset to empty right
                // afterwards.
                label.ElementName = "LABEL";
				label.writeElement(auxIndent, stream);
                label.ElementName = string.Empty;
			}
		}
	}
}

/*
 * Represents the root PROJECT element of the export, holding the materials and bindings subtrees
 * with fixed header attributes and optional schema references. save creates the target folder,
 * then calls writeElement, which writes the encoding declaration and PROJECT tag and calls
 * writeBody to emit MATERIALS and then BINDINGS. It then copies the schema beside the output and
 * reports errors as a message string rather than an exception.
 */
using System;
using fo;
using drarebex.util;
using System.IO;
using DataStream = SupportClass.DataStream;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    /// <summary>
    /// класс прокладка в иерархии XML-слоев, описывающийх объект типа <PROJECT></PROJECT>
    /// существовать может только при <PROJECT></PROJECT>
    /// </summary>
    public class ProjectAccountingXML : ElementXML
    {
        // версии xml-формата
        public const int ver = 1;
        public const int subver = 0;

        public MaterialRootAccountingXML materials;
        public BindingRootAccountingXML bindings;
        public string schema = String.Empty;

        public ProjectAccountingXML(string schema, MaterialRootAccountingXML materials, BindingRootAccountingXML bindings)
        {
            this.schema = schema;
            this.materials = materials;
            this.bindings = bindings;
            addAttribute(new AttributeXML("version", "2"));
            addAttribute(new AttributeXML("subver", "0"));
            addAttribute(new AttributeXML("name", "DataBank Export"));
            addAttribute(new AttributeXML("code", "01082013"));
            // A null schema omits both schema attributes and skips the copy in save; only the file
            // name goes into noNamespaceSchemaLocation, because the schema is copied next to the
            // output.
            if (schema != null)
            {
                addAttribute(new AttributeXML("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance"));
                addAttribute(new AttributeXML("xsi:noNamespaceSchemaLocation", System.IO.Path.GetFileName(this.schema)));
            }
        }

        /// <summary>
        ///  записывает содержимое проекта в XML
        /// </summary>
        /// <param name="fileName">имя XML-файла (с полным путем)</param>
        /// <returns>сообщение об ошибке или пуста€ строка, если ошибки нет</returns>
        public virtual String save(String fileName)
        {
            String lastErr = String.Empty;
            SupportClass.File file = null;
            try
            {
                // The folder is created first so that File.Create does not fail on a missing
                // directory.
                String dir = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                file = SupportClass.File.Create(fileName);
                writeElement(String.Empty, (DataStream)file);
                if (schema != null)
                {
                    // копируем файл схемы в каталог с файлом проекта
                    String destSchema = Path.Combine(dir, Path.GetFileName(schema));
                    // An existing schema file at the destination is left alone, so repeated
                    // exports do not fail in File.Copy.
                    if (!System.IO.File.Exists(destSchema))
                    {
                        System.IO.File.Copy(schema, destSchema);
                    }
                }
            }
            catch (Exception except)
            {
                // Any exception, including one from folder creation or the schema copy, is reduced
                // to its message; callers detect success by an empty return.
                lastErr = except.Message;
            }
            finally
            {
                // Closes the file on both success and failure, so a partly written file is still
                // released.
                if (file != null)
                {
                    file.Close();
                }
            }
            return lastErr;
        }

        /* пример полного файла
        <?xml version="1.0" encoding="windows-1251"?>
        <PROJECT ...>
          <MATERIALS>...</MATERIALS>
          <BINDINGS>...</BINDINGS>
        </PROJECT>
        */
        public override void writeElement(string indent, DataStream stream)
        {
            // маркер кодировки файла по кодовой странице ANSI текущей культуры
            int codePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
            // For example, code page 1251 yields encoding="windows-1251".
            stream.writeStringCharsAnsi("<?xml version=\"1.0\" encoding=\"windows-" + codePage + "\"?>\r\n");
            // записываем тело документа
            writeBeginTag(indent, "PROJECT", stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, "PROJECT", stream, true);
        }

        public override void writeBody(string indent, DataStream stream)
        {
            string newIndent = indent + INDENTSTR;
            // Null subtrees are skipped, so a project can be written with only materials or only
            // bindings.
            if (materials != null)
            {
                materials.writeElement(newIndent, stream);
            }
            if (bindings != null)
            {
                bindings.writeElement(newIndent, stream);
            }
        }
    }
}

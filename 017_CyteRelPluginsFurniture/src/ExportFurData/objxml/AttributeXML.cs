/*
 * Holds one attribute name and value as copies made with String.Copy, which throws
 * ArgumentNullException if either argument is null.
 */
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class AttributeXML
    {
        public string name;     // Название атрибута
        public string value_Renamed;    // Значение атрибута
        public AttributeXML(string name, string value_Renamed)
        {
            this.name = String.Copy(name);
            this.value_Renamed = String.Copy(value_Renamed);
        }
    }
}

/*
 * Keeps one MaterialItem per distinct material: addItem merges an item into an existing entry with
 * an equal material, or appends it.
 */
using System;
using System.Collections.Generic;

namespace CyteRel.Plugins.Furniture.saw_export
{
    public class MaterialList
    {
        public List<MaterialItem> _materialList;

        public MaterialList()
        {
            _materialList = new List<MaterialItem>();
        }

        public void addItem(MaterialItem item)
        {
            for (int i = 0; i < _materialList.Count; i++)
            {
                MaterialItem tmp = _materialList[i];
                if (tmp._material.Equals(item._material))
                {
                    // IDs are merged without duplicates, while boards are appended as they are.
                    tmp.addID(item._boardID);
                    tmp._boardList.AddRange(item._boardList);
                    return;
                }
            }
            _materialList.Add(item);
        }
    }
}

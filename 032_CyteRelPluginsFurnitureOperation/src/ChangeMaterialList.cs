/*
 * Wraps a list of ChangeMaterial pairs. Both the form and the grid read and edit the same backing
 * list through List, _list and Count.
 */
using System;
using System.Collections.Generic;
using fo.material;

namespace CyteRel.Plugins.Furniture.Operation
{
    public class ChangeMaterialList
    {
        public List<ChangeMaterial> _list;

        public ChangeMaterialList()
        {
            _list = new List<ChangeMaterial>();
        }

        public void addItems(ChangeMaterialList add)
        {
            List<ChangeMaterial> items = add.List;
            for (int i = 0; i < items.Count; i++)
            {
                ChangeMaterial chMat = items[i];
                // ChangeMaterial overrides no Equals, so this skips only the very same object
                // already present. addItem below does no such check.
                if (!_list.Contains(chMat))
                {
                    _list.Add(chMat);
                }
            }
        }

        public void addItem(ChangeMaterial chMat)
        {
            _list.Add(chMat);
        }

        public Int32 Count
        {
            get
            {
                return _list.Count;
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers' changes show up here.
        /// </summary>
        public List<ChangeMaterial> List
        {
            get 
            {
                return _list;
            }
        }
    }
}

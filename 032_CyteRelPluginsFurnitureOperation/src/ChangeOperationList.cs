using System;
using System.Collections.Generic;

namespace CyteRel.Plugins.Furniture.Operation
{
    /// <summary>
    /// The operation replacements chosen in IOB_SelOperation, as ChangeMaterialList holds the
    /// material ones.
    /// </summary>
    public class ChangeOperationList
    {
        public List<ChangeOperation> _list;

        public ChangeOperationList()
        {
            _list = new List<ChangeOperation>();
        }

        public Int32 Count
        {
            get
            {
                return _list.Count;
            }
        }

        /// <summary>
        /// Exposes the live list, not a copy.
        /// </summary>
        public List<ChangeOperation> List
        {
            get
            {
                return _list;
            }
        }
    }
}

/*
 * Abstract base for furniture items, holding a public list of integer object IDs.
 */
namespace CyteRel.Plugins.Furniture.ChangeCodeName {
    using System.Collections.Generic;

    public abstract class FurnitureItem {

        public List<int> _objectID;

        protected FurnitureItem() {
        }
    }
}

// Written from its callers (Helper): the key a price is found under.
using System;

namespace CyteRel.Plugins.Furniture.ImportPrice {
    /// <summary>
    /// Key of a price: the code, the name or both, as the flags say. Two keys are equal when their
    /// used parts are equal; a part not used is not compared.
    /// </summary>
    public class KeyObject {
        private readonly bool useCode;
        private readonly bool useName;
        private readonly string code;
        private readonly string name;

        public KeyObject(bool useCode, bool useName, string code, string name) {
            this.useCode = useCode;
            this.useName = useName;
            this.code = useCode ? code : null;
            this.name = useName ? name : null;
        }

        public override bool Equals(object obj) {
            KeyObject k = obj as KeyObject;
            return k != null && k.useCode == useCode && k.useName == useName
                && string.Equals(k.code, code) && string.Equals(k.name, name);
        }

        public override int GetHashCode() {
            return (code == null ? 0 : code.GetHashCode()) * 31 ^ (name == null ? 0 : name.GetHashCode());
        }
    }
}

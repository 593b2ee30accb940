/*
 * Pairs an original material with its replacement. The constructor throws if the original is null,
 * but the replacement may be null.
 */
using System;
using fo.material;

namespace CyteRel.Plugins.Furniture.Operation
{
    public class ChangeMaterial
    {
        public AccMaterialProp _oldMat;

        public AccMaterialProp _newMat;

        public ChangeMaterial(AccMaterialProp oldMat, AccMaterialProp newMat)
        {
            _oldMat = oldMat;
            _newMat = newMat;

            if (_oldMat == null)
            {
                throw new NullReferenceException();
            }
        }
    }
}

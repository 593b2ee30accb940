using System.Collections.Generic;
using CyteRel.Works.Core;
using CyteRel.Works.Assets;

namespace MaterialConvertor
{
    /// <summary>
    /// Physical materials kept unique by name.
    /// </summary>
    public class PhysicalMaterials
    {
        public List<PreparePhysicalMaterial> _list;

        public PhysicalMaterials()
        {
            _list = new List<PreparePhysicalMaterial>();
        }

        /// <summary>
        /// Returns the stored entry with the same name, so callers must use the return value.
        /// </summary>
        public PreparePhysicalMaterial TryAdd(PreparePhysicalMaterial add)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].Name == add.Name)
                    return _list[i];
            }
            _list.Add(add);
            return add;
        }
    }

    /// <summary>
    /// Body of a collected material: its name, density and face appearance; linked to the
    /// server's physical material once written.
    /// </summary>
    public class PreparePhysicalMaterial : INamed
    {
        public string _name = string.Empty;
        public string _appearanceName = string.Empty;
        public double _density;
        public PrepareAppearance _faceApp;
        public IPhysicalMaterial _impl;

        public PreparePhysicalMaterial(PrepareMaterial material)
        {
            _name = material._material;
            _density = material._density;
            _faceApp = material._faceApp;
            if (_faceApp != null)
                _appearanceName = _faceApp.Name;
        }

        public string Name
        {
            get { return _name; }
        }
    }
}

/*
 * Sorts prepared materials into eight public lists by material type and keeps each list free of
 * repeats. TryAdd picks the list whose type constant matches the material's _type. It drops
 * materials of any other type without error. It appends only when no entry in that list already
 * has the same Name and Path. Other code, such as the shape-material writer, reads the lists
 * directly.
 */
using System.Collections.Generic;

namespace MaterialConvertor
{
    public class Materials
    {
        public List<PrepareMaterial> _boardList;
        public List<PrepareMaterial> _coveringList;
        public List<PrepareMaterial> _edgeList;
        public List<PrepareMaterial> _profileList;
        public List<PrepareMaterial> _profileCoverList;
        public List<PrepareMaterial> _assortmentList;
        public List<PrepareMaterial> _accessoryList;
        public List<PrepareMaterial> _salonList;

        public Materials()
        {
            _boardList = new List<PrepareMaterial>();
            _coveringList = new List<PrepareMaterial>();
            _edgeList = new List<PrepareMaterial>();
            _profileList = new List<PrepareMaterial>();
            _profileCoverList = new List<PrepareMaterial>();
            _assortmentList = new List<PrepareMaterial>();
            _accessoryList = new List<PrepareMaterial>();
            _salonList = new List<PrepareMaterial>();
        }

        /// <summary>
        /// Returns silently in both rejection cases, so callers cannot tell whether the material
        /// was stored.
        /// </summary>
        public void TryAdd(PrepareMaterial add)
        {
            List<PrepareMaterial> m_param = null;
            if (add._type == (int)galveRa.MaterialProp.MaterialTypes.MP_CORE)
                m_param = _boardList;
            else if (add._type == (int)galveRa.MaterialProp.MaterialTypes.MP_FACE)
                m_param = _coveringList;
            else if (add._type == (int)galveRa.MaterialProp.MaterialTypes.MP_EDGE)
                m_param = _edgeList;
            else if (add._type == (int)galveRa.MaterialProp.MaterialTypes.MP_PROFILE)
                m_param = _profileList;
            else if (add._type == (int)galveRa.MaterialProp.MaterialTypes.MP_PROFILE_COVER)
                m_param = _profileCoverList;
            else if (add._type == (int)galveRa.MaterialProp.MaterialTypes.MP_ASSORTMENT)
                m_param = _assortmentList;
            else if (add._type == (int)galveRa.MaterialProp.MaterialTypes.MP_CORE_ACCESSORY)
                m_param = _accessoryList;
            else if (add._type == (int)galveRa.MaterialProp.MaterialTypes.MP_SALON)
                m_param = _salonList;
            else
                return;

            // The repeat check is a linear scan using ordinal, case-sensitive string equality on
            // both keys. For example, "Oak" at path "A" and "Oak" at path "B" are both kept, but a
            // second "Oak" at "A" is ignored.
            for (int i = 0; i < m_param.Count; i++)
            {
                PrepareMaterial test = m_param[i];
                if (test.Name == add.Name && test.Path == add.Path)
                    return;
            }
            
            m_param.Add(add);
        }
    }
}

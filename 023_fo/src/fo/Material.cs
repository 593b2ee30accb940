/*
 * Describes a material by name, price, type, thickness and an optional path of bank entries, with
 * an optional MaterialProp behind it. A Material is built from a MaterialProp, from another
 * Material through copyFrom, or from a stream through readMaterial, which reads the tagged record
 * that writeMaterial writes. Equals treats two materials as the same when thickness, name and
 * every path entry match. Price and type play no part in it.
 */
using System;
using drarebex.util;
using fo.material;

namespace fo
{
    public class Material : FurObjectMat
    {
        //用来确定读取文件循环截至条件
        public const int START_INDEX = 1000000;
        public const int END_INDEX = -1000000;
        /// <summary>
        /// Field tags written before each value; readMaterial dispatches on them.
        /// </summary>
        public const int NAME_INDEX = 1000001;
        public const int PRICE_INDEX = 1000002;
        public const int PATH_INDEX = 1000003;
        public const int TYPE_INDEX = 1000004;
        public const int THICKNESS_INDEX = 1000005;

        public const string MaterialNameDefault = "DEFAULT";

        public string m_name = string.Empty;
        /// <summary>
        /// Set to true by readMaterial when the record has no PATH_INDEX tag, and copied from the
        /// source by copyFrom. It is false when the object is built from scratch or from a
        /// MaterialProp.
        /// </summary>
        public bool oldMaterial;
        public int _type;
        public double m_thickness;

        public Material()
        {
            m_price = 0;
            m_path = null;
            oldMaterial = false;
        }

        public Material(string name)
            : this()
        {
            m_name = string.Copy(name);
        }

        /// <summary>
        /// Does not chain to the parameterless constructor; copyFrom sets every field. A null m
        /// leaves the field defaults, such as an empty name.
        /// </summary>
        public Material(Material m)
        {
            copyFrom(m);
        }

        public Material(MaterialProp matProp, string[] path)
            : this()
        {
            if (matProp == null)
            {
                return;
            }
            m_name = string.Copy(matProp.Name);
            m_price = matProp.price;
            _type = matProp._type;
            m_matProp = matProp;
            m_thickness = matProp._t;
            // Path entries are copied one by one, and a null entry drops the whole path. For
            // example, {"A", null} gives null. A null or empty array also leaves m_path null.
            if (path != null && path.Length > 0)
            {
                m_path = new string[path.Length];
                for (int i = 0; i < m_path.Length; i++)
                {
                    if (path[i] != null)
                    {
                        m_path[i] = string.Copy(path[i]);
                    }
                    else
                    {
                        m_path = null;
                        break;
                    }
                }
            }
            else
            {
                m_path = null;
            }
            oldMaterial = false;
        }

        public override bool HaveBankData
        {
            get
            {
                return !(m_matProp == null);
            }
        }

        public override int MeassureUnit
        {
            get
            {
                // Callers can test HaveBankData first, since without a MaterialProp this getter
                // throws.
                if (m_matProp == null)
                {
                    throw (new SystemException("MaterialProp fields equals to null"));
                }
                return m_matProp.measure;
            }
        }

        public virtual void writeMaterial(IDataStream ms)
        {
            // Record layout: START_INDEX, then tagged name and price, then PATH_INDEX with the
            // entry count followed by the entries as bare strings (null written as empty), then
            // tagged type and thickness, then END_INDEX.
            ms.WriteInt(START_INDEX);

            SimpleData.writeSimpleData(ms, NAME_INDEX, m_name);
            SimpleData.writeSimpleData(ms, PRICE_INDEX, m_price);

            if (m_path != null)
            {
                SimpleData.writeSimpleData(ms, PATH_INDEX, m_path.Length);
                for (int i = 0; i < m_path.Length; i++)
                {
                    if (m_path[i] != null)
                    {
                        ms.WriteString(m_path[i]);
                    }
                    else
                    {
                        ms.WriteString(string.Empty);
                    }
                }
            }
            else
            {
                // A missing path is stored as count 0, which readMaterial turns back into null.
                SimpleData.writeSimpleData(ms, PATH_INDEX, 0);
            }

            SimpleData.writeSimpleData(ms, TYPE_INDEX, _type);
            SimpleData.writeSimpleData(ms, THICKNESS_INDEX, m_thickness);

            ms.WriteInt(END_INDEX);
        }

        public static Material readMaterial(IDataStream ms)
        {
            Material m = new Material();
            // Stays true only if no PATH_INDEX tag is met. writeMaterial always writes one, so its
            // records read back with false.
            m.oldMaterial = true;
            int idx;
            // Each tag is read as an int and expected to be followed directly by its value.
            // Reading stops at END_INDEX.
            while ((idx = ms.ReadInt()) != END_INDEX)
            {
                switch (idx)
                {
                    case NAME_INDEX:
                        m.m_name = ms.ReadString();
                        break;
                    case PRICE_INDEX:
                        m.m_price = ms.ReadDouble();
                        break;
                    case PATH_INDEX:
                        m.oldMaterial = false;
                        m.m_path = null;
                        // A count of 0 leaves m_path null. A count of 2 reads the next two strings
                        // as the path.
                        int n = ms.ReadInt();
                        if (n > 0)
                        {
                            m.m_path = new string[n];
                            for (int i = 0; i < n; i++)
                            {
                                m.m_path[i] = ms.ReadString();
                            }
                        }
                        break;
                    case TYPE_INDEX:
                        m._type = ms.ReadInt();
                        break;
                    case THICKNESS_INDEX:
                        m.m_thickness = ms.ReadDouble();
                        break;
                    // The opening marker carries no value and is skipped.
                    case START_INDEX:
                        break;
                    // An unknown tag ends the read at once and returns what was filled so far. The
                    // END_INDEX of that record is not consumed.
                    default:
                        return m;
                }
            }
            return m;
        }

        /// <summary>
        /// 两个材料是否属于同一类(等值的意思)
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (!(obj is Material))
            {
                return false;
            }
            Material m = (Material)obj;
            // Thickness is compared exactly, with no tolerance.
            if (m.m_thickness != m_thickness)
            {
                return false;
            }
            if (m_name == null || m.m_name == null)
            {
                return false;
            }
            if (!m_name.Equals(m.m_name))
            {
                return false;
            }
            // Paths match when both are null, or when both have equal length and ordinally equal
            // entries in the same order.
            if (m_path != null && m.m_path != null)
            {
                if (m_path.Length != m.m_path.Length)
                {
                    return false;
                }
                for (int i = 0; i < m_path.Length; i++)
                {
                    if (String.CompareOrdinal(m_path[i], m.m_path[i]) != 0)
                    {
                        return false;
                    }
                }
            }
            else if ((m_path == null && m.m_path != null) ||
                (m.m_path == null && m_path != null))
            {
                return false;
            }
            return true;
        }

        public static Material copyMaterial(Material material)
        {
            if (material == null)
            {
                return null;
            }
            return new Material(material);
        }

        /// <summary>
        /// A null source leaves this object unchanged. Name and path entries are copied, and a null
        /// path entry drops the whole path as in the MaterialProp constructor. m_matProp is taken
        /// over as the same reference.
        /// </summary>
        public virtual void copyFrom(Material m)
        {
            if (m == null)
            {
                return;
            }
            if (m.m_name != null)
            {
                m_name = string.Copy(m.m_name);
            }
            else
            {
                m_name = string.Empty;
            }
            m_price = m.m_price;
            _type = m._type;
            m_thickness = m.m_thickness;
            if (m.m_path != null && m.m_path.Length > 0)
            {
                m_path = new string[m.m_path.Length];
                for (int i = 0; i < m_path.Length; i++)
                {
                    if (m.m_path[i] != null)
                    {
                        m_path[i] = string.Copy(m.m_path[i]);
                    }
                    else
                    {
                        m_path = null;
                        break;
                    }
                }
            }
            else
            {
                m_path = null;
            }
            oldMaterial = m.oldMaterial;
            m_matProp = m.m_matProp;
        }

        public override string ToString()
        {
            return m_name;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public double MaterialThickness
        {
            get { return m_thickness; }
        }

        public bool HaveMaterialProp
        {
            get
            {
                return !(m_matProp == null);
            }
        }
    }
}

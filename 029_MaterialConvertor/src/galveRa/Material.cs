/*
 * Represents a material with a name, price, type, thickness and category path, optionally backed
 * by a MaterialProp. A Material can be built from a MaterialProp, copied from another Material, or
 * read from an IDataStream as a tagged record that ends with END_INDEX. Equals and GetHashCode use
 * type, thickness, name and path, but not price or the MaterialProp. A material read from a stream
 * without a path tag is flagged oldMaterial.
 */
using System;
using drarebex.util;

namespace galveRa
{
    public class Material : FurObjectMat
    {
        public const int PRICE_PRECISION = 2;
        public bool oldMaterial;

        /// <summary>
        /// Stream tags for readMaterial: each field value follows its tag, START_INDEX is skipped,
        /// and END_INDEX ends the record.
        /// </summary>
        public const int START_INDEX = 1000000;
        public const int END_INDEX = -1000000;
        public const int NAME_INDEX = 1000001;
        public const int PRICE_INDEX = 1000002;
        public const int PATH_INDEX = 1000003;
        public const int TYPE_INDEX = 1000004;
        public const int THICKNESS_INDEX = 1000005;

        public int type;

        public string m_name;

        public double m_thickness;
        public MaterialProp m_matProp;

        public Material()
        {
            type = 0;
            m_name = "";
            m_price = 0.0;
            m_thickness = 0.0;
            m_path = null;
            m_matProp = null;
            oldMaterial = false;
        }

        /// <summary>
        /// The name must not be null, because string.Copy throws on null.
        /// </summary>
        public Material(string name)
            : this()
        {
            m_name = string.Copy(name);
        }

        /// <summary>
        /// This constructor does not chain to this(), so all state comes from copyFrom, which needs
        /// a non-null m.
        /// </summary>
        public Material(Material m)
        {
            copyFrom(m);
        }

        /// <summary>
        /// A null matProp leaves the default values. An empty path, or one that contains any null
        /// element, is stored as null; for example, ["a", null] gives a null path.
        /// </summary>
        public Material(MaterialProp matProp, string[] path)
            : this()
        {
            if (matProp == null)
            {
                return;
            }

            m_name = string.Copy(matProp.Name);
            m_price = matProp.price;
            type = matProp.type;
            m_matProp = matProp;
            m_thickness = matProp._t;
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
            get { return m_matProp != null; }
        }

        /// <summary>
        /// Throws when no MaterialProp is attached, so callers should check HaveBankData first.
        /// </summary>
        public override int getMeassureUnit()
        {
            if (m_matProp == null) throw new SystemException("MaterialProp fields equals to null");
            return m_matProp.measure;
        }

        /// <summary>
        /// Reads tag/value pairs until END_INDEX. An unknown tag returns at once with the fields
        /// read so far, and that tag has already been consumed. For example, NAME_INDEX "Oak",
        /// THICKNESS_INDEX 18.0, END_INDEX gives name Oak, thickness 18, a null path and
        /// oldMaterial true.
        /// </summary>
        public static Material readMaterial(IDataStream ms)
        {
            Material m = new Material();
            m.oldMaterial = true;
            int cmd;
            while ((cmd = ms.ReadInt()) != END_INDEX)
            {
                int cnt, i;
                switch (cmd)
                {
                    case NAME_INDEX:
                        m.m_name = ms.ReadString();
                        break;
                    case PRICE_INDEX:
                        m.m_price = ms.ReadDouble();
                        break;
                    case PATH_INDEX:
                        m.oldMaterial = false;
                        cnt = ms.ReadInt();
                        // A count of zero gives a null path, the same rule the constructors use
                        // for empty paths.
                        if (cnt == 0)
                        {
                            m.m_path = null;
                        }
                        else
                        {
                            m.m_path = new string[cnt];
                            for (i = 0; i < cnt; i++)
                            {
                                m.m_path[i] = ms.ReadString();
                            }
                        }
                        break;
                    case TYPE_INDEX:
                        m.type = ms.ReadInt();
                        break;
                    case THICKNESS_INDEX:
                        m.m_thickness = ms.ReadDouble();
                        break;
                    case START_INDEX:
                        break;
                    default: return m;
                }
            }
            return m;
        }

        /// <summary>
        /// A null name on either side makes the two unequal. Paths are compared element by element
        /// with ordinal comparison. Two null paths count as equal, while one null path against a
        /// non-null path does not.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is Material)) return false;
            Material m = (Material)obj;
            if (m.type != type) return false;
            if (m.m_thickness != m_thickness) return false;
            if (m_name == null || m.m_name == null) return false;
            if (!m_name.Equals(m.m_name)) return false;
            if (m_path != null && m.m_path != null)
            {
                if (m_path.Length != m.m_path.Length) return false;

                for (int i = 0; i < m_path.Length; i++)
                {
                    if (string.CompareOrdinal(m_path[i], m.m_path[i]) != 0) return false;
                }
            }
            else if ((m_path == null && m.m_path != null) || (m.m_path == null && m_path != null))
            {
                return false;
            }
            return true;
        }

        public static Material copyMaterial(Material material)
        {
            if (material == null) return null;
            return new Material(material);
        }

        /// <summary>
        /// The MaterialProp is shared rather than copied, and a null name becomes an empty string.
        /// </summary>
        public virtual void copyFrom(Material m)
        {
            if (m.m_name != null)
            {
                m_name = string.Copy(m.m_name);
            }
            else
            {
                m_name = "";
            }
            m_price = m.m_price;
            type = m.type;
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
            // The hash is built from the same fields that Equals compares.
            unchecked
            {
                int h = type;
                // Mapping 0.0 to 0 gives 0.0 and -0.0, which Equals treats as equal, the same
                // hash.
                h = h * 31 + (m_thickness == 0.0 ? 0 : m_thickness.GetHashCode());
                h = h * 31 + (m_name != null ? m_name.GetHashCode() : 0);
                if (m_path != null)
                {
                    for (int i = 0; i < m_path.Length; i++)
                    {
                        h = h * 31 + (m_path[i] != null ? m_path[i].GetHashCode() : 0);
                    }
                }
                return h;
            }
        }

        public double MaterialThickness
        {
            get { return m_thickness; }
        }

        public bool HaveMaterialProp
        {
            get { return m_matProp != null; }
        }
    }
}

/*
 * Holds a name, a code and a comment string. The copy constructor passes each field through
 * FurUtil.getString. Equality looks only at the name and the code, so two labels that differ only
 * in their comment count as equal.
 */
using System;

namespace fo {
    public class Label {
        public Label() {
        }
        /// <summary>
        /// Chains to the empty constructor, which leaves the code and comment as empty strings.
        /// </summary>
        public Label(String name) : this() {
            m_name = FurUtil.getString(name);
        }

        public Label(Label obj) {
            m_name = FurUtil.getString(obj.m_name);
            m_code = FurUtil.getString(obj.m_code);
            m_comment = FurUtil.getString(obj.m_comment);
        }

        public override bool Equals(Object obj) {
            if (obj is Label) {
                var lbl = (Label)obj;
                return FurUtil.compareObjects(m_name, lbl.Name) &&
                       FurUtil.compareObjects(m_code, lbl.Code);
            }
            return false;
        }

        public override int GetHashCode() {
            // Hashes only the name, which is one of the two fields Equals compares, and guards
            // against a name set to null through the setter.
            return m_name == null ? 0 : m_name.GetHashCode();
        }

        public String Name {
            set {
                m_name = value;
            }
            get {
                return m_name;
            }
        }

        public virtual String Code {
            set {
                m_code = value;
            }
            get {
                return m_code;
            }
        }

        public virtual String Comment {
            set {
                m_comment = value;
            }
            get {
                return m_comment;
            }
        }

        /// <summary>
        /// Fields start as empty strings, but the setters store whatever they are given, including
        /// null.
        /// </summary>
        internal String m_name = String.Empty;
        internal String m_code = String.Empty;
        internal String m_comment = String.Empty;
    };
}

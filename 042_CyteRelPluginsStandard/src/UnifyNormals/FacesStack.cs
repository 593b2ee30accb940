/*
 * Stores mesh faces as a last-in, first-out stack built on a singly linked list, with each entry
 * pairing a face with its pattern face. Push adds a new head, while Pop and the two Top properties
 * use the current head. Callers must check IsEmpty first, because on an empty stack those members
 * dereference null.
 */
namespace CyteRel.Plugins.Standard.UnifyNormals
{
    public class FacesStack
    {
        private Elem m_topElem;

        public virtual bool IsEmpty()
        {
            return m_topElem == null;
        }

        public virtual void Push(MeshFace face, MeshFace pattern)
        {
            m_topElem = new Elem(face, pattern, m_topElem);
        }

        public virtual void Pop()
        {
            m_topElem = m_topElem.m_next;
        }

        public MeshFace TopFace {
            get {
                return m_topElem.m_face;
            }
        }

        public MeshFace TopPattern {
            get {
                return m_topElem.m_pattern;
            }
        }

        class Elem
        {
            internal Elem m_next;
            internal MeshFace m_face;
            internal MeshFace m_pattern;

            public Elem(MeshFace face, MeshFace pattern, Elem next)
            {
                m_face = face;
                m_pattern = pattern;
                m_next = next;
            }
        }
    }
}

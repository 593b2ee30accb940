/*
 * Holds a named layer with an optional comment and a singly linked list of color objects in
 * insertion order, and pushes them into the drawing editor. addObject appends at the tail, find
 * scans from the head for the first equal entry, and apply creates the layer once, sets its
 * comment, then applies each color with the same context value. Two layers are equal when their
 * names compare equal.
 */
using System;


namespace drarebex.drawer
{
    public class LayerObject : ILayerObj
    {
        private ColorListObj m_first;
        private ColorListObj m_last;
        internal bool m_exist = false;
        internal String m_name = String.Empty;
        internal String m_comment = String.Empty;

        public LayerObject(String name, String comment, bool exist)
        {
            m_name = name;
            m_comment = comment;
            m_exist = exist;
        }

        public virtual String getName()
        {
            return (m_name);
        }

        public virtual IColorObj find(IColorObj obj)
        {
            for (ColorListObj op = m_first; op != null; op = op.m_next)
            {
                if (op.m_obj.Equals(obj))
                {
                    return (op.m_obj);
                }
            }

            return null;
        }

        /// <summary>
        /// On the first call m_last is null, so the appending constructor throws when it sets
        /// prev.m_next, and the catch starts the list with one node that is both head and tail.
        /// </summary>
        public virtual void addObject(IColorObj obj)
        {
            try
            {
                m_last = new ColorListObj(m_last, obj);
            }
            catch (Exception )
            {
                m_first = m_last = new ColorListObj(obj);
            }
        }

        public virtual void apply(int ctxt)
        {
            // m_exist guards creation, so repeated apply calls create the layer only once, and a
            // layer constructed with exist true is never created here.
            if (!m_exist)
            {
                m_exist = true;
                CyteRel.bCAD4.bCAD.createLayer(m_name);
            }

            if (m_comment != null && m_comment.Length > 0)
            {
                CyteRel.bCAD4.bCAD.setLayerComment(m_name, m_comment);
            }

            if (m_first != null)
            {
                CyteRel.bCAD4.bCAD.setLayer(m_name, true, true);
                for (ColorListObj op = m_first; op != null; op = op.m_next)
                {
                    op.m_obj.apply(ctxt);
                }
            }
        }

        public override bool Equals(Object obj)
        {
            LayerObject layer = (LayerObject)obj;
            return fo.FurUtil.compareObjects(m_name, layer.m_name);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        private class ColorListObj
        {
            internal IColorObj m_obj;
            internal ColorListObj m_next;

            internal ColorListObj(IColorObj obj)
            {
                m_obj = obj;
            }

            /// <summary>
            /// Links itself after prev, so prev must be non-null; addObject depends on that null
            /// case throwing.
            /// </summary>
            internal ColorListObj(ColorListObj prev, IColorObj obj)
            {
                m_obj = obj;
                prev.m_next = this;
            }
        }
    }
}

/*
 * Captures the editor's current drawing attributes by creating a temporary unit line, reading its
 * color, line width, pattern scale, pattern and layer through a WIRE wrapper, and then deleting
 * it. fetchEditor later reapplies those saved values. The state is static and shared, and
 * holdEditor must run first, because until then fetchEditor does nothing.
 */
using System;
using CyteRel.bCAD4;
using System.Windows.Forms;

namespace fo {
    public class EditorState {
        private EditorState() {
        }

        private static void initState(bCAD ctxt) {
            // Redraw stays off while the temporary line exists and is turned back on only after
            // the line is deleted.
            bCAD.enableRedraw(false);

            int line =
                bCAD.createLine(
                    new double[] {0.0, 0.0, 0.0},
                    new double[] {1.0, 0.0, 0.0});

            WIRE obj =
                WIRE.attach(ctxt, line, WIRE.attach_shape);

            m_color = obj.color;
            m_lineWidth = obj.line_width;
            m_lineScale = obj.lpatt_scale;
            m_linePattern = obj.linepatt;
            m_currentLayer = obj.layer;
            // The line is needed only to read the defaults it was given, so it is removed once
            // they are copied.
            bCAD.deleteObject(line);
            bCAD.enableRedraw(true);

            // This flag gates fetchEditor, so the values are never pushed back before they are
            // read.
            is_hold = true;
        }
        
        public static void holdEditor(bCAD ctxt) {
            initState(ctxt);
        }

        public static void fetchEditor() {
            if (!is_hold)
                return;

            bCAD.setColor(m_color);
            bCAD.setLineWidth(m_lineWidth);
            bCAD.setLineScale(m_lineScale);
            bCAD.setLinePattern(m_linePattern);
            bCAD.setLayer(m_currentLayer, true, true);
        }


        private static Int32 m_color;
        private static Double m_lineWidth;
        private static Double m_lineScale;
        private static String m_linePattern;
        private static String m_currentLayer;

        private static Boolean is_hold = false;
    }
}

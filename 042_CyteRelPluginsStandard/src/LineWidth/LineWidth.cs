/*
 * Rewrites the line width of drawing objects given by id. setLineWidth attaches each id, keeps it
 * only if its kind matches one of the enabled flags, asks the subclass for a new width through
 * getLineWidth and applies it. ConstLineWidth returns its fixed width whatever the current one is.
 */
using drarebex.geom.g3D;
using drarebex.util.editor;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.LineWidth {
	public abstract class LineWidth {
		bCAD _api;
		public abstract double getLineWidth(double currentWidth);
		
		public LineWidth(bCAD api) {
			_api = api;
		}
		
		public virtual void setLineWidth(int[] object_Renamed, bool line, bool circle, bool hatch, bool arc, bool text, bool mesh) {
			if (object_Renamed == null || object_Renamed.Length == 0)
				return;
			int i, l = object_Renamed.Length;
			bool found;
			OBJECT obj;
			for (i = 0; i < l; i++) {
				found = false;
				obj = OBJECT.attach(_api, object_Renamed[i]);
				if (line && obj is XPLINE)
					found = true;
				else if (text && obj is TEXT2)
					found = true;
				else if (mesh && obj is MESH3)
					found = true;
				else if (hatch && obj is HATCH)
					found = true;
				else if ((arc || circle) && obj is ELARC) {
					ELARC arcs;
					arcs = (ELARC)obj;
					// A full ellipse or circle has the ela_complete bit set and counts under
					// circle; without that bit it counts under arc.
					if (circle && (arcs.ela_type & ELARC.ela_complete) > 0)
						found = true;
					else if (arc && (arcs.ela_type & ELARC.ela_complete) == 0)
						found = true;
				}
				// Objects of any other kind, or of a disabled kind, are skipped unchanged.
				if (found) {
					obj.line_width = getLineWidth(obj.line_width);
					obj.apply(_api);
				}
			}
		}
	}
	
	public class ConstLineWidth: LineWidth {
		double _width;
		
		public ConstLineWidth(bCAD api, double width) : base(api) {
			_width = width;
		}
		
		public override double getLineWidth(double currentWidth) {
			return _width;
		}
	}
}

/*
 * Collects drawing calls into an in-memory tree: a singly linked list of layers, each holding
 * colors, each holding line patterns, which in turn hold the shapes. The constructor seeds the
 * list from the layers CyteRel.bCAD4.bCAD reports and picks the current layer from each layer's
 * state. The current layer, color and pattern act as a cursor. Changing the layer reselects the
 * color in it, and changing the color reselects the pattern under it, so new shapes go under the
 * current triple. flush walks the layer list in insertion order and calls apply(0) on each layer.
 */
namespace drarebex.drawer {
	public class C7Proxy : IProxy {
		internal static string CUR_LINE_PAT = string.Empty;
		internal static int CUR_COLOR_IDX = -1;
		internal static int CUR_LINE_SCALE = -1;
		internal static int CUR_LINE_WIDTH = -1;

		private class LayerListObj {
			internal ILayerObj m_obj;
			internal LayerListObj m_next;

			internal LayerListObj(ILayerObj obj) {
				m_obj = obj;
			}
			/// <summary>
			/// Links the new node after prev; a null prev throws, which addObject relies on to
			/// detect an empty list.
			/// </summary>
			internal LayerListObj(LayerListObj prev, ILayerObj obj) {
				m_obj = obj;
				prev.m_next = this;
			}
		}

		private LayerListObj m_first;
		private LayerListObj m_last;
		private ILayerObj m_curLayer;
		private IColorObj m_curColor;
		private ILinePatObj m_curLinePat;

		public C7Proxy() {
			prepare();
		}
		
		private void prepare() {
			string[] layers = CyteRel.bCAD4.bCAD.getLayers();
			for (int i = 0; i < layers.Length; i++) {
				addObject(new LayerObject(layers[i], null, true));
				// A layer whose state has the 2 bit set becomes current; if several do, the last
				// one in the list wins.
				if ((2 & CyteRel.bCAD4.bCAD.getLayerState(layers[i])) > 0) {
					m_curLayer = m_last.m_obj;
				}
			}
			m_curColor = new ColorObject(0);
			// LinePattern takes scale before width (see setLinePattern), so this is scale 1.0,
			// width 0.5.
			m_curLinePat = new LinePattern("Solid", 1.0, 0.5);
			m_curColor.addObject(m_curLinePat);
			m_curLayer.addObject(m_curColor);
		}

		/// <summary>
		/// Linear scan using Equals, so callers can pass a freshly built LayerObject as the search
		/// key.
		/// </summary>
		private ILayerObj find(ILayerObj obj) {
			for (LayerListObj lo = m_first; lo != null; lo = lo.m_next) {
				if (lo.m_obj.Equals(obj)) {
					return lo.m_obj;
				}
			}
			return null;
		}

		#region IProxy Members

		public virtual void addObject(ILayerObj obj) {
			try {
				// While the list is empty m_last is null, so the node constructor throws and the
				// catch starts the list with this node as both first and last.
				m_last = new LayerListObj(m_last, obj);
			}
			catch (System.Exception) {
				m_first = m_last = new LayerListObj(obj);
			}
		}

		public virtual void createLayer(string layerName) {
			ILayerObj l = new LayerObject(layerName, null, false);
			ILayerObj fl = find(l);
			if (fl == null) {
				addObject(l);
			}
		}

		public virtual string createUniqLayer(string layerPrefix) {
			ILayerObj l = new LayerObject(layerPrefix, null, false);
			// Suffixes start at 2: if "Wall" and "Wall 2" already exist, the loop ends on "Wall 3"
			// and returns that name.
			int postfix = 2;
			while (find(l) != null) {
				l = new LayerObject(layerPrefix + " " + postfix, null, false);
				++postfix;
			}
			addObject(l);
			return l.getName();
		}

		public virtual void setCurrentLayer(string layerName) {
			ILayerObj l = new LayerObject(layerName, null, false);
			ILayerObj fl = find(l);
			if (fl == null) {
				throw new System.SystemException("First of all create layer with nessesary m_name");
			}
			// Reference comparison; reselecting the current layer returns early and leaves color
			// and pattern as they are.
			if ((object)fl == (object)m_curLayer) {
				return;
			}
			m_curLayer = fl;
			// Carries the current color index into the new layer, creating that color there if
			// needed, which in turn re-creates the pattern.
			setColor(m_curColor.ColorIndex);
		}

		public virtual string getCurrentLayerName() {
			return m_curLayer.getName();
		}

		public virtual void setColor(int colorIdx) {
			IColorObj c = new ColorObject(colorIdx);
			IColorObj fc = m_curLayer.find(c);
			if (fc == null) {
				m_curLayer.addObject(c);
				fc = c;
			}
			m_curColor = fc;
			setLinePattern(m_curLinePat.getPatternName(), m_curLinePat.getPatternWidth(), m_curLinePat.getPatternScale());
		}

		public virtual void setLinePattern(string pattName, double lineWidth, double lineScale) {
			// Pattern identity is name, scale and width together, so changing only the width
			// yields a separate pattern node.
			ILinePatObj lp = new LinePattern(pattName, lineScale, lineWidth);
			ILinePatObj flp = m_curColor.find(lp);
			if (flp == null) {
				m_curColor.addObject(lp);
				flp = lp;
			}
			m_curLinePat = flp;
		}

		public virtual void setLineWidth(double lineWidth) {
			setLinePattern(m_curLinePat.getPatternName(), lineWidth, m_curLinePat.getPatternScale());
		}

		public virtual void setLineScale(double lineScale) {
			setLinePattern(m_curLinePat.getPatternName(), m_curLinePat.getPatternWidth(), lineScale);
		}
		public virtual void createHatch(double[] triples, string pattern, double scale, double angle) {
			m_curLinePat.addObject(new Hatch(triples, pattern, scale, angle));
		}

		public virtual void createPLine(double[] triples) {
			m_curLinePat.addObject(new PLine(triples));
		}

		public virtual void createLine(double[] start, double[] end) {
			m_curLinePat.addObject(new PLine(start, end));
		}

		public virtual void createRect(double[] corner, double width, double height) {
			// Five points closing the outline at the corner's z; corner (0,0,0), width 2, height 1
			// gives (0,0,0),(2,0,0),(2,1,0),(0,1,0),(0,0,0).
			double[] triples = new double[] { corner[0], corner[1], corner[2], corner[0] + width, corner[1], corner[2], corner[0] + width, corner[1] + height, corner[2], corner[0], corner[1] + height, corner[2], corner[0], corner[1], corner[2] };
			m_curLinePat.addObject(new PLine(triples));
		}

		public virtual void createArc(double[] c, double radius, double a_start, double a_end) {
			m_curLinePat.addObject(new Arc(c, radius, a_start, a_end));
		}

		public virtual void createCircle(double[] c, double radius) {
			m_curLinePat.addObject(new Circle(c, radius));
		}

		public virtual void createText2D(double[] s, string text, double w, double h, double angle, double it_angle, string font) {
			m_curLinePat.addObject(new Text2D(s, text, w, h, angle, it_angle, font));
		}

		public virtual double textLength(string text, string font, double char_width) {
			return CyteRel.bCAD4.bCAD.textLength(text, font, char_width);
		}

		public virtual void flush() {
			for (LayerListObj lo = m_first; lo != null; lo = lo.m_next) {
				lo.m_obj.apply(0);
			}
		}

		#endregion
	}
}

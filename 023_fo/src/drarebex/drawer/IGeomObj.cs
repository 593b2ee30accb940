/*
 * Declares a nesting of drawable groups: a layer holds color objects, a color holds line-pattern
 * objects, and a line pattern holds geometry objects. Layers and colors can look up a child by
 * passing a matching object to find. Each level has an apply method that takes an int context.
 */
namespace drarebex.drawer{
	public interface IGeomObj{

		int create();
	}

	public interface ILayerObj{
			
		string getName();
		IColorObj find(IColorObj obj);
		void addObject(IColorObj obj);

		void apply(int ctxt);
	}

	public interface IColorObj{

		int ColorIndex { get;}
		ILinePatObj find(ILinePatObj obj);
		void addObject(ILinePatObj obj);
        
		void apply(int ctxt);
	}


	public interface ILinePatObj{

		string getPatternName();
		double getPatternScale();
		double getPatternWidth();
		void addObject(IGeomObj obj);

		void apply(int ctxt);
	}

	/// <summary>
	/// Offers direct drawing calls: layer selection, color and line settings, shape and text
	/// creation, text measurement, and a flush.
	/// </summary>
	public interface IProxy
    {	
		void createLayer(string layerName);
		string createUniqLayer(string layerPrefix);
		void setCurrentLayer(string layerName);
		string getCurrentLayerName();
		void setColor(int color);
		void setLinePattern(string pattName, double lineWidth, double lineScale);
		void setLineWidth(double lineWidth);
		void setLineScale(double lineScale);
		void createHatch(double[] triples, string pattern, double scale, double angle);
		void createPLine(double[] triples);
		void createLine(double[] start, double[] end);
		void createRect(double[] corner, double width, double height);
		void createArc(double[] c, double radius, double as_, double ae);
		void createCircle(double[] c, double radius);
		void createText2D(double[] s, string text, double w, double h, double angle, double it_angle, string font);
		double textLength(string text, string font, double char_width);
		void flush();
	}
}

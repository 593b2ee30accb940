using System.Collections.Generic;
using System.Drawing;
using CyteRel.Works.Core.Measures;

namespace CyteRel.Works.Manufacturing.Manufacturing.Model
{
	/// <summary>A piece of a part's contour, in millimetres from the part's corner.</summary>
	public abstract class Shape
	{
	}

	/// <summary>An arc given by points along it.</summary>
	public class Arc : Shape
	{
		public List<PointF> _points = new List<PointF>();
	}

	/// <summary>A point of a polyline.</summary>
	public class LinePoint
	{
		public MeasuredValue _x;
		public MeasuredValue _y;

		public LinePoint(MeasuredValue x, MeasuredValue y)
		{
			_x = x;
			_y = y;
		}
	}

	/// <summary>A polyline.</summary>
	public class Lines : Shape
	{
		public List<LinePoint> listLinePoints = new List<LinePoint>();
	}

	/// <summary>A closed contour made of arcs and polylines in order.</summary>
	public class DetailContour
	{
		public List<Shape> _listContour = new List<Shape>();
	}

	/// <summary>A direction, a vector of length one.</summary>
	public class Direction
	{
		public double _x;
		public double _y;
	}

	/// <summary>A straight saw cut into a part: from a base point along a unit direction.</summary>
	public class StraigtSawCut
	{
		public LinePoint _base;
		public Direction _dir;
		public MeasuredValue _len;
		public bool Hidden;
	}

	/// <summary>A contour machined into a part; hidden when it is on the back face.</summary>
	public class ContourOperation
	{
		public DetailContour _contour;
		public bool Hidden;
	}

	public class NotchList
	{
		public List<ContourOperation> _listNotch = new List<ContourOperation>();
	}

	public class MillingList
	{
		public List<ContourOperation> _listMilling = new List<ContourOperation>();
	}

	public class SawcutList
	{
		public List<StraigtSawCut> _listStraigtSawCut = new List<StraigtSawCut>();
	}

	/// <summary>What is done to a part besides sawing: a shaped contour, notches, milling, saw cuts.</summary>
	public class Preprocessing
	{
		public DetailContour Contour;
		public NotchList Notch;
		public MillingList Milling;
		public SawcutList Sawcut;
	}
}

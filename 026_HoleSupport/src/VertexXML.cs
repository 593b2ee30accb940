/// 
///		HoleSupport->VertexXML.cs
///		Contains vertex class
/// 
using System;
using System.Xml.Serialization;
using drarebex.util;


namespace HoleSupport {
	/// <summary>
	/// Описание: <br/>
	/// Вершина - значение трех координат x, y, z
	/// </summary>
	public class VertexXML {
		/// <summary>
		/// Х координата вершины
		/// </summary>
		public double X = 0;
		/// <summary>
		/// Y координата вершины
		/// </summary>
		public double Y = 0;
		/// <summary>
		/// Z координата вершины
		/// </summary>
		public double Z = 0;
		private string m_xmlName = string.Empty;
		/// <summary>
		/// Конструктор вершины
		/// </summary>
		/// <param name="x">Х координата вершины</param>
		/// <param name="y">Y координата вершины</param>
		/// <param name="z">Z координата вершины</param>
		/// <returns></returns>
		public VertexXML(double x, double y, double z) {
			X = Round.roundDoubleGeom(x);
			Y = Round.roundDoubleGeom(y);
			Z = Round.roundDoubleGeom(z);
		} // VertexXML - ctor
		/// <summary>
		/// Конструктор вершины
		/// </summary>
		/// <param name="vert">массив из трех координат</param>
		/// <returns></returns>
		public VertexXML(double[] vert)
			: this(vert[0], vert[1], vert[2]) {
		} // VertexXML - ctor

		/// <summary>
		/// Конструктор вершины из polyline; предположения, что polyline уже проверен
		/// </summary>
		/// <param name="pline">массив, описывающий контур</param>
		/// <param name="vertIdx">Индекс вершины, которую следует вычислить, начиналась с 0</param>
		public VertexXML(double[] pline, int vertIdx) {
			int beg = vertIdx * 3;

			// vertIdx indexes xyz triples in a flat array: vertex 2 reads items 6, 7 and 8.
			this.X = pline[beg++];
			this.Y = pline[beg++];
			this.Z = pline[beg];
			this.X = Round.roundDoubleGeom(this.X);
			this.Y = Round.roundDoubleGeom(this.Y);
			this.Z = Round.roundDoubleGeom(this.Z);
		} // VertexXML - ctor
		/// <summary>
		/// Определяет имя элемента в объекте polyXml
		/// </summary>
		public virtual string ElementName {
			set {
				// A null value is stored as an empty string.
				m_xmlName = (String.IsNullOrEmpty(value)) ? string.Empty : string.Copy(value);
			}
		}

		public override bool Equals(object obj) {
			VertexXML vert = obj as VertexXML;
			if (vert == null) {
				return false;
			}
			// Equals rounds the other vertex's coordinates in place, which changes the argument.
			vert.X = Round.roundDoubleGeom(vert.X);
			vert.Y = Round.roundDoubleGeom(vert.Y);
			vert.Z = Round.roundDoubleGeom(vert.Z);
			// Vertices within less than 2 units on each axis count as equal, so this is not
			// transitive.
			return Math.Abs(this.X - vert.X) < 2 &&
				   Math.Abs(this.Y - vert.Y) < 2 &&
				   Math.Abs(this.Z - vert.Z) < 2;
		}

		/// <summary>
		/// Hash is by reference while Equals uses a distance tolerance.
		/// </summary>
		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}

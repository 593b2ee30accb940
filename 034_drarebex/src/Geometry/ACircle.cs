using System;
using CyteRel.bCAD4;

namespace Geometry
{
	/// <summary>
	/// Аналитическая модель окружности
	/// </summary>
	public class ACircle : PCurve
	{
		/// <summary>
		/// Центр окружности
		/// </summary>
		private PVector center;
		/// <summary>
		/// Радиус окружности
		/// </summary>
		private double radius;

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="Cntr">Экземпяр координат центра окружности</param>
		/// <param name="R">Радиус окружности</param>
		internal ACircle(PVector Cntr, double R):base()
		{
			this.center = new PVector(Cntr.x, Cntr.y);
			this.radius = R;

		}

		internal ACircle(double c_x, double c_y, double R):base()
		{
			center = new PVector(c_x, c_y);
			this.radius = R;
		}

		/// <summary>
		/// A null circle leaves center null and radius 0; later use of center then throws.
		/// </summary>
		internal ACircle(PCircle circle)
		{		
			if( circle == null ) return;
			center = new PVector(circle.center_x(), circle.center_y());
			radius = circle.radius();
		}

		/// <summary>
		/// Инициализировать внешнюю окружность
		/// </summary>
		public override void InitExternalCircle()
		{
			// External and Internal are both the circle itself; a circle has no separate inner and
			// outer contour, and the existing value is kept if already set.
			if(External == null)
				External = new PCircle(center, radius);
		}

		/// <summary>
		/// Инициализировать внутреннюю окружность
		/// </summary>
		public override void InitInternalCircle()
		{
			if(Internal == null)
				Internal = new PCircle(center, radius);
		}

		#region ParametricUtil

		/// <summary>
		/// Получить параметрическую х-координату точки окружности для параметра t
		/// </summary>
		/// <param name="t">Параметр t</param>
		/// <returns>Значение х-координаты точки для параметра t</returns>
		public override double x_arg_prim0(double t)
		{
			// Parametrisation: t in radians from the positive x axis; the prim1 and prim2 methods
			// are its first and second derivatives.
			return radius * Math.Cos(t) + center.x;
		}

		public override double y_arg_prim0(double t)
		{
			return radius * Math.Sin(t) + center.y;
		}

		public override double x_arg_prim1(double t)
		{
			return - radius * Math.Sin(t);
		}

		public override double y_arg_prim1(double t)
		{
			return radius * Math.Cos(t);
		}

		public override double x_arg_prim2(double t)
		{
			return - radius * Math.Cos(t);
		}

		public override double y_arg_prim2(double t)
		{
			return - radius * Math.Sin(t);
		}

		#endregion

		public override void Draw()
		{
			double [] center_ = new double[3];
			double radius_ = radius;

			center_[0] = center.x;
			center_[1] = center.y;
			center_[2] = 0;
			bCAD.setColor( color );
			bCAD.createCircleA(center_, radius_);
		}
	}
}

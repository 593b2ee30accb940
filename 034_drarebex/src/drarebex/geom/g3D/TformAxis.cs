using System;
using CyteRel.bCAD4;

namespace drarebex.geom.g3D
{
	/// <summary>
	/// объект - соответствие локальной системы координат глобальной
	/// </summary>
	public class TformAxis:TformExt
	{
		private Point m_Origin;
		private Point m_OX;
		private Point m_OY;
		private Point m_OZ;
		
		/// <summary>
		/// набор точек соответствующей  локальной системы координат
		/// так как изменяется этот набор всегда как один объект,
		/// то набор точек должен быть полем родительского класса
		/// </summary>
		protected PointsSet m_points;
		
		public Point Origin
		{
			get{return m_Origin;}
		}
		/// <summary> 
		/// вектор по оси OX - результат вычитания одной точки системы координат из другой 
		/// </summary>
		public Point DirOX
		{
			get
			{
				Point p=new Point(m_OX);
				p.Sub(m_Origin);
				return p;
			}
		}
		public Point OX
		{
			get{return m_OX;}
		}
		public Point OY
		{
			get{return m_OY;}
		}
		public Point DirOY
		{
			get
			{
				Point p=new Point(m_OY);
				p.Sub(m_Origin);
				return p;
			}
		}
		public Point OZ
		{
			get{return m_OZ;}
		}
		public Point DirOZ
		{
			get
			{
				Point p=new Point(m_OZ);
				p.Sub(m_Origin);
				return p;
			}
		}

		/// <summary> конструктор системы координат по умолчанию </summary>
		public TformAxis():base()
		{
			m_Origin=new Point(Const.PointZero);
			m_OX=new Point(Const.PointXdir);
			m_OY=new Point(Const.PointYdir);
			m_OZ=new Point(Const.PointZdir);
			m_points=new PointsSet();
			m_points.Add(m_Origin);
			m_points.Add(m_OX);
			m_points.Add(m_OY);
			m_points.Add(m_OZ);
		}

		/// <summary> конструктор системы координат по обычной матрице bCAD </summary>
		/// <param name="tf"> обычная матрица </param>
		public TformAxis(Tform tf):this()
		{
			tformTform(this,tf);
			// Only the four frame points are moved here; the line above has already applied the
			// same matrix to the inherited transform, so both stay in step.
			m_points.ApplyTform(tf,false);
		}

		/// <summary> конструктор копии системы координат </summary>
		public TformAxis(TformAxis source):this()
		{
			// Copies into the points already created by this(), so the object still holds the same
			// four point instances that m_points holds.
			source.CopyTo(this);
		}

		/// <summary> копирует систему координат из обычной матрицы bCAD </summary>
		/// <param name="src"> обычная матрица </param>
		public override void CopyFrom(Tform src)
		{
			base.CopyFrom(src);
			m_Origin.CopyFrom(Const.PointZero);
			m_OX.CopyFrom(Const.PointXdir);
			m_OY.CopyFrom(Const.PointYdir);
			m_OZ.CopyFrom(Const.PointZdir);
			// The points are first reset to the unit frame and then carried by the source matrix,
			// so the result depends only on src and not on the previous state.
			m_points.ApplyTform(src,false);
		}

		/// <summary> копирует систему координат из другой в текущую </summary>
		/// <param name="src"> откуда копируем </param>
		public virtual void CopyFrom(TformAxis src)
		{
			base.CopyFrom(src);
			// CopyFrom writes into the existing points instead of replacing the references,
			// because m_points holds these same instances and would otherwise stop tracking the
			// frame.
			m_Origin.CopyFrom(src.m_Origin);
			m_OX.CopyFrom(src.m_OX);
			m_OY.CopyFrom(src.m_OY);
			m_OZ.CopyFrom(src.m_OZ);
		}

		/// <summary> копирует текущую систему координат в другую </summary>
		/// <param name="dest"> куда копируем </param>
		public void CopyTo(TformAxis dest)
		{
			base.CopyTo(dest);
			// Copies into dest's existing points so that dest's own point set keeps pointing at
			// them.
			m_Origin.CopyTo(dest.m_Origin);
			m_OX.CopyTo(dest.m_OX);
			m_OY.CopyTo(dest.m_OY);
			m_OZ.CopyTo(dest.m_OZ);
		}

		/// <summary>
		/// для поворачивания / смещения системы координат
		/// во всех остальных случаях использовать TformExt.ApplyTform(Tform tf, bool invers)
		/// </summary>
		public override void ApplyTform(Tform tf, bool invers)
		{
			base.ApplyTform(tf, invers);
			m_points.ApplyTform(tf,invers);
			
		}

		/// <summary> смещает систему координат в точку </summary>
		/// <param name="NewOrigin"> новая точка начала системы координат </param>
		public void ShiftTo(Point NewOrigin)
		{
			// The offset is taken before m_Origin is overwritten; for origin (1,2,3) and NewOrigin
			// (4,2,3) it is (3,0,0), and each axis point moves by that amount.
			Point p=Point.Differ(NewOrigin,m_Origin);
			
			Tform tf=new Tform();
			tf.shift(p.X,p.Y,p.Z);
			
			NewOrigin.CopyTo(m_Origin);
			m_OX.Shift(p);
			m_OY.Shift(p);
			m_OZ.Shift(p);
			tformTform(this,tf);
		}

		/// <summary>
		/// Поворачивает систему координат вокруг указанного вектора
		/// </summary>
		/// <param name="start">начало вектора</param>
		/// <param name="end">конец вектора</param>
		/// <param name="angle">угол поворота</param>
		public void RotateTform(Point start,Point end,double angle)
		{
			Tform tf=new Tform();
			tf.rotate(start.ToTriplet(),end.ToTriplet(),angle);
			
			// Unlike RotateOX/OY/OZ, the axis here is arbitrary, so all four points, including the
			// origin, are transformed.
			m_points.ApplyTform(tf,false);
			
			tformTform(this,tf);
		}

		/// <summary> 
		/// Поворачивает систему координат вокруг вектора OX 
		/// и меняет векторы OY и OZ
		/// </summary>
		/// <param name="angle"> угол поворота </param>
		public override void RotateOX(double angle)
		{
			Tform tf=new Tform();
			// The axis runs from the origin to the OX point, so OX stays fixed and only OY and OZ
			// need to be turned.
			tf.rotate(m_Origin.ToTriplet(),m_OX.ToTriplet(),angle);
			
			m_OY.ApplyTform(tf,false);
			m_OZ.ApplyTform(tf,false);
			
			tformTform(this,tf);
		}

		
		public override void RotateOX()
		{
			RotateOX(m_AngleStep);
		}

		/// <summary> 
		/// Поворачивает систему координат вокруг вектора OY 
		/// и меняет векторы OX и OZ
		/// </summary>
		/// <param name="angle"> угол поворота </param>
		public override void RotateOY(double angle)
		{
			Tform tf=new Tform();
			// The axis runs through the origin and the OY point, so only OX and OZ move.
			tf.rotate(m_Origin.ToTriplet(),m_OY.ToTriplet(),angle);
			
			m_OX.ApplyTform(tf,false);
			m_OZ.ApplyTform(tf,false);
			
			tformTform(this,tf);
		}
		public override void RotateOY()
		{
			RotateOY(m_AngleStep);
		}

		/// <summary> 
		/// Поворачивает систему координат вокруг вектора OZ 
		/// и меняет векторы OX и OY
		/// </summary>
		/// <param name="angle"> угол поворота </param>
		public override void RotateOZ(double angle)
		{
			Tform tf=new Tform();
			// The axis runs through the origin and the OZ point, so only OX and OY move.
			tf.rotate(m_Origin.ToTriplet(),m_OZ.ToTriplet(),angle);
			
			m_OY.ApplyTform(tf,false);
			m_OX.ApplyTform(tf,false);
			
			tformTform(this,tf);
		}
		public override void RotateOZ()
		{
			RotateOZ(m_AngleStep);
		}

		/// <summary> 
		/// косинус угла между вектором OY и Y
		/// для выяснения не стала ли система кординат
		/// левосторонней
		/// </summary>
		public virtual double AngleOYCos()
		{
			double cos;
			double[] dirOY=Vectmatr.Vsub(m_OY.m_triplet,m_Origin.m_triplet);
			// The direction is normalised in place, so the dot product with the unit Y vector
			// gives the cosine directly.
			Vectmatr.vectNormal(dirOY,dirOY);
			cos=Vectmatr.Vdot(dirOY,Vectmatr.vect_Ydir);
			return cos;
		}

		/// <summary> 
		/// косинус угла между вектором OZ и Z
		/// для выяснения не стала ли система кординат
		/// левосторонней
		/// </summary>
		public virtual double AngleOZCos()
		{
			double cos;
			double[] dirOZ=Vectmatr.Vsub(m_OZ.m_triplet,m_Origin.m_triplet);
			Vectmatr.vectNormal(dirOZ,dirOZ);
			cos=Vectmatr.Vdot(dirOZ,Vectmatr.vect_Zdir);
			return cos;
		}

		/// <summary> 
		/// строит матрицу трансформации TformAxis из трех локальных векторов 
		/// если матрица построена - сразу меняет все параметры 
		/// </summary>
		/// <param name="OX"> вектор по Х </param>
		/// <param name="OY"> вектор по Y </param>
		/// <param name="OZ"> вектор по Z </param>
		public virtual bool CountTform(Point OX, Point OY, Point OZ)
		{
			Tform tf=new Tform();
			bool Counted=TformExt.CountTform(tf,OX.m_triplet,OY.m_triplet,OZ.m_triplet);
			// When the matrix cannot be built, the frame is left unchanged and false is returned.
			if(Counted)
			{
				this.CopyFrom(tf);
			}
			return Counted;
		}

		/// <summary>
		/// Быстрая демонстрация системы координат
		/// </summary>
		public int[] Draw()
		{
			// The result holds the ids of the created points in the order origin, OX, OY, OZ.
			int[] res=new int[4];
			// The current drawing colour is saved and restored at the end so that callers keep
			// their own colour.
			int clr=bCAD.getColor();
			bCAD.setColor(6);
			res[0]=bCAD.createPoint(this.Origin.ToTriplet());
			bCAD.setColor(1);
			res[1]=bCAD.createPoint(this.OX.ToTriplet());
			bCAD.setColor(3);
			res[2]=bCAD.createPoint(this.OY.ToTriplet());
			bCAD.setColor(13);
			res[3]=bCAD.createPoint(this.OZ.ToTriplet());
			bCAD.setColor(clr);
			return res;
		}
	}
}

/*
 * Stores an arc's centre, radius and start and end angles, and hands them to the host CAD
 * arc-creation call, returning that call's integer result.
 */
namespace drarebex.drawer
{
	//**********************************************************************
	//Класс для работы с инструментом дуга
	//**********************************************************************
	public class Arc:IGeomObj
	{
        internal double[] m_c;		//координаты центра 
        internal double m_r;		//радиус
        internal double m_as;		//начальный угол    
        internal double m_ae;		//конечный угол    
	
		//-------------------------------------------------
		public Arc(double[] c, double radius, double as_Renamed, double ae)
		{
			// Copies only the first three coordinates, so c needs at least three entries, and
			// later changes to the caller's array don't reach the arc.
			this.m_c = new double[]{c[0],c[1],c[2]};
			this.m_r = radius;
			this.m_as = as_Renamed;
			this.m_ae = ae;
		}
		
		public virtual int create()
		{
			return CyteRel.bCAD4.bCAD.createArcA(this.m_c, this.m_r, this.m_as, this.m_ae);
		}

	}
}

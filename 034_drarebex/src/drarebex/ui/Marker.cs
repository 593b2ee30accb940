/*
 * Loads .mcr block files from the mcrDir folder into the bCAD drawing at the origin, scaled evenly
 * by size. It returns the id bCAD.loadBlock gives, with a value above zero taken as success. When
 * useWCS is set, loadMCR swaps the current transform for identity during the load and restores it
 * afterwards, so the block is placed in world coordinates. The arrays and ctf are shared statics,
 * so each call reuses and overwrites them.
 */
using CyteRel.bCAD4;

namespace drarebex.ui
{
	/// <summary>
	/// Расширение CyteRel.bCAD.Marker, рабочее с блоками(*.mcr)
	/// </summary>
	public class Marker
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		internal Marker()
		{
		}
		/// <summary>
		/// Загрузка осей 3D
		/// </summary>
		public static int loadAxis3D(double size)
		{
			return loadMCR("axis3D.mcr", size);
		}

		/// <summary>
		/// Загрузка осей 2D
		/// </summary>
		public static int loadAxis2D(double size)
		{
			return loadMCR("axis2D.mcr", size);
		}

		/// <summary>
		/// Загрузка метки
		/// </summary>
		public static int loadMark3D(double size)
		{
			return loadMCR("Mark3DF.mcr", size);
		}
		/// <summary>
		/// Загрузка mcr блоков
		/// </summary>
		public static int loadMCR(string nameMCR, double size)
		{
			ctf = null;
			if( useWCS )
			{
				ctf = bCAD.getTform();
				if( ctf != null )
					bCAD.setTformIdentity();
			}
	        scale[0]=scale[1]=scale[2]=size;
			tmpID[0] = bCAD.loadBlock(mcrDir + nameMCR, base_, scale, rotVect, 0, true);
			if( tmpID[0] > 0 )
			{
				bCAD.addToMarked(tmpID , false);
                bCAD.remFromMarked(tmpID, false);				
			}
			if( ctf != null )
				bCAD.setTform( ctf );
			return tmpID[0];
		}

		static readonly double[]	base_			= new double[3];
		public static readonly string	mcrDir			= bCAD.getbCADDir() + @"Classes\drarebex\ui\mcr\";
		static double[]				scale			= new double[3] { 1, 1 , 1}; 
		static double[]				rotVect			= new double[3] { 1, 0 , 0};
		static Tform				ctf				= null;
		static readonly int[]		tmpID			= new int[1];
		static public bool			useWCS			= true;
	}
}

/*
 * Holds the settings for one drawer: the front, walls and bottom, each with its own sizes, texture
 * values, edge codes and a set of fo.Material references. The default constructor fills in numeric
 * defaults and leaves every material null. The copy constructor copies every field from another
 * instance. For each non-null material it builds a new Material from the source instead of sharing
 * the reference.
 */
using fo;

namespace CyteRel.Plugins.Furniture
{
	public class DrawerFur
	{
		/// <summary>
		/// Plain public fields with no checks; callers read and write them directly.
		/// </summary>
		public int number;

		#region Drawer

		public double height;
		public double deltawall;
		public double deltaSec;

		/// <summary>
		/// The d_-prefixed depth and gaps default to 500, 10 and 10.
		/// </summary>
		public double		d_depth;
		public double		d_deltadown;
		public double		d_deltaside;

		public double f_thickness;
		public double f_width;
		public double f_height;

		/// <summary>
		/// Main, face, back and edge materials for the front; each may be null.
		/// </summary>
		public fo.Material f_material;
		public fo.Material faceF_material;
		public fo.Material backF_material;
		/// <summary>
		/// Integer type code for the front materials, copied as-is and 0 by default.
		/// </summary>
		public int m_eMatFaceType;
		public fo.Material edgeF_material;

		public double f_texture;
		/// <summary>
		/// Integer edge code; the three b_ edge codes start from this value.
		/// </summary>
		public int f_edge;
		#endregion

		#region DrawerWall

		/// <summary>
		/// Wall dimensions default to 80 high, 380 wide and 8 thick.
		/// </summary>
		public double b_height;
		public double b_width;
		public double b_wallthickness;
		public fo.Material b_wallmaterial;
		public fo.Material faceB_wallmaterial;
		public fo.Material backB_wallmaterial;
		public int m_eMatWallType;
		public fo.Material edgeB_wallmaterial;

		public double b_walltexture;
		public int b_walledge;
		#endregion

		#region DrawerBot

		/// <summary>
		/// The bottom defaults to a thickness of 5, with its own material set and type code.
		/// </summary>
		public double b_botthickness;
		public fo.Material b_botmaterial;
		public fo.Material faceB_botmaterial;
		public fo.Material backB_botmaterial;
		public int m_eMatBotType;
		public fo.Material edgeB_botmaterial;

		public double b_bottexture;
		public int b_botedge;
		/// <summary>
		/// Edge code kept alongside the bottom's, also initialised from f_edge.
		/// </summary>
		public int b_backedge;
		#endregion
        public DrawerFur()
		{
			number = 0;
			height = 0;
			deltawall = 2;
			deltaSec = 0;

			d_depth = 500;
			d_deltadown = 10;
			d_deltaside = 10;

			f_thickness = 10;
			f_width = 400;
			f_height = 100;
			f_material = null;
			f_texture = 0;
			f_edge = 85;

			b_height = 80;
			b_width = 380;
			b_wallthickness = 8;
			b_wallmaterial = null;
			b_walltexture = 0;
			// These take f_edge's value (85) once, at construction, and do not follow later
			// changes to f_edge.
			b_walledge = f_edge;

			b_botthickness = 5;
			b_botmaterial = null;
			b_bottexture = 0;
			b_botedge = f_edge;

			b_backedge = f_edge;

			faceF_material = null;
			backF_material = null;
			edgeF_material = null;

			faceB_wallmaterial = null;
			backB_wallmaterial = null;
			edgeB_wallmaterial = null;

			faceB_botmaterial = null;
			backB_botmaterial = null;
			edgeB_botmaterial = null;
			m_eMatFaceType = 0;
			m_eMatWallType = 0;
			m_eMatBotType = 0;
		}

		/// <summary>
		/// Numeric fields are copied first and materials after, so p must not be null.
		/// </summary>
		public DrawerFur(DrawerFur p)
		{
			number = p.number;
			height = p.height;
			deltawall = p.deltawall;
			deltaSec = p.deltaSec;
			d_depth = p.d_depth;
			d_deltadown = p.d_deltadown;
			d_deltaside = p.d_deltaside;

			f_thickness = p.f_thickness;
			f_width = p.f_width;
			f_height = p.f_height;

			
			f_texture = p.f_texture;
			f_edge = p.f_edge;

			b_height = p.b_height;
			b_width = p.b_width;
			b_wallthickness = p.b_wallthickness;

			b_walltexture = p.b_walltexture;
			b_walledge = p.b_walledge;

			b_botthickness = p.b_botthickness;

			b_bottexture = p.b_bottexture;
			b_botedge = p.b_botedge;
			b_backedge = p.b_backedge;

			// Each material slot is checked separately: null stays null, and any other value is
			// rebuilt through the Material copy constructor.
			if(p.f_material != null)
				f_material = new fo.Material(p.f_material);
			else
				f_material = null;
			if(p.faceF_material != null)
				faceF_material = new Material(p.faceF_material);
			else
				faceF_material = null;
			if(p.backF_material != null)
				backF_material = new Material(p.backF_material);
			else
				backF_material = null;
			if(p.edgeF_material != null)
				edgeF_material = new fo.Material(p.edgeF_material);
			else
				edgeF_material = null;

			if(p.b_wallmaterial != null)
				b_wallmaterial = new fo.Material(p.b_wallmaterial);
			else
				b_wallmaterial = null;
			if(p.faceB_wallmaterial != null)
				faceB_wallmaterial = new fo.Material(p.faceB_wallmaterial);
			else
				faceB_wallmaterial = null;
			if(p.backB_wallmaterial != null)
				backB_wallmaterial = new fo.Material(p.backB_wallmaterial);
			else
				backB_wallmaterial = null;
			if(p.edgeB_wallmaterial != null)
				edgeB_wallmaterial = new fo.Material(p.edgeB_wallmaterial);
			else
				edgeB_wallmaterial = null;


			if(p.b_botmaterial != null)
				b_botmaterial = new fo.Material(p.b_botmaterial);
			else
				b_botmaterial = null;
			if(p.faceB_botmaterial != null)
				faceB_botmaterial = new fo.Material(p.faceB_botmaterial);
			else
				faceB_botmaterial = null;
			if(p.backB_botmaterial != null)
				backB_botmaterial = new fo.Material(p.backB_botmaterial);
			else
				backB_botmaterial = null;
			if(p.edgeB_botmaterial != null)
				edgeB_botmaterial = new fo.Material(p.edgeB_botmaterial);
			else
				edgeB_botmaterial = null;
			// The three type codes are plain ints and are copied directly.
			m_eMatFaceType = p.m_eMatFaceType;
			m_eMatWallType = p.m_eMatWallType;
			m_eMatBotType = p.m_eMatBotType;

		}
		
	}

}

/*
 * SectionSnake is a shelving section of type 5 that loads a fixed set of CAD blocks for one bay. A
 * height index m_h, which must be 0 or 1, picks the block variants, shelf count and top height.
 * Serialization adds keys 62 to 64 after the base section fields, and reading adds the stored
 * offset _add to m_h. load places a support, then interior parts around the bay middle, then
 * either a closing support or the next section's transform.
 */
using System;
using System.Collections.Generic;


using CyteRel.bCAD4;

using static SupportClass;


namespace drarebex.sydevia.shelving
{
	public class SectionSnake : ShelvingSection
	{
		private bool m_leftSide;
		private bool m_rightSide;
		/// <summary>
		/// Offset read from key 64 (1 when absent) and added to m_h at the end of readSection;
		/// writeSnakeSection stores it back under key 64.
		/// </summary>
		protected internal int _add;


		public SectionSnake()
		{
			m_type = 5;
		}


		/// <summary>
		/// The cast throws when sec is not a SectionSnake; _add is not copied.
		/// </summary>
		public override void copyFrom(ShelvingSection sec)
		{
			base.copyFrom(sec);
			SectionSnake sSec = (SectionSnake)sec;
			m_leftSide  = sSec.m_leftSide;
			m_rightSide = sSec.m_rightSide;
		}


		public virtual bool LeftSide
		{
			get { return m_leftSide; }
			set { m_leftSide = value; }
		}


		public virtual bool RightSide
		{
			get { return m_rightSide; }
			set { m_rightSide = value; }
		}


		private void writeSnakeSection(MemoryStream stream)
		{
			Utils.writeBoolean(stream, 62, m_leftSide);
			Utils.writeBoolean(stream, 63, m_rightSide);
			Utils.writeInt(stream, 64, _add);
		}


		/// <summary>
		/// Order matters: base fields, then keys 62 to 64, then the -1 terminator that ends the key
		/// loop.
		/// </summary>
		public override void write(MemoryStream stream)
		{
			writeBaseSection(stream);
			writeSnakeSection(stream);
			stream.WriteInt(-1);
		}


		protected internal override void readSection(
			MemoryStream stream,
			ShelvingSection sec)
		{
			base.readSection(stream, sec);

			SectionSnake sSec = (SectionSnake)sec;
			// The default applies only when key 64 is absent; for example, an m_h of 0 from the
			// base read becomes 1.
			sSec._add = 1;	// default height
			bool done = true;
			int key;
			while(done) 
			{
				key = stream.ReadInt();
				switch (key) 
				{
					case 62:
						sSec.m_leftSide = stream.ReadBoolean();
						break;
					case 63:
						sSec.m_rightSide = stream.ReadBoolean();
						break;
					case 64:
						sSec._add = stream.ReadInt();
						break;
					default:
						// Stepping back one int undoes the ReadInt, so the key that ended this
						// loop, including -1, is left for the next reader.
						stream.Position -= 4;
						done = false;
						break;
				}
			}
			// This adds the offset just read into sSec. The sum must still come to 0 or 1, or
			// every later height lookup throws.
			sSec.m_h += sSec._add;
		}


		/// <summary>
		/// Index 0 selects the "1990" block variants and index 1 the plain ones; any other index
		/// throws, as in the side, shelf-count and top lookups.
		/// </summary>
		private string getSupportBlockName()
		{
			switch (m_h)
			{
				case 0: return "SNAKE_SUPPORT1990";
				case 1: return "SNAKE_SUPPORT";
				default:
					throw new ApplicationException("Unknown height index");
			}
		}


		private int loadSupport(bCADEditor ctxt, Tform tf)
		{
			return BlocksAlias.LOADER.loadBlock(ctxt, getSupportBlockName(), tf);
		}


		private void loadFrontBackPlinth(bCADEditor ctxt, Tform tf, List<int> list)
		{
			int id = BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_PLINTH", tf);
			list.Add(id);
			Tform back = new Tform();
			// The second plinth is rotated by π about the Y axis and combined with tf, placing it
			// back-to-back with the first at the bay middle.
			back.rotate(new double[3], new double[]{0, 1, 0}, Math.PI);
			tf.tformTform(back, back);
			id = BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_PLINTH", back);
			list.Add(id);
		}


		private string getSideBlockName(bool right)
		{
			if (right) 
			{
				switch (m_h)
				{
					case 0:
						return "SNAKE_RIGHTSIDE1990";
					case 1:
						return "SNAKE_RIGHTSIDE";
					default:
						throw new ApplicationException("Unknown height index");
				}
			}
			else
			{
				switch (m_h)
				{
					case 0:
						return "SNAKE_LEFTSIDE1990";
					case 1:
						return "SNAKE_LEFTSIDE";
					default:
						throw new ApplicationException("Unknown height index");
				}
			}
		}


		/// <summary>
		/// secW arrives as 1255*sign, so it is negative for sign &lt; 0. For sign = -1 the left
		/// side shifts -15 + (-1255) = -1270 and the right side shifts 15 + 0 = 15; for sign = 1
		/// they shift -15 and 15 + 1255 = 1270.
		/// </summary>
		private void loadSides(bCADEditor ctxt, int sign, double secW, Tform tf, List<int> list)
		{
			Tform sideIns = new Tform();
			if(m_leftSide) 
			{
				sideIns.shift(-15 + (sign > 0 ? 0 : secW), 0, 0);
				tf.tformTform(sideIns, sideIns);
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getSideBlockName(false), sideIns));
			}
			if(m_rightSide) 
			{
				sideIns.shift(15 + (sign > 0 ? secW : 0), 0, 0);
				tf.tformTform(sideIns, sideIns);
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, getSideBlockName(true), sideIns));
			}
		}


		private void loadSidePlinth(bCADEditor ctxt, int sign, double secW, Tform tf, List<int> list)
		{
			Tform sideIns = new Tform();
			// End plinths are drawn only at chain ends: with sign > 0 the first section gets the
			// left plinth and the last gets the right, and sign < 0 swaps which end gets which.
			if((Prev == null && sign > 0) || (Next == null && sign < 0))
			{
				sideIns.shift(-15 + (sign > 0 ? 0 : secW), 0, 0);
				tf.tformTform(sideIns, sideIns);
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_LEFTPLINTH", sideIns));
			}
			if((Prev == null && sign < 0) || (Next == null && sign > 0))
			{
				sideIns.shift(15 + (sign > 0 ? secW : 0), 0, 0);
				tf.tformTform(sideIns, sideIns);
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_RIGHTPLINTH", sideIns));
			}
		}


		private void loadSupports(bCADEditor ctxt, Tform tf, List<int> list)
		{
			Tform tSupp = new Tform();
			// Four holders are placed relative to the bay middle: 300-size holders at Z -15 and
			// 200-size holders at Z -75, at X near ±625, all at height 277.5.
			tSupp.shift(-625, 277.5, -15);
			tf.tformTform(tSupp, tSupp);
			list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_HOLDER_300", tSupp));
			tSupp.shift(-627, 277.5, -75);
			tf.tformTform(tSupp, tSupp);
			list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "HOLDER_200", tSupp));
			tSupp.shift(627, 277.5, -15);
			tf.tformTform(tSupp, tSupp);
			list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_HOLDER_300", tSupp));
			tSupp.shift(625, 277.5, -75);
			tf.tformTform(tSupp, tSupp);
			list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "HOLDER_200", tSupp));
		}


		private void loadShelfs(bCADEditor ctxt, Tform tf, List<int> list)
		{
			// Both shelves sit at height 277.5, the wide one at Z -15 and the narrow one at Z -75.
			const double H = 277.5;
			Tform tShelf = new Tform();
			tShelf.shift(0, H, -15);
			tf.tformTform(tShelf, tShelf);
			list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_SHELFWIDE", tShelf));
			tShelf.shift(0, H, -75);
			tf.tformTform(tShelf, tShelf);
			list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_SHELFNARROW", tShelf));
		}


		private void loadBackObjects(bCADEditor ctxt, Tform tf, List<int> list)
		{
			list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_BACK", tf));
			list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_CROSSARM", tf));
		}


		private void loadSmallBaskets(bCADEditor ctxt, Tform tf, List<int> list)
		{
			Tform tSmallBaskets = new Tform();
			// Small baskets sit 2 above the shelf height of 277.5, at X -308.75 and +308.75 from
			// the middle.
			tSmallBaskets.shift(0, 277.5 + 2, -15);
			tf.tformTform(tSmallBaskets, tSmallBaskets);
			Tform small = new Tform();
			small.shift(-308.75, 0, 0);
			tSmallBaskets.tformTform(small, small);
			list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_BASKETSMALL", small));
			small.shift(308.75, 0, 0);
			tSmallBaskets.tformTform(small, small);
			list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_BASKETSMALL", small));
		}
		

		private int getShelfCount()
		{
			switch (m_h)
			{
				case 0: 
					return 2;
				case 1: 
					return 3;
				default:
					throw new ApplicationException("Unknown height index");
			}
		}


		public virtual void loadShelfsObjects(bCADEditor ctxt, Tform tf, List<int> list) 
		{

			double SH = 863.902;			
			double DSH = 580;				//расстояние между полок
			const double DXM = 302.5;
			
			Tform t = new Tform();
			Tform p = new Tform();
			Tform m = new Tform();
			m.rotate(new double[3],new double[]{0, 1, 0}, Math.PI);
			
			// Front levels start at SH = 863.902 and are spaced DSH = 580 apart: index 1 gives 3
			// levels at 863.902, 1443.902 and 2023.902, and index 0 gives the first two. Each
			// level gets a shelf, a mirror and baskets at X ±302.5.
			for(int i = 0; i < getShelfCount(); i++)
			{
				t.shift(0, SH + DSH * i, -(30 + 15));
				tf.tformTform(t, t);
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_SHELF", t));

				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_MIRROR", t));
				
				p.shift(-DXM, 0, 0);
				t.tformTform(p, p);
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_BASKET", p));
				p.shift(DXM, 0, 0);
				t.tformTform(p, p);
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_BASKET", p));
			}

			// The back set starts 290 lower, at 573.902, and always has three levels regardless of
			// the height index; each level is turned by π about Y through m.
			SH -= (95 + 195);

			for(int j = 0; j < 3; j++)
			{
				t.shift(0, SH + DSH * j, -(30 + 15));
				tf.tformTform(t, t);
				t.tformTform(t, m);
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_SHELF", t));
				
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_MIRROR", t));
				
				p.shift(-DXM, 0, 0);
				t.tformTform(p, p);
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_BASKET", p));
				p.shift(DXM, 0, 0);
				t.tformTform(p, p);
				list.Add(BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_BASKET", p));
			}
		}


		private int loadTop(bCADEditor ctxt, Tform tf)
		{
			#region put heights and angles
			int top_H;
			double angle;
			// Index 0 puts the top at 1864 and rotates it by π about Y; index 1 puts it at 2154
			// with no rotation.
			switch (m_h)
			{
				case 0: 
					top_H = 1865 - 1;
					angle = Math.PI;
					break;
				case 1: 
					top_H = 2155 - 1;
					angle = 0;
					break;
				default:
					throw new ApplicationException("Unknown height index");
			}
			#endregion

			#region load top
			Tform tTop = new Tform();
			tTop.shift(0, top_H, -45);
			Tform tSym = new Tform();
			tSym.rotate(new double[3], 0, angle, 0);
			tf.tformTform(tTop, tTop);
			tTop.tformTform(tTop, tSym);
			return BlocksAlias.LOADER.loadBlock(ctxt, "SNAKE_TOP", tTop);
			#endregion
		}


		public override int[] load(bCADEditor ctxt, int sign, Tform tf)
		{
			base.load(ctxt, sign, tf);

			// The bay is 1255 wide along sign; interior parts use middle, shifted by DX/2, while
			// supports, sides and side plinths use tf, the bay start.
			double DX = 1255 * sign;

			List<int> ids = new List<int>();

			#region support & plinth
			int id = loadSupport(ctxt, tf);
			ids.Add(id);

			Tform middle = new Tform();
			middle.shift(DX/2, 0, 0);
			tf.tformTform(middle, middle);
			loadFrontBackPlinth(ctxt, middle, ids);
			#endregion

			#region add side & plinthes
			loadSides(ctxt, sign, DX, tf, ids);
			loadSidePlinth(ctxt, sign, DX, tf, ids);
			#endregion

			#region supports & shelfs
			loadSupports(ctxt, middle, ids);
			loadShelfs(ctxt, middle, ids);
			#endregion

			#region back objexts
			loadBackObjects(ctxt, middle, ids);
			#endregion

			#region load small baskets
			loadSmallBaskets(ctxt, middle, ids);
			#endregion

			#region load shelfs objects
			loadShelfsObjects(ctxt, middle, ids);
			#endregion

			#region load top
			ids.Add(loadTop(ctxt, middle));
			#endregion

			#region add last support
			// After the bay is drawn, tf is combined with a DX shift to reach the bay end. The
			// last section loads the closing support there, and otherwise the next section
			// receives this section and the shift through setTform, so each section draws only its
			// starting support.
			Tform tnext = new Tform();
			tnext.shift(DX, 0, 0);
			tf.tformTform(tf, tnext);
			ShelvingSection nextobj = Next;
			if(nextobj == null) 
			{
				id = loadSupport(ctxt, tf);
				ids.Add(id);
			}
			else
			{
				nextobj.setTform(this, tnext);
			}
			#endregion

			return ids.ToArray();
		}
	}
}

/*
 * Describes one bread shelf, tray or store in a shelving layout. It reports heights by type and
 * placement, picks a block name from type and depth index, writes its fields as tagged data, and
 * loads its block at a computed transform. m_w, m_d, m_yPos, m_angularly and m_sectionNumber come
 * from the Shelf base. The constructor fixes the width to 1 and never lets the store be placed
 * angularly.
 */
using CyteRel.bCAD4;
using System.Collections.Generic;
using Utils = drarebex.sydevia.Utils;
using drarebex.sydevia.shelving;

namespace drarebex.sydevia.shelving
{
	public class BreadShelf : Shelf
	{
		public const int BREAD_SHELF = (1);
		public const int BREAD_TRAY = (2);
		public const int BREAD_STORE = (3);
		
		/// <summary>
		/// One of BREAD_SHELF, BREAD_TRAY or BREAD_STORE; any other value makes the height getters
		/// return 0 and getBlockName return null.
		/// </summary>
		int m_type;
		
		public BreadShelf(int dIdx, int type, bool ang) : base()
		{
			m_w = 1;
			m_d = dIdx;
			m_type = type;
			//bread store can't be placed angularly
			m_angularly = ((m_type == BREAD_STORE) ? false : ang);
		}
		
		public override double getH()
		{
			if (m_angularly)
			{
				switch (m_type)
				{
					// Angular heights first depend on whether the previous shelf is also angular,
					// then on the depth index, where index 2 takes the smaller value.
					case BREAD_SHELF: 
						if (isPrevAngularly())
							return (double) (289.603);
						if (m_d != 2)
							return (double) (347.655);
						return (double) (315.163);
					
					case BREAD_TRAY: 
						if (isPrevAngularly())
							return (double) (200.322);
						if (m_d != 2)
							return (double) (265.51);
						return (double) (233.018);
					}
			}
			else
			{
				switch (m_type)
				{
					
					case BREAD_SHELF: 
						return (double) (307);
					
					case BREAD_TRAY: 
						return (double) (213);
					
					case BREAD_STORE: 
						return (double) (408);
					}
			}
			// Reached for unknown types; the long zero converts to 0.0.
			return (long) (0);
		}
		
		public override double getAboveZeroVal()
		{
			if (m_angularly)
			{
				switch (m_type)
				{
					
					case BREAD_SHELF: 
						return (double) (195.956);
					
					case BREAD_TRAY: 
						return (double) (106.675);
					}
			}
			else
			{
				switch (m_type)
				{
					
					case BREAD_SHELF: 
						return (double) (220);
					
					case BREAD_TRAY: 
						return (double) (125);
					
					case BREAD_STORE: 
						return (double) (408);
					}
			}
			return (long) (0);
		}
		
		private string getBlockName()
		{
			switch (m_type)
			{
				
				case BREAD_TRAY: 
					// Depth index 2 selects the 400 block and any other index selects the 500
					// block, the same split getH uses.
					if (m_d != 2)
						return "BREAD_TRAY_500";
					return "BREAD_TRAY_400";
				
				
				case BREAD_SHELF: 
					if (m_d != 2)
						return "BREAD_SHELF_500";
					return "BREAD_SHELF_400";
				
				
				case BREAD_STORE: 
					return "BREAD_STORE";
				}
			return null;
		}
		
		
		private Tform getShelfTform(int sign, Tform tf)
		{
			
			Tform stf = new Tform();
			// The shelf sits at x = ±487.5 by sign, at its own m_yPos and at z 30, before the
			// rotation and the caller's transform are combined.
			stf.shift((double) (487.5 * sign), (double) (m_yPos), (double) (30));
			
			Tform rotateTf = getRotateTform();
			
			Tform init = new Tform();
			return getGeneralizedTform(stf, init, rotateTf, tf);
		}
		
		
		protected internal override byte[] writeData()
		{
			SupportClass.MemoryStream bs = new SupportClass.MemoryStream();
			// Tags 1 to 4 and 6 are written, with no tag 5, and -1 ends the stream, the same
			// terminator the report reader stops at.
			Utils.writeInt(bs, 1, m_sectionNumber);
			Utils.writeInt(bs, 2, m_w);
			Utils.writeInt(bs, 3, m_d);
			Utils.writeInt(bs, 4, m_type);
			Utils.writeBoolean(bs, 6, m_angularly);
			bs.WriteInt(- 1);
			bs.Position = 0;
			return bs.ReadBytes((int) bs.Length);
		}
		
		public override int load(bCADEditor ctxt, int sign, Tform tf)
		{
			string blockName = getBlockName();
			Tform shelfTform = getShelfTform(sign, tf);
			
			List<int> l = new List<int>();
			// The single loaded block id goes into the list given to createShelfObject with the
			// same transform.
			l.Add(BlocksAlias.LOADER.loadBlock(ctxt, blockName, shelfTform));
			
			return createShelfObject(l, shelfTform);
		}
	}
}

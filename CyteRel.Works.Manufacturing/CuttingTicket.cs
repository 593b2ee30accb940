using System.Collections.Generic;
using CyteRel.Works.Core.Measures;

namespace CyteRel.Works.Manufacturing
{
	/// <summary>
	/// One cutting map: the board it is cut from, the parts (in blocks of one number), the
	/// offcuts and the cuts, and the figures of the map. Amount is how many boards are cut by
	/// it; MapNumber and ProgramNumber are the numbers it is shown and cut under.
	/// </summary>
	public class CuttingTicket
	{
		private readonly List<DetailBlock> _blocks = new List<DetailBlock>();
		private readonly List<Scrap> _scraps = new List<Scrap>();
		private readonly List<CuttingLine> _cuts = new List<CuttingLine>();
		private readonly ISawing _operation;

		public PatternDisplayStyle PatternStyle = PatternDisplayStyle.Standard;
		public ISheetBillet Billet;
		/// <summary>The board size read with the map.</summary>
		public SquareDimension _readDimension;
		public uint Amount = 1;
		public uint MapNumber;
		public uint ProgramNumber;

		public CuttingTicket(ISawing operation, ISheetBillet billet)
		{
			_operation = operation;
			Billet = billet;
			_readDimension = new SquareDimension(billet.Dimension);
		}

		public ISawing Operation { get { return _operation; } }
		public List<DetailBlock> BlockList { get { return _blocks; } }
		public IEnumerable<DetailBlock> Blocks { get { return _blocks; } }
		public List<Scrap> ScrapList { get { return _scraps; } }
		public IEnumerable<Scrap> Scraps { get { return _scraps; } }
		public List<CuttingLine> CuttingList { get { return _cuts; } }
		public IEnumerable<CuttingLine> CuttingLines { get { return _cuts; } }
		public uint CutsCount { get { return (uint)_cuts.Count; } }

		/// <summary>Adds a part to the block of its number, or to a new block.</summary>
		public void AddDetail(CuttingDetail detail)
		{
			DetailBlock block = _blocks.Find(b => b.DetailNumber == detail.Number);
			if (block == null)
			{
				block = new DetailBlock();
				_blocks.Add(block);
			}
			block.Add(detail);
		}

		public MeasuredValue CutsLength
		{
			get
			{
				MeasuredValue sum = new MeasuredValue(0, MeasureSystem.Millimeter);
				foreach (CuttingLine c in _cuts)
					sum = sum + c.Length;
				return sum;
			}
		}

		/// <summary>The trim of a side: 0 top, 1 bottom, 2 left, 3 right.</summary>
		public MeasuredValue GetWane(int side)
		{
			SheetWane w = Billet.Wane;
			switch (side)
			{
				case 0: return w.Top;
				case 1: return w.Bottom;
				case 2: return w.Left;
				default: return w.Right;
			}
		}

		/// <summary>Trim cuts along the board (top and bottom) that have a trim to take off.</summary>
		public uint WaneDirectCuts
		{
			get { return Count(Billet.Wane.Top) + Count(Billet.Wane.Bottom); }
		}

		/// <summary>Trim cuts across the board (left and right).</summary>
		public uint WaneCrossCuts
		{
			get { return Count(Billet.Wane.Left) + Count(Billet.Wane.Right); }
		}

		public uint WaneCuts { get { return WaneDirectCuts + WaneCrossCuts; } }

		public MeasuredValue WaneCutLength
		{
			get { return Billet.Dimension.Length * WaneDirectCuts + Billet.Dimension.Width * WaneCrossCuts; }
		}

		private static uint Count(MeasuredValue wane)
		{
			return wane > MeasuredValue.zero ? 1u : 0u;
		}

		private double BilletArea
		{
			get { return Billet.Dimension.Length.ToMillimeter * Billet.Dimension.Width.ToMillimeter; }
		}

		/// <summary>Share of the board that goes into parts.</summary>
		public double TotalUsage
		{
			get
			{
				double area = 0;
				foreach (DetailBlock b in _blocks)
					foreach (DetailBlock.DetailPlacement p in b.Details)
						area += p.Length.ToMillimeter * p.Width.ToMillimeter;
				return area / BilletArea;
			}
		}

		/// <summary>Share of the board that is neither a part nor a usable offcut.</summary>
		public double MaterialWaste
		{
			get
			{
				double kept = TotalUsage * BilletArea;
				foreach (Scrap s in _scraps)
					if (s.Usable)
						kept += s.Length.ToMillimeter * s.Width.ToMillimeter;
				return 1.0 - kept / BilletArea;
			}
		}
	}
}

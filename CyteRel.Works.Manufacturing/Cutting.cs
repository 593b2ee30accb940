using System;
using System.Collections.Generic;
using CyteRel.Works.Core.Measures;

namespace CyteRel.Works.Manufacturing
{
	/// <summary>
	/// One saw cut of a map, from (StartX, StartY) to (EndX, EndY), in millimetres from the map's
	/// corner. A vertical cut's kerf lies to the right of its X, a horizontal one's below its Y.
	/// The stripe that holds the cut sets what it separates: D0 is the size of the piece between
	/// the previous cut and this one, D1 the length of the cut; the parts and the offcut freed by
	/// the cut are kept with it.
	/// </summary>
	public class CuttingLine
	{
		public MeasuredValue StartX, StartY, EndX, EndY;
		/// <summary>The kerf, the saw blade's width.</summary>
		public MeasuredValue Width;
		public uint Level;
		public MeasuredValue D0 = new MeasuredValue(0, MeasureSystem.Millimeter);
		public MeasuredValue D1 = new MeasuredValue(0, MeasureSystem.Millimeter);
		public Scrap _scrap;
		public List<CuttingDetail> _details = new List<CuttingDetail>();

		public CuttingLine(MeasuredValue startX, MeasuredValue startY, MeasuredValue endX, MeasuredValue endY, MeasuredValue width)
		{
			StartX = startX;
			StartY = startY;
			EndX = endX;
			EndY = endY;
			Width = width;
		}

		public bool IsVertical { get { return StartX == EndX; } }
		public bool IsHorizontal { get { return StartY == EndY; } }

		/// <summary>The length of the cut.</summary>
		public MeasuredValue Length
		{
			get { return IsVertical ? Abs(EndY - StartY) : Abs(EndX - StartX); }
		}

		/// <summary>The size of the piece the cut separates (D0).</summary>
		public MeasuredValue Extent { get { return D0; } }

		private static MeasuredValue Abs(MeasuredValue v)
		{
			return v < MeasuredValue.zero ? -v : v;
		}

		/// <summary>Two cuts are equal when they run between the same points with the same kerf.</summary>
		public override bool Equals(object obj)
		{
			CuttingLine other = obj as CuttingLine;
			return other != null && StartX == other.StartX && StartY == other.StartY &&
				EndX == other.EndX && EndY == other.EndY && Width == other.Width;
		}

		public override int GetHashCode()
		{
			return StartX.GetHashCode() ^ StartY.GetHashCode() ^ EndX.GetHashCode() ^ EndY.GetHashCode();
		}
	}

	/// <summary>
	/// A rectangle of a map that the saw cuts across: X and Y of its corner, Length along X and
	/// Width along Y. Its cuts are those that run right across it, in order from its corner; they
	/// split it into pieces, and each piece that is cut further is a child stripe. A piece that
	/// is cut no further is a part or an offcut, freed by the cut before it (the last piece by
	/// the last cut).
	/// </summary>
	public class Stripe
	{
		public MeasuredValue X, Y, Length, Width;
		public SheetWane Wane = new SheetWane(new MeasuredValue(0, MeasureSystem.Millimeter));
		public List<CuttingLine> _cuts = new List<CuttingLine>();
		public List<Stripe> _childs = new List<Stripe>();

		/// <summary>The stripe of a whole map: the board less its wane, with all its cuts.</summary>
		public Stripe(CuttingTicket ticket)
		{
			SquareDimension d = ticket.Billet.Dimension;
			SheetWane w = ticket.Billet.Wane;
			X = new MeasuredValue(0, MeasureSystem.Millimeter);
			Y = new MeasuredValue(0, MeasureSystem.Millimeter);
			Length = d.Length - w.Left - w.Right;
			Width = d.Width - w.Top - w.Bottom;
			Build(ticket.CuttingList, ticket);
		}

		/// <summary>A piece of the stripe, with the stripe's cuts and children.</summary>
		public Stripe(Stripe stripe, MeasuredValue x, MeasuredValue y, MeasuredValue length, MeasuredValue width)
		{
			X = x;
			Y = y;
			Length = length;
			Width = width;
			_cuts = stripe._cuts;
			_childs = stripe._childs;
		}

		private Stripe(MeasuredValue x, MeasuredValue y, MeasuredValue length, MeasuredValue width)
		{
			X = x;
			Y = y;
			Length = length;
			Width = width;
		}

		public SquareDimension Dimension()
		{
			return new SquareDimension(Length, Width);
		}

		/// <summary>Sums of sizes and cut widths are not exact (1124.4 + 4.4 is a hair above 1128.8).</summary>
		private static readonly MeasuredValue Tolerance = new MeasuredValue(0.01, MeasureSystem.Millimeter);

		private bool Contains(MeasuredValue x, MeasuredValue y, MeasuredValue l, MeasuredValue w)
		{
			return x + Tolerance >= X && y + Tolerance >= Y && x + l <= X + Length + Tolerance && y + w <= Y + Width + Tolerance;
		}

		private bool Holds(CuttingLine c)
		{
			MeasuredValue x0 = c.StartX < c.EndX ? c.StartX : c.EndX;
			MeasuredValue y0 = c.StartY < c.EndY ? c.StartY : c.EndY;
			return Contains(x0, y0, c.IsVertical ? MeasuredValue.zero : c.Length, c.IsVertical ? c.Length : MeasuredValue.zero);
		}

		/// <summary>True when the cut runs right across the stripe, inside it.</summary>
		private bool Spans(CuttingLine c)
		{
			if (!Holds(c))
				return false;
			if (c.IsVertical)
				return c.StartX > X && c.StartX < X + Length && c.Length >= Width;
			return c.StartY > Y && c.StartY < Y + Width && c.Length >= Length;
		}

		private void Build(List<CuttingLine> candidates, CuttingTicket ticket)
		{
			List<CuttingLine> vertical = new List<CuttingLine>();
			List<CuttingLine> horizontal = new List<CuttingLine>();
			foreach (CuttingLine c in candidates)
			{
				if (Spans(c))
					(c.IsVertical ? vertical : horizontal).Add(c);
			}
			_cuts = vertical.Count > 0 ? vertical : horizontal;
			if (_cuts.Count == 0)
				return;
			bool across = _cuts == vertical;
			_cuts.Sort((a, b) => across ? a.StartX.CompareTo(b.StartX) : a.StartY.CompareTo(b.StartY));

			MeasuredValue start = across ? X : Y;
			MeasuredValue end = across ? X + Length : Y + Width;
			for (int i = 0; i <= _cuts.Count; i++)
			{
				MeasuredValue pos = i < _cuts.Count ? (across ? _cuts[i].StartX : _cuts[i].StartY) : end;
				Stripe piece = across ? new Stripe(start, Y, pos - start, Width) : new Stripe(X, start, Length, pos - start);
				CuttingLine freeing = _cuts[i < _cuts.Count ? i : _cuts.Count - 1];
				if (i < _cuts.Count)
				{
					_cuts[i].D0 = pos - start;
					_cuts[i].D1 = _cuts[i].Length;
				}
				List<CuttingLine> inner = candidates.FindAll(c => !_cuts.Contains(c) && piece.Holds(c));
				if (inner.Count > 0)
				{
					piece.Build(inner, ticket);
					_childs.Add(piece);
				}
				else
				{
					piece.Free(freeing, ticket);
				}
				if (i < _cuts.Count)
					start = pos + _cuts[i].Width;
			}
		}

		/// <summary>Gives the cut the parts and the usable offcut lying in this piece.</summary>
		private void Free(CuttingLine cut, CuttingTicket ticket)
		{
			foreach (DetailBlock block in ticket.BlockList)
				foreach (DetailBlock.DetailPlacement p in block.Details)
					if (Contains(p.Detail.OffsetX, p.Detail.OffsetY, p.Length, p.Width) && !cut._details.Contains(p.Detail))
						cut._details.Add(p.Detail);
			foreach (Scrap s in ticket.ScrapList)
				if (s.Usable && Contains(s.X, s.Y, s.Length, s.Width))
					cut._scrap = s;
		}
	}

	/// <summary>
	/// One step of the operator at the saw: the cut, where both fences stand for it and which
	/// of them leads (the rip fence, or the crosscut fence).
	/// </summary>
	public class ACut
	{
		/// <summary>Room added to a crosscut fence position so the piece does not bind.</summary>
		public static readonly MeasuredValue GAP = new MeasuredValue(2, MeasureSystem.Millimeter);

		public CuttingLine _cut;
		public int _blockNumber;
		public int _sequence;
		public bool ripFence;
		public Stripe _stripe;
		public Stripe _stripedoc;
		private MeasuredValue _ripFense;
		private MeasuredValue _crossFense;

		public ACut(CuttingLine cut, int blockNumber, int sequence, MeasuredValue ripFense, MeasuredValue crossFense, bool ripFenceLeads)
		{
			_cut = cut;
			_blockNumber = blockNumber;
			_sequence = sequence;
			_ripFense = ripFense;
			_crossFense = crossFense;
			ripFence = ripFenceLeads;
		}

		public MeasuredValue RipFense { get { return _ripFense; } set { _ripFense = value; } }
		public MeasuredValue CrossFense { get { return _crossFense; } set { _crossFense = value; } }
	}
}

using System.Collections.Generic;
using CyteRel.Works.Core.Measures;
using CyteRel.Works.Manufacturing.Manufacturing.Model;

namespace CyteRel.Works.Manufacturing
{
	/// <summary>
	/// One part placed on a map: its number in the schedule, name and code, its own length and
	/// width, the offset of its corner from the corner of the map, and its edge marks.
	/// </summary>
	public class CuttingDetail
	{
		public uint Number;
		public string Name = string.Empty;
		public string Code = string.Empty;
		public MeasuredValue Length = new MeasuredValue(0, MeasureSystem.Millimeter);
		public MeasuredValue Width = new MeasuredValue(0, MeasureSystem.Millimeter);
		public MeasuredValue OffsetX = new MeasuredValue(0, MeasureSystem.Millimeter);
		public MeasuredValue OffsetY = new MeasuredValue(0, MeasureSystem.Millimeter);
		public bool Rotated;
		/// <summary>Edge marks along the length and along the width ("height").</summary>
		public string EdgeLen = string.Empty;
		public string EdgeHig = string.Empty;
		public ISheetBillet Billet;
		public Preprocessing Preprocessing;

		public uint DetailNumber { get { return Number; } }

		/// <summary>Size along the map's X and Y: length and width swapped when rotated.</summary>
		public MeasuredValue PlacedLength { get { return Rotated ? Width : Length; } }
		public MeasuredValue PlacedWidth { get { return Rotated ? Length : Width; } }
	}

	/// <summary>The parts of one number that lie side by side on a map.</summary>
	public class DetailBlock
	{
		/// <summary>A part of the block where it lies: its size along the map's X and Y.</summary>
		public class DetailPlacement
		{
			private readonly CuttingDetail _detail;

			public DetailPlacement(CuttingDetail detail)
			{
				_detail = detail;
			}

			public CuttingDetail Detail { get { return _detail; } }
			public bool Rotated { get { return _detail.Rotated; } }
			public MeasuredValue Length { get { return _detail.PlacedLength; } }
			public MeasuredValue Width { get { return _detail.PlacedWidth; } }
		}

		private readonly List<DetailPlacement> _details = new List<DetailPlacement>();

		public void Add(CuttingDetail detail)
		{
			_details.Add(new DetailPlacement(detail));
		}

		public uint DetailNumber { get { return _details.Count > 0 ? _details[0].Detail.Number : 0; } }

		public IEnumerable<DetailPlacement> Details { get { return _details; } }

		/// <summary>
		/// The part in the given row and column of the block; rows run along Y. Parts are kept
		/// in the order read, so (0, 0) is the first.
		/// </summary>
		public DetailPlacement GetDetail(int row, int column)
		{
			int columns = 0;
			foreach (DetailPlacement p in _details)
				if (p.Detail.OffsetY == _details[0].Detail.OffsetY)
					columns++;
			return _details[row * columns + column];
		}
	}

	/// <summary>A hole a laser burns into an offcut; such offcuts stay with the laser job.</summary>
	public class LaserHole
	{
		public MeasuredValue X, Y, Diameter;
	}

	/// <summary>
	/// A piece left over on a map. A usable one is kept for later (and labelled); its wane is
	/// the rough edge that comes off before use.
	/// </summary>
	public class Scrap
	{
		public MeasuredValue X = new MeasuredValue(0, MeasureSystem.Millimeter);
		public MeasuredValue Y = new MeasuredValue(0, MeasureSystem.Millimeter);
		public MeasuredValue Length = new MeasuredValue(0, MeasureSystem.Millimeter);
		public MeasuredValue Width = new MeasuredValue(0, MeasureSystem.Millimeter);
		public SheetWane Wane = new SheetWane(new MeasuredValue(0, MeasureSystem.Millimeter));
		public bool Usable;
		public string Comment = string.Empty;
		public ISheetBillet Billet;
		public List<LaserHole> _laserHoleList = new List<LaserHole>();

		public Scrap()
		{
		}

		public Scrap(Scrap other)
		{
			X = other.X;
			Y = other.Y;
			Length = other.Length;
			Width = other.Width;
			Wane = other.Wane;
			Usable = other.Usable;
			Comment = other.Comment;
			Billet = other.Billet;
			_laserHoleList = new List<LaserHole>(other._laserHoleList);
		}

		/// <summary>The size without the wane.</summary>
		public SquareDimension EffectiveDimension
		{
			get
			{
				return new SquareDimension(Length - Wane.Left - Wane.Right, Width - Wane.Top - Wane.Bottom);
			}
		}
	}

	/// <summary>How a map is drawn: where the saw's origin corner is and which way X and Y run.</summary>
	public enum PatternDisplayStyle
	{
		Standard,
		Holzma,
		Altendorf,
		RightBottom,
	}
}

using System.Collections.Generic;
using CyteRel.PDM;
using CyteRel.Works.Core.Measures;

namespace CyteRel.Works.Manufacturing
{
	/// <summary>
	/// The trim taken off each side of a sheet. Built turned, the sides are taken a quarter turn
	/// on: top becomes left, left bottom, bottom right and right top.
	/// </summary>
	public class SheetWane
	{
		public MeasuredValue Top, Left, Bottom, Right;

		public SheetWane(MeasuredValue all)
			: this(all, all, all, all)
		{
		}

		public SheetWane(MeasuredValue top, MeasuredValue left, MeasuredValue bottom, MeasuredValue right)
		{
			Top = top;
			Left = left;
			Bottom = bottom;
			Right = right;
		}

		public SheetWane(bool turn, MeasuredValue top, MeasuredValue left, MeasuredValue bottom, MeasuredValue right)
			: this(top, left, bottom, right)
		{
			if (turn)
			{
				Top = right;
				Left = top;
				Bottom = left;
				Right = bottom;
			}
		}
	}

	/// <summary>A defect on an offcut board, a rectangle in millimetres from the board's corner.</summary>
	public interface IDefect
	{
		double X { get; }
		double Y { get; }
		double W { get; }
		double H { get; }
	}

	/// <summary>A board a sawing operation cuts: its material, size and trims.</summary>
	public interface ISheetBillet
	{
		Material Material { get; }
		SquareDimension Dimension { get; set; }
		SheetWane Wane { get; set; }
		bool IsScrap { get; }
	}

	/// <summary>An offcut board kept from earlier cutting, with its comment and defects.</summary>
	public interface ISheetScrap : ISheetBillet
	{
		string Comment { get; }
		List<IDefect> DefectList { get; }
	}

	/// <summary>A whole sheet of a material.</summary>
	public class SheetBillet : ISheetBillet
	{
		private readonly Material _material;
		private SquareDimension _dimension;
		private SheetWane _wane;

		public SheetBillet(Material material, SquareDimension dimension, SheetWane wane)
		{
			_material = material;
			_dimension = dimension;
			_wane = wane;
		}

		public Material Material { get { return _material; } }
		public SquareDimension Dimension { get { return _dimension; } set { _dimension = value; } }
		public SheetWane Wane { get { return _wane; } set { _wane = value; } }
		public virtual bool IsScrap { get { return false; } }
	}

	/// <summary>
	/// The board of one map: the operation's board under a material name, with the length and
	/// width read for that map.
	/// </summary>
	public class CustomSheetBillet : ISheetBillet
	{
		public MeasuredValue _length;
		public MeasuredValue _width;
		private readonly Material _material;
		private SheetWane _wane;

		public CustomSheetBillet(ISheetBillet billet, string materialName)
		{
			_material = new Material(materialName);
			_material.Thickness = billet.Material.Thickness;
			_length = billet.Dimension.Length;
			_width = billet.Dimension.Width;
			_wane = billet.Wane;
		}

		public Material Material { get { return _material; } }

		public SquareDimension Dimension
		{
			get { return new SquareDimension(_length, _width); }
			set { _length = value.Length; _width = value.Width; }
		}

		public SheetWane Wane { get { return _wane; } set { _wane = value; } }
		public bool IsScrap { get { return false; } }
	}
}

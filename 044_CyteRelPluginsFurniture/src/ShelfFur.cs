/*
 * Holds the size, materials, texture value and edge mask of one shelf, with defaults, a
 * field-by-field copy constructor and a partial equality test.
 */
using System;
namespace CyteRel.Plugins.Furniture
{
	
	public class ShelfFur
	{
			public ShelfFur()
		{
			number = 0;
			_thickness = 10;
			_depth = 200;
			_width = 200;
			_height = 0;
			_rearDelta = 0;
			material = null;
			faceMaterial = null;
			backMaterial = null;
			edgeMaterial = null;
			_texture = 0;
			// 0x55 sets bits 1, 4, 16 and 64, the bits EdgeButton draws as the four sides, and no
			// corner bits.
			edge = 0x55;
			_eMatType = 0;
		}
		public int number;
		
		public double _thickness;
		public double _depth;
		public double _width;
		public double _height;
		
		public double _rearDelta;
		
		public fo.Material material;
		
		public fo.Material faceMaterial;
		public fo.Material backMaterial;
		public int _eMatType;
		
		public fo.Material edgeMaterial;
		
		public double _texture;
		
		public int edge;
		
		public ShelfFur(ShelfFur p)
		{
			number = p.number;
			_thickness = p._thickness;
			_depth = p._depth;
			_width = p._width;
			_height = p._height;
			_rearDelta = p._rearDelta;
			material = p.material;
			faceMaterial = p.faceMaterial;
			backMaterial = p.backMaterial;
			edgeMaterial = p.edgeMaterial;
			_texture = p._texture;
			edge = p.edge;
			_eMatType = p._eMatType;
		}
		
		public virtual bool equals(ShelfFur p)
		{
			// Compares only thickness, depth, width, texture and material, with exact double
			// equality; number, height, rear delta, the other materials, edge and edge material
			// type are ignored, and p must not be null.
			return(_thickness == p._thickness && _depth == p._depth && _width == p._width && _texture == p._texture && object.Equals(material, p.material));
		}
	}
}

/*
 * Collects PrepareAppearance records built from galveRa VisualProp data, keyed by name.
 * Appearances keeps them in insertion order. TryAdd removes duplicates by name, so a caller adds a
 * candidate and uses whichever instance comes back. FindByName looks one up later. Each
 * PrepareAppearance copies colour, size, surface and texture settings from its VisualProp when it
 * is constructed.
 */
using System;
using System.Collections.Generic;
using CyteRel.Works.Core;

namespace MaterialConvertor {
	public class Appearances {
		public List<PrepareAppearance> _list;

		public Appearances()
		{
			_list = new List<PrepareAppearance>();
		}

		/// <summary>
		/// Linear scan on Name; on a match the stored instance is returned and the argument is not
		/// added, so callers must use the return value.
		/// </summary>
		public PrepareAppearance TryAdd(PrepareAppearance @add)
		{
			for (int i = 0; i < _list.Count; i++)
			{
				var appearance = _list[i];
				if (appearance.Name == add.Name)
				{
					return appearance;
				}
			}

			_list.Add(add);
			return add;
		}

		public PrepareAppearance FindByName(string name)
		{
			for (int i = 0; i < _list.Count; i++)
			{
				var appearance = _list[i];
				if (appearance._name == name)
				{
					return appearance;
				}
			}
			return null;
		}
		
	}

	public class PrepareAppearance : INamed
	{
		public int _R;

		public int _G;

		public int _B;

		public string _name = string.Empty;

		public string _textureName = string.Empty;

		public string _refName = string.Empty;

		public double _shininess = 40;

		public double _roughness = 60;

		public double _transparensy;

		public double _selfillum;

		public double _reflection = 25;

		public double _randomness;

		public double _refraction = 1;

		public double _textureAmount = 1;

		public double _size_x = 100.0;

		public double _size_y = 100.0;

		public bool _textured;

		public bool _used;

		public CyteRel.Render.IAppearance _appearance;

		/// <summary>
		/// All the numeric initial values above are replaced here; texture and reflection-map names
		/// stay empty when vp has none.
		/// </summary>
		public PrepareAppearance(galveRa.VisualProp vp)
		{
			_name = vp.Name.Trim();

			if (vp.texture != null)
				_textureName = vp.texture.Name.Trim();

			_R = vp.red;
			_G = vp.green;
			_B = vp.blue;
			_size_x = vp.size_x;
			_size_y = vp.size_y;
			_shininess = vp.shininess;
			_roughness = vp.roughness;
			_transparensy = vp.transparensy;
			_selfillum = vp.selfillum;
			_reflection = vp.reflection;
			_randomness = vp.randomness;
			_refraction = vp.refraction;
			
			if (vp.refl_map != null)
				_refName = vp.refl_map.Name.Trim();
			
			_textureAmount = vp.texture_amount;
			
			_textured = vp.HaveTexture;
		}

		public string Name
		{
			get { return _name; }
		}
	}
}

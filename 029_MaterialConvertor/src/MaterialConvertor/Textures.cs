/*
 * Keeps PrepareTexture entries with duplicate names removed: TryAdd matches on Name and returns
 * any stored entry, while FindByName matches on the _last field instead.
 */
using System.Collections.Generic;

namespace MaterialConvertor {
	public class Textures {
		public List<PrepareTexture> _list;

		public Textures()
		{
			_list = new List<PrepareTexture>();
		}

		public PrepareTexture TryAdd(PrepareTexture @add)
		{
			for (int i = 0; i < _list.Count; i++)
			{
				var texture = _list[i];
				if (texture.Name == @add.Name)
				{
					return texture;
				}
			}

			_list.Add(add);
			return add;
		}

		public PrepareTexture FindByName(string name)
		{
			for (int i = 0; i < _list.Count; i++)
			{
				var texture = _list[i];
				if (texture._last == name)
				{
					return texture;
				}
			}
			return null;
		}
	}
}

using System.Collections.Generic;
using CyteRel.Works.Core.Measures;

namespace CyteRel.PDM
{
	/// <summary>A sheet or edge material, known by its name.</summary>
	public class Material
	{
		public string Name;
		public MeasuredValue Thickness = new MeasuredValue(0, MeasureSystem.Millimeter);

		public Material(string name)
		{
			Name = name;
		}
	}

	/// <summary>
	/// An edge mark used in a task (the alias printed on parts) and the edge material it
	/// stands for. A mark whose material is not in the catalogue carries a custom material.
	/// </summary>
	public class EdgeAlias
	{
		public string Alias;
		public Material Material;
		public Material _customMaterial;

		public EdgeAlias(string alias, Material material, Material customMaterial)
		{
			Alias = alias;
			Material = material;
			_customMaterial = customMaterial;
		}
	}

	/// <summary>The edge marks of a task.</summary>
	public interface IEdgeCoveringSchema
	{
		int AliasCount { get; }
		EdgeAlias GetAlias(int index);
	}

	public class EdgeCoveringSchema : IEdgeCoveringSchema
	{
		private readonly List<EdgeAlias> _aliases = new List<EdgeAlias>();

		public void Add(EdgeAlias alias)
		{
			_aliases.Add(alias);
		}

		public int AliasCount { get { return _aliases.Count; } }

		public EdgeAlias GetAlias(int index)
		{
			return _aliases[index];
		}
	}
}

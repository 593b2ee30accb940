/*
 * Pairs one Material with a list of object IDs. Every constructor first runs the parameterless
 * one, so a Material and an empty list always exist before they are replaced or filled. Equality
 * looks only at the wrapped Material.
 */
using fo;
using fo.material;

using System;
using System.Collections.Generic;

namespace fo {
public class ItemsMaterial {
	public Material _material;
	public List<int> _objID;

	public ItemsMaterial() {
		_material = new Material();
		_objID = new List<int>();
	}
	public ItemsMaterial(string name)
		: this() {
		_material.m_name = string.Copy(name);
	}
	public ItemsMaterial(Material m)
		: this() {
		_material = new Material(m);
	}
	public ItemsMaterial(ItemsMaterial m)
		: this() {
		copyFrom(m);
	}
	public ItemsMaterial(MaterialProp matProp, string[] path)
		: this() {
		// A null matProp keeps the default Material created by this().
		if (matProp == null) return;
		_material = new Material(matProp, path);
	}

	/// <summary>
	/// Accepts either another ItemsMaterial or a bare Material. The object ID lists are never
	/// compared.
	/// </summary>
	public override bool Equals(object obj) {
		ItemsMaterial o = obj as ItemsMaterial;
		if (o == null) {
			Material mat = obj as Material;
			if (mat == null) return false;
			return _material.Equals(mat);
		}
		return _material.Equals(o._material);
	}

	public override int GetHashCode() {
		return base.GetHashCode();
	}

	public virtual void copyFrom(ItemsMaterial m) {
		if (m == null) return;

		_material = Material.copyMaterial(m._material);

		_objID.Clear();
		_objID.AddRange(m._objID);
	}

	public override string ToString() {
		return _material.m_name;
	}

	/// <summary>
	/// Zero, negative and already present IDs are skipped, so AddId alone never creates duplicates.
	/// </summary>
	public void AddId(int id) {
		if (id > 0 && (!_objID.Contains(id)))
			_objID.Add(id);
	}
}
}

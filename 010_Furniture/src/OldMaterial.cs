using System;

/// <summary>
/// Identifies a material by name and thickness; thickness counts as equal within 0.001.
/// </summary>
public class OldMaterial
{
	public string m_name;
	public double m_thickess;
	public OldMaterial(string name, double thickness)
	{
		// A null or empty name is stored as null, so the two compare equal.
		m_name = null;
		if (!String.IsNullOrEmpty(name))
		{
			m_name = String.Copy(name);
		}

		m_thickess = thickness;
	}

	override public bool Equals(object obj)
	{
		OldMaterial oldMaterial = obj as OldMaterial;
		if (oldMaterial == null)
		{
			return false;
		}

		return String.Equals(m_name, oldMaterial.m_name) &&
				Math.Abs(m_thickess - oldMaterial.m_thickess) < 0.001;
	}

	public override int GetHashCode()
	{
		// Only the name is hashed, since thickness compares within a tolerance and equal
		// instances must give the same hash.
		return m_name == null ? 0 : m_name.GetHashCode();
	}
}

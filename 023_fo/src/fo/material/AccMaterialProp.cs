/*
 * Links a material to a path of names and a consumption norm, which defaults to 1.0. Constructors
 * and setPath store a new array holding String.Copy of each name, while the material reference is
 * shared. Equals matches material and path but ignores normValue. AccMaterialPropComparer sorts by
 * the full name that FurUtil.getFullName builds from material name and path, with nulls first.
 */
using System;
using System.Collections.Generic;
using drarebex.xml;

namespace fo.material
{
	//-------------------------------------------------------------------------
	public class AccMaterialProp
	{
		public string[] path;     // Путь
		public double normValue;  // условный показатель расхода
		public MaterialProp material;

		public AccMaterialProp()
		{
			path = null;
			material = null;
			normValue = 1.0d;
		}

		//-------------------------------------------------------------------------
		public AccMaterialProp(MaterialProp mp)
		{
			path = null;
			material = mp;
			normValue = 1.0d;
		}

		//-------------------------------------------------------------------------
		public AccMaterialProp(MaterialProp mp, string[] path) :
			this(mp)
		{
			// setPath replaces the null path set by the chained constructor with a copy of the
			// given array.
			setPath(path);
			normValue = 1.0d;
		}

		//-------------------------------------------------------------------------
		public AccMaterialProp(AccMaterialProp ap)
			: base()
		{
			// ap must not be null. The path array is rebuilt element by element, so replacing an
			// entry in either array leaves the other unchanged.
			if (ap.path != null)
			{
				path = new string[ap.path.Length];
				for (int i = 0; i < ap.path.Length; i++)
					path[i] = String.Copy(ap.path[i]);
			}
			else
				path = null;

			material = ap.material;
			normValue = ap.normValue;
		}

		//-------------------------------------------------------------------------
		public virtual void setPath(string[] new_path)
		{
			if (new_path != null)
			{
				path = new string[new_path.Length];
				for (int i = 0; i < new_path.Length; i++)
					path[i] = String.Copy(new_path[i]);
			}
			else
				path = null;
		}

		//-------------------------------------------------------------------------
		public override bool Equals(object obj)
		{
			bool isNotEqual = false;

			if (obj is AccMaterialProp)
			{
				AccMaterialProp ap = (AccMaterialProp)obj;

				// Сравниваем материалы
				if (ap.material != this.material)
					return isNotEqual;

				// Сравниваем пути
				if (ap.path != null && path != null)
				{
					if (ap.path.Length != path.Length)
						return isNotEqual;
					for (int i = 0; i < path.Length; i++)
					{
						if (String.CompareOrdinal(path[i], ap.path[i]) != 0)
							return isNotEqual;
					}
					return !isNotEqual;
				}
				else if (ap.path == null && path == null)
					return !isNotEqual;
				else
					return isNotEqual;
			}
			else
				return isNotEqual;
		}

		//-------------------------------------------------------------------------
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public class AccMaterialPropComparer : IComparer<AccMaterialProp>
	{
		#region IComparer<AccMaterialProp> Members

		public virtual int Compare(AccMaterialProp sp1, AccMaterialProp sp2)
		{
			if (sp1 == null && sp2 == null)
				return 0;
			if (sp1 == null && sp2 != null)
				return -1;
			if (sp1 != null && sp2 == null)
				return 1;

			// Both materials must be non-null here. The names are compared ordinally, so no
			// culture rules apply.
			string f_name1 = FurUtil.getFullName(sp1.material.Name, sp1.path, true, null);
			string f_name2 = FurUtil.getFullName(sp2.material.Name, sp2.path, true, null);
			return String.CompareOrdinal(f_name1, f_name2);
		}
		#endregion
	}
}

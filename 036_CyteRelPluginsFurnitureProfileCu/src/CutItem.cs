/*
 * Holds one profile of the model together with the number of pieces needed, a bit mask of
 * visibility groups, a selection flag and the container it sits in. The cutter reads the selection
 * flag and the count, and asks getLenForCut for the length to saw. That length is the profile path
 * length plus bend allowances at its ends. Equality and hashing follow the profile alone, so two
 * entries for the same profile with different counts compare equal.
 */
using System;
using fo;
using ContBase;
using Arc = ContBase.Arc;


namespace CyteRel.Plugins.Furniture.ProfileCutting
{
	public class CutItem
	{
		private Profile _profile;
		private int _count;
		private int _visType;
		private bool _sel;

		private CutItemContainer _container;

		public CutItem(Profile prof, int visType, int count)
		{
			_container = null;
			_profile = prof;
			_visType = visType;
			_count = count;
			_sel = false;
		}

		/// <summary>
		/// The copy keeps the profile, the visibility mask and the count, but starts unselected and
		/// with no container.
		/// </summary>
		protected internal CutItem getCopy()
		{
			return new CutItem(_profile, _visType, _count);
		}

		protected internal void increaseCount(int val)
		{
			_count += val;
		}

		protected internal int ItemCount
		{
			get
			{
				return _count;
			}
		}

		public bool Selected
		{
			get
			{
				return _sel;
			}
			set
			{
				_sel = value;
			}
		}

		protected internal CutItemContainer Container
		{
			get
			{
				return _container;
			}
			set
			{
				_container = value;
			}
		}

		/// <summary>
		/// True only when every bit of type is set in the mask. A mask of 6 matches type 2 or 6 but
		/// not 1, and type 0 matches any mask.
		/// </summary>
		protected internal virtual bool isThisVisibleType(int type)
		{
			return ((_visType & type) == type);
		}

		/// <summary>
		/// Uses the profile material, or the profile's assortment when no material is assigned.
		/// </summary>
		protected internal FurObjectMat getDescriptor()
		{
			Material mat = _profile.ProfileMaterial;
			if (mat == null)
				return _profile.profileAssortment;
			return mat;
		}

		public virtual Contour SectionContour
		{
			get
			{

				if (_profile != null)
				{
					return _profile.getSection();
				}
				return null;
			}
		}

		public int ID
		{
			get
			{
				if (_profile != null)
				{
					return _profile.ObjID;
				}
				// -1 stands for an entry with no profile.
				return -1;
			}
		}

		// overMeasureBend - припуск на гиб.
		protected internal double getLenForCut(int overMeasureBend)
		{
			// припуск на гиб дается только для кривых (дуг). С обеих коцнов если есть.

			Contour cont = _profile.getPath();

			// Allowance is worked out for each end separately. An arc at that end adds the full
			// overMeasureBend. A non-arc end piece that has six shape values and is next to an arc
			// adds only what it lacks to reach overMeasureBend. With overMeasureBend 50, a path of
			// 1000 whose first piece is 30 long and is followed by an arc gets 1020. A path of one
			// lone arc is both first and last piece, so it gets 1100.
			double profile_len = _profile.getPathLen();

			ContPath cp = cont.MainContour;

			int count = cp.Count;

			ContItem item = cp.getItem(0);

			if (item is Arc)
			{
				profile_len += overMeasureBend;
			}
			else
			{
				if (count > 1)
				{
					ContItem item1 = cp.getItem(1);
					if (item1 is Arc)
					{
						double[] shape = item.getShape();
						if ((shape.Length == 6) && (item.getPerimeter() < overMeasureBend))
						{
							profile_len = profile_len + (overMeasureBend - item.getPerimeter());
						}
					}
				}
			}

			item = cp.getItem(count - 1);

			if (item is Arc)
			{
				profile_len += overMeasureBend;
			}
			else
			{
				if (count > 1)
				{
					ContItem item2 = cp.getItem(count - 2);
					if (item2 is Arc)
					{
						double[] shape = item.getShape();
						if ((shape.Length == 6) && (item.getPerimeter() < overMeasureBend))
						{
							profile_len = profile_len + (overMeasureBend - item.getPerimeter());
						}
					}

				}

			}
			return profile_len;

		}

		public override bool Equals(object obj)
		{
			if (obj is CutItem)
			{
				return _profile.equals(((CutItem)obj)._profile);
			}
			return false;
		}

		public override String ToString()
		{
			return _profile.Name + ' ' + _count + ' ' + ProfileCuttingStrings.ID_PIECES;
		}

		public override int GetHashCode()
		{
			return _profile != null ? _profile.GetHashCode() : 0;
		}



	}
}

/*
 * Holds an ordered, growable list of ProfileAssortment items with lookup, add, bulk merge and
 * bounds-checked index access. Items are matched through Equals, both in findItem and in
 * List.Contains, so equal but distinct instances count as one item.
 */
namespace fo {
	using System.Collections.Generic;


	public class ProfAList {
		/// <summary>
		/// The List property hands out this same instance, so changes made through it skip the null
		/// and duplicate checks of the add methods.
		/// </summary>
		private List<ProfileAssortment> _list;

		public ProfAList() {
			_list = new List<ProfileAssortment>();
		}

		public virtual bool Empty {
			get {
				return _list.Count == 0;
			}
		}

		////////////////////////////////////////////////////////////////////////
		public virtual ProfileAssortment findItem(ProfileAssortment pa) {
			for (int i = 0; i < _list.Count; i++) {
				ProfileAssortment item = _list[i];
				// Returns the stored instance, which may be a different object from pa that merely
				// compares equal.
				if (pa.Equals(item)) return item;
			}
			return null;
		}

		////////////////////////////////////////////////////////////////////////
		public virtual bool addProfileAssortment(ProfileAssortment pa, bool checkExist) {
			if (pa == null) {
				return false;
			}
			// When checkExist is false, duplicates are added freely.
			if (checkExist && _list.Contains(pa)) {
				return false;
			}
			_list.Add(pa);
			return true;
		}

		////////////////////////////////////////////////////////////////////////
		public virtual void removeAll() {
			_list.Clear();
		}

		////////////////////////////////////////////////////////////////////////
		public int ItemsCount => _list.Count;

		////////////////////////////////////////////////////////////////////////
		public List<ProfileAssortment> List => _list;

		////////////////////////////////////////////////////////////////////////
		public virtual ProfileAssortment[] getArray() {
			// An empty list yields null, not a zero-length array, so callers must test for null.
			if (_list.Count == 0) {
				return null;
			}
			return _list.ToArray();
		}

		////////////////////////////////////////////////////////////////////////
		public virtual void setArray(ProfileAssortment[] pas) {
			if (pas == null || pas.Length == 0) return;
			for (int i = 0; i < pas.Length; i++) {
				ProfileAssortment pa = pas[i];
				// Merges rather than replaces. Each added item is already in the list by the time
				// later entries are checked, so repeats inside pas are also dropped.
				if (!_list.Contains(pa)) {
					_list.Add(pa);
				}
			}
		}

		////////////////////////////////////////////////////////////////////////
		public virtual ProfileAssortment getItem(int index) {
			// An out-of-range index returns null instead of throwing.
			if (index < 0 || index >= _list.Count) {
				return null;
			}
			return _list[index];
		}
	}
}

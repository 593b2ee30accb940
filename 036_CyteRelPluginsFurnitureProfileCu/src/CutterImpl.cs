/*
 * Lays out the parts of one material on boards. Parts are registered with AddDetails and merged by
 * length and profile, and TestDetails then lists the parts no board can hold. Cut repeatedly takes
 * the first part with pieces left, asks the scraps for a board with room, and attaches a layout of
 * as many pieces as fit. Parts that can't be placed are moved to BadDetails. The board stock and
 * saw width must be set before Cut, and the placements are read back through CuttingResultScraps.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using fo;

namespace CyteRel.Plugins.Furniture.ProfileCutting
{
	public class CutterImpl : IComparer
	{
		private Scraps _scraps;
		private uint _sawWidth;
		private List<ProfileDetail> _details;
		private List<ProfileDetail> _badDetails;
		private FurObjectMat _material;

		public CutterImpl(FurObjectMat material)
		{
			_scraps = new Scraps(material);
			_details = new List<ProfileDetail>();
			_badDetails = new List<ProfileDetail>();
			_material = material;
		}

		protected internal void SetBoards(int len,int count)
		{
			_scraps.SetScrap(len, count);
		}

		protected internal uint SawWidth
		{
			get
			{
				return _sawWidth;
			}
			set
			{
				_sawWidth = value;
			}
		}

		/// <summary>
		/// Parts with the same scaled length and an equal CutItem share one detail, whose count
		/// grows.
		/// </summary>
		protected internal void AddDetails(CutItem item,int len, int count)
		{
			for (int i = 0; i < _details.Count; i++)
			{
				ProfileDetail detail = _details[i];
				if (detail.Length == len && detail.Item.Equals(item))
				{
					detail.AddCount((uint)count);
					return;
				}
			}
			ProfileDetail profileDetail = new ProfileDetail(item, len,(uint)count);
			_details.Add(profileDetail);
		}

		private ProfileDetail FirstNonEmpty()
		{
			for (int i = 0; i < _details.Count; i++)
			{
				ProfileDetail pd = _details[i];
				if (pd.Count > 0)
				{
					return pd;
				}
			}
			return null;
		}

		/// <summary>
		/// Orders by descending length. Lengths 5000 and 3000 give -1, so the longer part comes
		/// first, and equal lengths give 0.
		/// </summary>
		public virtual int Compare(object o1, object o2)
		{
			ProfileDetail pd1 = (ProfileDetail)o1;
			ProfileDetail pd2 = (ProfileDetail)o2;

			int len1 = pd1.Length;
			int len2 = pd2.Length;
			if (len1 == len2)
			{
				return 0;
			}
			// Больше длина -  меньше.
			if (len1 < len2)
			{
				return 1;
			}
			return -1;
		}

		protected internal void SortItems()
		{
			_details.Sort();
		}

		protected internal bool TestDetails()
		{
			for (int i = 0; i < _details.Count; i++)
			{
				ProfileDetail detail = _details[i];
				// A part longer than any board can't be cut at all. A shorter part is bad only if
				// no scrap has room for it including the saw width.
				if (detail.Length > _scraps.MaxDetailLen)
				{
					_badDetails.Add(detail);
					continue;
				}
				Scrap suit = _scraps.GetSuitableScrap(detail.Length, true, (int)_sawWidth);
				if (suit == null)
				{
					_badDetails.Add(detail);
				}
			}
			// True when at least one part is bad, which makes the caller ask the user.
			return (_badDetails.Count > 0);
		}

		protected internal List<ProfileDetail> BadDetails
		{
			get
			{
				return _badDetails;
			}
		}

		private bool ApplyDetail(Scrap scrap, ProfileDetail detail, uint details)
		{
			if (detail.Count == 0)
			{
				return true;
			}
			// A layout can hold fewer pieces than detail.Count. The remainder stays on the detail,
			// and the Cut loop comes back to it on a later pass.
			if (scrap.Length < detail.Length)
			{
				return false;
			}
			Layout layout = Layout.CreateLayout(scrap, detail, _sawWidth);
			if (layout == null)
			{
				return false;
			}
			scrap.AttachLayout(layout);
			detail.Count -= layout.DetailsCount;
			return true;
		}

		/**
		 * Делать раскладку.
		 */
		protected internal void Cut()
		{
			// Each pass either lowers the first non-empty part's count by at least one, because a
			// layout holds one piece or more, or removes that part. The loop therefore ends once
			// all counts reach zero or all parts are removed.
			while (_details.Count > 0)
			{
				ProfileDetail detail = FirstNonEmpty();
				if (detail == null)
				{
					return;
				}
				Scrap suitable = _scraps.GetSuitableScrap(detail.Length, true, (int)_sawWidth);
				if (suitable == null)
				{
					_badDetails.Add(detail);
					_details.Remove(detail);
					continue;
				}
				if (!ApplyDetail(suitable,detail, detail.Count))
				{
					_badDetails.Add(detail);
					_details.Remove(detail);
				}
			}
		}

		public ResultScraps CuttingResultScraps()
		{
			return _scraps.CuttingResultScraps();
		}

      

	}

}

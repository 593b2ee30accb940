/*
 * Describes how many copies of one part are placed on a scrap, with saw kerfs between them.
 * CreateLayout picks that number from the scrap's remaining length, the part length and the pieces
 * still needed. The layout then gives the occupied length and the total length cut.
 */
using System;
using System.Collections.Generic;


namespace CyteRel.Plugins.Furniture.ProfileCutting
{
	public class Layout
	{

		private const int MAX_WASTE = 100000;

		private Scrap _scrap;
		private ProfileDetail _detail;
		private uint _detailsCount;
		private uint _sawWidth;

		public List<int> IDs;

		public Layout(Scrap scrap, ProfileDetail detail, uint n, uint sawWidth)
		{
			_scrap = scrap;
			_detail = detail;
			_detailsCount = n;
			_sawWidth = sawWidth;
			IDs = new List<int>();
		}

		public ProfileDetail Detail
		{
			get
			{
				return _detail;
			}
		}

		public uint DetailsCount
		{
			get
			{
				return _detailsCount;
			}
		}

		public int RealDetailsLen()
		{
			if (_detailsCount == 1)
			{
				return _detail.Length;
			}
			// n pieces need n - 1 kerfs. With length 8000 and saw 30, two pieces take 8030 + 8000
			// = 16030.
			int needwidth = _detail.Length + (int)_sawWidth;
			int len = needwidth * ((int)_detailsCount - 1) + _detail.Length;
			return len;
		}

		public static int MaxDetails(int maxLen, ProfileDetail detail, uint sawWidth)
		{
			if (detail.Length > maxLen)
			{
				return 0;
			}
			// An exact fit needs no kerf.
			if (detail.Length == maxLen)
			{
				return 1;
			}
			// Otherwise every piece is counted with a kerf, so 19600 / (8000 + 30) = 2.
			return maxLen / (detail.Length + (int)sawWidth);
		}

		public static Layout CreateLayout(Scrap scrap, ProfileDetail detail, uint sawWidth)
		{
			uint retDetailsCount = 0;
			int minWaste = int.MaxValue;
			int atMostLen = scrap.Waste();
			// Capped by the pieces still needed; zero means nothing fits.
			uint maxCount = (uint)Math.Min(MaxDetails(atMostLen, detail, sawWidth), (int)detail.Count);
			if (maxCount == 0)
				return null;

			for (int detCount = 1; detCount <= maxCount; detCount++)
			{
				// With positive lengths the waste falls as pieces are added, so the choice settles
				// on maxCount.
				int waste = atMostLen - (detail.Length + (int)sawWidth) * detCount;
				if (waste < minWaste)
				{
					retDetailsCount = (uint)detCount;
					minWaste = waste;
				}
			}
			if (retDetailsCount == 0)
				return null;
			return new Layout(scrap, detail, retDetailsCount, sawWidth);
		}

		public double AllItemsLen
		{
			get
			{
				// Multiplied by the scrap's count, which covers every board cut with this layout.
				return _detail.Length * (int)_detailsCount * _scrap.Count;
			}
		}



	}

}

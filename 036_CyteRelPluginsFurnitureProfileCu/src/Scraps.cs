/*
 * Tracks stock pieces of one material being cut into details, and groups the finished pieces that
 * have matching layouts. Scraps holds a supply of identical pieces of one length set by SetScrap,
 * and GetSuitableScrap either reuses an opened piece with enough room or opens a new one. Layouts
 * added to a piece with AttachLayout reduce what Waste reports, so later fit checks see less room.
 * CuttingResult and CuttingResultScraps then collect the pieces that got at least one layout, the
 * latter merging identical ones through ResultScraps.AddResult.
 */
namespace CyteRel.Plugins.Furniture.ProfileCutting
{
    using System;
    using System.Collections.Generic;
    using CyteRel;
    using CyteRel.Plugins.Furniture;
    using CyteRel.Plugins.Furniture.ProfileCutting;
    using fo;
    public class Scrap
    {
        private int _len;
        /// <summary>
        /// How many identical pieces this entry stands for; it starts at 1 and is raised by
        /// ResultScraps.AddResult when a matching piece is merged in.
        /// </summary>
        private int _count;
        private List<Layout> _layout;

        public Scrap(int len)
        {
            this._len = len;
            this._layout = new List<Layout>();
            this._count = 1;
        }

        public int Length { get { return this._len; } set { this._len = value; } }
        public int Count { get { return this._count; } set { this._count = value; } }

        /// <summary>
        /// A length fits only if it is no longer than the whole piece and no longer than the
        /// remaining room.
        /// </summary>
        public bool CanPutToThis(int len)
        {
            if (this._len < len)
                return false;
            int w = this.Waste();
            if (w >= len)
                return true;
            return false;
        }

        /// <summary>
        /// Remaining room is the piece length minus the sum of RealDetailsLen over the attached
        /// layouts; an empty piece returns its full length.
        /// </summary>
        public int Waste()
        {
            int s = 0;
            for (int i = 0; i < this._layout.Count; i++)
            {
                Layout lay = this._layout[i];
                s += lay.RealDetailsLen();
            }
            return this._len - s;
        }

        public List<Layout> Layouts { get { return this._layout; } }

        public bool EmptyLayout { get { return this._layout.Count == 0; } }

        public void AttachLayout(Layout layout)
        { 
            this._layout.Add(layout); 
        }

    }

    public class ResultScraps
    {
        private List<Scrap> _scraps;
        FurObjectMat _material;
        public ResultScraps(FurObjectMat material)
        {
            this._scraps = new List<Scrap>();
            this._material = material;
        }

        public List<Scrap> List { get { return this._scraps; } }
        public FurObjectMat Material { get { return this._material; } }


        /// <summary>
        /// Two pieces match when they have the same number of layouts and, position by position,
        /// equal DetailsCount and equal Detail.Length. On a match the added piece's layout IDs are
        /// appended to the stored piece's layouts and its Count goes up by one, so s_add itself is
        /// not stored. The first match ends the search.
        /// </summary>
        public void AddResult(Scrap s_add)
        {
            for (int j = 0; j < this._scraps.Count; j++)
            {
                bool ret = true;
                Scrap old = this._scraps[j];
                List<Layout> ll_old = old.Layouts;
                List<Layout> ll_add = s_add.Layouts;
                if (ll_old.Count == ll_add.Count)
                {
                    for (int i = 0; ret && i < ll_old.Count; i++)
                    {
                        Layout ly_old = ll_old[i];
                        Layout ly_add = ll_add[i];
                        if (ly_old.DetailsCount != ly_add.DetailsCount)
                        {
                            ret = false;
                            break;
                        }
                        if (ly_old.Detail.Length != ly_add.Detail.Length)
                        {
                            ret = false;
                            break;
                        }
                    }
                    if (ret)
                    {
                        for (int i = 0; ret && i < ll_old.Count; i++)
                        {
                            Layout ly_old = ll_old[i];
                            Layout ly_add = ll_add[i];
                            ly_old.IDs.AddRange(ly_add.IDs);
                        }
                        old.Count += 1;
                        return;
                    }
                }
            }
            // No stored piece matched, so the piece becomes a new group.
            this._scraps.Add(s_add);
        }
    }

    public class Scraps
    {
        private List<Scrap> _scraps;
        FurObjectMat _material;
        /// <summary>
        /// Pieces of the supply not yet opened; GetSuitableScrap lowers it by one for each piece it
        /// opens in a real cut.
        /// </summary>
        private int _count;
        private int _len;

        public Scraps(FurObjectMat material)
        {
            this._scraps = new List<Scrap>();
            this._material = material;
        }

        public bool IsEmpty { get { return this._scraps.Count == 0; } }
        public int Count { get { return this._scraps.Count; } }
        /// <summary>
        /// Must be called before GetSuitableScrap: with the default length and count of zero, no
        /// new piece can be opened.
        /// </summary>
        public void SetScrap(int len, int count)
        {
            this._count = count;
            this._len = len;
        }
        public int MaxDetailLen { get { return this._len; } }


        public ResultScraps CuttingResultScraps()
        {
            ResultScraps res = new ResultScraps(this._material);
            for (int i = 0; i < this._scraps.Count; i++)
            {
                Scrap s = this._scraps[i];
                if (!s.EmptyLayout)
                {
                    // Count is reset on the stored piece itself, so repeated calls do not add up
                    // earlier merges.
                    s.Count = 1;
                    res.AddResult(s);

                }
            }
                
            return res;
        }

        public List<Scrap> CuttingResult()
        {
            List<Scrap> res = new List<Scrap>();
            for (int i = 0; i < this._scraps.Count; i++)
            {
                Scrap s = this._scraps[i];
                if (!s.EmptyLayout)
                {
                    s.Count = 1;
                    res.Add(s);

                }
            }

            return res; ;
        }

        /// <summary>
        /// An exact fit needs no saw cut. Otherwise each detail takes its length plus the saw
        /// width, e.g. 1000 / (300 + 4) = 3. A detail of 998 with saw width 4 gives 1000 / 1002 = 0
        /// and does not fit.
        /// </summary>
        private int MaxDetails(int maxLen, int detailLength, int sawWidth)
        {
            if (detailLength > maxLen)
                return 0;
            if (detailLength == maxLen)
            {
                return 1;
            }
            else
            {
                return maxLen / (detailLength + sawWidth);
            }
        }

        public Scrap GetSuitableScrap(int len, bool realCut, int sawWidth)
        {
            if (len > this._len)
            {
                return null;
            }
            else
            {
                // Opened pieces are tried in the order they were opened, and the first one with
                // room is returned.
                for (int i = 0; i < this._scraps.Count; i++)
                {
                    Scrap s = this._scraps[i];
                    int ws = s.Waste();
                    int count = this.MaxDetails(ws, len, sawWidth);
                    if (count > 0)
                    {
                        if (s.CanPutToThis(len))
                            return s;
                    }
                }
                if (this._count > 0)
                {
                    Scrap s = new Scrap(this._len);
                    int ws = s.Waste();
                    // A new piece is empty, so its room is the full length; Math.Min caps the
                    // result at 1 because only a yes-or-no answer is needed.
                    int count = Math.Min(this.MaxDetails(ws, len, sawWidth), 1);
                    if (count == 0)
                    {
                        return null;
                    }
                    else
                    {
                        // Without realCut the new piece is neither counted against the supply nor
                        // kept, so the call only tests whether a new piece could take the length.
                        if (realCut)
                        {
                            this._count -= 1;
                            this._scraps.Add(s);
                        }

                        return s;
                    }
                }
                else
                {
                    return null;
                }

            }
        }

    }
}

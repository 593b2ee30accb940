/*
 * Records one placed binding's ID with the list of group IDs above it, and steps through that list
 * so the binding can be put back into a parent group after it is rebuilt. The constructor copies
 * the parent IDs and starts GroupID at the list's first entry, or sets GroupID and the index to -1
 * when there are none. setNextGroupID moves one entry along until the last one. The copy
 * constructor keeps the source's current position. ChangeBndItem uses equals to reject duplicates
 * and overwrites bindingID with each rebuilt object's ID.
 */
using System;
using System.Collections.Generic;
using fo;

namespace CyteRel.Plugins.Furniture.ChangeBnd
{
    /// <summary>
    /// バインディング調整でバインディングと一緒に親も変更するためのクラス
    /// </summary>
    public class BindingID
    {
        /// <summary>
        /// バインディングそのもの
        /// </summary>
        private FurnitureObject m_binding;
        /// <summary>
        /// バインディングのID
        /// </summary>
        private int m_bndID;
        /// <summary>
        /// グループのID
        /// </summary>
        private int m_groupID;
        /// <summary>
        /// 親のインデックス
        /// </summary>
        private int m_parentIdx;
        /// <summary>
        /// 親のID配列
        /// </summary>
        private List<int> m_parents;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bndID">バインディングのID</param>
        /// <param name="parents">バインディングが持っている親のID一覧</param>
        public BindingID(int bndID, int[] parents)
        {
            m_bndID = bndID;
            m_parents = new List<int>();
            // The guard is needed because AddRange throws on a null array; the list is a new copy,
            // so later changes to the caller's array do not reach it.
            if (!(parents == null || parents.Length == 0))
            {
                m_parents.AddRange(parents);
            }
            if (m_parents.Count == 0)
            {
                // -1 in both fields means there is no parent; ChangeBndItem.createBndGroup leaves
                // out any binding whose GroupID is -1.
                m_groupID = -1;
                m_parentIdx = -1;
            }
            else
            {
                m_parentIdx = 0;
                m_groupID = m_parents[m_parentIdx]; //配列の先頭は最上位の親
            }
            m_binding = null;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bndID">元になるバインディングID</param>
        public BindingID(BindingID bndID)
            : this(bndID.m_bndID, bndID.m_parents.ToArray())
        {
            // These are set again after this(...) because the chained constructor always resets to
            // the first parent.
            m_parentIdx = bndID.m_parentIdx;
            m_groupID = bndID.m_groupID;
        }
        /// <summary>
        /// バインディングのID
        /// </summary>
        public int bindingID
        {
            get { return m_bndID; }
            set { m_bndID = value; }
        }
        /// <summary>
        /// すぐ上の親のインデックス番号を取得する。
        /// m_groupIDにはm_parentsの配列のm_parentIdx番目のIDが設定される
        /// </summary>
        public virtual void setNextGroupID()
        {
            // An empty list or the last index stops the move, so repeated calls are harmless; with
            // parents {10, 20}, the first call moves GroupID from 10 to 20 and the second keeps
            // 20.
            if (m_parents.Count == 0 || m_parents.Count == m_parentIdx + 1)
            {
                return;
            }
            ++m_parentIdx;
            m_groupID = m_parents[m_parentIdx];
        }

        /// <summary>
        /// 親のID一覧。
        /// 配列の末尾に行くほど親になる
        /// </summary>
        public virtual List<int> Parents
        {
            get { return m_parents; }
        }

        /// <summary>
        /// 1段上の親のIDを取得する
        /// </summary>
        public int GroupID
        {
            get { return m_groupID; }
        }
        /// <summary>
        /// バインディングのクラス
        /// </summary>
        public FurnitureObject BindingObj
        {
            get { return m_binding; }
            set { m_binding = value; }
        }
        /// <summary>
        /// バインディングのIDとグループID
        /// が同じIDかを確認する
        /// </summary>
        /// <param name="bndID">比較対象のID</param>
        /// <returns>TRUE：一致する、FALS：一致しない</returns>
        public Boolean equals(BindingID bndID) {
            // Both the binding ID and the current group must match, so one binding seen under two
            // different current groups counts as two entries.
            return (m_bndID == bndID.m_bndID && m_groupID == bndID.m_groupID);
        }
    }
}

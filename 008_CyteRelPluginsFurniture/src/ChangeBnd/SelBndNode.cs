using System;
using System.Collections.Generic;
using fo;

namespace CyteRel.Plugins.Furniture.ChangeBnd
{
    /// <summary>
    /// 選択した大分類をデータとして保持するクラス
    /// </summary>
    public class SelBndNode
    {
        /// <summary>
        /// ノード一覧
        /// </summary>
        private List<ChangeBndItem> m_chBnd;
        /// <summary>
        /// シンメトリー設置かどうか
        /// </summary>
        private Boolean m_axisymmetric;
        /// <summary>
        /// ノードの名称
        /// </summary>
        private string m_nodeName = string.Empty;
        /// <summary>
        /// 組部材の部材かどうか
        /// </summary>
        private Boolean m_onlyComponentry;
        /// <summary>
        /// ノードの順番
        /// </summary>
        private Int32 m_nodeIndex;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">大分類の名前</param>
        public SelBndNode(String name)
        {
            // Every name goes through FurUtil.getString, both here and in the NodeName setter.
            m_nodeName = FurUtil.getString(name);
            m_chBnd = new List<ChangeBndItem>();
            m_axisymmetric = false;
            m_onlyComponentry = false;
        }
        /// <summary>
        /// ノード一覧
        /// </summary>
        public List<ChangeBndItem> NodeList
        {
            get { return m_chBnd; }
        }
        /// <summary>
        /// ノードの名前
        /// </summary>
        public virtual String NodeName
        {
            // The getter returns a copy of the stored name rather than the stored reference.
            get { return String.Copy(m_nodeName); }
            set { m_nodeName = FurUtil.getString(value); }
        }
        /// <summary>
        /// シンメトリー設置かどうか
        /// </summary>
        public Boolean Axisymmetric
        {
            get { return m_axisymmetric; }
            set { m_axisymmetric = value; }
        }
        /// <summary>
        /// 組部材の部材かどうか
        /// </summary>
        public Boolean OnlyComponentry
        {
            get { return m_onlyComponentry; }
            set { m_onlyComponentry = value; }
        }
        /// <summary>
        /// ノードを追加する
        /// </summary>
        /// <param name="bnd">追加するノード</param>
        public virtual void addItem(ChangeBndItem bnd)
        {
            m_chBnd.Add(bnd);
        }

        /// <summary>
        /// ノード一覧を追加する
        /// </summary>
        /// <param name="bnd">追加するノード一覧</param>
        public virtual void addItems(List<ChangeBndItem> bnd)
        {
            m_chBnd.AddRange(bnd);
        }

        /// <summary>
        /// ノード数を取得する
        /// </summary>
        public Int32 ItemCount
        {
            get { return m_chBnd.Count; }
        }

        /// <summary>
        /// ノードを取得する
        /// </summary>
        /// <param name="i">取得するノードのインデキックス</param>
        /// <returns>取得するノード</returns>
        public virtual ChangeBndItem getItem(int i)
        {
            // An index at or beyond the count returns null instead of throwing. A negative index
            // still throws.
            if (m_chBnd.Count <= i)
            {
                return null;
            }
            return m_chBnd[i];
        }
        /// <summary>
        /// ノードの順番
        /// </summary>
        protected internal Int32 NodeIndex
        {
            get { return m_nodeIndex; }
            set { m_nodeIndex = value; }
        }
    }
}

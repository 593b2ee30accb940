/*
 * Holds one replacement request: the old binding definition, the new one set through NewBnd, and
 * the list of placed bindings (BindingID) that use the old one. updateBinding is the entry point:
 * unless rebuilding of equal definitions is switched on, it returns early when old and new match.
 * Otherwise it records the current groupings for undo and rebuilds every listed object as a user
 * binding, step dowel or fastening angle, chosen by the new type. It then deletes the old objects
 * and puts the new IDs back into their parent groups. The static fields are shared by all
 * instances and must be set through setBindningData and setUpdateEqualsBnd before updating.
 */
using drarebex.geom.g3D;
using CyteRel.bCAD4;
using SimpleBnd;
using System;
using System.Collections.Generic;

namespace CyteRel.Plugins.Furniture.ChangeBnd
{
    public class ChangeBndItem
    {
        /// <summary>
        /// During an update each entry's bindingID is overwritten with its rebuilt object's ID, so
        /// afterwards the list names the new objects; addObjId keeps it free of entries equal in
        /// both binding ID and group.
        /// </summary>
        public List<BindingID> _bindingIdList;
        /// <summary>
        /// Shared by all instances; while false, updateBinding returns at once for any item whose
        /// old and new definitions compare equal by equalsByType.
        /// </summary>
        private static Boolean m_updateEqualsBnd;
        /// <summary>
        /// 可変長底板のComponentry用の底板生成に使用する一時的な底板
        /// </summary>
        private static Binding m_simpleBnd;
        /// <summary>
        /// ユーザーバインディング用のバインディングツリー
        /// </summary>
        private static fo.bnd.BindingTreeNode m_usrBndTree;
        /// <summary>
        /// Componentry用のバインディングツリー
        /// </summary>
        private static fo.bnd.BindingTreeNode m_cTree;
        /// <summary>
        /// 変更前のバインディングデータ
        /// </summary>
        private fo.CommonBinding m_oldBnd;
        /// <summary>
        /// 変更後のバインディングデータ
        /// </summary>
        private fo.CommonBinding m_newBnd;
        /// <summary>
        /// 底板描画用の底板
        /// </summary>
        private DrawBinding m_drawBnd;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bnd">対象のバインディング</param>
        public ChangeBndItem(fo.CommonBinding bnd)
        {
            m_oldBnd = bnd;
            // Stays null until NewBnd is assigned; updateBinding reads its type, so it must be set
            // before that call.
            m_newBnd = null;
            _bindingIdList = new List<BindingID>();
            // Created anew in each updateBinding call; the draw methods and setSmpBindingParam use
            // it, so they only work once updateBinding has run to that point.
            m_drawBnd = null;
        }

        /// <summary>
        /// 底板描画用データを設定する
        /// </summary>
        /// <param name="smpBnd">底板データ</param>
        /// <param name="bndTree">ユーザーバインディング用のバインディングツリー</param>
        /// <param name="cTree">Componentry用のバインディングツリー</param>
        public static void setBindningData(Binding smpBnd, fo.bnd.BindingTreeNode bndTree, fo.bnd.BindingTreeNode cTree)
        {
            // One call configures every item: updateUserBinding looks up the new definition in
            // m_usrBndTree or m_cTree.
            m_simpleBnd = smpBnd;
            m_usrBndTree = bndTree;
            m_cTree = cTree;
        }

        /// <summary>
        /// 変更前データと変更後データが同じ場合にバインディングを更新するかを決定する
        /// </summary>
        /// <param name="val">TRUE：バインディングの更新を行う、FALSE：バインディングの更新を行わない。</param>
        public static void setUpdateEqualsBnd(Boolean val)
        {
            m_updateEqualsBnd = val;
        }

        /// <summary>
        /// バインディングのグループを管理するデータにバインディングIDを追加する
        /// </summary>
        /// <param name="id">追加するID</param>
        public virtual void addObjId(BindingID id)
        {
            // Linear scan using BindingID.equals, so ItemCount counts distinct pairs of binding ID
            // and current group.
            for (int i = 0; i < _bindingIdList.Count; ++i)
            {
                if (id.equals(_bindingIdList[i]))
                {
                    return; //被りがあったら追加しない
                }
            }
            _bindingIdList.Add(id);
        }

        /// <summary>
        /// グループIDの数を取得する。
        /// この数は更新対象のバインディングIDの数になる 
        /// </summary>
        public int ItemCount
        {
            get { return _bindingIdList.Count; }
        }

        /// <summary>
        /// 変更前のバインディングデータ
        /// </summary>
        public virtual fo.CommonBinding OldBnd
        {
            get { return m_oldBnd; }
        }
        /// <summary>
        /// 変更後のバインディングデータ
        /// </summary>
        public virtual fo.CommonBinding NewBnd
        {
            get { return m_newBnd; }
            set { m_newBnd = value; }
        }

        /// <summary>
        /// ステップダウル用TFormを生成する
        /// </summary>
        /// <param name="sc">ステップダウルデータ</param>
        /// <returns></returns>
        private Tform getStepCilinderTform(fo.StepCilinder sc)
        {
            double[] v = new double[3];
            // z runs from the first base point (basePoints 0..2) to the second (basePoints 3..5);
            // e.g. points (0,0,0) and (0,0,10) give z = (0,0,10).
            double[] z = { sc.basePoints[3] - sc.basePoints[0],
                           sc.basePoints[4] - sc.basePoints[1],
                           sc.basePoints[5] - sc.basePoints[2] };

            Tform tform = new Tform();
            // The orientation from z goes into dir with the last argument false and into inv with
            // it true.
            Tform.matrNmatr(tform.dir, v, z[0], z[1], z[2], false);
            Tform.matrNmatr(tform.inv, v, z[0], z[1], z[2], true);

            Tform tform2 = new Tform();
            tform2.shift(sc.basePoints[0], sc.basePoints[1], sc.basePoints[2]);

            // dir joins the orientation with tform2's shift to the first base point; inv joins
            // their inverses in the opposite order, as the inverse of a product needs.
            Tform.matrMatrix(tform.dir, tform.dir, tform2.dir);
            Tform.matrMatrix(tform.inv, tform2.inv, tform.inv);
            return tform;
        }

        /// <summary>
        /// ステップダウルを描画
        /// </summary>
        /// <returns></returns>
        private int createStepCilinder()
        {
            // orig is all zeros, so the new object is drawn at the origin; updateStepCilinder then
            // moves it with the tform of the old step dowel.
            double[] orig = new double[3];
            int id = -1;

            try
            {
                // Each type code picks the cast of m_newBnd and the DrawBinding call that goes
                // with it; a code not listed leaves id at -1.
                switch (m_newBnd.type)
                {
                    case 32:
                        id = m_drawBnd.createCSScrew(orig, (Screw)m_newBnd, 16, m_oldBnd.drawAxis);
                        break;
                    case 64:
                        id = m_drawBnd.createCylScrew(orig, (Screw)m_newBnd, 16, m_oldBnd.drawAxis);
                        break;
                    case 8:
                        id = m_drawBnd.createWoodScrew(orig, (Screw)m_newBnd, 16, m_oldBnd.drawAxis);
                        break;
                    case 16:
                        id = m_drawBnd.createCorkA(orig, (CorkA)m_newBnd, 16, m_oldBnd.drawAxis);
                        break;
                    case 128:
                        id = m_drawBnd.createShelfHolderA(orig, (ShelfHolderA)m_newBnd, 16, m_oldBnd.drawAxis);
                        break;
                    case 4:
                        id = m_drawBnd.createDowel(orig, (Dowel)m_newBnd, 16, m_oldBnd.drawAxis);
                        break;
                    case 256:
                        id = m_drawBnd.createHole(orig, (Hole)m_newBnd, 16, m_oldBnd.drawAxis);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                // A failed cast or draw call is reported as -1, which the caller treats as "not
                // created".
                id = -1;
            }
            return id;
        }


        /// <summary>
        /// 対象のバインディングをステップダウルで更新する
        /// </summary>
        /// <param name="ctxt">コンテキスト</param>
        /// <returns></returns>
        private List<int> updateStepCilinder(bCADEditor ctxt)
        {
            int nItem = ItemCount;
            List<int> ids = new List<int>();
            bCAD.setTformIdentity();

            for (int i = 0; i < nItem; ++i)
            {
                BindingID bndID = _bindingIdList[i];
                fo.StepCilinder bnd = (fo.StepCilinder)bndID.BindingObj;

                // ダウル、棚ダボ等、ザグリ、止め穴の色、ＣＳコードを反映
                setSmpBindingParam(ctxt, bndID.bindingID);

                // setSmpBindingParam runs first because it copies color, layer and line width from
                // the old object, and the draw call uses them.
                int newID = createStepCilinder();

                // A failed draw puts -1 in the returned list, so deleteObjects skips it; bindingID
                // is not changed, so the old object stays and is regrouped as it was.
                if (newID == -1)
                {
                    ids.Add(-1);
                    continue;
                }

                // The transform comes from the old step dowel's base points, so the new object
                // takes its place and direction.
                Tform form = getStepCilinderTform(bnd);
                bCAD.transform(newID, null, false, form);
                // The old ID is returned for deletion, then the entry is pointed at the new object
                // so addToGroup groups the new one.
                ids.Add(bndID.bindingID);
                bndID.bindingID = newID;
            }
            return ids;
        }

        /// <summary>
        /// ハンガー金具用TFormを生成する
        /// </summary>
        /// <param name="vert">頂点配列</param>
        /// <returns></returns>
        private Tform getFasteningAngleTform(double[] vert)
        {
            Tform tform = new Tform();
            TformExt.CountTform(tform, vert);
            return tform;
        }

        /// <summary>
        /// ハンガー金具を描画する
        /// </summary>
        /// <param name="ctxt">コンテキスト</param>
        /// <returns></returns>
        private int createFasteningAngle(bCADEditor ctxt)
        {
            double[] orig = new double[3];
            int id = -1;
            try
            {
                // The draw call gets a new Tform; the final placement comes from the transform the
                // caller applies after drawing.
                Tform form = new Tform();
                int materialID = 5;
                switch (m_newBnd.type)
                {
                    case 1024:
                        id = m_drawBnd.createFasteningAngleA(orig, (FasteningAngleA)m_newBnd, materialID, form, m_oldBnd.drawAxis);
                        break;
                    case 2048:
                        id = m_drawBnd.createFasteningAngleB(orig, (FasteningAngleB)m_newBnd, materialID, form, m_oldBnd.drawAxis);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                id = -1;
            }

            return id;
        }

        /// <summary>
        /// 対象のバインディングをハンガー金具で更新する
        /// </summary>
        /// <param name="ctxt">コンテキスト</param>
        /// <returns></returns>
        private List<int> updateFasteningAngle(bCADEditor ctxt)
        {
            int nItem = ItemCount;
            List<int> id = new List<int>();
            Tform form;

            bCAD.setTformIdentity();
            for (int i = 0; i < nItem; ++i)
            {
                BindingID bndID = _bindingIdList[i];

                Object obj = bndID.BindingObj;
                // Only these two object kinds can be in the list here: any other kind fails the
                // cast, and this loop has no try around it.
                if (obj is fo.bnd.UserBinding)
                {//ユーザーバインディングが対象だった場合
                    form = getFasteningAngleTform(((fo.bnd.UserBinding)obj).getAxes());
                }
                else
                {
                    form = getFasteningAngleTform(((fo.FasteningAngle)obj).getAxes());
                }
                setSmpBindingParam(ctxt, bndID.bindingID);
                int newID = createFasteningAngle(ctxt);
                // Unlike updateStepCilinder, a failed draw adds nothing to the list, so the old
                // object is neither deleted nor replaced.
                if (newID == -1)
                {
                    continue;
                }
                bCAD.transform(newID, null, false, form);
                id.Add(bndID.bindingID);
                bndID.bindingID = newID;
            }
            return id;
        }

        /// <summary>
        /// バインディングフォルダの名前配列を取得する。
        /// パス指定が無い場合のルートに配置する。
        /// </summary>
        /// <param name="root"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        private String[] getBindingTreeNodePath(fo.bnd.BindingTreeNode root, string[] path)
        {
            //パスデータ無し
            if (path == null || path.Length == 0)
            {
                // Without a path only the root name is returned; root "R" with path {"A","B"}
                // gives {"R","A","B"}.
                String[] p = new String[1];
                p[0] = root.Name;
                return p;
            }

            int i;
            String[] ptmp = new String[path.Length + 1];
            ptmp[0] = root.Name;

            for (i = 1; i < ptmp.Length; ++i)
            {
                ptmp[i] = path[i - 1];
            }
            return ptmp;
        }

        /// <summary>
        /// ユーザーバインディングを更新する
        /// </summary>
        /// <param name="ctxt">コンテキスト</param>
        /// <returns>新しいバインディング構成データ</returns>
        private List<int> updateUserBinding(bCADEditor ctxt)
        {
            int nItem = ItemCount;
            //更新するBindingをバインディングツリーから検索する
            fo.bnd.BindingTreeNode bndTree = m_cTree;
            // Type code 512 searches the user binding tree; any other type searches the
            // componentry tree.
            if (m_newBnd.type == 512)
            {
                bndTree = m_usrBndTree;
            }

            fo.bnd.BindingTreeNode bndNode = bndTree.find(m_newBnd.Name, getBindingTreeNodePath(bndTree, m_newBnd._path));
            if (bndNode == null)
            {
                // Returning null makes deleteObjects do nothing, so no old object is removed when
                // the definition is not found.
                return null;
            }
            List<int> ret = new List<int>();
            // One UserBinding from the tree is reused for every item; setAxes replaces its axes
            // before each updateBlock call.
            fo.bnd.UserBinding usrBnd = (fo.bnd.UserBinding)bndNode.Data;
            for (int i = 0; i < nItem; ++i)
            {
                BindingID objID = _bindingIdList[i];
                fo.FurnitureObject bnd = objID.BindingObj;
                // The parent is read before the new block is made, so the new block can be linked
                // to the same parent.
                int parentID = bCAD.objectParent(bnd.ObjID);
                //バインデイングのデータを再設定する
                if (bnd is fo.bnd.UserBinding)
                {
                    usrBnd.setAxes(((fo.bnd.UserBinding)bnd).getAxes());
                }
                else
                {
                    usrBnd.setAxes(((fo.FasteningAngle)(bnd)).getAxes());
                }

                //バインディングに組部材の情報を反映する
                usrBnd.ComponentryType = (m_newBnd.type & 4096) == 4096;

                //バインディングを作る
                int newID = usrBnd.updateBlock(m_newBnd._path);
                // Only a positive parent ID is linked; otherwise the new block has no parent.
                if (parentID > 0)
                {
                    bCAD.linkToParent(parentID, newID);
                }
                // Here every item's old ID is returned for deletion, as updateBlock's result is
                // used without checking.
                ret.Add(objID.bindingID);
                objID.bindingID = newID;
            }
            return ret;
        }

        /// <summary>
        /// リストの中からID番号が一致する項目があるか調べる。
        /// 一致するやつがあったら、それを返す。
        /// </summary>
        /// <param name="groups">調べる対象のリスト</param>
        /// <param name="id">ID番号</param>
        private GroupID getGroupID(List<GroupID> groups, int id)
        {
            // Returns the first entry with that group ID, or null when none matches.
            for (int i = 0; i < groups.Count; ++i)
            {
                GroupID grpID = groups[i];
                if (grpID.groupID == id)
                {
                    return grpID;
                }
            }
            return null;
        }

        /// <summary>
        /// バインディングをグルーピングしたツリーを生成する
        /// </summary>
        /// <returns></returns>
        private List<GroupID> createBndGroup()
        {
            List<GroupID> grpID = new List<GroupID>();
            int nItem = ItemCount;
            for (int i = 0; i < nItem; ++i)
            {
                BindingID bndID = _bindingIdList[i];
                // Each distinct GroupID gets one GroupID entry collecting its bindings' current
                // IDs; items (5, group 10), (6, group 10), (7, -1) give one group 10 with children
                // 5 and 6.
                if (bndID.GroupID != -1)
                {
                    GroupID parent = getGroupID(grpID, bndID.GroupID);
                    if (parent == null)
                    {
                        parent = new GroupID(bndID.GroupID);
                        grpID.Add(parent);
                    }
                    parent.addChild(bndID.bindingID);
                }
            }
            return grpID;
        }

        /// <summary>
        /// 元のグループ親からはずした状態をUndo Bufへ入れる
        /// </summary>
        /// <param name="ctxt">コンテキスト</param>
        private void addGroupToUndoBuf(bCAD ctxt)
        {
            // Runs before the rebuild, so the groups are built from the old object IDs.
            List<GroupID> grpID = createBndGroup();
            if (grpID.Count == 0)
            {
                return;
            }
            for (int i = 0; i < grpID.Count; ++i)
            {
                grpID[i].addToUndoBuffer(ctxt);
            }
        }

        /// <summary>
        /// 元のグループ親に組み込む
        /// </summary>
        private void addToGroup()
        {
            // Runs after the rebuild, when each BindingID holds its new ID, so the rebuilt objects
            // are grouped under the same parents.
            List<GroupID> grpID = createBndGroup();
            if (grpID == null)
            {
                return;
            }
            for (int i = 0; i < grpID.Count; ++i)
            {
                grpID[i].makeGroup();
            }
        }

        /// <summary>
        /// オブジェクトを消す
        /// </summary>
        /// <param name="obj">消すオブジェクトの配列</param>
        private void deleteObjects(List<int> obj)
        {
            if (obj == null)
            {
                return;
            }
            for (int i = 0; i < obj.Count; ++i)
            {
                // -1 marks a failed draw in updateStepCilinder and is skipped.
                if (obj[i] != -1)
                {
                    bCAD.deleteObject(obj[i]);
                }
            }
        }

        /// <summary>
        ///CADデータの部材の色と、CSコード、寸法コードを底板に設定する 
        /// </summary>
        /// <param name="ctxt">コンテキスト</param>
        /// <param name="id">オブジェクトID</param>
        public virtual void setSmpBindingParam(bCAD ctxt, int id)
        {
            OBJECT pObj;
            // For a group, only the first mesh inside it is used; a group without a mesh, or a
            // null attach, changes nothing.
            if (bCAD.getObjectType(id) == bCAD.typeGroup)
            {
                int[] o = bCAD.analyseGroup(id); // Group化しているオブジェクトを取得する
                for (int i = 0; i < o.Length; ++i)
                {
                    if (bCAD.getObjectType(o[i]) == bCAD.pickMesh)
                    {
                        pObj = OBJECT.attach(ctxt, o[i]);
                        if (pObj == null)
                        {
                            return;
                        }
                        // Color goes to m_drawBnd while layer and line width go to bCAD, so the
                        // object drawn next takes all three.
                        m_drawBnd.setColor(pObj.color);
                        bCAD.setLayer(pObj.layer, true, true);
                        bCAD.setLineWidth(pObj.line_width);
                        return;
                    }
                }
            }
            else if (bCAD.getObjectType(id) == bCAD.pickMesh)
            {
                pObj = OBJECT.attach(ctxt, id);
                if (pObj == null)
                {
                    return;
                }
                m_drawBnd.setColor(pObj.color);
                bCAD.setLayer(pObj.layer, true, true);
                bCAD.setLineWidth(pObj.line_width);
            }
        }

        /// <summary>
        /// CADデータの部材の色、CSコード、寸法コードからObjectLayerを底板に設定する
        /// </summary>
        /// <param name="ctxt">コンテキスト</param>
        /// <param name="id">オブジェクトID</param>
        private void setObjectLayer(bCAD ctxt, int id)
        {
            // Sets only the layer; when attach gives null nothing is changed.
            OBJECT pObj = OBJECT.attach(ctxt, id);
            if (pObj == null)
            {
                return;
            }
            bCAD.setLayer(pObj.layer, true, true);
        }

        /// <summary>
        /// バインディングを更新する
        /// </summary>
        /// <param name="ctxt">コンテキスト</param>
        /// <returns></returns>
        public virtual bool updateBinding(bCADEditor ctxt)
        {
            // With m_updateEqualsBnd true the comparison is skipped and the objects are always
            // rebuilt.
            if (!m_updateEqualsBnd && m_oldBnd.equalsByType(m_newBnd))
            {
                return true;//同じだったら作り直す必要なし
            }

            m_drawBnd = new DrawBinding(ctxt);

            List<int> delIDs = null;
            // Grouping is recorded before any IDs change.
            addGroupToUndoBuf(ctxt);
            if (fo.BindingType.isUserBinding(m_newBnd.type))
            {//ユーザーバインディングに変更
                delIDs = updateUserBinding(ctxt);
            }
            else if (fo.BindingType.isStepCilinder(m_newBnd.type))
            {//ステップダウルに変更
                delIDs = updateStepCilinder(ctxt);
            }
            else if (fo.BindingType.isFasteningAngle(m_newBnd.type))
            {//ハンガー金具に変更
                delIDs = updateFasteningAngle(ctxt);
            }
            else
            {
                // An unsupported new type returns false and deletes or regroups nothing.
                return false;
            }

            // Old objects are deleted only after all new ones exist, and then the new IDs are
            // regrouped.
            deleteObjects(delIDs);
            addToGroup();

            return true;
        }
    }
}

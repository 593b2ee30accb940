/*
 * Collects the binding objects that an ObjectCreator reports for the drawing and groups them into
 * four lists of ChangeBndItem: step cylinders, fastening angles, user bindings and componentry.
 * The static createBinding is the only way to build an instance; it runs createBindingID, which
 * fetches object IDs by kind, walks each object's parent chain and passes both to the create
 * methods. User bindings are split by ComponentryType. Step cylinders and fastening angles go
 * through createSimpleBnd, where an angle can absorb cylinders that pair up under its parent
 * before the rest are listed. Items of the same type merge unless allDifferent is set, and filled
 * lists are sorted through ChangeBndSorter.
 */
using System.Collections.Generic;
using CyteRel.bCAD4;
using fo.util;
using Utils = fo.util.Utils;

namespace CyteRel.Plugins.Furniture.ChangeBnd
{
    /// <summary>
    /// Класс создает виртуальные елементы обвесок
    /// </summary>
    public class BndElemsCreator
    {
        private bCADEditor m_ctxt;
        /// <summary>
        /// Each list starts empty in the constructor and is replaced as a whole by its create
        /// method; an item holds one binding plus the IDs of the objects grouped under it.
        /// </summary>
        private List<ChangeBndItem> stepCyl;
        private List<ChangeBndItem> fastAng;
        private List<ChangeBndItem> userBnd;
        private List<ChangeBndItem> cBnd;
        /// <summary>
        /// Создание новых объектов из системного объекта
        /// </summary>
        /// <param name="ctxt">Объект слоя обработки</param>
        /// <param name="type">Тип выбранного объекта
        /// (detEditor.DRAREBEX_FUR_DETAILS или detEditor.DRAREBEX_FUR_BOARDS)</param>
        /// <param name="onlyCmp">Если <code>true</code>, то создаются только объекты Componentry</param>
        /// <returns>Новый объект</returns>
        public static BndElemsCreator createBinding(bCADEditor ctxt, int type, bool onlyCmp, bool disassembly, bool allDifferent)
        {
            // Construction and filling happen in one step, so a returned object already holds its
            // final lists.
            BndElemsCreator bec = new BndElemsCreator(ctxt);
            bec.createBindingID(type, onlyCmp, disassembly, allDifferent);
            return bec;
        }
        private BndElemsCreator(bCADEditor ctxt)
        {
            m_ctxt = ctxt;
            stepCyl = new List<ChangeBndItem>();
            fastAng = new List<ChangeBndItem>();
            userBnd = new List<ChangeBndItem>();
            cBnd = new List<ChangeBndItem>();
        }
        /// <summary>
        /// Получить список столбиковых скоб
        /// </summary>
        /// <returns></returns>
        public virtual List<ChangeBndItem> getStepCilinders()
        {
            // The getters return the field itself, not a copy, so a caller's edits change what
            // later calls return.
            return stepCyl;
        }
        /// <summary>
        /// Получить список креплений
        /// </summary>
        /// <returns></returns>
        public virtual List<ChangeBndItem> getFasteningAngle()
        {
            return fastAng;
        }
        /// <summary>
        /// Получить список пользовательских обвесок
        /// </summary>
        /// <returns></returns>
        public virtual List<ChangeBndItem> getUserBinding()
        {
            return userBnd;
        }
        /// <summary>
        /// Получить список комплектующих
        /// </summary>
        /// <returns></returns>
        public virtual List<ChangeBndItem> getComponentry()
        {
            return cBnd;
        }
        /// <summary>
        /// Groups the given cylinders by binding type and accepts them only if every group reports
        /// an ItemCount of 2. Types A,A give one group of two and pass; A,B give two groups of one
        /// and fail; A,A,B,B pass; A,A,A,B give groups of three and one and fail.
        /// </summary>
        private bool isFastAngCyl(fo.StepCilinder[] sc)
        {
            List<ChangeBndItem> cur = new List<ChangeBndItem>();
            for (int i = 0; i < sc.Length; i++)
            {
                fo.CommonBinding bnd = sc[i].getCommonBinding(null);
                ChangeBndItem bi = new ChangeBndItem(bnd);
                BindingID bndId = new BindingID(sc[i].ObjID, null);
                bi.addObjId(bndId);
                if (cur.Count == 0) { cur.Add(bi); }
                else
                {
                    bool flag = true;
                    for (int j = 0; j < cur.Count; j++)
                    {
                        ChangeBndItem next = cur[j];
                        if (next.OldBnd.equalsByType(bnd))
                        {
                            next.addObjId(bndId);
                            flag = false;
                            break;
                        }
                    }
                    if (flag) { cur.Add(bi); }
                }
            }
            for (int i = 0; i < cur.Count; i++)
            {
                if (cur[i].ItemCount != 2) { return false; }
            }
            return true;
        }
        /// <summary>
        /// With allDifferent false the binding joins the first item of equal type; for example,
        /// three objects of one type produce one item with three IDs. With allDifferent true, or
        /// when no item matches, a new item is appended.
        /// </summary>
        private void addCommonBinding(fo.CommonBinding bnd, BindingID bndID,
                                      List<ChangeBndItem> vec, bool allDifferent)
        {
            if (!allDifferent)
            {
                for (int i = 0; i < vec.Count; i++)
                {
                    ChangeBndItem bi = vec[i];
                    if (bi.OldBnd.equalsByType(bnd))
                    {
                        bi.addObjId(bndID);
                        return;
                    }
                }
            }

            ChangeBndItem bindItem = new ChangeBndItem(bnd);
            bindItem.addObjId(bndID);
            vec.Add(bindItem);
        }
        /// <summary>
        /// ChangeBndSorter sorts the given list in place by ordinal comparison of each binding's
        /// full name.
        /// </summary>
        private void sort(List<ChangeBndItem> bnd)
        {
            ChangeBndSorter sorter = new ChangeBndSorter(bnd);
            sorter.sort();
        }
        private void createStepCilinders(fo.StepCilinder[] sc, int[] id, int[][] parents,
                                         bool allDifferent)
        {
            // Null or empty input clears the current list instead of leaving earlier contents.
            if (sc == null || sc.Length == 0) { stepCyl.Clear(); return; }
            List<ChangeBndItem> lst = new List<ChangeBndItem>();
            for (int i = 0; i < sc.Length; i++)
            {
                // id, parents and sc are indexed together, so id[i] and parents[i] must describe
                // sc[i].
                BindingID bndID = new BindingID(id[i], parents[i]);
                bndID.BindingObj = sc[i];
                addCommonBinding(sc[i].getCommonBinding(null), bndID, lst,
                                 allDifferent);
            }
            stepCyl = lst;
            if (stepCyl.Count > 2) { sort(stepCyl); }
        }
        private void createFasteningAngle(fo.FasteningAngle[] fa, int[] id, int[][] parents,
                                          bool allDifferent)
        {
            if (fa == null || fa.Length == 0) { fastAng.Clear(); return; }
            List<ChangeBndItem> lst = new List<ChangeBndItem>();
            for (int i = 0; i < fa.Length; i++)
            {
                BindingID bndID = new BindingID(id[i], parents[i]);
                bndID.BindingObj = fa[i];
                addCommonBinding(fa[i].getCommonBinding(null), bndID, lst,
                                 allDifferent);
            }
            fastAng = lst;
            if (fastAng.Count > 0) { sort(fastAng); }
        }
        /// <summary>
        /// Returns the indices of cylinders that share the angle's immediate parent, but only when
        /// there are exactly two or four of them and they pair up by type; otherwise it returns
        /// null. Angles of type 1 never claim cylinders.
        /// </summary>
        private int[] getFastAngStepCilIdx(fo.FasteningAngle fa, int parAng,
                                           fo.StepCilinder[] sc, int[][] parCil)
        {
            if (fa.getFasteningAngleType() == 1) { return null; }
            List<int> lstIdx = new List<int>();
            for (int j = 0; j < parCil.Length; j++)
            {
                // A null sc entry means an earlier angle already claimed that cylinder, so no
                // cylinder is claimed twice; only the first, nearest parent is compared.
                if (sc[j] == null || parCil[j] == null || parCil[j][0] != parAng)
                { continue; }
                lstIdx.Add(j);
            }
            int[] idx = (lstIdx.Count == 0) ? null : lstIdx.ToArray();
            if (idx == null || (idx.Length != 2 && idx.Length != 4)) { return null; }
            fo.StepCilinder[] scFA = new fo.StepCilinder[idx.Length];
            for (int j = 0; j < scFA.Length; j++) { scFA[j] = sc[idx[j]]; }
            return (isFastAngCyl(scFA)) ? idx : null;
        }
        /// <summary>
        /// Lets each fastening angle absorb the step cylinders that form its pairs, then builds
        /// both lists from what remains. The ID and parent arrays of the angles are modified in
        /// place.
        /// </summary>
        private void createSimpleBnd(int[] idCil, int[][] parCil, int[] idAng,
                                     int[][] parAng, bool allDifferent)
        {
            fo.StepCilinder[] sc = fo.StepCilinder.createObjectsFromArray(m_ctxt, idCil);
            fo.FasteningAngle[] fa = fo.FasteningAngle.createObjectsFromArray(m_ctxt, idAng);
            if (sc != null && fa != null)
            {
                int size = sc.Length;
                for (int i = 0; i < fa.Length; i++)
                {
                    // An angle with no parent has nothing to be grouped under and keeps its own
                    // ID.
                    if (parAng[i] == null) { continue; }
                    int[] idx = getFastAngStepCilIdx(fa[i],parAng[i][0], sc, parCil);
                    if (idx != null)
                    {
                        // The angle takes its parent's ID and drops that parent from the front of
                        // its chain; for example, parents {100, 200} become {200}, and a one-entry
                        // chain becomes null.
                        idAng[i] = parAng[i][0];
                        if (parAng[i].Length == 1) { parAng[i] = null; }
                        else
                        {
                            int[] nwPar = new int[parAng[i].Length - 1];
                            for (int j = 1; j < parAng[i].Length; j++)
                            { nwPar[j - 1] = parAng[i][j]; }
                            parAng[i] = nwPar;
                        }
                        // size counts cylinders still unclaimed; with five cylinders and one
                        // claimed pair it drops to 3, and the compacted arrays get three slots.
                        size -= idx.Length;
                        for (int j = 0; j < idx.Length; j++){ sc[idx[j]] = null; }
                    }
                }
                // Surviving cylinders are copied in their original order so that IDs, parent
                // chains and objects stay aligned.
                if (size > 0)
                {
                    int n = 0;
                    int[] newIdCil = new int[size];
                    int[][] newParCil = new int[size][];
                    fo.StepCilinder[] newSc = new fo.StepCilinder[size];
                    for (int i = 0; i < sc.Length; i++)
                    {
                        if (sc[i] == null) { continue; }
                        newIdCil[n] = idCil[i];
                        newParCil[n] = parCil[i];
                        newSc[n] = sc[i];
                        n++;
                    }
                    idCil = newIdCil;
                    parCil = newParCil;
                    sc = newSc;
                }
                else { sc = null; idCil = null; parCil = null; }
            }
            // If either object array is null the absorbing pass is skipped, and both lists are
            // built from the inputs as given.
            createStepCilinders(sc, idCil, parCil, allDifferent);
            createFasteningAngle(fa, idAng, parAng, allDifferent);
        }
        private void createUserBinding(int[] id, int[][] parents, bool allDifferent)
        {
            fo.bnd.UserBinding[] ubs = fo.bnd.UserBinding.createObjectsFromArray(m_ctxt, id);
            // No user bindings empties both the user binding and the componentry lists, since both
            // come from the same source.
            if (ubs == null || ubs.Length == 0)
            { userBnd.Clear(); cBnd.Clear(); return; }
            List<ChangeBndItem> ubLine = new List<ChangeBndItem>();
            List<ChangeBndItem> cLine = new List<ChangeBndItem>();
            for (int i = 0; i < ubs.Length; i++)
            {
                // A user binding without axes is left out of both lists and its entry in the
                // caller's ID array is overwritten with -1.
                if (ubs[i].getAxes() == null) { id[i] = -1; continue; }
                BindingID bndID = new BindingID(id[i], parents[i]);
                bndID.BindingObj = ubs[i];
                fo.CommonBinding bnd = ubs[i].getCommonBinding();
                // ComponentryType decides the target list, so one binding type never appears in
                // both.
                if (ubs[i].ComponentryType) { addCommonBinding(bnd, bndID, cLine,
                    allDifferent); }
                else { addCommonBinding(bnd, bndID, ubLine, allDifferent); }
            }
            userBnd = ubLine;
            if (userBnd.Count > 0) { sort(userBnd); }
            cBnd = cLine;
            if (cBnd.Count > 0) { sort(cBnd); }
        }
        /// <summary>
        /// Follows getObjectParent from each object until it returns a negative value, nearest
        /// parent first; an object inside 100, which sits inside 200, yields {100, 200}, and an
        /// object with no parent yields null. A null input array returns null.
        /// </summary>
        private int[][] getAllParentObjects(bCADEditor ctxt, int[] obj)
        {
            int[][] res = null;
            if (obj == null) { return res; }
			res = new int[obj.Length][];
            for (int i = 0; i < res.Length; i++)
            {
                int curObj = obj[i];
                List<int> parList = new List<int>();
                while ((curObj = CyteRel.bCAD4.bCAD.getObjectParent(curObj)) >= 0)
                {
                    parList.Add(curObj);
                }
                res[i] = (parList.Count == 0)? null: parList.ToArray();
            }
            return res;
        }
        private void setOnlyRealObject(int[] obj, int[][] objParent, int count, object[] res)
        {
            res[0] = null;
            res[1] = null;
            if (count == -1)
            {
                count = 0;
                for (int i = 0; i < obj.Length; i++) { if (obj[i] != -1) { count++; } }
                if (count == 0) { return; }
            }
            int[] obRes = new int[count];
            int[][] parRes = new int[count][];
            int num = 0;
            for (int i = 0; i < obj.Length; i++)
            {
                if (obj[i] == -1) { continue; }
                obRes[num] = obj[i];
                parRes[num] = Utils.getArrayCopy(objParent[i]);
                num++;
            }
            res[0] = obRes;
            res[1] = parRes;
        }
        /// <summary>
        /// Limits the creator to binding and hole objects and skips boards, profiles, comments,
        /// accessory materials and operations; disassembly and allDifferent are passed through.
        /// </summary>
        private ObjectCreator getObjectCreator(bool disassembly, bool allDifferent)
        {
            ObjectCreator oc = new ObjectCreator(m_ctxt);
            oc.Disassembly = disassembly;
            oc.CreateBoardsObjects = false;
            oc.CreateProfilesObjects = false;
            oc.CreateCommentObjects = false;
            oc.CreateBindingObjects = true;
            oc.CreateHolesObjects = true;
            oc.FillAccessoryMaterials = false;
            oc.FillOperations = false;
            oc.AllDifferent = allDifferent;
            return oc;
        }
        /// <summary>
        /// Type 1 and 2 pass through unchanged, and every other value maps to 4.
        /// </summary>
        private int getObjectCreatorVisType(int type)
        {
            if (type == 1) { return 1; }
            if (type == 2) { return 2; }
            return 4;
        }
        private void createBindingID(int type, bool onlyCmp, bool disassembly,
                                     bool allDifferent)
        {
            ObjectCreator oc = getObjectCreator(disassembly, allDifferent);
            // IDs are then fetched by kind code: 3 for user bindings, 5 for step cylinders and 6
            // for fastening angles.
            oc.createObjectID(getObjectCreatorVisType(type), false, true);
            int[] ubID = oc.getObjectsID(3);
            int[][] ubParID = getAllParentObjects(m_ctxt, ubID);
            createUserBinding(ubID, ubParID, allDifferent);
            // onlyCmp keeps only componentry: user bindings are cleared and the cylinder and angle
            // queries are skipped, so those lists stay empty from construction.
            if (onlyCmp) { userBnd.Clear(); return; }
            int[] stepCilID = oc.getObjectsID(5);
            int[] fastAngID = oc.getObjectsID(6);
            int[][] stepCilParID = getAllParentObjects(m_ctxt, stepCilID);
            int[][] fastAngParID = getAllParentObjects(m_ctxt, fastAngID);
            // Cylinder and angle IDs go in together because each angle can claim cylinders by
            // shared parent.
            createSimpleBnd(stepCilID, stepCilParID, fastAngID, fastAngParID, allDifferent);
        }
    }
}

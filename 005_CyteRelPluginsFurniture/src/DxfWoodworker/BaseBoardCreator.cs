/*
 * Gathers the board objects and fastener objects of a bCAD drawing, gives the boards their
 * materials from a data bank, and wraps each board as a BaseBoard together with every fastener
 * cylinder found. It then merges boards that are geometrically equal into one entry with a raised
 * quantity, and sorts the result. The constructor loads the material tree, so it is ready before
 * create runs. getBoards returns null until create has filled m_boards, and m_boards is the only
 * result kept between calls. m_type decides which drawing objects each lookup scans.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using fo.material;
using fo;

namespace CyteRel.Plugins.Furniture.DxfWoodworker{

    public class BaseBoardCreator{

        //***********************************************************//

        /// <summary>
        /// 
        /// Constructor
        /// 
        /// </summary>
        public BaseBoardCreator(bCADEditor ctxt, int type){

            m_ctxt= ctxt;
            m_type= type;
            // The material tree is read once here and reused by every later call to create.
            initMaterialData();
            // getBoards returns null until create has run.
            m_boards= null;
        }

        //***********************************************************//

        public virtual void create(){

            // The order matters: materials must be set before the boards are wrapped as BaseBoard,
            // and merging must come last because it works on the m_boards that createBaseBoards
            // fills.
            List<BoardObject> boards= createBoards();
            List<StepCylContainer> cont= createStepCilinders();
            setMaterialsFromBank(boards);
            createBaseBoards(boards, cont);
            createUniqueBoards();
        }

        //***********************************************************//

        public virtual BaseBoard[] getBoards(){

            return m_boards;
        }

        #region private 
        ///***************************************************************///
        ///************************ FROM HERE ****************************///
        ///***************************************************************///
        ///******************* private ***********************************///
        ///***************************************************************///

        /// <summary>
        /// 
        /// Outputs array with IDs of objects according to processing area type
        /// 
        /// </summary>
        private int[] getObjectsID(Guid GUID){

            // Types 1 and 2 differ only in the boolean flag passed to getAllObjects, while type 4
            // takes only the selected objects.
            switch(m_type){
                case 1:
                    return bCAD.getAllObjects(false, GUID);
                case 2:
                    return bCAD.getAllObjects(true, GUID);
                case 4:
                    return bCAD.getSelectedObjects(GUID);
            }
            // Any other type, 3 included, falls through to here, so the lookup gets no ID array.
            return null;
        }

        //***********************************************************//

        /// <summary>
        /// 
        /// Creates a list of processed boards
        /// 
        /// </summary>
        private List<BoardObject> createBoards(){
            // Simple boards go into the list before figured boards, and this is the order the
            // duplicate merge walks before sorting.
            int[] smp_arr= getObjectsID(drarebex.sys.StdGuids.SimpleBoardGuid);
            int[] fig_arr= getObjectsID(drarebex.sys.StdGuids.FiguredBoardGuid);
            SmpBoard[] smp_b_arr= SmpBoard.createObjectsFromArray(m_ctxt, smp_arr);
            FigBoard[] fig_b_arr= FigBoard.createObjectsFromArray(m_ctxt, fig_arr);
            List<BoardObject> list= new List<BoardObject>();
            // A null array is skipped, so the returned list can be empty but is never null.
            if(smp_b_arr!=null)
                list.AddRange(smp_b_arr);
            if(fig_b_arr!=null)
                list.AddRange(fig_b_arr);
            return list;
        }

        //***********************************************************//

        /// <summary>
        /// 
        /// Creates a list of processed cilinder, angle and step cilinder ojects
        /// 
        /// </summary>
        private List<StepCylContainer> createStepCilinders(){
            // Screws and fastening angles both end up as StepCylContainer entries in one list.
            int[] arr_s_cyl= getObjectsID(drarebex.sys.StdGuids.ScrewGuid);
            int[] arr_fasten= getObjectsID(drarebex.sys.StdGuids.FasteningAngleGuid);
            StepCilinder[] s_cyl= StepCilinder.createObjectsFromArray(m_ctxt, arr_s_cyl);
            FasteningAngle[] fn= FasteningAngle.createObjectsFromArray(m_ctxt, arr_fasten);
            StepCylContainer[] s_cny= createStepCont(s_cyl);
            StepCylContainer[] fn_cny= createStepCont(fn);
            List<StepCylContainer> list= new List<StepCylContainer>();
            if(s_cny!=null)
                list.AddRange(s_cny);
            if(fn_cny!=null)
                list.AddRange(fn_cny);
            return list;
        }

        //***********************************************************//

        /// <summary>
        /// 
        /// Creates a container for each StepCilinder object of the argument array
        /// 
        /// </summary>
        private StepCylContainer[] createStepCont(StepCilinder[] sc){

            // A null or empty input returns null rather than an empty array, and the caller checks
            // for null before AddRange.
            if(sc==null || sc.Length==0)
                return null;
            List<StepCylContainer> list= new List<StepCylContainer>();
            for(int ii=0; ii<sc.Length; ii++){
                if(sc[ii]!=null){
                    StepCylContainer sc_c= new StepCylContainer(sc[ii]);
                    list.Add(sc_c);
                }
            }
            if(list.Count==0)
                return null;
            return list.ToArray();
        }

        //***********************************************************//

        /// <summary>
        /// 
        /// Creates a container for each StepCilinder object of the fastening angles of the argument array
        /// 
        /// </summary>
        private StepCylContainer[] createStepCont(FasteningAngle[] fa){
            
            if(fa==null || fa.Length==0)
                return null;
            List<StepCylContainer> list= new List<StepCylContainer>();
            for(int ii=0; ii<fa.Length; ii++){
                if(fa[ii]!=null){
                    // The shared static BoardDxfUtils.ID_ARR is set to this angle's ObjID before
                    // its cylinders are read. After the loop it still holds the ID of the last
                    // non-null angle.
                    BoardDxfUtils.ID_ARR= fa[ii].ObjID;
                    // Each angle gives at most two cylinders, at indices 0 and 1. A null at index
                    // 0 ends the inner loop, so index 1 is then never asked for.
                    for(int jj=0; jj<2; jj++){
                        StepCilinder sc= fa[ii].getStepCilinder(jj);
                        if(sc==null)
                            break;
                        StepCylContainer sc_c= new StepCylContainer(sc);
                        list.Add(sc_c);
                    }
                }
            }
            if(list.Count==0)
                return null;
            return list.ToArray();
        }

        //***********************************************************//

        /// <summary>
        /// 
        /// Set materials collected from a common bank
        /// 
        /// </summary>
        private void setMaterialsFromBank(List<BoardObject> b){

            if(b==null || b.Count==0)
                return;
            // Each board's material data is updated in place from m_matTree, using the update
            // instance meant for DXF export.
            for(int ii=0; ii<b.Count; ii++)
                b[ii].updateMaterialsData(m_matTree, BoardUpdateMaterial.getInstanceForExportDxf());
        }

        //***********************************************************//

        /// <summary>
        /// 
        /// Creates BaseBoard objects from argument list of boards
        /// 
        /// </summary>
        private void createBaseBoards(List<BoardObject> b, List<StepCylContainer> cont){

            // Reset first, so an input with no boards leaves null here rather than boards from an
            // earlier run.
            m_boards= null;
            if(b==null)
                return;
            List<BaseBoard> l= new List<BaseBoard>();
            for(int ii=0; ii<b.Count; ii++){
                if(b[ii]!=null){
                    // Every BaseBoard receives the same complete container list; it is not
                    // narrowed to that board here.
                    BaseBoard base_b= new BaseBoard(b[ii], cont);
                    l.Add(base_b);
                }
            }
            if(l.Count==0)
                return;
            m_boards= l.ToArray();
        }

        //***********************************************************//

        /// <summary>
        /// 
        /// Removes not unique geometrically BaseBoard objects
        /// and increases the number of identical BaseBoars
        /// 
        /// </summary>
        private void createUniqueBoards(){

            // With fewer than two boards there is nothing to merge, and the sort below is skipped
            // too.
            if(m_boards==null || m_boards.Length<2)
                return;
            List<BaseBoard> list= new List<BaseBoard>();
            // Example: for boards A, B, C where A equals C, pass 0 nulls C and adds one to A's
            // quantity. Pass 1 keeps B, and pass 2 skips the nulled C, leaving [A, B]. Comparison
            // uses BaseBoard.Equals.
            for(int ii=0; ii<m_boards.Length; ii++){
                if(m_boards[ii]!=null){
                    for(int jj=ii+1; jj<m_boards.Length; jj++){
                        if(m_boards[jj]!=null){
                            if(((BaseBoard)m_boards[ii]).Equals(m_boards[jj])){
                                // Nulling the later duplicate stops it from being counted again or
                                // added to the list in a later pass.
                                m_boards[jj]= null;
                                ((BaseBoard)m_boards[ii]).addQty();
                            }
                        }
                    }
                    list.Add(m_boards[ii] as BaseBoard);
                }
            }
            // The merged array replaces m_boards and is then sorted in place.
            m_boards= list.ToArray();
            BaseBoardSorter.sort(m_boards);
        }

        //***********************************************************//

        /// <summary>
        /// 
        /// Initializes material table
        /// 
        /// </summary>
        private void initMaterialData(){

            // readMaterialData fills these four lists and the tree, but only the tree outlives
            // this method.
            ListMat mat_list= new ListMat();
            ListMat mat_col= new ListMat();
            ListMat dec= new ListMat();
            ListMat clr= new ListMat();
            ListMat cord= new ListMat();
            m_matTree= MaterialUtil.initMaterialTreeNode();
            // Material data is read from the "material" subfolder of the data bank directory.
            ReadWriteMaterial.readMaterialData(drarebex.sys.baseDir.getDataBankDir()+"material\\", 
                mat_list, mat_col, dec, clr, cord, m_matTree);
        }

        #region private fields
        /// <summary>
        /// 
        /// Reference to the context: bCAD.NET
        /// 
        /// </summary>
        private bCADEditor m_ctxt;

        //***********************************************************//

        /// <summary>
        /// 
        /// Type of processing area
        /// 
        /// </summary>
        private int m_type;

        //***********************************************************//

        /// <summary>
        /// 
        /// Hierarchical tree of materials
        /// 
        /// </summary>
        private MatTreeNode m_matTree;

        /// <summary>
        /// Boards produced by create after merging and sorting; null before create runs, or when no
        /// boards were found.
        /// </summary>
        private BaseBoard[] m_boards;

        #endregion
        //***********************************************************//
        ///***************************************************************///
        ///************************ FROM HERE ****************************///
        ///***************************************************************///
        ///******************* private ***********************************///
        ///***************************************************************///
        #endregion

    }//class BaseBoardCreator

}//namespace CyteRel.Plugins.Furniture.DxfWoodworker

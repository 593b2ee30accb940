/*
 * Runs a session that repeatedly asks the user to pick an object in the drawing and opens the
 * matching edit dialog for it. onInit loads the material tree and favourites into static fields,
 * which later instances reuse. It then loops: unmark the last pick, pick, mark, and dispatch by
 * board or profile type. Each dialog is created on first use, given the shared tree and
 * favourites, and reused for later picks; closing by OK or Cancel writes the favourites back.
 */
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.Prof;
using fo;
using fo.material;
using System;
using System.Windows.Forms;
using drarebex.sys;

namespace CyteRel.Plugins.Furniture.Boards {
	public class EditBoard : Editor {
		bCADEditor m_ctxt = null;
		SmpBoard_form _smpBrdForm = null;
		FigBoardForm figBrdApp = null;
		RoundBoardForm bentBrdApp = null;
		InsertProfile profileApp = null;

		// 가구 판재들의 정보는 한 번만 읽도록 static member 변수로 설정
		static MatTreeNode m_tree = null;
		static ListMat     m_favList = null;

		static string m_pick_msg = null;
		bool m_mebPro = false;
		bool m_onlySmpBoard = false;

        /// <summary>
        /// m_mebPro is true when the parser's _dataStr flag is off, or when the type string parses
        /// as Pro or MS and GetLegalString returns "READOK"; pickBoard accepts profiles only when
        /// it is set.
        /// </summary>
        public EditBoard(bCADEditor ctxt, bool onlySmpBoard) {
			m_ctxt = ctxt;
			string legalType = bCAD.getTypeString(0);
            bool mebPro = Parser.getParsePro(legalType);
            mebPro = mebPro || Parser.getParseMS(legalType);
            string rslt = Parser.GetLegalString(-1);
            m_mebPro = !Parser._dataStr || (mebPro && rslt.Equals("READOK"));
			m_onlySmpBoard = onlySmpBoard;
        }
        public override void onInit() {
            // If loading the material data fails, editing is cancelled and the pick loop below
            // is skipped.
            if (!init()) { OnCancel(); return; }

            bool doing = true;
            // Starts at -1 so the first unmark call gets no real object id.
            int board = -1;

            while (doing) {
                bCAD.objectUnMark(board);
                board = pickBoard();
                bCAD.objectMark(board);
                // pickBoard returns a positive id to edit, -2 for an object that cannot be edited
                // here (the loop picks again) and -1 when nothing was picked (the loop ends); 0
                // also just repeats the pick.
                if (board > 0) {
                    if (FigBoard.isThisType(board)) editFigBoard(board);
                    else if (SmpBoard.isThisType(board)) editSmpBoard(board);
                    else if (BentBoard.isThisType(board)) editBentBoard(board);
                    else if (Profile.isThisType(board)) editProfile(board);
                    else throw new ApplicationException("Unknown board type");
                } else if (board == -1) doing = false;
            }
        }

		void Close() {
			// Skipped while m_favList is null, i.e. before any init has created it.
			if (m_favList != null) ReadWriteMaterial.writeFavouriteData(m_favList);
		}
		public override void OnOK() {
			Close();
			base.OnOK();
		}
		public override void OnCancel() {
			Close();
			base.OnCancel();
		}

        /// <summary>
        /// Uses only the first picked object: it is accepted if it has board base-point vertices
        /// (and, with m_onlySmpBoard, is a SmpBoard) or profile axis vertices when m_mebPro is set.
        /// </summary>
        int pickBoard() {
            double[] pt = new double[3];
            int[] pick = bCAD.pickObject(m_pick_msg
                                     , true
                                     , bCAD.pickAll
                                     , pt
                                     , false
                                     , 1, 1);
            if (pick == null || pick.Length == 0)
                return -1;
            if (bCAD.chkObjectVertices(pick[0]
                                   , StdGuids.BoardBasepointsGuid) == 1) {
				if (m_onlySmpBoard && !SmpBoard.isThisType(pick[0])) return -2;	// 가구용 pick이면 가구판재가 아니면 거른다.
				return pick[0];
			}
			if (m_mebPro && bCAD.chkObjectVertices(pick[0], StdGuids.ProfilesAxisGuid) == 1) {
                return pick[0];
			}
			return -2;
        }

        bool init() {
            // The tree is static, so once any instance has set it later calls return true without
            // reading files again.
            if (m_tree != null) return true;
            string matDir = base_Renamed.getDataBankDir() + "material\\";

            m_pick_msg = foStrings.ID_SELEDIT_OBJ;

            ListMat mat0 = new ListMat()
                  , mat1 = new ListMat()
                  , mat2 = new ListMat()
                  , mat3 = new ListMat()
                  , mat4 = new ListMat();

			m_favList = new ListMat();

			// Children 0 to 6 are renamed here, so the tree built by initMaterialTreeNode must
			// have at least seven child nodes.
			m_tree = MaterialUtil.initMaterialTreeNode();
			m_tree.Data.Name = foStrings.ID_MAT_BANK;
			m_tree.getNode(0).Data.Name = foStrings.ID_BOARD_MAT;
			m_tree.getNode(1).Data.Name = foStrings.ID_PLANE_MAT;
			m_tree.getNode(2).Data.Name = foStrings.ID_EDGE_MAT1;
			m_tree.getNode(3).Data.Name = foStrings.ID_PROFILE_MAT;
			m_tree.getNode(4).Data.Name = foStrings.ID_PROFILE_COVER_MAT;
			m_tree.getNode(5).Data.Name = foStrings.ID_ASSORTMENT;
			m_tree.getNode(6).Data.Name = foStrings.ID_ACCESSORY_MAT;

			// The result of this read is what init returns, and a false result makes onInit
			// cancel.
			bool rtn = ReadWriteMaterial.readMaterialData(matDir
				, mat0, mat1, mat2, mat3, mat4, m_tree);
			ReadWriteMaterial.readFavouriteData(m_favList);
			// Runs after both reads so that favourites can be matched against the loaded tree.
			MaterialUtil.findAllFavouritesData(m_favList, m_tree);

			return rtn;
         }

        void editFigBoard(int id) {
			FigBoard fb = new FigBoard(m_ctxt);
            // If the board cannot be read from the drawing, no dialog is shown and the pick loop
            // continues.
            if (fb.fromBCAD(id)) {
                if (figBrdApp == null) {
					figBrdApp = new FigBoardForm(m_ctxt, true);
                    figBrdApp.setMaterialData(m_tree, m_favList);
                }
				figBrdApp.setEditBoard(fb);
				figBrdApp.ShowDialog();
            }
        }
        void editSmpBoard(int id) {
			SmpBoard sb = new SmpBoard(m_ctxt);
            if (sb.fromBCAD(id)) {
                if (_smpBrdForm == null) {
					_smpBrdForm = new SmpBoard_form(m_ctxt, true);
                    _smpBrdForm.setMaterialData(m_tree, m_favList);
                }
                _smpBrdForm.setEditBoard(sb);
				_smpBrdForm.ShowDialog();
            }
        }
        void editBentBoard(int id) {
			BentBoard bb = new BentBoard(m_ctxt);
            if (bb.fromBCAD(id)) {
                if (bentBrdApp == null) {
                    bentBrdApp = new RoundBoardForm(m_ctxt, true);
                    bentBrdApp.setMaterialData(m_tree, m_favList);
                }
                bentBrdApp.setEditBoard(bb);
                bentBrdApp.ShowDialog();
            }
        }
        void editProfile(int id) {
			Profile p = new Profile(m_ctxt);
            if (p.fromBCAD(id)) {
				if(profileApp == null) {
					// If creation fails the edit is dropped, and the next profile pick tries to
					// create the dialog again.
					profileApp = InsertProfile.initInsertProfile(m_ctxt, InsertProfileDialogMode.Edit);
					if(profileApp == null) return;
				}
				profileApp.setEditProfile(p, null);
				profileApp.ShowDialog();
            }
        }
    }
}

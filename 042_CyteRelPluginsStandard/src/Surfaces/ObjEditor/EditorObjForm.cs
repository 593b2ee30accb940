/*
 * Dialog for editing picked vertices of drawing objects. A SelVerts picker chooses vertices in
 * single or frame mode; the mode and a save flag are restored from Settings and written back on
 * close. Each transform button stops the running editor, takes over its result and starts a
 * VertEditor subclass on the current selection. setGeomData keeps the last editor's before and
 * after vertex and texture-coordinate arrays, so Undo can move the geometry back and reselect the
 * old vertices.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.geom.g3D;
using CyteRel.Plugins.Standard;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
    public partial class EditorObjForm: Form
    {
				
		/// <summary>
		/// addToPushHistory adds a button at most once; setToolBarButtonPushFalse unchecks the
		/// entries in insertion order and empties the list.
		/// </summary>
		List<ButPushTime> _pushHistory;
		
		/// <summary>
		/// Referenz auf aktuell selektierten Button, falls ein Button aktiv
		/// sein sollte und nicht alle Werte auf default sind.
		/// </summary>
		CheckBox _butPushed = null;
		
        private CyteRel.bCAD4.bCADEditor m_ctxt;
		
		SelVerts vEdit = null;
		VertEditor editor = null;
		
		/// <summary>
		/// Snapshot filled by setGeomData from the last editor: the *Old arrays hold positions
		/// before its edit and the others hold positions after it. Undo uses them and then resets
		/// all six to null.
		/// </summary>
		internal int[] tcMarkerOld = null;
		internal double[] eltextvOld = null;
		internal double[] cvertsOld  = null;
		
		internal int[] tc_obj = null;
		internal double[] eltextv = null;
		internal double[] _cverts = null;
		
		int[] _objects; // zu aufrufende Objekte mit Editor
		
        public EditorObjForm(CyteRel.bCAD4.bCADEditor ctxt, int[] objects)
        {
			InitializeComponent();

			m_ctxt = ctxt;
			_objects = objects;
			
			Init(objects);
			readINI();
        }
        
        /// <summary>
        /// initialisiert Member
        /// </summary>
        public void Init(int[] objects)
        {
			_butPushed = null;
			vEdit = null;
			editor = null;
			
			tcMarkerOld = null;
			eltextvOld = null;
			cvertsOld  = null;
			
			tc_obj = null;
			eltextv = null;
			_cverts = null;
			
			btnUndo.Enabled = false;
			
			vEdit = new SelVerts(m_ctxt, objects, this.Handle.ToInt32());

			butSingleVert.Checked = true;
			_butPushed = butSingleVert;
			
			vEdit.setSingleVertexSelect(true);
			
			_pushHistory = new List<ButPushTime>();
			
        }
        
        /// <summary>
        /// read INI
        /// </summary>
        private void readINI()
        {
			chBoxSaveVert.Checked = Settings.Default.SaveObjectVert;
			bool state = Settings.Default.SingleVertSelect;
   			// Replaces the picker made in Init with one using 0 as handle, so the mode read from
   			// Settings is the one active when OnShown starts it.
   			vEdit = new SelVerts(m_ctxt, _objects, 0);
			vEdit.setSingleVertexSelect(state);
			butSingleVert.Checked = state;
			butMulVert.Checked = !state;
			// The pushed button follows the stored mode, so a later click on that same mode button
			// returns early.
			_butPushed = (state == true? butSingleVert : butMulVert);
        }
        
        /// <summary>
        /// write INI
        /// </summary>
        private void writeINI()
        {
			Settings.Default.SaveObjectVert = chBoxSaveVert.Checked;
			Settings.Default.SingleVertSelect = butSingleVert.Checked;
			Settings.Default.Save();
        }
		
		/// <summary>
		/// The vertex picker runs from the start, in the mode the settings keep.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			vEdit.runEditor(m_ctxt);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The mode and save flag are written on every close request, before base handling.
			writeINI();
			base.OnFormClosing(e);
		}
		
		private bool isButtonInPushHistory(CheckBox but)
		{
			for (int i = 0; i < _pushHistory.Count; i++) {
				ButPushTime btnPush = _pushHistory[i];
				if (but == btnPush.getButton()) 
					return true;
			}
			return false;
		}
		private void addToPushHistory()
		{
			if (_butPushed == null || isButtonInPushHistory(_butPushed)) 
				return;
				
			ButPushTime btnPushed = new ButPushTime(_butPushed);
			_pushHistory.Add(btnPushed);
		}
		
		private void setToolBarButtonPushFalse()
		{
			while (_pushHistory.Count > 0) {
				ButPushTime btnPush = _pushHistory[0];
				btnPush.getButton().Checked = false;
				_pushHistory.RemoveAt(0);
			}
		}

		void butSingleVert_Click(object sender, EventArgs e)
		{
			// Clicking the already active single mode does nothing. Otherwise the running editor
			// is stopped before the picker restarts in single-vertex mode.
			if (_butPushed == butSingleVert && butSingleVert.Checked == true) return;
			
			CurrentEditor.kill(); // editor killen
			
			butSingleVert.Checked = true;
			butMulVert.Checked = false;
			vEdit.setSingleVertexSelect(true);
			
			vEdit.runEditor(m_ctxt); // editor starten; Aktion setzt editor

			_butPushed = butSingleVert;			
		}
		
		private void setCurButtonPushFalse()
		{
			if (_butPushed == null) 
				return; 
				
			_butPushed.Checked = false;
			_butPushed = null;
		}
		
		private void setGeomData()
		{
			setGeomData(true);
		}
		
		/// <summary>
		/// Copies each of the editor's arrays into a newly allocated array of the same length.
		/// </summary>
		private void setGeomData(bool killEditor)
		{
			if (killEditor == true) CurrentEditor.kill();
			
			if (editor != null && vEdit != null) {
				if (editor.cverts_old != null) {
					cvertsOld = new double[editor.cverts_old.Length];
					_cverts = new double[editor._cverts.Length];
					EditorUtil.copyArray(cvertsOld, editor.cverts_old);
					EditorUtil.copyArray(_cverts, editor._cverts);
				} else {
					cvertsOld = null;
					_cverts = null;
				}
				
				// The texture-coordinate arrays are all set, or all cleared, together, depending
				// on whether the editor has old marker data.
				if (editor.tc_cube_old != null) {
					tcMarkerOld = new int[editor.tc_cube_old.Length];
					tc_obj = new int[editor._tcObj.Length];
					eltextvOld = new double[editor.eltextv_old.Length];
					eltextv = new double[editor._eltextv.Length];
					EditorUtil.copyArray( tcMarkerOld, editor.tc_cube_old );
					EditorUtil.copyArray( tc_obj, editor._tcObj );
					EditorUtil.copyArray( eltextvOld, editor.eltextv_old );
					EditorUtil.copyArray( eltextv, editor._eltextv );
				} else {
					tcMarkerOld = null;
					tc_obj = null;
					eltextvOld = null;
					eltextv = null;
				}
				
				// The editor's selection and marker IDs are written back into the picker only when
				// the editor acted later than the picker, so a newer picker selection is kept.
				if (editor.time > vEdit.time) { // wird benötigt, wenn undo/kill gerufen wird
					vEdit.setMarkerID(editor.getMarkerID(), editor.getTCMarkerID());
			
					vEdit._cverts = editor.getSelectedVerteces();
					vEdit._eltextv = editor.getTCVerteces();
					vEdit._tcObj = editor._tcObj;
				}
				
				
			}
		}
		
		void butUndo_click(object sender, EventArgs e)
		{
			setGeomData();
			setCurButtonPushFalse();
			btnUndo.Enabled = false;
			
			// Returns with nothing to undo when neither snapshot exists; otherwise the changes
			// below run between fixState(-1) and fixState(0).
			if (cvertsOld == null && tcMarkerOld == null) return; else bCAD.fixState(-1);
			
			if (cvertsOld != null) {
				// The selected vertices are moved from their current positions back to the old
				// ones, and the objects are marked.
				TFVBack trans = new TFVBack(_cverts, cvertsOld); // für Vertecies
				bCAD.transform(vEdit._objects, false, trans);
				bCAD.addToMarked(vEdit._objects, false);

			}
			if (tcMarkerOld != null) {
				// für Texture-Coordinate-Editor
				int[]    li_obj = new int[1];
				double[] gp_to = new double[3];
				double[] gp_from = new double[3];
				
				vEdit._eltextv = new double[eltextvOld.Length];
						
				// An entry with marker -1 has nothing to restore. For every other entry, translate
				// gets the current point as gp_to and the old one as gp_from, three doubles each;
				// for example, i = 2 reads offsets 6..8. li_obj is passed as both source and
				// result, and its content is stored in vEdit._tcObj.
				for (int i = 0; i < tcMarkerOld.Length; i++) {
					if( tcMarkerOld[i]==-1 ) continue;
					
					li_obj[0] = tc_obj[i];
					
					Vectmatr.vectCopy(gp_to, eltextv, 0, i*3); //parallel verschieben
					Vectmatr.vectCopy(gp_from, eltextvOld, 0, i*3);

					bCAD.translate(li_obj, li_obj, false, gp_to, gp_from);
					vEdit._tcObj[i] = li_obj[0];					
				}
				
				bCAD.addToMarked(vEdit._tcObj, false);
			}
			
			bCAD.fixState(0);
			
			// Running SelEditor on the old arrays yields the marker IDs of the restored selection.
			// These go to both the picker and the editor, so the next edit starts from the undone
			// state.
			SelEditor selE = new SelEditor(cvertsOld, eltextvOld, tcMarkerOld);

			lock (selE) {
				selE.runEditor(m_ctxt);
				selE.onExit();
			}
			
			vEdit.setMarkerID(selE.c_vert, selE.c_tc);
			vEdit.setVertices(cvertsOld, eltextvOld);
			// etditor infos updaten
			editor.setMarkerID( vEdit.getMarkerID(), vEdit.getTCMarkerID());
			editor._cverts = vEdit._cverts;
			editor._objects = vEdit._objects;
			editor._eltextv = vEdit._eltextv;
			editor._tcObj = vEdit._tcObj;
			
			editor.setVert( null, null, null);
			
			// The snapshot is cleared once it has been applied.
			eltextvOld = cvertsOld = eltextv = _cverts = null;	
			tcMarkerOld = tc_obj = null;
		}
		
		void butMulVert_Click(object sender, EventArgs e)
		{
			CurrentEditor.kill(); // editor killen
			
			butSingleVert.Checked = false;
			butMulVert.Checked = true;
			vEdit.setSingleVertexSelect(false);
			
			vEdit.runEditor(m_ctxt); // editor starten; Aktion setzt editor
			
			_butPushed = butMulVert;
		}
		
		/// <summary>
		/// Starts an edit of the picked vertices: the running editor is stopped and its result
		/// taken over (setGeomData), then the new editor gets the selection.
		/// </summary>
		private void runVertEditor(VertEditor ed)
		{
			setGeomData();
			// The new editor starts from the picker's selection; the picker's arrays are handed
			// over by reference.
			editor = ed;
			editor.setMarkerID(vEdit.getMarkerID(), vEdit.getTCMarkerID());
			editor._cverts = vEdit._cverts;
			editor._objects = vEdit._objects;
			editor._eltextv = vEdit._eltextv;
			editor._tcObj = vEdit._tcObj;
			editor.runEditor(m_ctxt); // editor starten
		}

		void butMove_Click(object sender, EventArgs e)
		{
			runVertEditor(new VMoveEditor(m_ctxt, this.Handle.ToInt32(), btnUndo));
		}

		void butScale_Click(object sender, EventArgs e)
		{
			runVertEditor(new VScaleEditor(m_ctxt, this.Handle.ToInt32(), btnUndo));
		}

		void butRotate_Click(object sender, EventArgs e)
		{
			runVertEditor(new VRotEditor(m_ctxt, this.Handle.ToInt32(), btnUndo));
		}

		void butBend_Click(object sender, EventArgs e)
		{
			// Bend and twist use one editor class, told apart by mode 0 or 1.
			runVertEditor(new VBendEditor(m_ctxt, 0, this.Handle.ToInt32(), btnUndo));
		}

		void butTwist_Click(object sender, EventArgs e)
		{
			runVertEditor(new VBendEditor(m_ctxt, 1, this.Handle.ToInt32(), btnUndo));
		}

		void butSkew_Click(object sender, EventArgs e)
		{
			// Skew and radial shift use one editor class, told apart by mode 0 or 1.
			runVertEditor(new VShiftEditor(m_ctxt, 0, this.Handle.ToInt32(), btnUndo));
		}

		void butShiftR_Click(object sender, EventArgs e)
		{
			runVertEditor(new VShiftEditor(m_ctxt, 1, this.Handle.ToInt32(), btnUndo));
		}

		void butFlat_Click(object sender, EventArgs e)
		{
			runVertEditor(new VFlatEditor(m_ctxt, this.Handle.ToInt32(), btnUndo));
		}

		void editButtonsEnabled(bool enabled)
		{
			butScale.Enabled = enabled;
			butMove. Enabled = enabled; 	
			butRotate.Enabled = enabled; 	
			butTwist.Enabled = enabled; 	
			butBend.Enabled = enabled; 		
			butShiftR.Enabled = enabled; 	
			butFlat.Enabled = enabled; 		
			butSkew.Enabled = enabled; 		
		}
		void butUnSelVert_Click(object sender, EventArgs e)
		{
			CurrentEditor.kill(); // editor killen
			
			setCurButtonPushFalse();
			editButtonsEnabled(false);

			// Texture markers are set to -1, the value Undo skips, and the texture vertices are
			// kept. Vertex markers and vertices are cleared to null.
			int[] tcid = vEdit.getTCMarkerID();
			if (tcid != null) for (int i = 0; i < tcid.Length; i++) tcid[i] = -1;
			vEdit.setMarkerID(null, tcid);
			
			vEdit.setVertices(null, vEdit.getTCVerteces());
		}
		
		private void nullGUID( int obj )
		{
			// Stored data under EditorGUID.GUID is cleared only when chkObjectVertices reports 1.
			if( bCAD.chkObjectVertices( obj, EditorGUID.GUID )==1 ) {
				bCAD.setObjectVertices( obj, EditorGUID.GUID, (double[])null );
			}
		}

		private void removeGUID()
		{
			int[] objects = vEdit._objects;
			if (objects == null || objects.Length == 0) return;
			
			for (int i = 0; i < objects.Length; i++) {
				// Each member of a group is cleared; when analyseGroup returns null, the object
				// itself is cleared.
				int[] groups = bCAD.analyseGroup( objects[i] );
				if (groups != null) {
					for (int j = 0; j < groups.Length; j++) {
						nullGUID( groups[j] );
					}
				} else {
					nullGUID( objects[i] );
				}
			}
		}			
			
		void butDelObjVert_Click(object sender, EventArgs e)
		{		
			removeGUID();
			setCurButtonPushFalse();
		}
	}
}

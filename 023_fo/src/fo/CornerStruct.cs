/*
 * Ties one corner's data to its toggle button and three text boxes. The state picked on the button
 * decides which boxes are shown, and leaving a box parses its text, rounds it, checks it against
 * the _maxH and _maxV limits and writes it into the Corner. States 1 and 3 use the radius box
 * (outer and inner radius), 2 and 4 use the H and V boxes (chamfer and inner values), and 0 hides
 * all three. initEditors must run before setCorner, UpdateEditors or OnLeave, since they all use
 * the boxes.
 */
using System;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture;

namespace fo
{
	public class CornerStruct
	{
		/// <summary>
		/// The button is put in state 0 with MaxState 2 and given the same notify object as this
		/// instance.
		/// </summary>
		public CornerStruct(CornerButton btn, int type, IChangeValueControl notify)
		{
			_corner = new Corner();
			btn.MaxState = 2;
			btn.Type = type;
			btn.newState(0);
			btn._notify = notify;

			_button = btn;
			_notify = notify;
		}

		public void initEditors(TextBox rad, TextBox v, TextBox h)
		{
			edtRad = rad;
			edtV = v;
			edtH = h;
			UpdateEditors();
		}

		public void UpdateEditors()
		{
			int state = _corner.ObjState;
	
			edtH.Text = drarebex.util.Round.round(_corner.ChamferH, 1, '.', false);
			edtV.Text = drarebex.util.Round.round(_corner.ChamferV, 1, '.', false);
			edtRad.Text = drarebex.util.Round.round(_corner.Radius, 1, '.', false);
	
			// States 3 and 4 overwrite the outer values just written with the inner ones.
			if (state == 3) {
				edtRad.Text = drarebex.util.Round.round(_corner.InnerRadius, 1, '.', false);
			}
			else if (state == 4) {
				edtH.Text = drarebex.util.Round.round(_corner.InnerH, 1, '.', false);
				edtV.Text = drarebex.util.Round.round(_corner.InnerV, 1, '.', false);
			}
		}

        public void UpdateEditorsErrors() {
            int state = _corner.ObjState;
            if (state == 1 || state == 3)
                OnLeave(edtRad, state);
            if (state == 2 || state == 4) {
                OnLeave(edtH, state);
                OnLeave(edtV, state);
            }
        }

		public void setCorner(int state, bool vis)
		{
            _corner.ObjState = state;

			if (state == 0) {
				edtRad.Visible = false;
				edtH.Visible = false;
				edtV.Visible = false;
			}
			else if (state == 2 || state == 4) {
				edtRad.Visible = false;
				edtH.Visible = vis;
				edtV.Visible = vis;
				
				// When the boxes are shown, their text is parsed again at once, so the corner
				// takes the shown value under the new state and the error mark is refreshed.
				if (vis) {
					OnLeave(edtH, state);
					OnLeave(edtV, state);
				}
				
			}
			else if (state == 1 || state == 3) {
				edtRad.Visible = vis;
				edtH.Visible = false;
				edtV.Visible = false;
				
				if (vis) {
					OnLeave(edtRad, state);
				}
			}
			_button.newState(state);
		}

		public bool Contain(TextBox edt)
		{
			return ((edt == edtRad) ||
				(edt == edtH) ||
				(edt == edtV));
		}

        /// <summary>
        /// Returns true when the value is accepted; on rejection the corner keeps its old value.
        /// _maxH and _maxV start at 0, so until they are set any value above zero is rejected.
        /// </summary>
        public bool OnLeave(TextBox edt, int state) {
			string s = edt.Text;
			string sError = string.Empty;
			double v = 0;

				drarebex.ui.ArithmeticParser ap = new drarebex.ui.ArithmeticParser();
				double d = ap.Parse(s);
				// NaN or negative input leaves v at 0. Otherwise the value is rounded half up to
				// one decimal: 2.46 gives (2.51*10)=25.1, truncated to 25, so 2.5; 2.44 gives
				// 24.9, so 2.4.
				if (!Double.IsNaN(d) && d >= 0)
					v = (Int32)((d + 0.05) * 10) / 10.0;

                if (edt == edtRad) {
					// A radius must fit both sides: with _maxH 10 and _maxV 6 the limit is 6.
					double max = Math.Min(_maxH, _maxV);
					
					if (v <= max)
						{
						if (state == 1)
                            _corner.Radius = v;
						else
                            _corner.InnerRadius = v;
					}
					else sError = foStrings.ID_VAL_BETWEEN + drarebex.util.Round.round(0, 1) +
							foStrings.IDS_AND + drarebex.util.Round.round(max, 1);
				}
				else if (edt == edtV) {
					if (v <= _maxV)
						{
						if (state == 2)
                            _corner.ChamferV = v;
						else
                            _corner.InnerV = v;
					}
                    else sError = foStrings.ID_VAL_BETWEEN + drarebex.util.Round.round(0, 1) +
                            foStrings.IDS_AND + drarebex.util.Round.round(_maxV, 1);
				}
				else if (edt == edtH) {
					
					if (v > _maxH)
						sError = foStrings.ID_VAL_BETWEEN + drarebex.util.Round.round(0, 1) +
							foStrings.IDS_AND + drarebex.util.Round.round(_maxH, 1);
					else
						if (state == 2)
                            _corner.ChamferH = v;
						else
                            _corner.InnerH = v;
				}

				// An empty message is sent when the value was accepted.
				if (_notify != null)
					_notify.SetError(edt, sError);
			
			return (sError.Length == 0);
		}

		public Corner _corner;
		public CornerButton _button;
		public TextBox edtRad;
		public TextBox edtH;
		public TextBox edtV;
		public double _maxH;
		public double _maxV;

		private IChangeValueControl _notify;
	}
}

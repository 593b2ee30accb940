/*
 * Base editor for interactive spiral tools: it holds turn and approximation settings, converts
 * vectors in place between world and view coordinates, and ends the tool on Escape.
 */
using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard {
	public class SpiralEditor : Editor {
		protected double[] _curve;
		/// <summary>
		/// Static, so the API passed to the most recent constructor is the one every instance uses
		/// in onExit.
		/// </summary>
		static bCAD _api;

		
		private double _turns = 1d;
		private double _approx = 3d;

		#region .   Properties   .

		public double Turns
		{
			get { return _turns; }
			set { _turns = value; }
		}
		public double Approx
		{
			get { return _approx; }
			set { _approx = value; }
		}
		#endregion

		public SpiralEditor(bCAD api)
			: base(api)
		{
			_api = api;
			setOnKeyboardAction(onKeybVertex);
		}

		protected void transformToUserCS(double[] v)
		{
			Tform vt = bCAD.getViewTform();
			vt.tformVector(v, v, false);
		}

		protected void transformToWorldCS(double[] v)
		{
			Tform vt = bCAD.getViewTform();
			vt.tformVector(v, v, true);
		}

		public override void onChar(char nChar)
		{
			// 27 is the Escape character.
			if (nChar == 27)
			{
				onExit();
				return;
			}
			base.onChar(nChar);
		}

		public override void drawCursor(int x, int y)
		{
			base.drawCross(x, y, true);
		}

		protected void onExit()
		{
			bCAD.clearTempBuf();
			exit(1);
			_api.StopTool();
			GC.Collect();
		}
	}

}

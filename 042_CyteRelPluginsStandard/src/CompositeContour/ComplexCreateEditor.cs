using System.ComponentModel;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.view;
using drarebex.util;
using drarebex.util.editor;
using drarebex.ui.images;
using drarebex.view.viewConst;
using drarebex.Math;
using CyteRel.Plugins.Standard.Surfaces.Editors;

namespace CyteRel.Plugins.Standard.CompositeContour
{
	/// <summary>
	/// Draws a contour whose sections are cubic, straight or conic, chosen by the current segment
	/// type.
	/// </summary>
	public class ComplexCreateEditor : ContourCreateEditor
	{
		/** begining of the latests part of current curve */
		private CSection arr_start = null;
		private ContourForm _form;

		/// <summary>
		/// Type 0 is cubic, 1 is straight and 3 is conic.
		/// </summary>
		private int currSegmentType = -1;

#region inheritors external interface
		internal ComplexCreateEditor(
			bCAD api,
			ContourForm form,
			Internal represent,
			int segment_type,
			bool bToDrawKnots)
			:
			base(api, form, represent, 2, bToDrawKnots)
		{
			_form = form;
			currSegmentType = segment_type;
		}

		public override void onInit()
		{
			base.onInit();
		}
		/**
	 * Redraws the contour with added (or removed if old_world==null) last point to the redraw_head.
	 * It also turns current knot into erased state (previously it was in draw state) if it was.
	 * Calls rebuildContour to update curves' displayed points.
	 */
		public override void onMouseMove(int nFlags, double[] world)
		{
			// Without any knot there is nothing to move.
			if (Knot.knotsNum == 0)
				return;

			// After a click fixes a knot, the next move appends a new knot and section that then
			// follows the mouse.
			if (bLastKnotFixed)
			{
				//*given last knot coordinates, so increase the contour's one
				bLastKnotFixed = false;
				increaseContour(world);
			}
			else
			{
				//*no confirmation yet, so move the closure of the contour along the mouse
				Knot.lstTail.setCoords(world);
				ReSmoothFrom(arr_start);
			}
			//*seems, that no more than 1 knot and 1 curve will be deleted/inserted during
			toRedrawNum = redrawPortion;
			rebuildContour();

			// Closing is offered only with more than three knots and when knots are drawn.
			if (Knot.knotsNum > 3 && bToDrawKnots)
			{
				/* check if we have found the closure point of the contour */
				int[] objs = bCAD.getObject(world, bCAD.pickMesh, true);
				if (objs != null)
				{
					for (int i = 0; i < objs.Length; i++)
					{
						// Pointing at the first knot marks the contour ready to close and draws
						// that knot in its alternate style.
						if (Knot.lstHead.hasSameImage(objs[i]))
						{
							bReadyToClose = true;
							Knot.lstHead.Erase();
							Knot.lstHead.DrawAlternate();
							return;
						}
					}
				}
				if (bReadyToClose)
				{
					bReadyToClose = false;
					Knot.lstHead.Erase();
					Knot.lstHead.Draw();
				}
			}
		}

		public override void onLButtonDw(int nFlags, double[] world)
		{
			base.applyObjectSnap(nFlags, world);

			// When closing, the click is moved onto the first knot so both ends coincide exactly.
			if (bReadyToClose)
				world = Knot.lstHead.getCoords();

			if (bLastKnotFixed)
			{
				//*here user has fixed the last knot and coordinates, the second knot is yet to come
				increaseContour(world);
			}
			else
			{
				// set the last
				Knot.lstTail.setCoords(world);
				//* mouse move redraws all curve after this spot, so new portion is false always
				ReSmoothFrom(arr_start);
			}
			
			//*draw the permanently inserted knot up to those 2 containing in the redraw_head, also 
			// acts when the new case has been selected. don't forget to insert empty foundation knot
			if (bToDrawKnots)
				Knot.lstTail.Draw();
			
			//* Rebuilds all 'old' curves (not containing the second knot - in redraw_head list) and
			// the new curve, containing only 1st knot at this moment
			if (Knot.knotsNum > 1)
			{
				rebuildContour();
				//* to avoid double erasion of 1st capture knot and new curve
				toRedrawNum = redrawPortion - 1;
				//* repair bounds of the ins. curves, because they may become not actual after increasing the contour
				CSection.drawSingleBeforeLastSections(redrawPortion);
			}
			bLastKnotFixed = true;

			// Closing ends the edit at once; the tail knot sits on the first knot's coordinates.
			if (bReadyToClose)
			{
				// No case to continue the editting because the polygon is computationaly closed.
				// Note that the knot with coordinates of first is still in editing state.
				Knot.lstTail.Erase();
				Knot.bClosed = true;
				OnOK();
			}

		}

		/** Keyboard handling in a usual manner for Esc. */
		public override void onChar(char nChar)
		{
			// Esc finishes the contour instead of discarding it.
			if (nChar == 27)
			{
				OnOK();
				return;
			}
			// Character 8 is Backspace.
			if (nChar == 8)
			{// case of BACKSPACE
				if (Knot.knotsNum == 0)
					return;
				if (!bLastKnotFixed)
				{
					/*
					 * Cut from the contour the last section with not fixed coordinates right now
					 */
					CSection.eraseSingleBeforeLastSections(redrawPortion);
					decreaseContour();
					Knot.lstTail.Erase();
					if (Knot.knotsNum == 1)
					{
						//* no knots yet left outside the redraw_head.
						Knot.lstTail.delete();
						bLastKnotFixed = true;
					}
					else if (CSection.lstTail.getTypeID() != this.currSegmentType)
					{
						// delete last contour not in range
						this.decreaseContour();
						bLastKnotFixed = true;
					}
				}
				else
				{
					Knot.lstTail.Erase();
					CSection.eraseSingleBeforeLastSections(redrawPortion - 1);
					decreaseContour();
				}
				if (Knot.knotsNum > 1)
				{
					rebuildContour();
				}

				toRedrawNum = redrawPortion - 1;

				if (bReadyToClose)
				{
					bReadyToClose = false;
					Knot.lstHead.Erase();
					Knot.lstHead.Draw();
				}
			}
		}
#endregion

		// ~~~~~Local realization implementation
		// i had to say that the current (now) contour - represented by set of knots and curve, with the _lass knot 
		// moving now, so the pair of knots and the pair of previous curves placed between it and the moving one- redrawing.
		protected internal override void decreaseContour()
		{
			/* cut off last knot, NOT deleting it in bCAD */
			Knot.deleteTail();

			CSection old_tail = CSection.lstTail;
			/* delete last curve */

			if (CSection.lstTail == null)
				// smth went wrong, but we should return
				return;
			
			CSection.lstTail.delete();

			if (CSection.lstTail == null)
			{
				arr_start = null;
				return;
			}
			// If the removed section started the current run of one type, the run start moves to
			// the start of the run now at the tail.
			if (arr_start == old_tail)
				arr_start = CSection.getStartOfArrayOf(CSection.lstTail.type());

			ReSmoothFrom(arr_start);
		}

		protected internal override void increaseContour(double[] world)
		{
			Knot last_knot = Knot.lstTail;

			Knot new_knot = new Knot();
			new_knot.defaultInit(world);

			// The first knot creates no section; one starts only with the second knot.
			if (Knot.knotsNum <= 1)
				return;

			/* create new curve */
			CSection lastLine = null;
			// Any other segment type leaves lastLine null and the next call fails.
			switch (currSegmentType)
			{
				case 0:
					lastLine = new Cubic(last_knot, new_knot);
					break;
				case 1:
					lastLine = new StraightLine(last_knot, new_knot);
					break;
				case 3:
					lastLine = new Conic(last_knot, new_knot);
					break;
				default: break;
			}

			/* If the new section is the 1st of the curve, then the tangents are auto initialized */
			lastLine.defaultInit();
			/* clear our knowledge about tails of curve sections */
			lastLine.resetInternalData();
			/* Initiating pointer to the newly started  section of the current type for recalculations */
			if (arr_start == null || arr_start.type() != this.currSegmentType)
				arr_start = lastLine;
			ReSmoothFrom(arr_start);
		}

		protected internal override void rebuildContour()
		{
			if (CSection.lstTail == null)
				return;
			/* 
			 * if new section is of the same type as last one then 're-draw'
			 *  contour since redraw_head
			 *  Defferent types of curves require different ways of smoothing
			 */
			if (arr_start is Cubic || arr_start is Conic)
				CSection.rebuildLastSections(redrawPortion, arr_start);
			// Straight sections need no smoothing, so only the tail section is built.
			if (arr_start is StraightLine)
				CSection.lstTail.Build();
		}

		public virtual void setCurrentSegmentType(int new_type)
		{
			if (this.currSegmentType == new_type)
				// do not have to do anything
				return;

			// With the last knot fixed no section is in progress, so only the type changes.
			if (bLastKnotFixed)
			{
				// we can change simply
				currSegmentType = new_type;
				return;
			}
			//  here we must cut last segment and add a new one with new type
			Knot old_tail = Knot.lstTail;
			this.decreaseContour();
			// completing it
			rebuildContour();
			// switching
			currSegmentType = new_type;
			// building new one and completing it
			increaseContour(old_tail.getCoords());
			rebuildContour();
		}

		/** Smooths the contour and calls knots to build their spline curves. */
		private static void ReSmoothFrom(CSection start)
		{
			// Only cubic and conic runs are smoothed; straight or null starts do nothing.
			if (start == null) return;
			if (start is Cubic)
				Cubic.reSmoothContour(false, (Cubic)start);
			else if (start is Conic)
				Conic.reSmoothContour((Conic)start);
		}		

		/*--------------------------------------------------------------------------- completing */
		/**
		 * Reset variables used to store redraw positions in the contour and the x-order
		 * of contour smoothing. Call for the old CSections to set the zero coordinates (use for it the
		 * saved begining of the contour coordinates).
		 */
		public override void OnOK()
		{
			base.OnOK();
			arr_start = null;
		}

		/** Wrapper to the OnOK()
		 * This method under the plugin Editor interface is not called anywhere by the bCAD (~DRAREBEX).
		 * Moreover level up coded methods will not accept it. Simply bCAD doesn't know that it is an active editor.
		 * Please use OnOK() method instead (this one calls it).
		 */
		public virtual void Done()
		{
			// Ignored when the editor is not running.
			if (!bIsRunning)
				return;
			OnOK();
		}
	}

}

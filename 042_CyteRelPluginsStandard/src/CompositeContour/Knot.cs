/*
 * Keeps one chain of Bezier knots in static state: head, tail, count and closed flag are shared by
 * every Knot, and staticInit must run first to take the screen scale and the Internal
 * representation and to empty the chain. Knots link only through CSection objects. A knot's
 * forward handle is stored in sectionFwd as that section's backward handle, and its backward
 * handle in sectionBwd as that section's forward handle, so neighbour and handle methods all go
 * through the sections. Each knot's number is its index in Representation, so edits to the chain
 * renumber knots to keep that index in step. Drawn boxes carry object ids that map picks back to
 * knots, and the serialize methods flatten per-knot flags and saved handle offsets in head-to-tail
 * order.
 */
using System;
using CyteRel.Plugins.Standard.CompositeContour;

namespace CyteRel.Plugins.Standard.CompositeContour
{
	using CyteRel.bCAD4;
	using drarebex.geom;

	class Knot {
		const int closingColor = 38;
		/// <summary>
		/// Set by CloseContour, cleared by BreakContourIn and staticInit, and written as the last
		/// byte of getSerializableData.
		/// </summary>
		public static bool bClosed = false;

		/// <summary>
		/// Set from the screen transform's dir[0] in staticInit, and used as 2/scale and 4/scale
		/// for knot boxes, so it must be set and non-zero before any Draw.
		/// </summary>
		static double scale = -1;
		static Internal Representation = null;

		/// <summary>
		/// Ends of the chain shared by all knots; after CloseContour, lstTail is whatever
		/// lstHead.getPrev() returns.
		/// </summary>
		public static Knot	lstHead = null, lstTail = null;
		/// <summary>
		/// Raised by each constructor and lowered by CloseContour, delete and deleteTail;
		/// serialized sizes assume it equals the chain length.
		/// </summary>
		public static int knotsNum = 0;
		/// <summary>
		/// Index of this knot in Representation, -1 until placeAtTheEnd or placeAfter assigns it.
		/// </summary>
		public int number = -1;
		double[]	knot = new double[3];
		static double[] corner = new double[3];
		/// <summary>
		/// Id of the box made by the last Draw call, -1 after Erase or delete; tryToSelectKnot
		/// matches picks against it.
		/// </summary>
		int idObj = -1;

		/// <summary>
		/// A disabled handle is skipped by DrawHandles and makes isSmooth false.
		/// </summary>
		public bool	bDisBwdHandle = false,
					bDisFwdHandle = false;
		/// <summary>
		/// Offset from the knot that a handle had when it was disabled; re-enabling restores it,
		/// and getSerializableVertices writes it out.
		/// </summary>
		double[]	disabledTVectorFwd = new double[3],
					disabledTVectorBwd = new double[3];
		
		/// <summary>
		/// Null at the ends of an open chain.
		/// </summary>
		internal CSection	sectionFwd = null, sectionBwd = null;

		/// <summary>
		/// Scratch vectors shared by every knot, so their contents are only meaningful during one
		/// call.
		/// </summary>
		static double[] oneStart = new double[3], oneEnd = new double[3];
		static double[] twoStart = new double[3], twoEnd = new double[3];
		
		static double[] tmpHandle = new double[3];

		public bool toShowHandles = false;
		/// <summary>
		/// When set, dragging a handle through setTVector*Coords leaves the opposite handle's
		/// direction, or its length, as it was.
		/// </summary>
		public bool toSeparateRotation = false, toSeparateResizing = false;

		/// <summary>
		/// Clears the static chain, so knots made before this call are no longer reachable through
		/// lstHead.
		/// </summary>
		internal static void staticInit( Internal intern_repr) {
			Tform vt = bCAD.getScreenTform();
			scale = vt.dir[0];
			Representation = intern_repr;


			bClosed = false;
			knotsNum = 0;
			lstHead = null;
			lstTail = null;
		}

		/// <summary>
		/// Only counts the knot; it joins the chain through placeAtTheEnd, placeAfter or
		/// defaultInit.
		/// </summary>
		public Knot() {
			++knotsNum;
		}
		
		/// <summary>
		/// Appends the knot and grows Representation, then writes the position at the new number;
		/// with null world the knot keeps its current coordinates, zero for a new knot.
		/// </summary>
		public virtual void defaultInit( double[] world) {
			placeAtTheEnd();
			Representation.addKnot();
			
			if( world != null) {
				for( int i = 0; i < 3; ++i) knot[i] = world[i];
			}
			Representation.placeBezierKnot( number, knot);
		}
		
		public virtual Knot getPrev() {
			if( sectionBwd == null) return null;
			return sectionBwd.getBwdKnot();
		}
		public virtual Knot getNext() {
			if( sectionFwd == null) return null;
			return sectionFwd.getFwdKnot();
		}

		/// <summary>
		/// Moves lstTail back one knot without touching sections. After the decrement, knotsNum
		/// equals the old tail's number when numbering starts at 0, so that index is removed from
		/// Representation. Expects a non-null lstTail.
		/// </summary>
		public static void deleteTail() {
			Knot prev = lstTail.getPrev();
			if( prev != null) {
				lstTail = prev;
			} else {
				lstTail = null;
				lstHead = null;
			}
			--knotsNum;
			Representation.removeBezierKnot( knotsNum);
		}
		
		public virtual bool hasSameImage( int obj) {
			return idObj == obj;
		}
		
		/// <summary>
		/// Either neighbouring section can veto the move; only when neither does are both notified,
		/// the coordinates copied and Representation updated.
		/// </summary>
		public virtual void setCoords( double[] coords) {
			if( sectionBwd != null && ! sectionBwd.canFwdKnotBeReplaced( coords)) return;
			if( sectionFwd != null && ! sectionFwd.canBwdKnotBeReplaced( coords)) return;
			if( sectionBwd != null) sectionBwd.fwdKnotRePlaced( coords);
			if( sectionFwd != null) sectionFwd.bwdKnotRePlaced( coords);
			for( int i = 0; i < 3; ++i) knot[i] = coords[i];
			resetInternalCoords();
		}
		
		/// <summary>
		/// Reads the position back from Representation, the reverse of resetInternalCoords.
		/// </summary>
		public virtual void resetExternalCoords() {
			double[] coords = Representation.getBezierKnot( number);
			for( int i = 0; i < 3; ++i) knot[i] = coords[i];
		}
		
		public virtual void resetInternalCoords() {
			Representation.placeBezierKnot( number, knot);
		}
		
		/// <summary>
		/// Returns the knot's own array, so writing into it moves the knot here without reaching
		/// Representation.
		/// </summary>
		public virtual double[] getCoords() {
			return knot;
		}

		public virtual double[] getFwdHandleCoords() {
			if( sectionFwd == null) return null;
			return sectionFwd.getBwdHandleCoords();
		}

		public virtual double[] getBwdHandleCoords() {
			if( sectionBwd == null) return null;
			return sectionBwd.getFwdHandleCoords();
		}
		
		public virtual bool tstSectionsHandling() {
			return( sectionBwd != null && sectionBwd.isHandled() && sectionFwd != null && sectionFwd.isHandled());
		}
		
		/// <summary>
		/// Numbers the knot one past the current tail, or 0 when the chain is empty, and makes it
		/// the tail.
		/// </summary>
		public virtual void placeAtTheEnd() {
			if( lstTail != null) {
				number = lstTail.number + 1;
			} else {
				lstHead = this; number = 0;
			}
			lstTail = this;
		}
		/// <summary>
		/// Expects the sections to already link this knot after prevNode, because renumbering walks
		/// getNext from here to lstTail. Example: inserting after knot 1 of 0,1,2,3 gives this knot
		/// 2 and shifts the old 2 and 3 to 3 and 4.
		/// </summary>
		public virtual void placeAfter( Knot prevNode) {
			if( lstTail == prevNode) lstTail = this;
			
			number = prevNode.number + 1;
			Knot node = this;
			while( node != lstTail) {
				node = node.getNext();
				++node.number;
			}
		}
		
		public virtual void Draw() {
			// setColor returns the previous colour, which is restored after the box is created.
			int func_res = bCAD.setColor( 200);
			// The box has side 4/scale and starts 2/scale below the knot on each axis, so it is
			// centred on it; with scale 2 it is a unit cube starting at knot minus 0.5.
			for( int i = 0; i < 3; ++i) corner[i] = knot[i] - (2 / scale);
			idObj = bCAD.createBox( corner, 4 / scale, 4 / scale, 4 / scale, 3, 3, 3);
			func_res = bCAD.setColor( func_res);
		}
		public virtual void DrawActive() {
			int func_res = bCAD.setColor( 60);
			for( int i = 0; i < 3; ++i) corner[i] = knot[i] - (2 / scale);
			idObj = bCAD.createBox( corner, 4 / scale, 4 / scale, 4 / scale, 3, 3, 3);
			func_res = bCAD.setColor( func_res);
		}
		public virtual void DrawAlternate() {
			int func_res = bCAD.setColor( closingColor);
			for( int i = 0; i < 3; ++i) corner[i] = knot[i] - (2 / scale);
			idObj = bCAD.createBox( corner, 4 / scale, 4 / scale, 4 / scale, 3, 3, 3);
			func_res = bCAD.setColor( func_res);
		}
		/// <summary>
		/// Removes only the box from the last Draw; resetting idObj makes a second call do nothing.
		/// </summary>
		public virtual void Erase() {
			if( idObj != -1) bCAD.deleteObject( idObj);
			idObj = -1;
		}
		
		/// <summary>
		/// Walks from head to tail; the tail is erased after the loop because the loop stops on it.
		/// </summary>
		public static void EraseAllKnots() {
			Knot knot = lstHead;
			if( knot == null) return;
			while( knot != lstTail) {
				knot.Erase();
				knot = knot.getNext();
			}
			knot.Erase();
		}
		/// <summary>
		/// The loop stops one knot before lstTail, so the tail is drawn only when bDrawLast is set;
		/// the head needs a successor for this walk.
		/// </summary>
		public static void DrawAllKnots( bool bDrawLast) {
			Knot knot = lstHead;
			if( knot == null) return;
			while( knot.getNext() != lstTail) {
				knot.Draw();
				knot = knot.getNext();
			}
			knot.Draw();
			if( bDrawLast) knot.getNext().Draw();
		}
		
		
		/// <summary>
		/// Moves the forward handle to coords. With toSetTVectorBwd the backward handle follows,
		/// which needs sectionBwd to be present. Nothing happens unless sectionFwd exists and has
		/// handles.
		/// </summary>
		public virtual void setTVectorForwardCoords( double[] coords, bool toSetTVectorBwd) {
			if( sectionFwd == null || ! sectionFwd.isHandled()) return;
			double oneCoef, resCoef, twoCoef;
			double[] cCoords = sectionFwd.getBwdHandleCoords();
			// Offsets from the knot: oneStart is the current forward offset and oneEnd the dragged
			// one.
			for( int i = 0; i < 3; ++i) {
				oneStart[i] = cCoords[i] - knot[i];
				oneEnd[i] = coords[i] - knot[i];
			}
			if( toSetTVectorBwd) {
				double[] aCoords = sectionBwd.getFwdHandleCoords();
				for( int i = 0; i < 3; ++i) twoStart[i] = aCoords[i] - knot[i];
				// CCMatrix.rotateVector gets the old and new forward offsets and the backward
				// offset, and writes the turned backward offset to twoEnd; separate rotation keeps
				// the backward direction.
				if( ! toSeparateRotation) {
					CCMatrix.rotateVector( oneStart, oneEnd, twoStart, twoEnd); 
				} else {
					for( int i = 0; i < 3; ++i) twoEnd[i] = twoStart[i];
				}
				// The backward handle changes length by as much as the forward one, but keeps its
				// length if the result is zero or less. Example: forward 2 to 5 with backward 3
				// gives 6; forward 2 to 0.5 with backward 1 gives -0.5, so 1 is kept.
				if( ! toSeparateResizing) {
					twoCoef = Math.Sqrt( oneStart[0] * oneStart[0] + oneStart[1] * oneStart[1] + oneStart[2] * oneStart[2]);
					oneCoef = Math.Sqrt( oneEnd[0] * oneEnd[0] + oneEnd[1] * oneEnd[1] + oneEnd[2] * oneEnd[2]);
					oneCoef -= twoCoef;
					twoCoef = Math.Sqrt( twoStart[0] * twoStart[0] + twoStart[1] * twoStart[1] + twoStart[2] * twoStart[2]);
					if( twoCoef + oneCoef > 0) oneCoef = twoCoef + oneCoef; else oneCoef = twoCoef;
				} else {
					oneCoef = Math.Sqrt( twoStart[0] * twoStart[0] + twoStart[1] * twoStart[1] + twoStart[2] * twoStart[2]);
				}
				// Rescales twoEnd to the chosen length; a zero-length twoEnd has no direction, so
				// the dragged offset oneEnd is used as it is.
				twoCoef = Math.Sqrt( twoEnd[0] * twoEnd[0] + twoEnd[1] * twoEnd[1] + twoEnd[2] * twoEnd[2]);
				if( twoCoef != 0.0) {
					for( int i = 0; i < 3; ++i) twoEnd[i] = twoEnd[i] * oneCoef / twoCoef;
				} else {
					for( int i = 0; i < 3; ++i) twoEnd[i] = oneEnd[i];
				}
				for( int i = 0; i < 3; ++i) twoEnd[i] = twoEnd[i] + knot[i];
				sectionBwd.placeFwdHandle( twoEnd);
			}
			// The dragged handle is placed last, from the offset computed before any adjustment.
			for( int i = 0; i < 3; ++i) oneEnd[i] = oneEnd[i] + knot[i];
			sectionFwd.placeBwdHandle( oneEnd);
		}
		/// <summary>
		/// Same as setTVectorForwardCoords with the sections swapped: drags the backward handle and
		/// can make the forward one follow.
		/// </summary>
		public virtual void setTVectorBackwardCoords( double[] coords, bool toSetTVectorFwd) {
			if( sectionBwd == null || ! sectionBwd.isHandled()) return;
			double oneCoef, resCoef, twoCoef;
			double[] cCoords = sectionBwd.getFwdHandleCoords();
			for( int i = 0; i < 3; ++i) {
				oneStart[i] = cCoords[i] - knot[i];
				oneEnd[i] = coords[i] - knot[i];
			}
			if( toSetTVectorFwd) {
				double[] aCoords = sectionFwd.getBwdHandleCoords();
				for( int i = 0; i < 3; ++i) twoStart[i] = aCoords[i] - knot[i];
				if( ! toSeparateRotation) {
					CCMatrix.rotateVector( oneStart, oneEnd, twoStart, twoEnd); 
				} else {
					for( int i = 0; i < 3; ++i) twoEnd[i] = twoStart[i];
				}
				if( ! toSeparateResizing) {
					twoCoef = Math.Sqrt( oneStart[0] * oneStart[0] + oneStart[1] * oneStart[1] + oneStart[2] * oneStart[2]);
					oneCoef = Math.Sqrt( oneEnd[0] * oneEnd[0] + oneEnd[1] * oneEnd[1] + oneEnd[2] * oneEnd[2]);
					oneCoef -= twoCoef;
					twoCoef = Math.Sqrt( twoStart[0] * twoStart[0] + twoStart[1] * twoStart[1] + twoStart[2] * twoStart[2]);
					if( twoCoef + oneCoef > 0) oneCoef = twoCoef + oneCoef; else oneCoef = twoCoef;
				} else {
					oneCoef = Math.Sqrt( twoStart[0] * twoStart[0] + twoStart[1] * twoStart[1] + twoStart[2] * twoStart[2]);
				}
				twoCoef = Math.Sqrt( twoEnd[0] * twoEnd[0] + twoEnd[1] * twoEnd[1] + twoEnd[2] * twoEnd[2]);
				if( twoCoef != 0.0) {
					for( int i = 0; i < 3; ++i) twoEnd[i] = twoEnd[i] * oneCoef / twoCoef;
				} else {
					for( int i = 0; i < 3; ++i) twoEnd[i] = oneEnd[i];
				}
				for( int i = 0; i < 3; ++i) twoEnd[i] = twoEnd[i] + knot[i];
				sectionFwd.placeBwdHandle( twoEnd);
			}
			for( int i = 0; i < 3; ++i) oneEnd[i] = oneEnd[i] + knot[i];
			sectionBwd.placeFwdHandle( oneEnd);
		}

		/// <summary>
		/// Points the forward handle directly away from the backward handle, keeping the forward
		/// length; needs both sections. Example: knot at origin, backward (-2,0,0), forward (0,3,0)
		/// gives (3,0,0).
		/// </summary>
		public virtual void LineUpTVectorFwd() {
			double[] cHandleFwd = sectionBwd.getFwdHandleCoords();
			double[] cHandleBwd = sectionFwd.getBwdHandleCoords();
			double longFwd = Math.Sqrt( (cHandleFwd[0] - knot[0]) * (cHandleFwd[0] - knot[0]) +
										(cHandleFwd[1] - knot[1]) * (cHandleFwd[1] - knot[1]) +
										(cHandleFwd[2] - knot[2]) * (cHandleFwd[2] - knot[2]));
			double longBwd = Math.Sqrt( (cHandleBwd[0] - knot[0]) * (cHandleBwd[0] - knot[0]) +
										(cHandleBwd[1] - knot[1]) * (cHandleBwd[1] - knot[1]) +
										(cHandleBwd[2] - knot[2]) * (cHandleBwd[2] - knot[2]));
			// A zero-length backward handle has no direction to oppose, so nothing changes.
			if( longFwd == 0.0) return;
			for( int i = 0; i < 3; ++i) oneEnd[i] = - (cHandleFwd[i] - knot[i]) * longBwd / longFwd + knot[i];
			sectionFwd.placeBwdHandle( oneEnd);
		}
		/// <summary>
		/// Points the backward handle away from the forward handle, keeping the backward length;
		/// returns when the forward handle has zero length.
		/// </summary>
		public virtual void LineUpTVectorBwd() {
			double[] cHandleFwd = sectionBwd.getFwdHandleCoords();
			double[] cHandleBwd = sectionFwd.getBwdHandleCoords();
			double longFwd = Math.Sqrt( (cHandleFwd[0] - knot[0]) * (cHandleFwd[0] - knot[0]) +
										(cHandleFwd[1] - knot[1]) * (cHandleFwd[1] - knot[1]) +
										(cHandleFwd[2] - knot[2]) * (cHandleFwd[2] - knot[2]));
			double longBwd = Math.Sqrt( (cHandleBwd[0] - knot[0]) * (cHandleBwd[0] - knot[0]) +
										(cHandleBwd[1] - knot[1]) * (cHandleBwd[1] - knot[1]) +
										(cHandleBwd[2] - knot[2]) * (cHandleBwd[2] - knot[2]));
			if( longBwd == 0.0) return;
			for( int i = 0; i < 3; ++i) oneEnd[i] = - (cHandleBwd[i] - knot[i]) * longFwd / longBwd + knot[i];
			sectionBwd.placeFwdHandle( oneEnd);
		}

		/// <summary>
		/// Gives the backward handle the forward handle's length along its own direction. Example:
		/// knot at origin, backward (-2,0,0), forward (0,3,0) gives (-3,0,0).
		/// </summary>
		public virtual void MakeEqualToTVectorFwd() {
			double[] cHandleFwd = sectionBwd.getFwdHandleCoords();
			double[] cHandleBwd = sectionFwd.getBwdHandleCoords();
			double longFwd = Math.Sqrt( (cHandleFwd[0] - knot[0]) * (cHandleFwd[0] - knot[0]) +
										(cHandleFwd[1] - knot[1]) * (cHandleFwd[1] - knot[1]) +
										(cHandleFwd[2] - knot[2]) * (cHandleFwd[2] - knot[2]));
			double longBwd = Math.Sqrt( (cHandleBwd[0] - knot[0]) * (cHandleBwd[0] - knot[0]) +
										(cHandleBwd[1] - knot[1]) * (cHandleBwd[1] - knot[1]) +
										(cHandleBwd[2] - knot[2]) * (cHandleBwd[2] - knot[2]));
			if( longFwd != 0.0) {
				for( int i = 0; i < 3; ++i) oneEnd[i] = longBwd * (cHandleFwd[i] - knot[i]) / longFwd + knot[i];
			} else {
				// Gives the other handle's offset from the knot, mirrored through the knot.
				for( int i = 0; i < 3; ++i) oneEnd[i] = - (cHandleBwd[i] - knot[i]) + knot[i];
			}
			sectionBwd.placeFwdHandle( oneEnd);
		}
		
		/// <summary>
		/// Gives the forward handle the backward handle's length along its own direction, or the
		/// mirrored backward offset if the forward handle has zero length.
		/// </summary>
		public virtual void MakeEqualToTVectorBwd() {
			double[] cHandleFwd = sectionBwd.getFwdHandleCoords();
			double[] cHandleBwd = sectionFwd.getBwdHandleCoords();
			double longFwd = Math.Sqrt( (cHandleFwd[0] - knot[0]) * (cHandleFwd[0] - knot[0]) +
										(cHandleFwd[1] - knot[1]) * (cHandleFwd[1] - knot[1]) +
										(cHandleFwd[2] - knot[2]) * (cHandleFwd[2] - knot[2]));
			double longBwd = Math.Sqrt( (cHandleBwd[0] - knot[0]) * (cHandleBwd[0] - knot[0]) +
										(cHandleBwd[1] - knot[1]) * (cHandleBwd[1] - knot[1]) +
										(cHandleBwd[2] - knot[2]) * (cHandleBwd[2] - knot[2]));
			if( longBwd != 0.0) {
				for( int i = 0; i < 3; ++i) oneEnd[i] = longFwd * (cHandleBwd[i] - knot[i]) / longBwd + knot[i];
			} else {
				for( int i = 0; i < 3; ++i) oneEnd[i] = - (cHandleFwd[i] - knot[i]) + knot[i];
			}
			sectionFwd.placeBwdHandle( oneEnd);
		}

		/// <summary>
		/// Removes this knot's index from Representation and lowers the number of every later knot
		/// by one; sections are not relinked here.
		/// </summary>
		public virtual void delete() {
			if( idObj != -1) {
				bCAD.deleteObject( idObj);
				idObj = -1;
			}
			Representation.removeBezierKnot( number);
			
			Knot pstKnot = getNext();
			// Runs up to lstTail.getNext(), so the tail is included; it has to run before lstHead
			// and lstTail change below.
			while( pstKnot != lstTail.getNext()) { --pstKnot.number; pstKnot = pstKnot.getNext(); }

			if( this == lstHead) lstHead = getNext();
			if( this == lstTail) lstTail = getPrev();
			--knotsNum;
		}

		/// <summary>
		/// Merges the tail into the head. The tail's backward section is pointed at lstHead, the
		/// head takes the tail's backward-handle flag and saved offset, and lstTail becomes
		/// lstHead.getPrev(). Needs lstTail.sectionBwd, so at least two knots.
		/// </summary>
		public static void CloseContour() {
			--knotsNum;
			Representation.CloseContour();		// закрыли контур с точки зрения внутреннего представления
			lstTail.sectionBwd.setFwdKnot( lstHead);

			lstHead.bDisBwdHandle = lstTail.bDisBwdHandle;
			// The array itself is assigned, so head and old tail share it afterwards.
			lstHead.disabledTVectorBwd = lstTail.disabledTVectorBwd;

			lstTail = lstHead.getPrev();
			bClosed = true;
		}
		/// <summary>
		/// Opens the contour at knot: knot becomes head, numbering restarts at 0 from it, and a new
		/// tail is appended with the head's position and backward-handle state, so both ends meet.
		/// Example: closed knots 0..3 broken at 2 renumber 2,3,0,1 as 0,1,2,3; the new tail gets 4
		/// and knotsNum becomes 5.
		/// </summary>
		public static void BreakContourIn( Knot knot) {
			// Representation and the sections are reordered to start at knot, unless it is already
			// the head.
			if( knot != lstHead) {
				Representation.reOrderKnotSequence( knot.number);
				CSection.reOrderSectionsSequence( knot.sectionFwd);
			}
			Representation.BreakContour();		// разомкнули контур с точки зрения внутреннего представления

			lstHead = knot; lstTail = knot.getPrev();
			if( knot.number != 0) {
				for( int i = 0; i != knotsNum; ++i) {
					knot.number = i;
					knot = knot.getNext();
				}
			}
			// The constructor raises knotsNum and placeAtTheEnd makes the new knot lstTail, so
			// lstTail below means the new knot.
			new Knot().placeAtTheEnd();
			// The section that led back into the head now ends at the new tail, and the head's
			// backward link is cut.
			lstHead.sectionBwd.setFwdKnot( lstTail);
			lstHead.sectionBwd = null;
			lstTail.sectionFwd = null;

			lstTail.bDisBwdHandle = lstHead.bDisBwdHandle;
			lstTail.toShowHandles = lstHead.toShowHandles;
			for( int i = 0; i < 3; ++i) {
				lstTail.knot[i] = lstHead.knot[i];
				lstTail.disabledTVectorFwd[i] = lstHead.disabledTVectorFwd[i];
				lstTail.disabledTVectorBwd[i] = lstHead.disabledTVectorBwd[i];
			}

			bClosed = false;
		}

		/// <summary>
		/// Angle in degrees between the two handle offsets, or -1 when not smooth. Example:
		/// opposite handles give cosine -1 and 180; a zero-length handle leaves the cosine at 0,
		/// giving 90.
		/// </summary>
		public virtual double GetAngleBetweenHandles() {
			if( ! isSmooth()) return -1;
			double[] fwdHandle = sectionBwd.getFwdHandleCoords();
			double[] bwdHandle = sectionFwd.getBwdHandleCoords();
			double lenFwd = Math.Sqrt( (fwdHandle[0] - knot[0]) * (fwdHandle[0] - knot[0]) +
										(fwdHandle[1] - knot[1]) * (fwdHandle[1] - knot[1]) +
										(fwdHandle[2] - knot[2]) * (fwdHandle[2] - knot[2]));
			double lenBwd = Math.Sqrt( (bwdHandle[0] - knot[0]) * (bwdHandle[0] - knot[0]) +
										(bwdHandle[1] - knot[1]) * (bwdHandle[1] - knot[1]) +
										(bwdHandle[2] - knot[2]) * (bwdHandle[2] - knot[2]));
			double cosin = 0.0;
			if( lenFwd != 0.0 && lenBwd != 0.0) {
				cosin = ((fwdHandle[0] - knot[0]) * (bwdHandle[0] - knot[0]) +
						 (fwdHandle[1] - knot[1]) * (bwdHandle[1] - knot[1]) +
						 (fwdHandle[2] - knot[2]) * (bwdHandle[2] - knot[2])) / (lenFwd * lenBwd);
			}
			// Clamping keeps rounding from pushing the cosine outside the range Acos accepts.
			if( cosin > 1.0) cosin = 1.0;
			if( cosin < -1.0) cosin = -1.0;
			double alpha = (Math.Acos( cosin) * 180.0) / Math.PI;
			return alpha;
		}

		/// <summary>
		/// Disabling saves the handle's offset and, with bModifyInternal, collapses the handle onto
		/// the knot; enabling puts it back at knot plus the saved offset. If sectionBwd has no
		/// handles, only the flag changes and the saved offset is zeroed. Expects sectionBwd to be
		/// present.
		/// </summary>
		public virtual void setDisabledBwdHandle( bool state, bool bModifyInternal) {
			// Repeating the current state returns early, so the saved offset is not overwritten by
			// a collapsed handle.
			if( bDisBwdHandle == state) return;
			bDisBwdHandle = state;
			if( ! sectionBwd.isHandled()) {
				for( int i = 0; i < 3; ++i) disabledTVectorBwd[i] = 0.0;
				return;
			}

			if( bDisBwdHandle) {
				double[] fwdHandle = sectionBwd.getFwdHandleCoords();
				for( int i = 0; i < 3; ++i) {
					disabledTVectorBwd[i] = fwdHandle[i] - knot[i];
					tmpHandle[i] = knot[i];
				}
				if( bModifyInternal) {
					sectionBwd.placeFwdHandle( tmpHandle);
				}
			} else {
				for( int i = 0; i < 3; ++i) tmpHandle[i] = disabledTVectorBwd[i] + knot[i];
				if( bModifyInternal) {
					sectionBwd.placeFwdHandle( tmpHandle);
				}
			}
		}
		/// <summary>
		/// As setDisabledBwdHandle, for the forward handle held by sectionFwd.
		/// </summary>
		public virtual void setDisabledFwdHandle( bool state, bool bModifyInternal) {
			if( bDisFwdHandle == state) return;
			bDisFwdHandle = state;
			if( ! sectionFwd.isHandled()) {
				for( int i = 0; i < 3; ++i) disabledTVectorFwd[i] = 0.0;
				return;
			}

			if( bDisFwdHandle) {
				double[] bwdHandle = sectionFwd.getBwdHandleCoords();
				for( int i = 0; i < 3; ++i) {
					disabledTVectorFwd[i] = bwdHandle[i] - knot[i];
					tmpHandle[i] = knot[i];
				}
				if( bModifyInternal) {
					sectionFwd.placeBwdHandle( tmpHandle);
				}
			} else {
				for( int i = 0; i < 3; ++i) tmpHandle[i] = disabledTVectorFwd[i] + knot[i];
				if( bModifyInternal) {
					sectionFwd.placeBwdHandle( tmpHandle);
				}
			}
		}
		/// <summary>
		/// GetAngleBetweenHandles relies on this to return -1 for knots without two usable handles.
		/// </summary>
		public virtual bool isSmooth() {
			if( 	sectionFwd == null || sectionBwd == null ||
					! sectionFwd.isHandled() || ! sectionBwd.isHandled() ||
					bDisBwdHandle || bDisFwdHandle) return false;
			return true;
		}
		
		/// <summary>
		/// Maps objects picked at world to knots by box id; picked ids are tried in the order
		/// returned, so the first one matching any knot wins.
		/// </summary>
		public static Knot tryToSelectKnot( double[] world) {
			int[] objs = bCAD.getObject( world, bCAD.pickAll, true);
			if( objs == null) return null;

			for( int i = 0; i < objs.Length; ++i) {
				for( Knot knot = lstHead; knot != lstTail; knot = knot.getNext()) {
					if( knot.hasSameImage( objs[i])) return knot;
				}
				if( lstTail != null && lstTail.hasSameImage( objs[i])) return lstTail;
			}
			return null;
		}
		
		internal virtual void DrawHandles( bool toDrawHandleBwd, bool toDrawHandleFwd) {
			if( toDrawHandleBwd && ! bDisBwdHandle && sectionBwd != null) sectionBwd.DrawFwdHandle();
			if( toDrawHandleFwd && ! bDisFwdHandle && sectionFwd != null) sectionFwd.DrawBwdHandle();
		}
		/// <summary>
		/// Unlike DrawHandles, erasing does not check the disabled flags.
		/// </summary>
		internal virtual void EraseHandles( bool toEraseHandleBackward, bool toEraseHandleForward) {
			if( toEraseHandleBackward && sectionBwd != null) sectionBwd.EraseFwdHandle();
			if( toEraseHandleForward && sectionFwd != null) sectionFwd.EraseBwdHandle();
		}

		internal static void EraseAllHandles() {
			Knot knot = lstHead;
			if( knot == null) return;
			while( knot != lstTail) {
				knot.EraseHandles( true, true);
				knot = knot.getNext();
			}
			knot.EraseHandles( true, true);
		}

		/// <summary>
		/// Linear search from lstHead along getNext until it returns null.
		/// </summary>
		public static Knot getKnot(int number) {
			for(Knot knot = lstHead; knot != null; knot = knot.getNext()) {
				if( number == knot.number) return knot;
			}
			return null;
		}

		/// <summary>
		/// Head-to-tail bytes: bDisBwdHandle (not for the head), bDisFwdHandle (not for the tail),
		/// toSeparateRotation, toSeparateResizing, then one bClosed byte. Example: 3 knots give
		/// 3+4+3+1 = 11 bytes, matching (3-1)*2 + 3*2 + 1.
		/// </summary>
		public static byte[] getSerializableData() {
			int length = (knotsNum - 1) * 2 + knotsNum * 2 + 1;
			byte[] data = new byte[length];
			int count = 0;
			for(Knot knot = lstHead; knot != null; knot = knot.getNext()) {
				if( knot != lstHead) {
					if( knot.bDisBwdHandle) data[count] = 1; else data[count] = 0;
					++count;
				}
				if( knot != lstTail) {
					if( knot.bDisFwdHandle) data[count] = 1; else data[count] = 0;
					++count;
				}
				if( knot.toSeparateRotation) data[count] = 1; else data[count] = 0;
				++count;
				if( knot.toSeparateResizing) data[count] = 1; else data[count] = 0;
				++count;
			}
			if( bClosed) data[count] = 1; else data[count] = 0;
			return data;
		}
		/// <summary>
		/// Saved offsets, three doubles each, in the same order as the flags: backward except at
		/// the head, forward except at the tail. Example: 3 knots give 12 values, (3-1)*6.
		/// </summary>
		public static double[] getSerializableVertices() {
			double[] verts = new double[(knotsNum - 1) * 6];
			int count = 0;
			for(Knot knot = lstHead; knot != null; knot = knot.getNext()) {
				if( knot != lstHead) {
					for( int i = 0; i < 3; ++i) {
						verts[count] = knot.disabledTVectorBwd[i];
						++count;
					}
				}
				if( knot != lstTail) {
					for( int i = 0; i < 3; ++i) {
						verts[count] = knot.disabledTVectorFwd[i];
						++count;
					}
				}
			}
			return verts;
		}
		/// <summary>
		/// Reads the order written by getSerializableVertices; the chain must already hold the same
		/// knots.
		/// </summary>
		public static void setSerializableVertices( double[] verts) {
			int count = 0;
			for(Knot knot = lstHead; knot != null; knot = knot.getNext()) {
				if( knot != lstHead) {
					for( int i = 0; i < 3; ++i) {
						knot.disabledTVectorBwd[i] = verts[count];
						++count;
					}
				}
				if( knot != lstTail) {
					for( int i = 0; i < 3; ++i) {
						knot.disabledTVectorFwd[i] = verts[count];
						++count;
					}
				}
			}
		}

		/// <summary>
		/// With n = knotsNum, a length of exactly 2n+3 skips a leading 4-byte block and reads no
		/// rotation or resizing bytes. A longer length reads the getSerializableData layout. Any
		/// other length reads handle flags from byte 0 and clears both options. Example: n=3 gives
		/// 9 for the block case and 11 for the full layout. The chain must already be built.
		/// </summary>
		public static void resurrectWithData( byte[] data) {
			byte[] stateData;
			int count = 0;
			if( data.Length == (knotsNum - 2) * 2 + 7) {
				stateData = new byte[4];
				for( ; count < 4; ++count) stateData[count] = data[count];
			}
			for(Knot knot = lstHead; knot != null; knot = knot.getNext()) {
				if( knot != lstHead) {
					if( data[count++] == 1) knot.bDisBwdHandle = true; else knot.bDisBwdHandle = false;
				}
				if( knot != lstTail) {
					if( data[count++] == 1) knot.bDisFwdHandle = true; else knot.bDisFwdHandle = false;
				}
				if( data.Length > (knotsNum - 2) * 2 + 7) {
					if( data[count++] == 1) knot.toSeparateRotation = true; else knot.toSeparateRotation = false;
					if( data[count++] == 1) knot.toSeparateResizing = true; else knot.toSeparateResizing = false;
				} else {
					knot.toSeparateRotation = false;
					knot.toSeparateResizing = false;
				}
			}
			if( data[count++] == 1) bClosed = true; else bClosed = false;
		}
	}
	
	
}

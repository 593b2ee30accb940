/*
 * Places furniture panels in the bCAD drawing and lays several out along a direction. Each panel
 * comes either from a sample board (fo.SmpBoard) or from a block file. The instance insBoard
 * creates or loads one object, measures its thickness, rotates it to the requested side and shifts
 * it to an offset. It then stores the result in ObjID, side, thickness and tf. The static insBoard
 * fills a row of shelves by inserting one board, copying it along the direction and applying the
 * insert transform. insFront calls the instance insBoard repeatedly on the same object, so a copy
 * of each placed panel must be taken before the next call overwrites it.
 */
using System;

using drarebex;

using CyteRel.bCAD4;


namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
	/// <summary>
	/// panel used in arrangement of objects
	/// </summary>
	public class BlockBoard:ArrangePart
	{
		/// <summary>
		/// size of block in arrange
		/// </summary>
		public const double blockSize = 1000;

		/// <summary>
		/// файл модуля
		/// </summary>
    private string fname;
		/// <summary>
		/// толщина
		/// </summary>
		double thickness;
		/// <summary>
		/// панель-образец
		/// </summary>
		private fo.SmpBoard _board;
		/// <summary>
		/// материал панели
		/// </summary>
		private fo.Material _material;
		/// <summary>
		/// пустой модуль
		/// </summary>
		internal BlockBoard():base()
		{
			// Thickness -1 marks it as not yet measured; insBoard sets it from the placed object.
			fname= null;
		  thickness = -1;
		}

		/// <summary>
		/// копирование
		/// </summary>
		/// <param name="bb"></param>
		internal BlockBoard(BlockBoard bb):base( (ArrangePart)bb ){
			fname = bb.fname;
			thickness = bb.thickness;
			_board= bb._board;
			// The sample board reference is shared, not cloned; when one exists, the material is
			// taken from its CoreMaterial instead of the source's _material.
			_material = _board!= null ? _board.CoreMaterial : bb._material;
		} // BlockBoard


    /// <summary>
		/// конструктор по файлу модуля
		/// </summary>
		/// <param name="fn">путь к модулю</param>
		public BlockBoard(string fn)
		{
			// A null or empty path leaves fname null, so a later insBoard returns -2 for this
			// object.
			if( fn!= null && fn.Length> 0 ) {
        fname =(new System.Text.StringBuilder( fn)).ToString();
			}
		}

		/// <summary>
		/// конструктор по панели-образцу
		/// </summary>
		/// <param name="board"></param>
		public BlockBoard(fo.SmpBoard board)
			:
			base(new fo.SmpBoard(board))
		{
			// _board is read back from m_part, which the base constructor received as a copy of
			// the caller's board.
			_board = (fo.SmpBoard)m_part;
			fname= null;
		  thickness = -1;
		}

		/// <summary>
		/// создание двойника от модуля
		/// </summary>
		/// <returns>new block object</returns>
		public virtual BlockBoard createDouble()
		{
			// The double shares the file, sample and material. A drawn object (ObjID not -1) is
			// passed to bCAD.transform with an identity Tform and an output id array. On result 0,
			// the double takes the new id, placement, side and thickness; otherwise it is returned
			// without them.
			BlockBoard bb = new BlockBoard();
			bb.fname = fname;
			bb._board= _board;
			bb._material= _material;
			if( ObjID!= -1 ) {
				int[] objNew = new int[ 1];
				Tform objTform = new Tform();
				objTform.identity();
				if( bCAD.transform( ObjID, objNew, true, objTform)== 0 ) {
					bb.m_part = m_part;
					bb.ObjID = objNew[ 0];
					// Combines the fresh identity objTform with tf, so the double keeps the source
					// placement in its own Tform instance.
					objTform.tformTform( objTform, tf);
					bb.tf = objTform;
          bb.side = side;
          bb.thickness = thickness;
        }
			}
			return bb;
		}

    /// <summary>
    /// With a sample board, returns its Thickness. Otherwise it measures the object's bounding box
    /// along an axis picked by side: 3/4 use Z, 5/6 use X, 7/8 use Y, and any other side gives -1.
    /// For example, a box spanning Z 0 to 16 with side 3 gives 16.
    /// </summary>
    private double countThikness(int id, int side)
		{
      if (_board != null) {
        return _board.Thickness;
      }


			double thikness = -1.0;
			double[] minPnt = new double[3];
			double[] maxPnt = new double[3];
			bCAD.getObjectBound(
				id,
				minPnt,
				maxPnt,
				false
				);
			if (side == 3 || side == 4) {
				thikness = Math.Abs(maxPnt[2] - minPnt[2]);
			}
			else if (side == 5 || side == 6) {
				thikness = Math.Abs(maxPnt[0] - minPnt[0]);
			}
			else if (side == 7 || side == 8) {
				thikness = Math.Abs(maxPnt[1] - minPnt[1]);
			}
			return thikness;
		}

		/// <summary>
		/// insert board
		/// </summary>
		/// <param name="Side"></param>
		/// <param name="Wide"></param>
		/// <param name="Heigth"></param>
		/// <param name="HorOffset"></param>
		/// <param name="VertOffset"></param>
		/// <param name="DeepsOffset"></param>
    /// <param name="boardName">board name</param>
    /// <returns></returns>
    public virtual int insBoard(int Side, double Wide, double Heigth, double HorOffset, double VertOffset, double DeepsOffset, string boardName)
		{
			// Drawing happens under an identity Tform so the object is built at the origin in
			// world axes; the saved Tform is put back before returning 1.
			Tform oldTform= bCAD.getTform();
			bCAD.setTformIdentity();

			double[] pnt0System = {0, 0, 0};
			// Wide and Heigth are scaled by blockSize, so Wide 0.5 gives 500 in the base point.
			double[] basePnt = { Wide * blockSize, Heigth * blockSize, 1 };
			double[] pntOrigin = { 1, 0, 0 };

			// The sample is resized to Wide × Heigth and renamed when a name is given. A copy of
			// it is then drawn at the origin, so the sample itself never becomes the placed
			// object.
			if( _board!= null ) {
				if( !string.IsNullOrEmpty( boardName) )
					_board.Name= string.Copy( boardName);
				_board.setSizeA( Wide);
				_board.setSizeB( Heigth);
				if( _board._textureByLen )
					_board.TextureAngle= _board.SizeB> _board.SizeA? fo.BoardObject.TEXTURECROSS: 0;
				double[] pntCreate= new double[ 3];
				fo.SmpBoard newBoard= new fo.SmpBoard( _board);
				// Sides 5 and 6 flip botNorm on the copy before it is drawn.
				if( Side== 5|| Side== 6 )
					newBoard.botNorm= !newBoard.botNorm;
				newBoard.createBoard( pntCreate);
				ObjID= newBoard.ObjID;
			}
			else {
				// Results: -2 no file, -3 block not loaded, -4 thickness not found, 1 placed;
				// callers treat any negative value as failure.
				if( fname== null|| fname.Length< 1 )
					return -2;

				ObjID= bCAD.loadBlock(fname, pnt0System, basePnt, pntOrigin, 0);

				if (ObjID<0) return -3;

	      // A loaded group holding exactly one object is split up, and ObjID then points at that
	      // object.
	      int[] id = bCAD.analyseGroup( ObjID);
	      if( id!= null && id.Length== 1 ) {
	        bCAD.splitGroup( ObjID);
	        ObjID= id[0];
	      }
			}

			side= Side;
			// Measured with side 3 (Z extent) because the object has not yet been rotated.
			thickness = countThikness(ObjID, 3);

			// если не получилось определить параметры модуля
			if( thickness<= 0 )
				return -4;


			Tform tfRotate= new Tform();

			double[] basePnt0= { pnt0System[0], pnt0System[1], pnt0System[2] },
				basePnt1= { pnt0System[0], pnt0System[1], pnt0System[2] };

			double
				shiftH= 0,
				shiftV= 0,
				shiftD= 0;
			// Sides 5 and 6 rotate by -90° with the origin and a unit point on Y, while 8 and the
			// default rotate by +90° with a unit point on X. Sides 3 and 4 are not rotated. The
			// shifts move the panel by its thickness for some sides: for side 5 with thickness 16
			// and HorOffset 100, X becomes 116.
			switch( side ) {
				case 5:
					basePnt0[ 1]++;
					tfRotate.rotate( pnt0System, basePnt0, -Math.PI/ 2);
					shiftH= thickness;
					break;
				case 6:
					basePnt0[ 1]++;
					tfRotate.rotate( pnt0System, basePnt0, -Math.PI/ 2);
					basePnt1[ 0]++;
					shiftH= 0;
					break;
				case 3:
					shiftD= -thickness;
					break;
				case 4:
					basePnt0[ 0]++;
					basePnt1[ 1]++;
					shiftD= 0;
					break;
				case 8:
					basePnt0[ 0]++;
					tfRotate.rotate( pnt0System, basePnt0, Math.PI/ 2);
					shiftV= thickness;
					shiftD= 0;
					break;
				default:
					basePnt0[ 0]++;
					tfRotate.rotate( pnt0System, basePnt0, Math.PI/ 2);
					basePnt1[ 1]++;
					shiftV= 0;
					shiftD= 0;
					break;
			}

			Tform tf= new Tform();
			// The final placement is the offset shift combined with the rotation; it is kept in
			// this.tf so later copies and moves start from it.
			tf.shift( HorOffset+ shiftH, VertOffset+ shiftV, DeepsOffset+ shiftD);
			tf.tformTform( tf, tfRotate);

			this.tf= tf;
			bCAD.transform( ObjID, false, tf);
			bCAD.setTform( oldTform);

			return 1;

		} // insertBoard

		/// <summary>
		/// копирование
		/// </summary>
		/// <param name="direction"></param>
		/// <param name="bb"></param>
		/// <param name="qtty"></param>
		/// <param name="step"></param>
		/// <returns></returns>
		public static BlockBoard[] copyTo( int direction, BlockBoard bb, int qtty, double step ) {
			BlockBoard[] res= null;
			// Returns null when bb has no positive ObjID. Otherwise res[0] is bb itself and each
			// later entry is a double of the previous one moved by step. With qtty 3 and step 300,
			// that gives offsets 0, 300 and 600.
			if( bb.ObjID> 0 ) {
				res= new BlockBoard[ qtty];
				BlockBoard res1= res[ 0]= bb;
				for( int i= 1; i< qtty&& bb.ObjID> 0; i++ ) {
					res1= res[ i]= res1.createDouble();
					res[ i].move( direction, step);
				}
			}
			return res;
		}

		/// <summary>
		/// подсчитать количество
		/// </summary>
		/// <param name="length"></param>
		/// <param name="thickness"></param>
		/// <param name="distance"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		public static int countQttyOffset( double length, double thickness, double distance, double offset)
		{
			int res= -1;
			// The count is (length − offset + 0.001) / (distance + thickness), rounded to step 1
			// in RoundMax mode. For length 1000, offset 0, distance 284 and thickness 16, that is
			// 1000.001/300 ≈ 3.33 before rounding. The 0.001 keeps an exact fit such as 900/300
			// from landing just under 3. A zero divisor gives infinity, and the int conversion
			// then throws OverflowException.
			double cnt= ( length- offset+ 0.001)/ ( distance+ thickness);
			cnt= drarebex.util.Round.roundStep( cnt, 1, drarebex.util.TypeRound.RoundMax);
      res = Convert.ToInt32( Convert.ChangeType( cnt, typeof( int ) ) );
			return res;
		}

		/// <summary>
		/// вставить панели
		/// </summary>
		/// <param name="res">возвращает массив созданных панелей</param>
		/// <param name="boxInsert">контуры шкафа</param>
		/// <param name="bb">панель для вставления</param>
		/// <param name="ins_data">параметры вставления</param>
		/// <param name="insertTform">матрица вставления</param>
		/// <returns></returns>
		public static ErrorLevel insBoard(ref BlockBoard[] res, drarebex.geom.g3D.BoxBoundary boxInsert,BlockBoard bb,InsertShelfData ins_data,Tform insertTform)
		{
			ErrorLevel err = ErrorLevel.undefined;

			if (boxInsert == null) return err;

			double widthPan, deepPan, heightPan;
			// The box is rebuilt at the origin with the same size so offsets work in local
			// coordinates; the real corner is added back through tf0.
			drarebex.geom.g3D.BoxBoundary bbTmp = new drarebex.geom.g3D.BoxBoundary(new drarebex.geom.g3D.Point(0, 0, 0), new drarebex.geom.g3D.Point(boxInsert.Width, boxInsert.Heigth, boxInsert.Deeps));
			drarebex.geom.g3D.BoxBoundary box = ins_data.offsetBox(bbTmp);

			// Directions 3, 4, 8 and 11 take depth from Y, height from Z and width from X.
			// Directions 5, 6, 9 and 12 take height from X, depth from Y and width from Z. Any
			// other direction takes height from X, depth from Z and width from Y. widthPan becomes
			// the arrangement length, and heightPan and deepPan become the panel's sizes.
			switch (ins_data.direction) {
				case 3:
				case 4:
				case 8:
				case 11:
					deepPan = box.MaxPoint.Y - box.MinPoint.Y;
					heightPan = box.MaxPoint.Z - box.MinPoint.Z;
					widthPan = box.MaxPoint.X - box.MinPoint.X;
					break;
				case 5:
				case 6:
				case 9:
				case 12:
					heightPan = box.MaxPoint.X - box.MinPoint.X;
					deepPan = box.MaxPoint.Y - box.MinPoint.Y;
					widthPan = box.MaxPoint.Z - box.MinPoint.Z;
					break;
				default:
					heightPan = box.MaxPoint.X - box.MinPoint.X;
					deepPan = box.MaxPoint.Z - box.MinPoint.Z;
					widthPan = box.MaxPoint.Y - box.MinPoint.Y;
					break;
			}

			// start point
			double shiftLeft, shiftUp, shiftBack;
			// The start corner is the box minimum, except for direction 2 (top Y), direction 5
			// (far Z) and direction 4 (right X).
			switch (ins_data.direction) {
				case 2:
					shiftLeft = box.MinPoint.X;
					shiftUp = box.MaxPoint.Y;
					shiftBack = box.MinPoint.Z;
					break;
				case 5:
					shiftLeft = box.MinPoint.X;
					shiftUp = box.MinPoint.Y;
					shiftBack = box.MaxPoint.Z;
					break;
				case 4:
					shiftLeft = box.MaxPoint.X;
					shiftUp = box.MinPoint.Y;
					shiftBack = box.MinPoint.Z;
					break;
				default:
					shiftLeft = box.MinPoint.X;
					shiftUp = box.MinPoint.Y;
					shiftBack = box.MinPoint.Z;
					break;
			}

			int side= Orientation.getFaceForvard( ins_data.direction);

			// A failed first insert returns notInsertBlock and leaves res unchanged.
			if( 0> bb.insBoard(side, heightPan, deepPan, shiftLeft, shiftUp, shiftBack,ins_data._panelName) ) {
				err = ErrorLevel.notInsertBlock;
				return ErrorLevel.notInsertBlock;
			}

			try {

				// arrangeBy runs after thickness and length are set; qtty, startOffset and _step
				// are read only after that call.
				ins_data.thickness= bb.thickness;
				ins_data._length= widthPan;
				ins_data.arrangeBy();
				bb.move( ins_data.direction, ins_data.startOffset);
				res= BlockBoard.copyTo( ins_data.direction, bb, ins_data.qtty, ins_data._step);

				if( res!= null ) {
					Tform tf= new Tform();
					Tform tf0= new Tform();
					// Every board gets one combined transform built from the insert Tform and a
					// shift by the box's real minimum corner.
					Tform tf_ins= drarebex.geom.g3D.TformExt.TformDouble( insertTform, true);

					tf0.shift( boxInsert.MinPoint.X, boxInsert.MinPoint.Y, boxInsert.MinPoint.Z);
					tf.tformTform( tf, tf_ins);
					tf.tformTform( tf, tf0);

					for( int i=  0; i< res.Length; i++ ) {
						BlockBoard bblist= res[ i];
						bblist.transform( tf);
					}
					err = ErrorLevel.done;
				}
			}
			catch( BlockBoardException bvE ) {
				// A BlockBoardException is turned into its state; any other exception propagates.
				err = bvE.state;
			}
			return err;

			} // insertBoards

		/// <summary>
		/// вставить фасады
		/// </summary>
		/// <param name="res"></param>
		/// <param name="bb"></param>
		/// <param name="ins_data"></param>
		/// <param name="insertTform"></param>
		/// <param name="box"></param>
		/// <returns></returns>
		public static ErrorLevel insFront(ref BlockBoard[] res, drarebex.geom.g3D.BoxBoundary box,BlockBoard bb,InsertCoverData ins_data,Tform insertTform)
		{
			ErrorLevel err = ErrorLevel.undefined;

			if (box == null) return err;

			// Unlike the shelf insert, the box is offset in place and is not moved to the origin.
			box = ins_data.offsetBox(box);

			double width = box.Width,
				deep = box.Deeps,
				heigth = box.Heigth;

			bool flVert = true;

			double shiftLeft1, shiftLeft2, shiftUp1, shiftUp2;
			double shiftBack;


			// Directions 1, 2, 7 and 10 run vertically, and 3, 4, 8 and 11 run horizontally with
			// width and height swapped. Any other direction returns undefinedDirection before
			// anything is drawn.
			switch( ins_data.direction) {
				case 1:
				case 2:
				case 7:
				case 10:
					width = box.Width;
					deep = box.Deeps;
					heigth = box.Heigth;
					flVert = true;
					break;
				case 3:
				case 4:
				case 8:
				case 11:
					width = box.Heigth;
					deep = box.Deeps;
					heigth = box.Width;
					flVert = false;
					break;
				default:
					err = ErrorLevel.undefinedDirection;
					return err;
			}

			// pnt0 is the start corner and pnt1 the end corner. Direction 2 runs top to bottom, 4
			// right to left, 3, 8 and 11 left to right, and the rest bottom to top.
			switch( ins_data.direction ) {
				case 2:
					shiftLeft1= shiftLeft2= box.MinPoint.X;
					shiftUp1= box.MaxPoint.Y;
					shiftUp2= box.MinPoint.Y;
					break;
				case 4:
					shiftLeft1= box.MaxPoint.X;
					shiftLeft2= box.MinPoint.X;
					shiftUp1= shiftUp2= box.MinPoint.Y;
					break;
				case 3:
				case 8:
				case 11:
					shiftLeft1= box.MinPoint.X;
					shiftLeft2= box.MaxPoint.X;
					shiftUp1= shiftUp2= box.MinPoint.Y;
					break;
				default:
					shiftLeft1= shiftLeft2= box.MinPoint.X;
					shiftUp1=   box.MinPoint.Y;
					shiftUp2=   box.MaxPoint.Y;
					break;
			}

			// basePlane 1 uses the near Z face and any value other than 1 or 2 the far one. Value
			// 2 centres the panel: with Z 0 to 600 and thickness 16, shiftBack is 292.
			switch( ins_data.basePlane) {
				case 1:
					shiftBack= box.MinPoint.Z;
					break;
				case 2:
					shiftBack= ( box.MinPoint.Z+ box.MaxPoint.Z- ins_data.thickness)/ 2;
					break;
				default:
					shiftBack= box.MaxPoint.Z;
					break;
			}

			double[] pnt0= { shiftLeft1, shiftUp1, shiftBack },
				pnt1= { shiftLeft2, shiftUp2, shiftBack };
			// Both corners are moved in direction 6 by thickness plus offsetOrtho.
			Direction.addDistance( 6, ins_data.thickness+ ins_data.offsetOrtho, pnt0);
			Direction.addDistance( 6, ins_data.thickness+ ins_data.offsetOrtho, pnt1);

			int res1;
			try {
				ins_data._length= heigth;
				ins_data.arrangeBy();
				double
					step= ins_data._step- ins_data.gap;
				int indx= 0;
				// Slots are filled in order: first, ordinary, start, end. Each one is a
				// copy-constructed snapshot, because the next bb.insBoard overwrites bb's ObjID
				// and placement.
				res= new BlockBoard[ ins_data.qtty];

				int qttyOrdinary= ins_data.qttyOrdinary();

				double[] doubleFirst= { pnt0[ 0], pnt0[ 1], pnt0[ 2] };
				if( ins_data.useFirst() ) {
					double[] pntFirst= { doubleFirst[ 0], doubleFirst[ 1], doubleFirst[ 2] };
					// For directions 2 and 4, the first panel's own size is added to its offset as
					// well.
					double offFirst= ins_data.useStart()? ins_data.startOffset+ ins_data.gap: 0;
					if( ins_data.direction== 2|| ins_data.direction== 4 )
						offFirst+= ins_data.sizeFirst;
					Direction.addDistance( ins_data.direction, offFirst, pntFirst);
					if( flVert )
						res1= bb.insBoard( Orientation.getFacePlate( ins_data.direction), width, ins_data.sizeFirst, pntFirst[ 0], pntFirst[ 1], pntFirst[ 2],ins_data._panelName);
					else
						res1= bb.insBoard( Orientation.getFacePlate( ins_data.direction), ins_data.sizeFirst, width, pntFirst[ 0], pntFirst[ 1], pntFirst[ 2],ins_data._panelName);

					if( res1< 0) {
						err = ErrorLevel.notInsertBlock;
						return ErrorLevel.notInsertBlock;
					}

					res[ indx++]= new BlockBoard( bb);

					// nextCode is called when the first panel's size plus gap differs from _step
					// by more than 0.001.
					if( Math.Abs( ins_data.sizeFirst+ ins_data.gap- ins_data._step)> 0.001 ) {
						bb.nextCode();
					}

					if( ins_data.direction== 2|| ins_data.direction== 4 )
						Direction.addDistance( ins_data.direction, ins_data.gap, doubleFirst);
					else
						Direction.addDistance( ins_data.direction, ins_data.sizeFirst+ ins_data.gap, doubleFirst);
				}

				if( qttyOrdinary> 0 ) {
					double[] doubleOrdinary= { pnt0[ 0], pnt0[ 1], pnt0[ 2] };

					// Ordinary panels start past the start and first panels and their gaps. With
					// startOffset 100, gap 3 and sizeFirst 200, the offset is 103 + 203 = 306.
					double offFOrdinary= ins_data.useStart()? ins_data.startOffset+ ins_data.gap: 0;
					offFOrdinary+= ins_data.useFirst()? ins_data.sizeFirst+ ins_data.gap: 0;
					if( ins_data.direction== 2|| ins_data.direction== 4 )
						offFOrdinary+= step;
					Direction.addDistance( ins_data.direction, offFOrdinary, doubleOrdinary);

					for( int i= 0; i< qttyOrdinary; i++ ) {
						if( flVert )
							res1= bb.insBoard( Orientation.getFacePlate( ins_data.direction), width, step, doubleOrdinary[ 0], doubleOrdinary[ 1], doubleOrdinary[ 2],ins_data._panelName);
						else
							res1= bb.insBoard( Orientation.getFacePlate( ins_data.direction), step, width, doubleOrdinary[ 0], doubleOrdinary[ 1], doubleOrdinary[ 2],ins_data._panelName);

						if( res1< 0) {
							err = ErrorLevel.notInsertBlock;
							return ErrorLevel.notInsertBlock;
						}

						res[ indx++]= new BlockBoard( bb);
						Direction.addDistance( ins_data.direction, ins_data._step, doubleOrdinary);
					}
					if( ins_data.useEnd()&& Math.Abs( ins_data.offsetEnd+ ins_data.gap- ins_data._step)> 0.001 ) {
						bb.nextCode();
					}
				}

				err = ErrorLevel.done;

				// The start panel sits at pnt0, moved by startOffset for directions 2 and 4, and
				// is startOffset long.
				if( ins_data.useStart() ) {
					double[] doubleStart= { pnt0[ 0], pnt0[ 1], pnt0[ 2] };
					if( ins_data.direction== 2|| ins_data.direction== 4 )
						Direction.addDistance( ins_data.direction, ins_data.startOffset, doubleStart);
					if( flVert )
						res1= bb.insBoard( Orientation.getFacePlate( ins_data.direction), width, ins_data.startOffset, doubleStart[ 0], doubleStart[ 1], doubleStart[ 2],ins_data._panelName);
					else
						res1= bb.insBoard( Orientation.getFacePlate( ins_data.direction), ins_data.startOffset, width, doubleStart[ 0], doubleStart[ 1], doubleStart[ 2],ins_data._panelName);

					if( res1< 0) {
						err = ErrorLevel.notInsertBlock;
						return ErrorLevel.notInsertBlock;
					}

					res[ indx++]= new BlockBoard( bb);

					if( ins_data.direction== 2|| ins_data.direction== 4 )
						Direction.addDistance( ins_data.direction, ins_data.gap, doubleStart);
					else
						Direction.addDistance( 1, ins_data.startOffset+ ins_data.gap, doubleStart);
				}

				// The end panel is endOffset long and sits at pnt1, moved back by endOffset except
				// for directions 2 and 4.
				if( ins_data.useEnd() ) {
					if( ins_data.direction!= 2&& ins_data.direction!= 4 )
						Direction.addDistance( ins_data.direction, -ins_data.endOffset, pnt1);
					if( flVert )
						res1= bb.insBoard( Orientation.getFacePlate( ins_data.direction), width, ins_data.endOffset, pnt1[ 0], pnt1[ 1], pnt1[ 2],ins_data._panelName);
					else
						res1= bb.insBoard( Orientation.getFacePlate( ins_data.direction), ins_data.endOffset, width, pnt1[ 0], pnt1[ 1], pnt1[ 2],ins_data._panelName);

					if( res1< 0) {
						err = ErrorLevel.notInsertBlock;
						return ErrorLevel.notInsertBlock;
					}

					res[ indx++]= new BlockBoard( bb);

					bb.nextCode();
				}

				// No box-corner shift is added here because the box kept its real position.
				drarebex.geom.g3D.TformExt tfExt= new drarebex.geom.g3D.TformExt(insertTform, true);
				indx= 0;
				for( ; indx< res.Length; indx++ ) {
					BlockBoard bblist= res[ indx];
					bblist.transform( tfExt);            
				}

			}
			catch( BlockBoardException bvE ) {
				err= bvE.state;
			} // catch

			return err;
			}
		} // BlockBoard


}

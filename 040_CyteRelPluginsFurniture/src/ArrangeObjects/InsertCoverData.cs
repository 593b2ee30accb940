/*
 * Holds the settings for covers laid along a length and works out their step, count and end
 * remainders. arrangeBy calls byQtty, which derives the step from a fixed count, or byDistance,
 * which derives the count from a fixed step. Each one refills offsetStart and offsetEnd through
 * free_length, checks them with validDistances, and tries a second rounding before it throws
 * BlockBoardException with smallDistance. The inherited _step holds a panel size plus one gap, and
 * setDistance and getDistance convert between the two.
 */
using System;
using System.IO;
using drarebex;
using geom = drarebex.geom.g3D;
using util = drarebex.util;


namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
  public class InsertCoverData: InsertShelfData
  {
    public const string defINIFileName = "InsertCover.ini";
    // The front dialog's cases, as the tools hand them on (ArrangeLineOrientation).
    public const int CaseVertical = 0;
    public const int CaseHorizontal = 1;
    public const int CaseDeeping = 2;

    public double sizeFirst;
    public bool sizeFirstUse;
    public double gap;
    /// <summary>
    /// The minimum length for a panel and for a remainder; copy, readStream and writeStream raise
    /// it to at least 0.1, and every comparison allows 0.001 below it.
    /// </summary>
    public double _minLength=80;
    public double offsetOrtho;
    public int basePlane;

    public InsertCoverData(): base()
    {
      setDefault();
    }


    public InsertCoverData(InsertCoverData init): this()
    {
      copy(init);
    }

    //---------------------------------------------------------
    public override void setDefault()
    {
      base.setDefault();
      gap = 0;
      offsetOrtho = 0;
      // gap is already 0 here, so sizeFirst starts equal to whatever _step the base defaults left.
      sizeFirst = _step - gap;
      sizeFirstUse = false;
      basePlane=0;
    }

    //---- I / O ------------------------------------------
    public virtual void copy( InsertCoverData src )
    {
      base.copy( src );
      gap = src.gap;
      _minLength = src._minLength;
      if( _minLength < 0.1 ) _minLength = 0.1;
      offsetOrtho = src.offsetOrtho;
      sizeFirst = src.sizeFirst;
      sizeFirstUse = src.sizeFirstUse;
      basePlane=src.basePlane;
    }

    //----------------------------------------------------------
    protected internal override void readStream( StreamReader tr )
    {
      base.readStream( tr );
      // These fields follow the base ones in the same order that writeStream writes them, so
      // reordering either side breaks reading files already saved.
      gap = DigitalParser.ParseDouble( tr.ReadLine() );
      _minLength = DigitalParser.ParseDouble( tr.ReadLine() );
      if( _minLength < 0.1 ) _minLength = 0.1;
      offsetOrtho = DigitalParser.ParseDouble( tr.ReadLine() );
      sizeFirst = DigitalParser.ParseDouble( tr.ReadLine() );
      sizeFirstUse = bool.Parse( tr.ReadLine() );
      basePlane = DigitalParser.ParseInt(tr.ReadLine());
    }

    protected internal override void writeStream( StreamWriter tw )
    {
      base.writeStream( tw );
      tw.WriteLine( gap );
      if( _minLength < 0.1 ) _minLength = 0.1;
      tw.WriteLine( _minLength );
      tw.WriteLine( offsetOrtho );
      tw.WriteLine( sizeFirst );
      tw.WriteLine( sizeFirstUse );
      tw.WriteLine( Convert.ToString(basePlane) );
    }

    //---- arrange methods ----------------------
    public override void setDistance( double dist )
    {
      // Example: with gap 2, dist 400 gives _step 402, and getDistance returns 400 again.
      _step = dist + gap;
    }


    public override double getDistance()
    {
      return _step - gap;
    }


    public virtual bool useFirst()
    {
      // A first panel with its own size applies only when arranging from the start; centred
      // layouts ignore sizeFirst.
      bool b = sizeFirstUse && startFrom != ArrangeTypes.typeMiddle;
      return b;
    }


    private void free_length()
    {
      double offs, skip_dist;
      int qtty_using;

      switch( startFrom )
      {
      case ArrangeTypes.typeMiddle:
        if( qtty < 2 )
        {
          offsetStart = offsetEnd = 0;
          return;
        }
        else
        {
          // qtty - 2 full steps sit between two equal end pieces. Example: _length 1000, _step
          // 300, qtty 4 and gap 0 give (1000 - 600 - 0) / 2 = 200 at each end.
          offsetStart = offsetEnd = (_length - _step * (qtty - 2) - gap) / 2;
          return;
        }

      case ArrangeTypes.typeStart:
      case ArrangeTypes.typeStartOffset:
        offs = offsetStart;
        // offsetStart is kept, and the first panel, if used, takes one slot. What is left after
        // the steps becomes offsetEnd. Example: _length 1000, offsetStart 0, qtty 3 and _step 300
        // give offsetEnd 400; too many panels make it negative.
        qtty_using = qtty - 1;
        if( sizeFirstUse )
        {
          offs += sizeFirst + gap;
          --qtty_using;
        }
        skip_dist = _step * (qtty_using);
        offsetEnd = _length - offs - skip_dist;
        return;
      default:
        offsetStart = 0;
        offsetEnd = 0;
        return;
      } // switch

    }


    public override void arrangeBy()
    {
      // Value 2 arranges by count, and 1 and 3 by distance; any other value leaves every field as
      // it was.
      switch( qttyType )
      {
      case 2:
        byQtty();
        return;

      case 1: // space
      case 3: // between
        byDistance();
        return;
      }
    }


    public virtual void byQtty()
    {
      if( qtty < 1 )
        throw new BlockBoardException( ErrorLevel.notDefinedQtty );

      if( _length < _minLength - 0.001 )
        throw new BlockBoardException( ErrorLevel.smallDistance );

      double length = _length;
      int qtty1 = qtty;

      if( startFrom == ArrangeTypes.typeStartOffset )
        length -= offsetStart;

      // A single panel takes the whole remaining length, so neither rounding nor validation runs;
      // with a first panel the step is 0.
      if( qtty1 == 1 ) // set qtty = 1
      {
        _step = (useFirst() ? 0 : length + gap);
        offsetEnd = 0;
        return;
      }

      // qtty > 1

      if( useFirst() )
      {
        length -= sizeFirst + gap;
        --qtty1;
      }

      // qtty1 steps cover the length plus one gap, because each step carries a gap and the last
      // panel has none after it. Example: length 1000, gap 0 and qtty1 3 give 333.33 before
      // rounding by stepRound.
      double _dist = (length + gap) / qtty1;
      _step = util.Round.roundStep( _dist, stepRound, util.TypeRound.RoundNearest );

      free_length();
      if( ! validDistances() )
      {
        _step = util.Round.roundStep( _dist, stepRound, util.TypeRound.RoundMin );
        free_length();
        if( ! validDistances() )
          throw new BlockBoardException( ErrorLevel.smallDistance );
      }
    } //by qtty




    //-------------
    public virtual void byDistance()
    {
      if( _length < _minLength - 0.001 )
        throw new BlockBoardException( ErrorLevel.smallDistance );

      double length = _length;
      int first = 0;

      if( startFrom == ArrangeTypes.typeStartOffset )
        length -= offsetStart;

      // Cast 0 is typeMiddle, so this matches the rule in useFirst. The first panel is counted
      // apart and added to the panels that fit in the rest of the length.
      if( sizeFirstUse && (int)startFrom != 0 )
      {
        length -= sizeFirst + gap;
        first = 1;
      }

      // The extra 0.001 lets an exact fit count as a whole panel. Example: length 1000, gap 0 and
      // _step 300 give about 3.33. The count is first rounded up to 4, and is rounded down to 3
      // only if the remainder is invalid.
      double qtty1 = (length + gap + 0.001) / _step;
      qtty = first + Convert.ToInt32(util.Round.roundStep( qtty1, 1, util.TypeRound.RoundMax ));

      free_length();
      if( ! validDistances() )
      {
        qtty = first + Convert.ToInt32(util.Round.roundStep( qtty1, 1, util.TypeRound.RoundMin ));
        free_length();
      }

      if( ! validDistances() )
        throw new BlockBoardException( ErrorLevel.smallDistance );
    }

    //---------------------------------------------------
    public override double startOffset
    {
      get
      {
        return offsetStart;
      }
    }

    public override double endOffset
    {
      get
      {
        return offsetEnd;
      }
    }

    public override bool validDistances()
    {
      // A negative offsetEnd also fails, since it is neither 0 nor at least the minimum.
      double dist_real = _step - gap;
      double min_length=_minLength - 0.001;
      return( (dist_real >= min_length
        && (offsetEnd == 0 || offsetEnd >= min_length )) );
    }



    public override bool useStart()
    {
      bool b = offsetStart >= _minLength - 0.001;
      return b;
    }


    public override bool useEnd()
    {
      bool b = offsetEnd >= _minLength - 0.001;
      return b;
    }


    /// <summary>
    /// Leaves out the start and end remainders when they are long enough to count as panels, and
    /// the first panel when it is in use.
    /// </summary>
    public virtual int qttyOrdinary()
    {
      int q = qtty;
      if( useStart() )
        --q;
      if( useEnd() )
        --q;
      if( useFirst() )
        --q;
      return q;
    }


    //---------------------------------------------------
    public override geom.BoxBoundary offsetBox( geom.BoxBoundary box_src )
    {
      geom.BoxBoundary bb = null;
      // For these four directions, OffsetFront and OffsetBack fill the third and fourth places;
      // for any other direction they fill the last two.
      switch( direction )
      {
      case Direction.BackToFront:
      case Direction.FrontToBack:
      case Direction.LeftToRight:
      case Direction.RightToLeft:
        bb = box_src.offsetBox( OffsetWallRight,
                                OffsetWallLeft,
                                OffsetFront,
                                OffsetBack, 0, 0 );
        break;

      default:
        bb = box_src.offsetBox( OffsetWallRight,
                                OffsetWallLeft,
                                0, 0, OffsetFront,
                                OffsetBack );
        break;
      }
      return bb;
    }

  }
}

/*
 * Integer codes and helpers used when parts are arranged. Direction names six one-sided
 * directions, two middle kinds per axis and the dialog's aliases, and it turns a code into a
 * vector shift or a header string. RotateAngleType maps four quarter-turn codes to radians, and
 * Deeping lists depth positions. The insert code switches on these numbers directly.
 */
using System;

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
	/// <summary>
	/// Codes 1 to 6 are one-sided, 7 to 9 the Opposite kinds and 10 to 12 the Counter kinds, each
	/// group ordered vertical, horizontal, depth; the valid checks rely on these contiguous ranges.
	/// </summary>
	public class Direction
	{
        public const int BottomToTop = 1;
        public const int TopToBottom = 2;
        public const int LeftToRight = 3;
        public const int RightToLeft = 4;
        public const int FrontToBack = 5;
        public const int BackToFront = 6;

        public const int OppositeVertical = 7;
        public const int OppositeHorizontal = 8;
        public const int OppositeDeepping = 9;

        public const int CounterVertical = 10;
        public const int CounterHorizontal = 11;
        public const int CounterDeepping = 12;

        // The names the front dialog gives them: its start, end and middle per case, and the
        // other codes it reads back from a rule (each a distinct code, as its switch needs).
        public const int dirStart = BottomToTop;
        public const int dirEnd = TopToBottom;
        public const int dirMiddle = CounterVertical;
        public const int dirRigth = RightToLeft;
        public const int dirLeft = LeftToRight;
        public const int dirHorizontal = CounterHorizontal;
        public const int dirMiddleStart = OppositeVertical;
        public const int dirMiddleEnd = OppositeHorizontal;
        public const int dirTop = OppositeDeepping;
        public const int dirDown = CounterDeepping;
        /// <summary>
        /// Zero lies outside every range that valid, validSingle and validDouble accept.
        /// </summary>
        public const int dirArbitrarily = 0;

        /// <summary>
        /// Adds distance to the component for the code's axis: X for horizontal, Y for vertical and
        /// Z for depth. Only RightToLeft, TopToBottom and FrontToBack subtract; the middle codes
        /// add like their start direction. For example, RightToLeft with 30 on {100,0,0} gives
        /// {70,0,0}. An unknown code leaves the vector unchanged and returns undefinedDirection.
        /// </summary>
        public static ErrorLevel addDistance(int direction, double distance, double[] vector)
		{
            switch (direction)
            { 
                case BackToFront :
                case OppositeDeepping :
                case CounterDeepping :
                    vector[2] += distance;
                    break;
                case FrontToBack :
                    vector[2] -= distance;
                    break;
                case RightToLeft :
                    vector[0] -= distance;
                    break;
                case LeftToRight :
                case OppositeHorizontal :
                case CounterHorizontal :
                    vector[0] += distance;
                    break;
                case BottomToTop :
                case OppositeVertical :
                case CounterVertical :
                    vector[1] += distance;
                    break;
                case TopToBottom :
                    vector[1] -= distance;
                    break;
                default:
                    return ErrorLevel.undefinedDirection;			
            }
            return ErrorLevel.done;
		}

        /// <summary>
        /// Opposite codes share the ID_HDR_FROM_ENDS text and Counter codes the ID_HDR_FROM_MIDDLE
        /// text whatever their axis; any other value, 0 included, gets ID_DIR_UNDEFINED.
        /// </summary>
        public static string getLangString(int dir)
        {
             string str = string.Empty;

             switch (dir)
             {
                 case Furniture.ArrangeObjects.Direction.BottomToTop:
                     str = ArrangeObjectsStr.ID_HDR_FROM_BOTTOM;
                     break;
                 case Furniture.ArrangeObjects.Direction.TopToBottom:
                     str = ArrangeObjectsStr.ID_HDR_FROM_TOP;
                     break;
                 case Furniture.ArrangeObjects.Direction.LeftToRight:
                     str = ArrangeObjectsStr.ID_HDR_FROM_LEFT;
                     break;
                 case Furniture.ArrangeObjects.Direction.RightToLeft:
                     str = ArrangeObjectsStr.ID_HDR_FROM_RIGHT;
                     break;
                 case Furniture.ArrangeObjects.Direction.FrontToBack:
                     str = ArrangeObjectsStr.ID_HDR_FROM_FRONT;
                     break;
                 case Furniture.ArrangeObjects.Direction.BackToFront:
                     str = ArrangeObjectsStr.ID_HDR_FROM_BACK;
                     break;

                 case Furniture.ArrangeObjects.Direction.OppositeVertical :
                 case Furniture.ArrangeObjects.Direction.OppositeHorizontal :
                 case Furniture.ArrangeObjects.Direction.OppositeDeepping :
                     str = ArrangeObjectsStr.ID_HDR_FROM_ENDS;
                     break;

                 case Furniture.ArrangeObjects.Direction.CounterVertical :
                 case Furniture.ArrangeObjects.Direction.CounterHorizontal :
                 case Furniture.ArrangeObjects.Direction.CounterDeepping :
                     str = ArrangeObjectsStr.ID_HDR_FROM_MIDDLE;
                     break;
                 default:
                     str = ArrangeObjectsStr.ID_DIR_UNDEFINED;
                     break;
                
             }
             return str;
        }

        public static bool valid(int val)
		{
			return val >= BottomToTop && val <= CounterDeepping;
		}

		public static bool validSingle(int val)
		{
			return val >= BottomToTop  && val <= BackToFront;
		}

		/// <summary>
		/// True only for the middle codes 7 to 12, both Opposite and Counter.
		/// </summary>
		public static bool validDouble(int val)
		{
			return val >=OppositeVertical  && val <= CounterDeepping;
		}
    }

    /// <summary>
    /// Codes 1 to 4 stand for quarter turns; the insert methods skip rotation entirely for ang0.
    /// </summary>
    public class RotateAngleType
	{
		public const int ang0		= 1;
		public const int ang90		= 2;
		public const int ang180		= 3;
		public const int ang270		= 4;

		public static readonly double ang90Value	= Math.PI / 2;
		public static readonly double ang180Value	= Math.PI ;
		public static readonly double ang270Value	= Math.PI + Math.PI / 2;

		public const double ang0Value = 0;

		public static bool valid(int val)
		{
			if ( val < ang0 || val > ang270 )
			return false;

			return true;
		}

		/// <summary>
		/// Converts a code to radians, so ang270 gives 3π/2, about 4.712. Any code outside 1 to 4
		/// returns -1 rather than an error level, and that value would be used as an angle.
		/// </summary>
		public static double DoubleValue(int val){
			switch(val){
				case ang0:
					return ang0Value;
				case ang90:
					return ang90Value;
				case ang180:
					return ang180Value;
				case ang270:
					return ang270Value;
				default:
					return -1;
			}
			
		}

	}

    /// <summary>
    /// Depth positions with -1 for not defined; these numbers do not match Direction's depth codes.
    /// </summary>
    public class Deeping
    {
        public const int notDifined = -1;
        public const int Front = 0;
        public const int Back = 1;
        public const int Middle = 2;
    }
}

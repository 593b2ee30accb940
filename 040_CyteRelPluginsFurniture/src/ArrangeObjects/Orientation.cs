/*
 * Integer direction codes plus two lookup tables that turn a direction code into a face code. Both
 * tables also accept the codes 9 to 12, which have no named constant here. Any code a table does
 * not list falls back to that table's default face.
 */
namespace CyteRel.Plugins.Furniture.ArrangeObjects {
    public class Orientation {
        /// <summary>
        /// Neither lookup lists -1, so it always gets the default face.
        /// </summary>
        public const int notDifined = -1;

        public const int Horizontal = 0;
        public const int Vertical = 1;
        public const int Deeping = 2;      
        public const int SideFront = 3;
        public const int SideBack = 4;
        public const int SideLeft = 5;    
        public const int SideRight = 6;
        public const int SideTop = 7;
        public const int SideBottom = 8;
        
        /// <summary>
        /// Maps a direction to a face, with SideTop as the default for Horizontal, notDifined and
        /// any unlisted code. For example, SideFront (3) gives SideRight (6) and SideRight gives
        /// SideFront, so front and right swap. Back and left swap in the same way.
        /// </summary>
        public static int getFaceForvard(int dir) {            
            switch (dir) { 
                case Orientation.SideFront: return Orientation.SideRight;                               
                case Orientation.SideBack: return Orientation.SideLeft;
                case Orientation.SideRight: return Orientation.SideFront;
                case Orientation.SideLeft: return Orientation.SideBack;
                case Orientation.Vertical: return Orientation.SideTop;
                // Deeping (2) is the only code that yields SideBottom.
                case Orientation.Deeping: return Orientation.SideBottom;

                case 9: return Orientation.SideFront;
                case Orientation.SideBottom: return Orientation.SideRight;
                case Orientation.SideTop: return Orientation.SideTop;

                case 12: return Orientation.SideFront;
                case 11: return Orientation.SideRight;
                case 10: return Orientation.SideTop;

            }
            return Orientation.SideTop;
        }
    
        /// <summary>
        /// Companion table to getFaceForvard: SideRight, SideLeft, 9 and 12 map to SideTop. Every
        /// other code, listed or not, yields SideFront.
        /// </summary>
        public static int getFacePlate(int dir) {            
            switch (dir) { 
                case Orientation.SideFront: return Orientation.SideFront;                               
                case Orientation.SideBack: return Orientation.SideFront;
                case Orientation.SideRight: return Orientation.SideTop;
                case Orientation.SideLeft: return Orientation.SideTop;
                case Orientation.Vertical: return Orientation.SideFront;
                case Orientation.Deeping: return Orientation.SideFront;

                case 9: return Orientation.SideTop;
                case Orientation.SideBottom: return Orientation.SideFront;
                case Orientation.SideTop: return Orientation.SideFront;

                case 12: return Orientation.SideTop;
                case 11: return Orientation.SideFront;
                case 10: return Orientation.SideFront;

            }
            return Orientation.SideFront;
        }
    }
   
}

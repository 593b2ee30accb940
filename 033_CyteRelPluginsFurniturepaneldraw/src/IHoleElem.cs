using CyteRel.bCAD4;
namespace CyteRel.Plugins.Furniture.paneldrawing
{
    /// <summary>
    /// Contract for one hole on a panel; holes can chain through Next, so calls taking an
    /// include-next flag may walk the whole chain.
    /// </summary>
    public interface IHoleElem
   {
       IHoleElem getSimpleCopy();
       void transform(Tform tf);
       string getHoleDesignation();
       string getHoleDesignation(string diamSign);//diamSign = " or mm
       int getHoleQtty();
       string getHoleNameQtty();//{0}x{1}
       double[] BasePoint { get; }
       void setLast(IHoleElem hole);
       void setNext(IHoleElem hole);
       IHoleElem Next { get; }
       IHoleElem[] getAllHoles();
       /// <summary>
       /// When uncludeNext is true the index is meant to carry on to linked holes as well;
       /// HoleIndex reads it back.
       /// </summary>
       void setHoleIndex(int index, bool uncludeNext);
       int HoleIndex { get;  }
       /// <summary>
       /// Mirrors the hole within the panel of sizes sizeA, sizeB and thickness t.
       /// </summary>
       void mirrorHole(double sizeA, double sizeB, double t);
       /// <summary>
       /// Returns an int array from drawing into the editor at base point bp with the given scale.
       /// </summary>
       int [] createDrawing(bCADEditor ctxt, double[] bp, double scale, double sizeX, double sizeY, bool mainView, dim.OneTypeHole holeDr);
       double getZCoord(double boardT, bool mainView);//if mainView==true returns z coordinate for center of the hole with diameter D;
       //for right side (mainView==false) - center of thickness(the hole goes from first side of the board to another) 
       int HoleDirection { get; }
        //1 - main view from the first side of the board (i.e x coord is from CenterX); 
        //2 - left view; 3 - right view; 4 - std holes (from the first side of the board); 5 - back view; 6 - left view for std holes; 
        //7 - for std holes right view; 8 - back view for std holes
    }
}

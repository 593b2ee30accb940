/*
 * Plain data holders with no behavior: InsItem groups an insert's id, an integer kind for which
 * the INSERT_ constants give values, its x and y sizes, thickness and a base array, and
 * InsBoardMsg holds one static error message.
 */
using System.Data.OleDb;
using Bitmap = System.Drawing.Bitmap;
using PictureBox = System.Windows.Forms.PictureBox;
using MouseButtons = System.Windows.Forms.MouseButtons;
using Keys = System.Windows.Forms.Keys;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using SystemColors = System.Drawing.SystemColors;
using TableLayoutPanel = System.Windows.Forms.TableLayoutPanel;
using Binding = System.Windows.Forms.Binding;

using drarebex.xml;

namespace InsBoard
{
  public class InsItem
  {
    public const int INSERT_BACK = 1;
    public const int INSERT_VERT = 2;
    public const int INSERT_HORZ = 3;
    public int id;
    public int insertType;
    public double xSize;
    public double ySize;
    public double thickness;
    public double[] base_Renamed;
  }//end of class InsItem

  public  class InsBoardMsg
  {
    public InsBoardMsg() { }
    /// <summary>
    /// Static and writable, so every reader and writer in the process shares this single value.
    /// </summary>
    public static string CURRENT_ERROR_MSG="";
  } //end of class InsBoardMsg
}

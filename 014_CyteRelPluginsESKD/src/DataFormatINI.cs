/*
 * Holds the drawing-format values that ReadSaveFormatINI copies to and from the stored settings.
 * The initializers only apply to instances that readINI does not fill.
 */
namespace CyteRel.Plugins.ESKD
{
	public class DataFormatINI
	{
		internal int format=2;
		internal int formatType = 1;
		internal int formatFactor;
		/// <summary>
		/// Code 1 is saved as vertical, and every other value as not vertical.
		/// </summary>
		internal int formatOrientation = 1;
		internal double formatScale=1;
		internal string develop="";
		internal string check="";
		internal string tControl="";
		internal string nControl="";
		internal string confirme="";
		internal string product="";
		internal string material1="";
		internal string material2="";
		internal string material3="";
		internal string document="";
		internal string factory="";
		internal string mass="";
		internal string scale="    1:1";
		internal string currentPage="";
		internal string numberPages="";
		internal bool secondVert=false;
		internal bool inscriptionUp = false;
		internal bool inscriptionAdd=false;
		internal bool topFrame=false;
		internal bool mainFrame=true;
		internal double mainLW=0.5;
		internal double thinLW=0.2;
		internal double fontLW=1;
	}
}

/*
 * Subclasses AxHost only to expose its protected converters between System.Drawing.Image and OLE
 * IPictureDisp; the private constructor forbids instances.
 */
namespace drarebex.util
{	
	public class AxHostConverter : System.Windows.Forms.AxHost
	{
		private AxHostConverter():base("")
		{
		}
		
		public static stdole.IPictureDisp ImageToPictureDisp(System.Drawing.Image image)
		{
			return (stdole.IPictureDisp) GetIPictureDispFromPicture(image);
		}
		
		public static System.Drawing.Image PictureDispToImage(stdole.IPictureDisp pictureDisp)
		{
			return GetPictureFromIPicture(pictureDisp);
		}
	}
}

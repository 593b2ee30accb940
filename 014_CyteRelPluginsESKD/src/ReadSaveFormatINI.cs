/*
 * Copies the format values field by field between the application settings object and a
 * DataFormatINI, so readINI and saveINI must list the same fields. readINI always fills and
 * returns one static instance. Every caller therefore gets the same object, and a later read
 * overwrites changes made to it. saveINI accepts any instance, copies it back and calls Save to
 * persist it.
 */
namespace CyteRel.Plugins.ESKD
{

	public class ReadSaveFormatINI
	{
		//*******
		static DataFormatINI dINI=new DataFormatINI();		
		//*******
		public static DataFormatINI readINI()
		{
			dINI.format=Formats.FormatSettings.Default.Format;
			dINI.formatType = Formats.FormatSettings.Default.FormatType;
			dINI.formatFactor = Formats.FormatSettings.Default.FormatFactor;
			// The stored flag is a bool, while the field uses 1 for vertical and 2 otherwise;
			// saveINI reverses this mapping.
			dINI.formatOrientation = Formats.FormatSettings.Default.FormatVertOrientation?1:2;
			// A zero or negative scale is replaced by 1 in the settings object itself, so the
			// correction is also written on the next saveINI. For example, a stored 0 reads back
			// as 1.
			if (Formats.FormatSettings.Default.FormatScale <= 0)
				Formats.FormatSettings.Default.FormatScale = 1;
			dINI.formatScale = Formats.FormatSettings.Default.FormatScale;
			dINI.develop=Formats.FormatSettings.Default.Develop;
			dINI.check=Formats.FormatSettings.Default.Check;
			dINI.tControl=Formats.FormatSettings.Default.TControl;
			dINI.nControl=Formats.FormatSettings.Default.NControl;
			dINI.confirme=Formats.FormatSettings.Default.Confirme;
			dINI.product=Formats.FormatSettings.Default.Product;
			dINI.material1=Formats.FormatSettings.Default.Material1;
			dINI.material2=Formats.FormatSettings.Default.Material2;
			dINI.material3=Formats.FormatSettings.Default.Material3;
			dINI.document=Formats.FormatSettings.Default.Document;
			dINI.factory=Formats.FormatSettings.Default.Factory;
			dINI.mass = Formats.FormatSettings.Default.Mass;
			dINI.scale=Formats.FormatSettings.Default.Scale;
			dINI.currentPage=Formats.FormatSettings.Default.CurrentPage;
			dINI.numberPages=Formats.FormatSettings.Default.NumberPages;
			dINI.secondVert=Formats.FormatSettings.Default.SecondVert;
			dINI.inscriptionUp = Formats.FormatSettings.Default.InscriptionUp;
			dINI.inscriptionAdd = Formats.FormatSettings.Default.InscriptionAdd;
			dINI.topFrame = Formats.FormatSettings.Default.TopFrame;
			dINI.mainFrame = Formats.FormatSettings.Default.MainFrame;
			dINI.mainLW = Formats.FormatSettings.Default.MainLW;
			dINI.thinLW = Formats.FormatSettings.Default.ThinLW;
			dINI.fontLW = Formats.FormatSettings.Default.FontLW;
			// The returned object is the shared instance, not a copy.
			return dINI;
		}
		//*******
		public static void saveINI(DataFormatINI data)
		{
			// Values are written back exactly as the caller set them, with no range checks here.
			Formats.FormatSettings.Default.Format=data.format;
			Formats.FormatSettings.Default.FormatType = data.formatType;
			Formats.FormatSettings.Default.FormatFactor = data.formatFactor;
			// Any orientation value other than 1, not only 2, is stored as false.
			Formats.FormatSettings.Default.FormatVertOrientation = data.formatOrientation == 1;
			Formats.FormatSettings.Default.FormatScale = data.formatScale;
			Formats.FormatSettings.Default.Develop=data.develop;
			Formats.FormatSettings.Default.Check=data.check;
			Formats.FormatSettings.Default.TControl=data.tControl;
			Formats.FormatSettings.Default.NControl=data.nControl;
			Formats.FormatSettings.Default.Confirme=data.confirme;
			Formats.FormatSettings.Default.Product=data.product;
			Formats.FormatSettings.Default.Material1=data.material1;
			Formats.FormatSettings.Default.Material2=data.material2;
			Formats.FormatSettings.Default.Material3=data.material3;
			Formats.FormatSettings.Default.Document=data.document;
			Formats.FormatSettings.Default.Factory=data.factory;
			Formats.FormatSettings.Default.Mass = data.mass;
			Formats.FormatSettings.Default.Scale=data.scale;
			Formats.FormatSettings.Default.CurrentPage=data.currentPage;
			Formats.FormatSettings.Default.NumberPages=data.numberPages;
			Formats.FormatSettings.Default.SecondVert=data.secondVert;
			Formats.FormatSettings.Default.InscriptionUp = data.inscriptionUp;
			Formats.FormatSettings.Default.InscriptionAdd = data.inscriptionAdd;
			Formats.FormatSettings.Default.TopFrame = data.topFrame;
			Formats.FormatSettings.Default.MainFrame = data.mainFrame;
			Formats.FormatSettings.Default.MainLW = data.mainLW;
			Formats.FormatSettings.Default.ThinLW = data.thinLW;
			Formats.FormatSettings.Default.FontLW = data.fontLW;
			// Without this call, the assignments above only change the in-memory settings.
			Formats.FormatSettings.Default.Save();
		}
	}
}

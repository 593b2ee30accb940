/*
 * Copies the drawing-frame parameters between the FormatSettings.Default settings object and a
 * DataFormatINI object, in both directions. readINI fills one static DataFormatINI shared by all
 * calls and returns that same instance, so a later read overwrites values that an earlier caller
 * still holds. saveINI writes every field of the given object into the settings and then calls
 * Save. Orientation is a bool in the settings but an int in the data object. On read, true becomes
 * 1 and false becomes 2. On save, only 1 becomes true, so any other value, such as 2 or 0, is
 * stored as vertical = false.
 */
namespace FormatINI
{
    // Запись чтение параметров формы рамки из файла
    public class ReadSaveFormatINI
    {
        // Данные для рамки
        static DataFormatINI dINI = new DataFormatINI();
        // Чтение файла
        public static DataFormatINI readINI()
        {
            // Формат
            dINI.format = FormatINI.FormatSettings.Default.Format;
            // Тип формата
            dINI.formatType = FormatINI.FormatSettings.Default.FormatType;
            // Коэффициент формата
            dINI.formatFactor = FormatINI.FormatSettings.Default.FormatFactor;
            // Вертикальный формат
            dINI.formatOrientation = FormatINI.FormatSettings.Default.FormatVertOrientation ? 1 : 2;
            // Масштаб рамки
            if (FormatINI.FormatSettings.Default.FormatScale <= 0)
                FormatINI.FormatSettings.Default.FormatScale = 1;
            // A zero or negative stored scale was just replaced by 1 in the settings object
            // itself, so a stored -2 arrives here as 1. The correction stays in memory until
            // something calls Save, such as saveINI.
            dINI.formatScale = FormatINI.FormatSettings.Default.FormatScale;
            dINI.develop = FormatINI.FormatSettings.Default.Develop;
            dINI.check = FormatINI.FormatSettings.Default.Check;
            dINI.tControl = FormatINI.FormatSettings.Default.TControl;
            dINI.nControl = FormatINI.FormatSettings.Default.NControl;
            dINI.confirme = FormatINI.FormatSettings.Default.Confirme;
            dINI.product = FormatINI.FormatSettings.Default.Product;
            dINI.material1 = FormatINI.FormatSettings.Default.Material1;
            dINI.material2 = FormatINI.FormatSettings.Default.Material2;
            dINI.material3 = FormatINI.FormatSettings.Default.Material3;
            dINI.document = FormatINI.FormatSettings.Default.Document;
            dINI.factory = FormatINI.FormatSettings.Default.Factory;
            dINI.mass = FormatINI.FormatSettings.Default.Mass;
            dINI.scale = FormatINI.FormatSettings.Default.Scale;
            dINI.currentPage = FormatINI.FormatSettings.Default.CurrentPage;
            dINI.numberPages = FormatINI.FormatSettings.Default.NumberPages;
            dINI.secondVert = FormatINI.FormatSettings.Default.SecondVert;
            dINI.inscriptionUp = FormatINI.FormatSettings.Default.InscriptionUp;
            dINI.inscriptionAdd = FormatINI.FormatSettings.Default.InscriptionAdd;
            dINI.topFrame = FormatINI.FormatSettings.Default.TopFrame;
            dINI.mainFrame = FormatINI.FormatSettings.Default.MainFrame;
            // Unlike the scale, the line widths are copied without any range check, so a zero or
            // negative width reaches the caller unchanged.
            dINI.mainLW=FormatINI.FormatSettings.Default.MainLW;
            dINI.thinLW=FormatINI.FormatSettings.Default.ThinLW;
            dINI.fontLW=FormatINI.FormatSettings.Default.FontLW;
            // The data field ScaleLines pairs with the setting ScaleFormatLines; the names differ
            // between the two stores.
            dINI.ScaleLines=FormatINI.FormatSettings.Default.ScaleFormatLines;
            // The returned reference is the shared static instance, not a copy, so two calls to
            // readINI return the same object.
            return dINI;
        }
        // Запись файла
        public static void saveINI(DataFormatINI data)
        {
            // Формат
            FormatINI.FormatSettings.Default.Format = data.format;
            // Тип формата
            FormatINI.FormatSettings.Default.FormatType = data.formatType;
            // Коэффициент формата
            FormatINI.FormatSettings.Default.FormatFactor = data.formatFactor;
            // Вертикальный формат
            FormatINI.FormatSettings.Default.FormatVertOrientation = data.formatOrientation == 1;
            // Масштаб формата
            FormatINI.FormatSettings.Default.FormatScale = data.formatScale;
            // The scale was written above without the positive check that readINI applies, so a
            // non-positive value is saved as is and becomes 1 only on the next read.
            FormatINI.FormatSettings.Default.Develop = data.develop;
            FormatINI.FormatSettings.Default.Check = data.check;
            FormatINI.FormatSettings.Default.TControl = data.tControl;
            FormatINI.FormatSettings.Default.NControl = data.nControl;
            FormatINI.FormatSettings.Default.Confirme = data.confirme;
            FormatINI.FormatSettings.Default.Product = data.product;
            FormatINI.FormatSettings.Default.Material1 = data.material1;
            FormatINI.FormatSettings.Default.Material2 = data.material2;
            FormatINI.FormatSettings.Default.Material3 = data.material3;
            FormatINI.FormatSettings.Default.Document = data.document;
            FormatINI.FormatSettings.Default.Factory = data.factory;
            FormatINI.FormatSettings.Default.Mass = data.mass;
            FormatINI.FormatSettings.Default.Scale = data.scale;
            FormatINI.FormatSettings.Default.CurrentPage = data.currentPage;
            FormatINI.FormatSettings.Default.NumberPages = data.numberPages;
            FormatINI.FormatSettings.Default.SecondVert = data.secondVert;
            FormatINI.FormatSettings.Default.InscriptionUp = data.inscriptionUp;
            FormatINI.FormatSettings.Default.InscriptionAdd = data.inscriptionAdd;
            FormatINI.FormatSettings.Default.TopFrame = data.topFrame;
            FormatINI.FormatSettings.Default.MainFrame = data.mainFrame;
            // The widths are saved exactly as given, with no bounds, matching the unchecked read
            // path.
            FormatINI.FormatSettings.Default.MainLW = data.mainLW;
            FormatINI.FormatSettings.Default.ThinLW = data.thinLW;
            FormatINI.FormatSettings.Default.FontLW = data.fontLW;
            // This pairs with the ScaleLines read, so a read followed by a save keeps this flag.
            FormatINI.FormatSettings.Default.ScaleFormatLines =data.ScaleLines;
            // Until Save runs, the assignments above only change the in-memory settings object;
            // without it, the new values are lost when the process ends.
            FormatINI.FormatSettings.Default.Save();
        }
    }
}

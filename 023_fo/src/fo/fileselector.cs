/*
 * Wraps the host CAD file dialog. The constructor stores the initial file name, folder, title, one
 * of the numbered type codes and whether the dialog is for loading; SelectFile returns whatever
 * the dialog gives. For image files it also saves the chosen file's extension in the plugin
 * settings.
 */
using CyteRel;
using CyteRel.bCAD4;
namespace fo
{
    public class FileSelector
    {
        public const int bmf_type = 1;
        public const int mcr_type = 2;
        public const int txt_type = 3;
        public const int xml_type = 4;
        public const int image_type = 5;
        public const int rbr_type = 6;
        public const int sbr_type = 7;
        public const int csv_type = 8;
        public const int dot_type = 9;
        public const int mdb_type = 10;
        public const int dbf_type = 11;
        public const int plf_type = 12;
        public const int wcu_type = 13;
        public const int xls_type = 14;
        public const int bcut_type = 15;
        public const int dxf_type = 16;

        private bool _loadFile = true;
        private int _fileType = bmf_type;
        private string _fileName = string.Empty;
        private string _title = string.Empty;
        private string _directory = string.Empty;
        /// <summary>
        /// The settings value is only the field's default; the constructor always replaces it with
        /// the extension of fileName.
        /// </summary>
        private string _ext = CyteRel.Plugins.Furniture.FurnitureSettings.Default.ImageFileExtension;

        public FileSelector(string fileName, string directory, string title, int fileType, bool load)
        {
            this._fileType = fileType;
            this._loadFile = load;
            this._fileName = fileName;
            this._directory = directory;
            this._title = title;
            this._ext = System.IO.Path.GetExtension(fileName);
        }
        private void SavePath(string filename)
        {
            if (string.IsNullOrEmpty(filename)) return;
            _ext = System.IO.Path.GetExtension(filename);
            if (string.IsNullOrEmpty(_ext)) return;
            // Saved as a mask: picture.png gives *.png. An empty result or a name without an
            // extension leaves the setting unchanged.
            _ext = "*"+_ext;
            CyteRel.Plugins.Furniture.FurnitureSettings.Default.ImageFileExtension = _ext;
            CyteRel.Plugins.Furniture.FurnitureSettings.Default.Save();
        }
        public string SelectFile()
        {
            string res = bCAD.selectFile(this._fileName, this._directory, this._title, this._fileType, this._loadFile,_ext);
            // Only image selections update the saved extension; the dialog's result is returned
            // unchanged either way.
            if(_fileType==image_type) SavePath(res);
            return res;
        }
    }
}

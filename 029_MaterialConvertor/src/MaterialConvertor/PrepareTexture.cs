/*
 * Loads a texture image from a directory and keeps a copy scaled so that neither side exceeds 150
 * pixels. The constructor stores the given name and, through Last, its final backslash-separated
 * segment. Attach then joins a directory prefix with that name and loads the image. Only on
 * success does it replace the name with the full joined path.
 */
using System;
using CyteRel.Works.Communication ;
using CyteRel.Works.Server;
using System.Drawing;
using CyteRel.Works.Core;

namespace MaterialConvertor
{
    public class PrepareTexture: INamed
    {
        const int maxSZ = 150;
        public string _name = string.Empty;
        public string _last = string.Empty;
        public Image _image;
        public Guid _id = Guid.Empty;
        public Texture _texture;
        public bool _used = false;
        char[] separator = new char[] { '\\' };
        public PrepareTexture(string name)
        {
            _name = name;
            Last = name;
        }
        #region INamed Members

        public string Name
        {
            get { return _name; }
        }

        #endregion
        public bool Attach(string path)
        {
            // The prefix is joined by plain concatenation, so the caller's path must already end
            // with a separator.
            string fName = path + _name;
            if (!System.IO.File.Exists(fName))
            {
                return false;
            }
            try
            {
                Image img = Image.FromFile(fName);
                Size sz = img.Size;
                if (sz.Height > maxSZ || sz.Width > maxSZ)
                {
                    double dx = (double)maxSZ / (double)sz.Width;
                    double dy = (double)maxSZ / (double)sz.Height;
                    // Taking the smaller ratio keeps the aspect ratio; for example, 300x100 gives
                    // dx 0.5 and dy 1.5, so d is 0.5 and the result is 150x50.
                    double d = Math.Min(dx, dy);
                    Size ss = new Size((int)((double)sz.Width * d), (int)((double)sz.Height * d));
                    Bitmap bmp = new Bitmap(img, ss);
                    _image = bmp; 
                }
                else
                {
                    _image = img;
                }
                // The name is updated only after a successful load, so a failed call leaves it
                // unchanged for a retry with another directory.
                _name = fName;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        public string Last
        {
            get { return _last; }
            set
            {
                // Null or empty values are ignored and the previous _last is kept.
                if (!string.IsNullOrEmpty(value))
                {
                    string[] arr = value.Split(separator);
                    string ss = arr[arr.Length - 1];
                    _last = ss; 
                }
            }
        }
    }
}

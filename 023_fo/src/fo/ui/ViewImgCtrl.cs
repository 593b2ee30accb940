/*
 * A picture box that shows an image read from a file, a default image, a cross placeholder or a
 * plain color. LoadImage(fileName) joins the name to DefaultImagePath and reads it through
 * _loadImage. If that fails, it falls back to the parameterless LoadImage, which shows the default
 * image from DefaultImageFileName or else the placeholder. Reading a file stores its size behind
 * ImageSize, and the shown file name goes into m_imgName. Both are cleared when the control
 * switches to the default, the placeholder or a color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture;

namespace fo.ui
{
    /// <summary>
    /// ViewImgCtrl class
    /// </summary>
    [ToolboxItem(true)]
    public class ViewImgCtrl : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// Placeholder shown when no file image or default image is available.
        /// </summary>
        private Image m_imgEmpty;
        /// <summary>
        /// Lower-case extensions accepted by isGoodExtension.
        /// </summary>
        private static readonly string[] GRAPH_EXT = new String[] { ".jpeg", ".jpg", ".ico", ".bmp", ".gif", ".png", ".wmf", ".emf", ".exig" };

        /// <summary>
        /// Name of the default image, changed only when a new default reads successfully.
        /// </summary>
        private string m_defImgName;
        private Image m_defImg;
        /// <summary>
        /// Pixel size of the last image read from a file. It is Empty after a failed read, a reset
        /// or a color fill.
        /// </summary>
        private Size m_imgSize;

        /// <summary>
        /// Folder joined to names passed to LoadImage(fileName). When null, names are used as
        /// given.
        /// </summary>
        internal string m_defPath;

        private Color m_imgBackColor;
        /// <summary>
        /// Full name of the file now shown, or null.
        /// </summary>
        internal string m_imgName;

        /// <summary>
        /// For inside usage.
        /// </summary>
        public string DefaultImageFileName
        {
            get { return this.m_defImgName; }
            // The file is read at once, so the name changes only if an image comes back. Reading
            // also resets ImageSize and BackColor.
            set
            {
                this.m_defImg = this._loadImage(value);
                if (this.m_defImg != null)
                {
                    this.m_defImgName = value;
                }
            }
        }
        public Size ImageSize { get { return new System.Drawing.Size(m_imgSize.Width, m_imgSize.Height); } }
        /// <summary>
        /// For inside usage.
        /// </summary>
        public string DefaultImagePath
        {
            get { return this.m_defPath; }
            set
            {
                // Only the parent folder of the value is checked. For "C:\img\set" the setter
                // tests "C:\img", so the value itself need not exist. When the check fails, the
                // old path stays.
                string s = System.IO.Path.GetDirectoryName(value);
                if (System.IO.Directory.Exists(s))
                    this.m_defPath = value;
            }
        }

        public Color ImageBackgroundColor
        {
            get
            {
                return this.m_imgBackColor;
            }
            set
            {
                // Color.Empty is stored as Transparent, and the color is applied to BackColor at
                // once.
                if (value == Color.Empty)
                    this.m_imgBackColor = Color.Transparent;
                else
                    this.m_imgBackColor = value;
                this.BackColor = this.m_imgBackColor;
            }
        }
        /// <summary>
        /// ViewImgCtrl constructor
        /// </summary>
        public ViewImgCtrl()
            : base()
        {
            // Starts on the placeholder with no default image and a transparent background.
            this.Image = this.m_imgEmpty = foIMG.XCross;
            this.m_defImgName = null;
            this.m_defImg = null;
            this.SizeMode = PictureBoxSizeMode.Zoom;
            this.BackColor = this.m_imgBackColor = System.Drawing.Color.Transparent;
            // This second SizeMode assignment wins, so images are stretched to the control's
            // bounds.
            this.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        /// <summary>
        /// Returns a copy of the file's image, or null for an empty name, a missing file or
        /// unreadable data. It tries Bitmap first, falls back to Metafile, and swallows both
        /// errors.
        /// </summary>
        private Image _loadImage(string imgFullName)
        {
            if (string.IsNullOrEmpty(imgFullName))
                return null;
            Image imgResult = null;
            Image imgChoose = null;
            // The size is reset first, so a failed read leaves it Empty.
            this.m_imgSize = System.Drawing.Size.Empty;
            if (File.Exists(imgFullName))
            {
                try
                {
                    imgChoose = new Bitmap(imgFullName);
                }
                catch (System.Exception) { try { imgChoose = new Metafile(imgFullName); } catch (System.Exception) { } }
                if (imgChoose != null)
                {
                    this.m_imgSize = imgChoose.Size;
                    this.BackColor = this.m_imgBackColor;
                    // The new Bitmap copies the pixels, so the source can be disposed and its file
                    // released. A metafile is rasterized at its own size here.
                    imgResult = new Bitmap(imgChoose);
                    imgChoose.Dispose();
                    imgChoose = null;
                }
            }
            return imgResult;
        }
        /// <summary>
        /// Shows the default image or else the placeholder, clears the file name and size, and
        /// always returns true.
        /// </summary>
        public bool LoadImage()
        {
            if (this.m_defImg != null)
                this.Image = this.m_defImg;
            else
                this.Image = this.m_imgEmpty;
            this.m_imgName = null;
            this.m_imgSize = System.Drawing.Size.Empty;
            return true;

        }
        public bool LoadImage(string fileName)
        {
            // The old image is dropped first. An empty name returns false with no image shown, not
            // even the placeholder.
            this.Image = (Image)null;
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            // Path.Combine returns fileName unchanged when it is rooted.
            if (m_defPath != null)
                fileName = System.IO.Path.Combine(m_defPath, fileName);
            Image imgResult = _loadImage(fileName);
            this.BackColor = this.m_imgBackColor;
            if (imgResult != null)
            {
                this.m_imgSize = imgResult.Size;
                this.Image = imgResult;
                this.m_imgName = fileName;
                return true;
            }
            else
            {
                // A failed read falls back to the default image or the placeholder, and clears
                // m_imgName.
                LoadImage();
                return false;
            }

        }
        /// <summary>
        /// Each component must be 0..255, or Color.FromArgb throws. The image, its name and its
        /// size are cleared so the color shows.
        /// </summary>
        public virtual void setColorRGB(int red, int green, int blue)
        {
            this.BackColor = Color.FromArgb(red, green, blue);
            this.Image = (Image)null;
            this.m_imgName = null;
            this.m_imgSize = System.Drawing.Size.Empty;
        }

        /// <summary>
        /// Case-insensitive match of the extension against GRAPH_EXT. A path without an extension
        /// yields "" and returns false.
        /// </summary>
        private bool isGoodExtension(string path)
        {
            string ext = Path.GetExtension(path);
            if (ext == null)
                return false;
            ext = ext.ToLower();
            for (int i = 0; i < GRAPH_EXT.Length; i++)
            {
                if (ext.Equals(GRAPH_EXT[i]))
                    return true;
            }
            return false;
        }
    }
}

/*
 * PictureBox that shows an image file chosen by path, falling back to a default path. The default
 * path is shown with the built-in Empty picture. setURL sets the default, and setImagePath swaps
 * the displayed image and disposes the one it replaces.
 */
using system = System;
using sysc = System.Collections;
using Geom = drarebex.geom;
using wf = System.Windows.Forms;
using bcad = CyteRel.bCAD4;
using IO = System.IO;

namespace CyteRel.Plugins.Furniture.FurBnd
{
    [system.ComponentModel.ToolboxItem(true)]
    public class BndPreview : wf.PictureBox
    {
        private string
            m_defImg = string.Empty;
        private string
            m_imgPath = string.Empty;

        public BndPreview() : base()
        {
        }

        /// <summary>
        /// The url argument is not used. The current and default paths both become a copy of
        /// defImgPath, or empty for null.
        /// </summary>
        public virtual void setURL(string url, string defImgPath)
        {
            m_imgPath = m_defImg = defImgPath == null ? string.Empty : string.Copy(defImgPath);
        }

        public virtual void setImagePath(string imgPath)
        {
            // Null, empty or missing paths fall back to the default. A path equal to the current
            // one returns without reloading; so the first call after construction with no path
            // shows nothing new.
            if (string.IsNullOrEmpty(imgPath))
                imgPath = m_defImg;

            string
                prvImgPath = m_imgPath;

            m_imgPath = string.Copy(imgPath);
            if (!IO.File.Exists(m_imgPath))
                m_imgPath = m_defImg;
            if (m_imgPath.Equals(prvImgPath))
                return;

            // The old image is disposed after it is replaced. This also runs when it is the
            // shared resource picture.
            system::Drawing.Image
                oldImg = Image;
            if (m_imgPath == m_defImg)
            {
                Image = CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Empty;
                if (oldImg != null)
                    oldImg.Dispose();
                return;
            }

            // The control keeps a clone, and the bitmap read from the file is disposed straight
            // away.
            system::Drawing.Image
                faceImg = new system::Drawing.Bitmap(m_imgPath);
            if (faceImg != null)
            {
                Image = (system::Drawing.Image)faceImg.Clone();
                faceImg.Dispose();
            }
            else
                Image = CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Empty;
            if (oldImg != null)
                oldImg.Dispose();
        }
    }
}

/*
 * Keeps a block file and its optional preview image as byte arrays, so they can travel inside a
 * tagged binary stream and later be written back to disk. create loads the bytes from a source
 * folder, writeData and readData store and parse them in one tagged layout, and restoreBlock
 * writes them into a target folder. On any failure the code puts a message in
 * ExpImpErrMsg.ErrorMsg and returns null or false, so callers read that message after a failed
 * call.
 */
using drarebex.util;
using fo.bnd;
using fo.material;
using System;
using System.IO;
using fo;

namespace CyteRel.Plugins.Furniture.ExpImp
{
    /// <summary>
    /// Adds the raw file contents to BlockObject, so one instance carries both the block's metadata
    /// and the bytes needed to recreate its files.
    /// </summary>
    public class BlockObjectExpImp : BlockObject
    {
        public static BlockObjectExpImp create(BlockObject obj, String path)
        {
            // The path is joined to the name by plain concatenation, so it must already end with a
            // directory separator.
            String fName = path + obj.Name;
            if (!File.Exists(fName))
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + fName + ExpImpErrMsg.STR_FILE_NOT_FIND;
                return null;
            }

            BlockObjectExpImp blockObject = new BlockObjectExpImp(obj);
            if (!blockObject.copyBlockToByte(fName))
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + fName + ExpImpErrMsg.STR_FILE_CANT_READ;
                return null;
            }

            // A null image name means the block has no image, which is not an error; only an image
            // that is found but cannot be read stops the load.
            String imgName = BindingUtil.getImageName(path, obj.Name);
            if (imgName != null)
            {
                // If the image file no longer exists, copyImageToByte still returns true with
                // m_imageFile null, so the name is kept but writeData writes no image section.
                if (blockObject.copyImageToByte(imgName))
                    blockObject.m_imageFileName = Path.GetFileName(imgName);
                else
                {
                    ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + imgName + ExpImpErrMsg.STR_FILE_CANT_READ;
                    return null;
                }
            }

            return blockObject;
        }

        /// <summary>
        /// Used only by readData, which fills the name, comment and bytes from the stream
        /// afterwards.
        /// </summary>
        private BlockObjectExpImp()
            : base(String.Empty, String.Empty)
        {
        }

        private BlockObjectExpImp(BlockObject obj)
            :
            base(obj)
        {
        }

        /// <summary>
        /// Reads the whole file in one call sized by its length, and turns any exception into null,
        /// so a null result is the only failure signal callers check.
        /// </summary>
        private byte[] getFileBytes(String fileName)
        {

            byte[] fileBytes = null;
            SupportClass.File f = null;

            try
            {
                f = SupportClass.File.OpenRead(fileName);
                fileBytes = f.ReadBytes((int)f.Length);
            }
            catch (Exception)
            {
                fileBytes = null;
            }
            finally
            {
                // Closes the handle whether or not the read succeeded.
                if (f != null)
                    f.Close();
                f = null;
            }

            return fileBytes;
        }

        private bool copyBlockToByte(String fileName)
        {
            m_blockFile = getFileBytes(fileName);
            return m_blockFile != null;
        }

        private bool copyImageToByte(String fileName)
        {
            if (File.Exists(fileName))
            {
                m_imageFile = getFileBytes(fileName);
                return m_imageFile != null;
            }

            m_imageFile = null;
            return true;
        }

        /*This function restore block, return false if error occured*/
        virtual public bool restoreBlock(String path)
        {
            // With no block bytes there is nothing to write, and this counts as success.
            bool retVal = true;
            if (m_blockFile == null)
                return retVal;

            String fName = path + this.Name;
            // Rejects rooted names and names that resolve outside the target folder, such as ones
            // that climb out with "..".
            if (!isInsidePath(path, this.Name))
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + fName + ExpImpErrMsg.STR_FILE_CANT_CREATE;
                return false;
            }
            // An existing read-only file is reported as not creatable rather than overwritten.
            if (File.Exists(fName) && !(ExpImpUtils.checkAccess(fName)))
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + fName + ExpImpErrMsg.STR_FILE_CANT_CREATE;
                return false;
            }

            SupportClass.File f = null;

            try
            {
                f = SupportClass.File.Create(fName);
                f.WriteBytes(m_blockFile);
            }
            catch (Exception)
            {
                retVal = false;
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + fName + ExpImpErrMsg.STR_FILE_CANT_CREATE;
            }
            finally
            {
                if (f != null)
                    f.Close();
                // Reset so the image block's finally can only close the image handle.
                f = null;
            }

            // The image is still written when the block write failed, but retVal stays false.
            try
            {
                if (m_imageFile != null)
                {
                    if (!isInsidePath(path, m_imageFileName))
                    {
                        retVal = false;
                        ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + m_imageFileName + ExpImpErrMsg.STR_FILE_CANT_CREATE;
                    }
                    else
                    {
                        f = SupportClass.File.Create(path + m_imageFileName);
                        f.WriteBytes(m_imageFile);
                    }
                }
            }
            catch (Exception)
            {
                retVal = false;
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + m_imageFileName + ExpImpErrMsg.STR_FILE_CANT_CREATE;
            }
            finally
            {
                if (f != null)
                    f.Close();
            }

            return retVal;

        }

        /// <summary>
        /// Writes 10000, then tagged name (10001), comment (10002) and use count (10003). Block
        /// bytes follow as 10004, length, bytes, and the image as name 10005 and then 10006,
        /// length, bytes. The record ends with -10000.
        /// </summary>
        public virtual void writeData(SupportClass.File file)
        {
            file.WriteInt(10000);
            SimpleData.writeSimpleData(file, 10001, this.Name);
            SimpleData.writeSimpleData(file, 10002, this.comment);
            SimpleData.writeSimpleData(file, 10003, this.usedCount);
            // Empty or missing byte arrays are left out, so readData leaves those fields null.
            if (m_blockFile != null && m_blockFile.Length > 0)
            {
                file.WriteInt(10004);
                file.WriteInt(m_blockFile.Length);
                file.WriteBytes(m_blockFile);
            }
            if (m_imageFile != null && m_imageFile.Length > 0)
            {
                SimpleData.writeSimpleData(file, 10005, m_imageFileName);
                file.WriteInt(10006);
                file.WriteInt(m_imageFile.Length);
                file.WriteBytes(m_imageFile);
            }

            file.WriteInt(-10000);
        }

        /// <summary>
        /// Returns null if the stream does not start with 10000 or has an unknown tag. Tags may
        /// come in any order until -10000 is read; a missing tag leaves its field at the default.
        /// </summary>
        public static BlockObjectExpImp readData(SupportClass.DataStream stream)
        {
            if (stream.ReadInt() != 10000)
                return null;
            BlockObjectExpImp data = new BlockObjectExpImp();
            int id;
            while ((id = stream.ReadInt()) != -10000)
            {
                int sz;
                switch (id)
                {
                    case 10001:
                        data.Name = stream.ReadString();
                        break;
                    case 10002:
                        data.comment = stream.ReadString();
                        break;
                    case 10003:
                        data.usedCount = stream.ReadInt();
                        break;
                    case 10004:
                        // Each byte section is prefixed by its length, which sets how many bytes
                        // are read.
                        sz = stream.ReadInt();
                        data.m_blockFile = stream.ReadBytes(sz);
                        break;
                    case 10005:
                        data.m_imageFileName = stream.ReadString();
                        break;
                    case 10006:
                        sz = stream.ReadInt();
                        data.m_imageFile = stream.ReadBytes(sz);
                        break;
                    default:
                        return null;
                }
            }

            return data;
        }

        /// <summary>
        /// Resolves path plus name and checks that the result starts with the resolved base folder,
        /// ignoring case. For base "C:\out\" and name "..\x.blk" the result is "C:\x.blk", so it
        /// returns false. A trailing separator is added to the base only when the given path ended
        /// with one. Resolution errors also return false.
        /// </summary>
        private static bool isInsidePath(String path, String name)
        {
            if (String.IsNullOrEmpty(name) || Path.IsPathRooted(name))
                return false;
            try
            {
                String baseDir = Path.GetFullPath(String.IsNullOrEmpty(path) ? "." : path);
                bool dirBase = String.IsNullOrEmpty(path)
                    || path.EndsWith(Path.DirectorySeparatorChar.ToString())
                    || path.EndsWith(Path.AltDirectorySeparatorChar.ToString());
                if (dirBase && !baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    baseDir += Path.DirectorySeparatorChar;
                String full = Path.GetFullPath((path ?? String.Empty) + name);
                return full.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Set only together with m_imageFile by create, or from tag 10005 by readData.
        /// </summary>
        private String m_imageFileName;
        private byte[] m_blockFile;
        private byte[] m_imageFile;
    }
}

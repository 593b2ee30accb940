/*
 * Carries a texture image between files and a serialized export stream. create reads the file at
 * path plus the object's name into m_imageFile, and writeData stores the name, usedCount and those
 * bytes as tagged records between a 1000 start marker and a -1000 end marker. readData parses that
 * layout back, and restoreImage writes the bytes to a file under a target folder. Failures set
 * ExpImpErrMsg.ErrorMsg and return null or false.
 */
using System;

namespace CyteRel.Plugins.Furniture.ExpImp
{
    using drarebex.sys;
    using drarebex.util;
    using fo;
    using fo.material;
    using File = SupportClass.File;
    using MemoryStream = SupportClass.MemoryStream;
    using DataStream = SupportClass.DataStream;

    public class TextureExpImp : ListObject
    {
        public static TextureExpImp create(ListObject obj, string path)
        {
            // The path is joined to the name with no separator, so the caller's path must already
            // end with one.
            string filename = path + obj.Name;
            if (!System.IO.File.Exists(filename))
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + filename + ExpImpErrMsg.STR_FILE_NOT_FIND;
                return null;
            }
            TextureExpImp u = new TextureExpImp(obj);
            if (!u.copyFileToByte(filename))
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + filename + ExpImpErrMsg.STR_FILE_CANT_READ;
                return null;
            }
            return u;
        }

        private TextureExpImp() { }
        private TextureExpImp(string name) : base(name) { }
        private TextureExpImp(ListObject obj) : base(obj) { }
        /// <summary>
        /// A null buffer means there is no image: restoreImage then writes nothing, and writeData
        /// leaves out the 1003 record.
        /// </summary>
        private byte[] m_imageFile = null;

        private bool copyFileToByte(string fileName)
        {
            bool bRet = true;
            File F = null;
            try
            {
                F = File.OpenRead(fileName);
                // The whole file is read in one call, with its length cast to int.
                m_imageFile = F.ReadBytes((int)(F.Length));
            }
            catch (Exception e)
            {
                baseDir.traceErrorMessage(e);
                // On failure the exception is traced and false is returned, so create reports the
                // file as unreadable.
                bRet = false;
            }
            finally
            {
                if (F != null)
                    F.Close();
            }
            return bRet;
        }
        public virtual bool restoreImage(String path)
        {
            bool bRet = true;
            if (m_imageFile == null)
            {
                // Having no image to write counts as success.
                return bRet;
            }
            string filename = path + this.Name;
            // Rejects names that resolve outside path, such as "../x.png" under "C:\out\".
            if (!isInsideFolder(path, filename))
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + filename + ExpImpErrMsg.STR_FILE_CANT_CREATE;
                return false;
            }
            // An existing file is overwritten only after it passes ExpImpUtils.checkAccess.
            if (System.IO.File.Exists(filename) && 
                !ExpImpUtils.checkAccess(filename))
            {
                ExpImpErrMsg.ErrorMsg = ExpImpErrMsg.STR_FILE + filename + ExpImpErrMsg.STR_FILE_CANT_CREATE;
                return false;
            }
            File F = null;
            try
            {
                F = File.Create(filename);
                F.WriteBytes(m_imageFile);
            }
            catch (Exception e)
            {
                baseDir.traceErrorMessage(e);
                bRet = false;
            }
            finally
            {
                if (F != null)
                    F.Close();
            }
            return bRet;
        }

        private static bool isInsideFolder(string path, string filename)
        {
            try
            {
                // An empty path stands for the current directory plus a separator, and the name is
                // then resolved against that folder.
                string folder = System.IO.Path.GetFullPath(string.IsNullOrEmpty(path)
                    ? "." + System.IO.Path.DirectorySeparatorChar : path);
                string full = System.IO.Path.GetFullPath(string.IsNullOrEmpty(path)
                    ? folder + filename : filename);
                // The length check rejects a name that resolves to the folder itself. The prefix
                // match ignores case, so "C:\OUT\a.png" passes under "C:\out\".
                return full.Length > folder.Length &&
                    full.StartsWith(folder, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any path that GetFullPath cannot resolve is treated as outside the folder.
                return false;
            }
        }

        public virtual void writeData(MemoryStream stream)
        {
            stream.WriteInt(1000); // identifer
            SimpleData.writeSimpleData(stream, 1001, this.Name);
            SimpleData.writeSimpleData(stream, 1002, usedCount);
            // An empty buffer is written like a null one, so it reads back as null.
            if (m_imageFile != null && m_imageFile.Length > 0)
            {
                // The record is tag 1003, then the byte count, then the raw bytes, matching what
                // readData expects.
                stream.WriteInt(1003);
                stream.WriteInt(m_imageFile.Length);
                stream.WriteBytes(m_imageFile);
            }
            stream.WriteInt(-1000);
        }
        /// <summary>
        /// Writes the same layout as the MemoryStream overload; the two must stay identical for
        /// readData.
        /// </summary>
        public virtual void writeData(File file)
        {
            file.WriteInt(1000); // identifer
            SimpleData.writeSimpleData(file, 1001, this.Name);
            SimpleData.writeSimpleData(file, 1002, usedCount);
            if (m_imageFile != null && m_imageFile.Length > 0)
            {
                file.WriteInt(1003);
                file.WriteInt(m_imageFile.Length);
                file.WriteBytes(m_imageFile);
            }
            file.WriteInt(-1000);
        }

        public static TextureExpImp readData(DataStream stream)
        {
            if (stream.ReadInt() != 1000)
            {
                return null;
            }
            // Fields start empty and are filled only by the records present.
            TextureExpImp u = new TextureExpImp();

            int id;
            // Tags may arrive in any order and are read until the -1000 end marker.
            while ((id = stream.ReadInt()) != -1000)
            {
                switch (id)
                {
                    case 1001:
                        u.Name = stream.ReadString();
                        break;
                    case 1002:
                        u.usedCount = stream.ReadInt();
                        break;
                    case 1003:
                        {
                            int length = stream.ReadInt();
                            u.m_imageFile = stream.ReadBytes(length);
                        }
                        break;
                    default:
                        // An unknown tag aborts the whole record, because its payload length
                        // cannot be known and later reads would be misaligned.
                        return null;
                }
            }
            return u;
        }

    }
}

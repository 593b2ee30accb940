/*
 * Holds an in-memory list of Material objects and can fill it from a binary file. The file starts
 * with the int START_INDEX and ends with END_INDEX. Between them, each record is introduced by the
 * int 1000000 and parsed by Material.readMaterial. Loading appends to the current list, keeps
 * duplicates, and discards everything on any exception. The remaining methods search, add and
 * remove by index or by the list's own equality test.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace galveRa
{
    using drarebex.util;
    public class MaterialsList
    {
        public const int START_INDEX = 1100000;
        public const int END_INDEX = -START_INDEX;

        private List<Material> _list;

        public MaterialsList()
        {
            _list = new List<Material>();
        }
        public MaterialsList(string fileName) : this()
        {
            readData(fileName);
        }

        /// <summary>
        /// Returns quietly if the path names neither a file nor a directory. A file whose first int
        /// is not START_INDEX loads nothing.
        /// </summary>
        public virtual void readData(string fileName)
        {
            bool hasFile = System.IO.File.Exists(fileName) || Directory.Exists(fileName);
            if (!hasFile)
                return;

            SupportClass.File f = null;

            try
            {
                 f = SupportClass.File.OpenRead(fileName);

                long start = f.ReadInt();

                if (start == START_INDEX)
                {
                    // Reads the rest of the file after the 4-byte header into memory, so the
                    // record parser works from a buffer. The int cast limits this to int-sized
                    // file lengths.
                    SupportClass.MemoryStream ms = new SupportClass.MemoryStream(f.ReadBytes(((int)f.Length - 4))); //-4

                    readData(ms);
                }
            }
            catch (Exception)
            {
                // Clears the whole list, including entries that were there before this call.
                _list.Clear();
            }
            finally
            {
                if(f != null)
                    f.Close();
            }
        }

        /// <summary>
        /// Stops at END_INDEX. It also returns early, keeping what was read, on any other marker or
        /// when readMaterial gives null.
        /// </summary>
        public virtual void readData(SupportClass.MemoryStream ms)
        {
            int index;
            while ((index = ms.ReadInt()) != END_INDEX)
            {
                if (index != 1000000)
                    return;

                Material material = Material.readMaterial(ms);

                if (material == null)
                    return;

                // The duplicate check is skipped for loaded records.
                addMaterial(material, false);
            }
        }
        
        public virtual bool isEmpty()
        {
            return _list.Count == 0;
        }

        public virtual Material findMaterialByName(string name)
        {
            for (int i=0; i<_list.Count; ++i)
            {
                // name must not be null because Equals is called on it. Matching is exact and
                // case-sensitive.
                if (name.Equals(_list[i].m_name))
                    return _list[i];
            }
            return null;
        }

        public virtual Material findMaterial(Material material)
        {
            int i = _list.IndexOf(material);
            if (i >= 0)
                return _list[i];

            return null;
        }

        public virtual int getIndex(Material material)
        {
            if (material == null)
                return -1;
            return _list.IndexOf(material);
        }

        public virtual bool addMaterial(Material material)
        {
            return addMaterial(material, true);
        }

        public virtual bool addMaterial(Material material, bool checkExist)
        {
            if (material == null)
                return false;

            // Contains uses Material's equality, so whether two objects count as duplicates
            // depends on how Material defines Equals.
            if (checkExist && _list.Contains(material))
                return false;
            _list.Add(material);
            return true;
        }

        public virtual bool removeItem(Material material)
        {
            if (material == null)
                return false;
            return _list.Remove(material);
        }

        public virtual bool removeItem(int index)
        {
            if (index < 0 || index >= _list.Count)
                return false;

            _list.RemoveAt(index);
            return true;
        }

        public virtual void removeAll()
        {
            _list.Clear();
        }

        public virtual int ItemsNumber
        {
            get
            {
                return _list.Count;
            }
        }

        public virtual Material[] getArray()
        {
            return _list.ToArray();
        }

        /// <summary>
        /// Appends rather than replaces; a null or empty array leaves the list unchanged.
        /// </summary>
        public virtual void setArray(Material[] materials)
        {
            if (materials == null || materials.Length == 0)
                return;
            _list.AddRange(materials);
        }
        
        public virtual Material getItem(int index)
        {
            if (index < 0 || index >= _list.Count)
                return null;
            return _list[index];
        }

        public virtual Material findItem(Material material)
        {
            int index = _list.IndexOf(material);
            if (index < 0)
                return null;
            return _list[index];
        }
    }
}

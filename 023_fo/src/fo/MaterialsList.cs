/*
 * Keeps an in-memory list of Material objects and loads or saves it as one binary file. The file
 * holds the int START_INDEX, then one record per material, then END_INDEX; on reading, each record
 * must begin with the int 1000000. readData(string) checks the header and hands the rest to
 * readData(MemoryStream), while writeData(string) builds everything in memory before writing it
 * out. addMaterial normally rejects duplicates as judged by findMaterial, but loading from a
 * stream skips that check.
 */
using System;
using System.Collections.Generic;
using drarebex.util;
using System.IO;

namespace fo
{
    /// <summary>
    /// Summary description for MaterialsList.
    /// </summary>
    public class MaterialsList
    {
        #region Members

        /// <summary>
        /// Header and trailer markers of the saved file; readData(string) ignores a file whose
        /// first int is not START_INDEX.
        /// </summary>
        public const int START_INDEX = 1100000;
        public const int END_INDEX = -1100000;
        private List<Material> _list;
        #endregion
        #region Properies
        public List<Material> List
        {
            get
            {
                return _list;
            }
            set
            {
                _list = value;
            }
        }
        #endregion

        #region Constructor/Destructor

        public MaterialsList()
        {
            _list = new List<Material>();
        }
        /// <summary>
        /// Loads from the file at once; a missing file or a wrong header leaves the list empty.
        /// </summary>
        public MaterialsList(string fileName) :
            this()
        {
            readData(fileName);
        }
        #endregion

        #region Function

        /// <summary>
        /// Materials are appended to the current list. Any exception while reading clears the whole
        /// list, including entries present before the call, and is not rethrown.
        /// </summary>
        public virtual void readData(string fileName)
        {
            if (!File.Exists(fileName))
                return;
            SupportClass.File file = null;

            try
            {
                file = SupportClass.File.OpenRead(fileName);
                if(file.ReadInt()==START_INDEX)
                {
                    // The rest of the file after the 4-byte header is copied into memory and
                    // parsed from there.
                    var ms = new SupportClass.MemoryStream(file.ReadBytes((int)file.Length - 4));
                    readData(ms);
                }
            }
            catch (Exception)
            {
                _list.Clear();                
            }
            finally
            {
                if (file != null)
                    file.Close();
            }
        }
        /// <summary>
        /// Reads records until END_INDEX. A record without the 1000000 marker, or one
        /// Material.readMaterial cannot build, ends reading quietly and keeps the materials read so
        /// far.
        /// </summary>
        public virtual void readData(SupportClass.MemoryStream ms)
        {
            int id;
            while ((id = ms.ReadInt())!=END_INDEX)
            {
                if (id != 1000000)
                {
                    return;
                }
                Material material = Material.readMaterial(ms);
                if (material == null)
                {
                    return;
                }
                // There is no duplicate check, so a file with repeated materials loads every copy.
                addMaterial(material, false);
            }
        }
        /// <summary>
        /// The file is created, and so truncated, before anything is written; an exception leaves
        /// it partly written and is passed on to the caller.
        /// </summary>
        public virtual void writeData(string fileName)
        {            
            SupportClass.File file = null;
            try
            {                
                file = SupportClass.File.Create(fileName);                
                SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
                writeData(ms);
                if (ms.Length > 0)
                {
                    ms.Position = 0;
                    var bytes=ms.ReadBytes((int)ms.Length);
                    file.WriteBytes(bytes);
                    ms.SetLength(0);
                    ms.Close();
                }                
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {               
                if (file != null)
                    file.Close();                
            }
        }
        /// <summary>
        /// An empty list still writes both markers, with nothing between them.
        /// </summary>
        public virtual void writeData(SupportClass.MemoryStream ms)
        {
            ms.WriteInt(START_INDEX);
            for (int i = 0; i < _list.Count; i++)
            {
                _list[i].writeMaterial(ms);
            }
            ms.WriteInt(END_INDEX);
        }
        public virtual bool isEmpty()
        {
            return _list.Count == 0;
        }
        /// <summary>
        /// name must not be null, since Equals is called on it; the first match in list order wins.
        /// </summary>
        public virtual Material findMaterialByName(String name)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                if (name.Equals(_list[i].m_name))
                {
                    return _list[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Matches first on m_name, then on m_path, and entries with a path never match entries
        /// without one. Without paths, two null m_matProp values match, or else m_matProp.Equals
        /// decides; with paths, both must have the same length and equal elements in order. Returns
        /// the first such entry, or null.
        /// </summary>
        public virtual Material findMaterial(Material material)
        {
            Material temp;
            for (int i = 0; i < _list.Count; i++)
            {
                temp = _list[i];
                if (temp.m_name != material.m_name)
                {
                    continue;
                }
                if (temp.m_path != null && material.m_path == null)
                {
                    continue;
                }
                if (temp.m_path == null && material.m_path == null)
                {
                    if (temp.m_matProp == null && material.m_matProp == null)
                    {
                        return temp;
                    }

                    if (temp.m_matProp != null && temp.m_matProp.Equals(material.m_matProp))
                    {
                        return temp;
                    }
                }
                else if (temp.m_path != null && temp.m_path.Length == material.m_path.Length)
                {
                    bool f = true;
                    for (int j = 0; j < temp.m_path.Length; j++)
                    {
                        if (temp.m_path[j] != material.m_path[j])
                        {
                            f = false;
                            break;
                        }
                    }
                    if (f)
                    {
                        return temp;
                    }
                }
            }
            return null;
        }
        public virtual int getIndex(Material material)
        {
            if (material == null)
            {
                return -1;
            }
            return _list.IndexOf(material);
        }
        public virtual bool addMaterial(Material material)
        {
            return addMaterial(material, true);
        }
        /// <summary>
        /// With checkExist false the material is appended even if an equal one exists; null is
        /// never added.
        /// </summary>
        public virtual bool addMaterial(Material material, bool checkExist)
        {
            if (material == null)
            {
                return false;
            }
            if (checkExist)
            {
                Material temp = findMaterial(material);
                if (temp != null)
                {
                    return false;
                }
            }
            _list.Add(material);
            return true;           
        }        
        /// <summary>
        /// Removes the first entry that List.Remove finds equal to material.
        /// </summary>
        public virtual bool removeItem(Material material)
        {            
            if(material==null)
            {
                return false;
            }
            return _list.Remove(material);
        }
        public virtual bool removeItem(int index)
        {   
            if (index < 0 || index >= _list.Count)
            {
                return false;
            }
            _list.RemoveAt(index);
            return true;
        }
        public virtual void removeAll()
        {            
            _list.Clear();
        }
        public virtual int ItemsCount
        {
            get
            {
                return _list.Count;
            }
        }
        /// <summary>
        /// An empty list yields null, not an empty array.
        /// </summary>
        public virtual Material[] getArray()
        {
            if (_list.Count == 0)
            {
                return null;
            }
            return _list.ToArray();
        }
        /// <summary>
        /// Appends to the list without replacing it or checking for duplicates; null or empty input
        /// changes nothing.
        /// </summary>
        public virtual void setArray(Material[] materials)
        {
            if (materials == null || materials.Length == 0)
            {
                return;
            }
            _list.AddRange(materials);
        }

        public virtual Material getItem(int index)
        {
            if (index < 0 || index >= _list.Count)
            {
                return null;
            }
            return _list[index];
        }        
        /// <summary>
        /// Returns the list's own element that Equals the argument, which may be a different object
        /// from the one passed.
        /// </summary>
        public virtual Material findItem(Material material)
        {
            int id=_list.IndexOf(material);
            if (id < 0)
            {
                return null;
            }
            return _list[id];
        }        
        #endregion
    }
}

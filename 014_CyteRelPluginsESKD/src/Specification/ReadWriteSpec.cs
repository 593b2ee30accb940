/*
 * Saves and loads a specification of exactly eight partitions, to a file or to a byte array, for
 * both SpecPartition and SpecListPart. Each stream starts with the ESKD specification GUID string
 * and the fixed integer 27042000. Then, for each partition in order, it holds the active flag,
 * header, position and item count, and for each item an integer followed by the item's data.
 * Readers reject data whose GUID or marker differs and fill the caller's existing partitions in
 * place. Errors during reading or writing are caught and returned as false or null.
 */
using System;
using System.IO;
using System.Linq;
using drarebex.util;

namespace CyteRel.Plugins.ESKD.Specification
{
    public class ReadWriteSpec
    {
        /// <summary>
        /// Text form of the ESKD specification GUID, computed once. It is the first string of every
        /// stream, and each reader compares it ordinally.
        /// </summary>
        static string GUID;
        static ReadWriteSpec()
        {
            Guid guid = drarebex.sys.StdGuids.EskdSpecGuid;
            GUID = guid.ToString();
        }

        /// <summary>
        /// Writes eight SpecPartition values to the file opened by SupportClass.File.Create. Any
        /// other count returns false. If writing throws, the partly written file is closed and
        /// deleted. If Create itself throws, file is still null and nothing is deleted.
        /// </summary>
        public static bool writeSpecification(SpecPartition[] partition, String fileName)
        {
            if (partition.Length != 8)
                return false;
            SupportClass.File file = null;
            try
            {
                file = SupportClass.File.Create(fileName);
                file.WriteString(GUID);
                // Format marker that every reader checks right after the GUID; a stream with any
                // other value is rejected.
                file.WriteInt(27042000);
                for (int i = 0; i < partition.Length; i++)
                {
                    SpecPartition p = partition[i];
                    file.WriteBoolean(p.Active);
                    file.WriteString(p.Header);
                    file.WriteInt(p.Position);
                    file.WriteInt(p.ItemCount);
                    // Each item is written as its Nomber and then exactly seven column strings, so
                    // column must hold at least seven entries.
                    for (int j = 0; j < p.ItemCount; j++)
                    {
                        SpecPartitionItem item = p.getItem(j);
                        file.WriteInt(item.Nomber);
                        for (int n = 0; n < 7; n++)
                            file.WriteString(item.column[n]);
                    }
                }
                file.Flush();
                file.Close();
                file = null;
            }
            catch (Exception)
            {
                if (file != null)
                {
                    file.Close();
                    file = null;
                    System.IO.File.Delete(fileName);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the same layout as the file overload in memory. It returns null for a count other
        /// than eight or on any error, and otherwise returns all the written bytes.
        /// </summary>
        public static byte[] writeSpecification(SpecPartition[] partition)
        {
            if (partition.Length != 8)
                return null;
            SupportClass.MemoryStream file = new SupportClass.MemoryStream();
            try
            {
                file.WriteString(GUID);
                file.WriteInt(27042000);
                for (int i = 0; i < partition.Length; i++)
                {
                    SpecPartition p = partition[i];
                    file.WriteBoolean(p.Active);
                    file.WriteString(p.Header);
                    file.WriteInt(p.Position);
                    file.WriteInt(p.ItemCount);
                    for (int j = 0; j < p.ItemCount; j++)
                    {
                        SpecPartitionItem item = p.getItem(j);
                        file.WriteInt(item.Nomber);
                        for (int n = 0; n < 7; n++)
                            file.WriteString(item.column[n]);
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            // Rewinds to the start so that ReadBytes returns the whole stream, from the GUID
            // onward, Length bytes in all.
            file.Position = 0;
            return file.ReadBytes((int)file.Length);
        }

        /// <summary>
        /// Fills the caller's eight SpecPartition objects from a buffer made by the matching byte
        /// writer. A null or empty buffer returns false at once. Each partition is cleared just
        /// before its data is read. If reading fails midway, earlier partitions already hold the
        /// new data, the current one may be partly filled, and the method returns false.
        /// </summary>
        public static bool readSpecification(SpecPartition[] partition, byte[] buffer)
        {
            if (partition.Length != 8 || buffer == null || buffer.Length == 0)
                return false;
            try
            {
                SupportClass.MemoryStream file = new SupportClass.MemoryStream(buffer);
                file.Position = 0;
                string guid = file.ReadString();
                // Ordinal comparison, so the GUID text must match character for character,
                // including case.
                if (String.CompareOrdinal(guid, GUID) != 0)
                    return false;
                // A wrong marker returns false before any partition is touched.
                if (file.ReadInt() == 27042000)
                {
                    for (int i = 0; i < partition.Length; i++)
                    {
                        SpecPartition p = partition[i];
                        p.removeAllItems();
                        p.Active = file.ReadBoolean();
                        p.Header = file.ReadString();
                        p.Position = file.ReadInt();
                        int nCount = file.ReadInt();
                        for (int j = 0; j < nCount; j++)
                        {
                            SpecPartitionItem item = new SpecPartitionItem();
                            item.Nomber = file.ReadInt();
                            // Reads as many strings as the new item's column array holds. That
                            // length must equal the seven strings the writers emit, or every later
                            // field is read from the wrong place.
                            for (int n = 0; n < item.column.Length; n++)
                                item.column[n] = file.ReadString();
                            p.addItem(item);
                        }
                    }
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// File version of the buffer reader, with the same partial filling on failure. Each early
        /// return closes the file before leaving.
        /// </summary>
        public static bool readSpecification(SpecPartition[] partition, string fileName)
        {
            if (partition.Length != 8)
                return false;
            SupportClass.File file = null;
            try
            {
                file = SupportClass.File.OpenRead(fileName);
                string guid = file.ReadString();
                if (String.CompareOrdinal(guid, GUID) != 0)
                {
                    file.Close();
                    file = null;
                    return false;
                }
                if (file.ReadInt() == 27042000)
                {
                    for (int i = 0; i < partition.Length; i++)
                    {
                        SpecPartition p = partition[i];
                        p.removeAllItems();
                        p.Active = file.ReadBoolean();
                        p.Header = file.ReadString();
                        p.Position = file.ReadInt();
                        int nCount = file.ReadInt();
                        for (int j = 0; j < nCount; j++)
                        {
                            SpecPartitionItem item = new SpecPartitionItem();
                            item.Nomber = file.ReadInt();
                            for (int n = 0; n < item.column.Length; n++)
                                item.column[n] = file.ReadString();
                            p.addItem(item);
                        }
                    }
                }
                else
                {
                    file.Close();
                    file = null;
                    return false;
                }
                file.Close();
                file = null;
            }
            catch (Exception)
            {
                // Closes the file only if OpenRead succeeded. The partitions keep whatever was
                // read before the error.
                if (file != null)
                    file.Close();
                file = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// SpecListPart version of the file writer. Each item is written as its index in Items
        /// followed by whatever SpecListItem.WriteData emits. If an entry is not a SpecListItem,
        /// the cast gives null and the call throws, so the method deletes the file and returns
        /// false.
        /// </summary>
        public static bool writeSpecification(SpecListPart[] partition, String fileName)
        {
            if (partition.Length != 8)
                return false;
            SupportClass.File file = null;
            try
            {
                file = SupportClass.File.Create(fileName);
                file.WriteString(GUID);
                file.WriteInt(27042000);
                for (int i = 0; i < partition.Length; i++)
                {
                    SpecListPart p = partition[i];
                    file.WriteBoolean(p.Active);
                    file.WriteString(p.Header);
                    file.WriteInt(p.Position);
                    file.WriteInt(p.Count);
                    for (int j = 0; j < p.Count; j++)
                    {
                        SpecListItem item = (p.Items[j] as SpecListItem);
                        // The index takes the slot that holds Nomber in the SpecPartition layout.
                        // The SpecListPart readers read it and discard it.
                        file.WriteInt(j);
                        item.WriteData(file);
                    }
                }
                file.Flush();
                file.Close();
                file = null;
            }
            catch (Exception)
            {
                if (file != null)
                {
                    file.Close();
                    file = null;
                    System.IO.File.Delete(fileName);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// In-memory SpecListPart writer. Each item is its index followed by seven column strings,
        /// and the result is the rewound stream copied out.
        /// </summary>
        public static byte[] writeSpecification(SpecListPart[] partition)
        {
            if (partition.Length != 8)
                return null;
            SupportClass.MemoryStream file = new SupportClass.MemoryStream();
            try
            {
                file.WriteString(GUID);
                file.WriteInt(27042000);
                for (int i = 0; i < partition.Length; i++)
                {
                    SpecListPart p = partition[i];
                    file.WriteBoolean(p.Active);
                    file.WriteString(p.Header);
                    file.WriteInt(p.Position);
                    file.WriteInt(p.Count);
                    for (int j = 0; j < p.Count; j++)
                    {
                        SpecListItem item = (p.Items[j] as SpecListItem);
                        file.WriteInt(j);
                        for (int n = 0; n < 7; n++)
                            file.WriteString(item.column[n]);
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            file.Position = 0;
            return file.ReadBytes((int)file.Length);
        }

        /// <summary>
        /// Restores SpecListPart objects from a buffer. The stored active flag is not assigned to
        /// the partition. It only decides, together with the partition's own Active, whether
        /// ResetSpecList runs before the items are added. Each item is created as
        /// SpecListItemType.Item, whatever its type was when it was saved.
        /// </summary>
        public static bool readSpecification(SpecListPart[] partition, byte[] buffer)
        {
            if (partition.Length != 8 || buffer == null || buffer.Length == 0)
                return false;
            try
            {
                SupportClass.MemoryStream file = new SupportClass.MemoryStream(buffer);
                file.Position = 0;
                string guid = file.ReadString();
                if (String.CompareOrdinal(guid, GUID) != 0)
                    return false;
                if (file.ReadInt() == 27042000)
                {
                    for (int i = 0; i < partition.Length; i++)
                    {
                        SpecListPart p = partition[i];
                        p.removeAllItems();
                        bool Active = file.ReadBoolean();
                        p.Header = file.ReadString();
                        p.Position = file.ReadInt();
                        // Example: a stored true and p.Active true reset the list; if either one
                        // is false, the list is left as it is.
                        if (Active && p.Active)
                            p.ResetSpecList();
                        int nCount = file.ReadInt();
                        for (int j = 0; j < nCount; j++)
                        {
                            SpecListItem item = new SpecListItem(p, SpecListItemType.Item);
                            // Reads past the stored index; nothing is kept from it.
                            file.ReadInt();
                            for (int n = 0; n < item.column.Length; n++)
                                item.column[n] = file.ReadString();
                            p.addItem(item);
                        }
                    }
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// File SpecListPart reader. It reads the stored active flag but does not use it, and it
        /// never calls ResetSpecList.
        /// </summary>
        public static bool readSpecification(SpecListPart[] partition, string fileName)
        {
            if (partition.Length != 8)
                return false;
            SupportClass.File file = null;
            try
            {
                file = SupportClass.File.OpenRead(fileName);
                string guid = file.ReadString();
                if (String.CompareOrdinal(guid, GUID) != 0)
                {
                    file.Close();
                    file = null;
                    return false;
                }
                if (file.ReadInt() == 27042000)
                {
                    for (int i = 0; i < partition.Length; i++)
                    {
                        SpecListPart p = partition[i];
                        p.removeAllItems();
                        file.ReadBoolean();
                        p.Header = file.ReadString();
                        p.Position = file.ReadInt();
                        int nCount = file.ReadInt();
                        for (int j = 0; j < nCount; j++)
                        {
                            SpecListItem item = new SpecListItem(p, SpecListItemType.Item);
                            file.ReadInt();
                            for (int n = 0; n < item.column.Length; n++)
                                item.column[n] = file.ReadString();
                            p.addItem(item);
                        }
                    }
                }
                else
                {
                    file.Close();
                    file = null;
                    return false;
                }
                file.Close();
                file = null;
            }
            catch (Exception)
            {
                if (file != null)
                    file.Close();
                file = null;
                return false;
            }
            return true;
        }
    }
}

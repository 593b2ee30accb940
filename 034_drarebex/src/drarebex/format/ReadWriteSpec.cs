/*
 * Serializes and restores a specification of exactly eight SpecPartition objects, either to a file
 * or to a byte array, using one layout in all four methods. The layout is the GUID string, the
 * integer 27042000, then for each partition its Active flag, Header, Position and item count,
 * followed by each item's position and seven column strings. Every method rejects an array whose
 * length is not eight before touching a stream. Failures are reported as false or null rather than
 * as exceptions.
 */
using System;
using System.IO;

namespace drarebex.format
{
  public class ReadWriteSpec
  {
    /// <summary>
    /// Identifier written first and compared ordinally on read, so data stamped with any other
    /// string is refused.
    /// </summary>
    static string GUID = drarebex.sys.StdGuids.EskdSpecGuid.ToString();
    /// <summary>
    /// записать спецификацию в файл
    /// </summary>
    /// <param name="partition">спецификация</param>
    /// <param name="fileName">имя файла</param>
    public static bool writeSpecification(SpecPartition[] partition, String fileName)
    {
      if (partition.Length != 8) return false;
      SupportClass.File file = null;
      try
      {
        file = SupportClass.File.Create(fileName);

        file.WriteString(GUID);
        // Fixed marker after the GUID; both readers return false unless this exact value follows.
        file.WriteInt(27042000);
        for (int i = 0; i < partition.Length; i++)
        {
          SpecPartition part = partition[i];
          file.WriteBoolean(part.Active);
          file.WriteString(part.Header);
          file.WriteInt(part.Position);
          file.WriteInt(part.ItemCount);
          for (int j = 0; j < partition[i].ItemCount; j++)
          {
            SpecPartitionItem item = part.getItem(j);
            file.WriteInt(item.position);
            // Exactly seven columns are written per item. The readers read as many strings as a
            // new item's column array holds, so that length has to be seven for the data to line
            // up.
            for (int k = 0; k < 7; k++)
            {
              file.WriteString(item.column[k]);
            }
          }
        }
        file.Flush();
        file.Close();
        file = null;
      }
      catch (Exception ioex)
      {
        // If the file was created, a failure closes it, deletes the partial file and traces the
        // error. If Create itself threw, file is still null and only false is returned.
        if (file != null)
        {
          file.Close();
          file = null;
          System.IO.File.Delete(fileName);
          drarebex.sys.baseDir.traceErrorMessage(ioex);
        }
        return false;
      }
      return true;
    }

    public static byte[] writeSpecification(SpecPartition[] partition)
    {
      if (partition.Length != 8) 
        return null;
      // Same layout as the file writer, built in memory; on any exception null is returned instead
      // of partial bytes.
      SupportClass.MemoryStream file = new SupportClass.MemoryStream();
      try
      {
        file.WriteString(GUID);
        file.WriteInt(27042000);
        for (int i = 0; i < partition.Length; i++)
        {
          SpecPartition part = partition[i];
          file.WriteBoolean(part.Active);
          file.WriteString(part.Header);
          file.WriteInt(part.Position);
          file.WriteInt(part.ItemCount);
          for (int j = 0; j < part.ItemCount; j++)
          {
            SpecPartitionItem item = part.getItem(j);
            file.WriteInt(item.position);
            for (int k = 0; k < 7; k++)
            {
              file.WriteString(item.column[k]);
            }
          }
        }
      }
      catch (Exception)
      {
        return null;
      }
      // Rewinds before reading back, because the writes left the position at the end.
      file.Position = 0;
      return file.ReadBytes((int)file.Length);
    }

    public static bool readSpecification(SpecPartition[] partition, byte[] buffer)
    {
      // A null or empty buffer is refused up front.
      if (partition.Length != 8 || buffer == null || buffer.Length == 0)
        return false;
      try
      {
        SupportClass.MemoryStream stream = new SupportClass.MemoryStream(buffer);
        stream.Position = 0;
        
        string id = stream.ReadString();
        if (String.CompareOrdinal(id, GUID) != 0)
        {
          return false;
        }

        if (stream.ReadInt() == 27042000)
        {
          for (int i = 0; i < partition.Length; i++)
          {
            SpecPartition part = partition[i];
            // Each partition is cleared just before it is refilled. If reading fails part way, the
            // partitions already processed hold what was read, the rest keep their old contents,
            // and false is returned.
            part.removeAllItems();
            part.Active = stream.ReadBoolean();
            part.Header = stream.ReadString();
            part.Position = stream.ReadInt();
            int num_of_item = stream.ReadInt();
            for (int j = 0; j < num_of_item; j++)
            {
              SpecPartitionItem item = new SpecPartitionItem();
              item.position = stream.ReadInt();
              for (int k = 0; k < item.column.Length; k++)
              {
                item.column[k] = stream.ReadString();
              }
              part.addItem(item);
            }
          }
        }
        else
        {
          return false;
        }
      }
      catch (Exception)
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// считать спецификацию из файла
    /// </summary>
    /// <param name="partition">несериализованная спецификация</param>
    /// <param name="fileName">имя файла</param>
    public static bool readSpecification(SpecPartition[] partition, String fileName)
    {
      if (partition.Length != 8) return false;
      SupportClass.File file = null;
      try
      {
        // Same reading steps as the buffer overload; the file is closed on every return path,
        // including GUID or marker mismatch and exceptions.
        file = SupportClass.File.OpenRead(fileName);

        string id = file.ReadString();
        if (String.CompareOrdinal(id, GUID) != 0)
        {
          file.Close();
          file = null;
          return false;
        }

        if (file.ReadInt() == 27042000)
        {
          for (int i = 0; i < partition.Length; i++)
          {
            SpecPartition part = partition[i];
            part.removeAllItems();
            part.Active = file.ReadBoolean();
            part.Header = file.ReadString();
            part.Position = file.ReadInt();
            int num_of_item = file.ReadInt();
            for (int j = 0; j < num_of_item; j++)
            {
              SpecPartitionItem item = new SpecPartitionItem();
              item.position = file.ReadInt();
              for (int k = 0; k < item.column.Length; k++)
              {
                item.column[k] = file.ReadString();
              }
              part.addItem(item);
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
        {
          file.Close();
        }
        file = null;
        return false;
      }
      return true;
    }
  }
}

/*
 * Reads and writes a binary file of export records, each made of a Guid, an int size and a body.
 * readData sends each record, by its Guid, to the matching prototype in m_permited, whose read
 * builds the object; writeData lets each object write itself. Opening and creating the file retry
 * up to ten times with growing pauses, so a file held briefly elsewhere does not fail at once.
 */
using System;
using System.IO;
using System.Collections.Generic;

using drarebex.sys;
using File = SupportClass.File;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	public class ExportReadWrite
	{
	    /// <summary>
	    /// These are the prototypes of accepted record types; find returns the first one whose
	    /// getID() matches.
	    /// </summary>
	    internal BaseExport[] m_permited;
	    public ExportReadWrite(BaseExport[] permited)
		{
		    m_permited = permited;
		}
		
		public virtual BaseExport[] readData(String fileName)
		{
		    File stm = openFile(fileName);
		    if (stm == null)
		        return null;

            long posBeg;
	        var arr = new List<BaseExport>();
	        // The loop ends only when the position lands exactly on the file length.
	        while ((posBeg = stm.Position) != stm.Length)
	        {
	            var guidID = stm.ReadGuid();
	            int allowedSize = stm.ReadInt();
	            
	            BaseExport reader = find(guidID);
	            if (reader == null)
	            {
	                // allowedSize is counted from the start of the record, header included. After
	                // a successful read, the position is wherever the reader left it.
	                stm.Position = posBeg + allowedSize;
	                continue;
	            }

	            BaseExport read = reader.read(stm);
	            if (read == null)
	            {
	                stm.Position = posBeg + allowedSize;
	                continue;
	            }

	            arr.Add(read);
	        }
	        stm.Close();

	        // Returns null rather than an empty array when nothing was read.
	        if (arr.Count == 0)
	            return null;

	        return arr.ToArray();
	    }

		public virtual bool writeData(BaseExport[] data, String fileName)
		{
		    bool res = true;
		    try
		    {
		        File stm = createFile(fileName);
		        if (stm == null)
		            return false;
		        for (int i = 0; i < data.Length; i++)
		        {
		            data[i].write(stm);
		        }
		        stm.Close();
		    }
		    catch (System.IO.IOException io)
		    {
		        // Only IOException is caught here; any other exception propagates to the caller.
		        baseDir.traceErrorMessage(io);
		        res = false;
		    }
		    return res;
		}
		private BaseExport find(Guid id)
		{
		    for (int i = 0; i < m_permited.Length; i++)
		    {
		        Guid curId = m_permited[i].getID();
		        if (id.Equals(curId))
		            return m_permited[i];
		    }
		    return null;
		}
		private File createFile(String fileName)
		{
		    File file = null;
		    // TimeSpan ticks are 100 ns, so (i+1)*100000 ticks equal (i+1)*10 ms. That gives 10 ms
		    // up to 100 ms per pause, about 550 ms over ten tries, after which null is returned.
		    for (int i = 0; i < 10; i++)
		    {
		        try
		        {
		            file = File.Create(fileName);
		            return file;
		        }
		        catch (Exception)
		        {
		            file = null;
		            try {
		                // Заснём на i+1 * 0.01 секунды
		                System.Threading.Thread.Sleep(new TimeSpan((i+1) * 1000000L / 10));
		            }
		            catch (System.Threading.ThreadInterruptedException) {}
		        }
		    }
		    return file;
		}

		private File openFile(String fileName)
		{
		    if (!System.IO.File.Exists(fileName))
		        return null;
		    File file = null;
		    // Uses the same retry schedule as createFile. A file that does not exist returns null
		    // without any retry.
		    for (int i = 0; i < 10; i++)
		    {
		        try 
		        {
		            file = File.OpenRead(fileName);
		            return file;
		        }
		        catch (Exception)
		        {
		            file = null;
		            try 
		            {
		                // Заснём на i+1 * 0.01 секунды
		                System.Threading.Thread.Sleep(new TimeSpan((i+1) * 1000000L / 10));
		            } 
		            catch (System.Threading.ThreadInterruptedException) {}
		        }
		    }
		    return file;
		}
	}
}

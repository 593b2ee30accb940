/*
 * Stores extension data for an object (the m_insertAngularly flag, an optional FantomData and an
 * optional RuleTypeList) and saves or loads it as tagged binary. writeFile opens a file and write
 * emits an int 0 and objName, then a tag-1200 FantomData block and a tag-1201 RuleTypeList block
 * when those are set, the flag under tag 600, and -1 to finish. readFile checks the element name
 * against objName and hands the stream to read, which dispatches on each tag until it meets -1.
 * findInsertRule does no I/O: it searches a caller's InsertRulesList using the rule types held
 * here.
 */
using System;

namespace drarebex.sydevia.nonfood
{
	
	
	
	public class ObjExtData
	{
		/// <summary>
		/// Element name written at the head of each file and compared by readFile; a file whose
		/// name differs is rejected before any field is read.
		/// </summary>
		public const System.String objName = "ObjExtData";
		/// <summary>
		/// Written under tag 600 on every save, even when false; a file without that tag leaves it
		/// at the constructor's false.
		/// </summary>
		protected internal bool m_insertAngularly;
		/// <summary>
		/// Written under tag 1200 only when non-null, so a null value round-trips as an absent
		/// block and reads back as null.
		/// </summary>
		protected internal FantomData m_fd;
		/// <summary>
		/// Written under tag 1201 only when non-null; absent on load means it stays null and
		/// findInsertRule returns null.
		/// </summary>
		protected internal RuleTypeList m_rtList;
		
		public ObjExtData()
		{
			m_insertAngularly = false;
			m_fd = null;
			m_rtList = null;
		}
		
		public virtual void  setInsertAngularly(bool val)
		{
			m_insertAngularly = val;
		}
		
		public virtual void  setFantomData(FantomData val)
		{
			m_fd = val;
		}
		
		public virtual FantomData getFantomData()
		{
			return m_fd;
		}
		
		public virtual void  setRuleTypeList(RuleTypeList val)
		{
			m_rtList = val;
		}
		
		/// <summary>
		/// Order in m_rtList sets priority: the first rule type for which list yields a non-null
		/// InsPoint wins. Example: m_rtList = [A, B] and list knows only B, so A gives null, B
		/// gives its point, and that point is returned. A null list on either side, or an empty
		/// m_rtList, gives null.
		/// </summary>
		public virtual InsPoint findInsertRule(InsertRulesList list)
		{
			if (m_rtList == null || list == null)
			{
				return null;
			}
			InsPoint ip;
			for (int i = 0; i < m_rtList.getSize(); i++)
			{
				if ((ip = list.getInsPoint(m_rtList.getItem(i))) != null)
				{
					return ip;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Any exception while opening or parsing is turned into a null result, and finally closes
		/// the file on every path, including the early null returns.
		/// </summary>
		public static ObjExtData readFile(System.String fileName)
		{
			SupportClass.File file = null;
			try
			{
				file = SupportClass.File.OpenRead(fileName);
				if (!ElementReader.getElementName((SupportClass.DataStream) file).Equals(objName))
				{
					return null;
				}
				ObjExtData retVal = new ObjExtData();
				if (retVal.read((SupportClass.DataStream) file))
				{
					return retVal;
				}
				else
				{
					return null;
				}
			}
			catch (System.Exception)
			{
				return null;
			}
			finally
			{
				if (file != null)
				{
					file.Close();
				}
			}
		}
		
		/// <summary>
		/// Any exception from Create or write gives false; the file is closed in finally whether or
		/// not write completed.
		/// </summary>
		public virtual bool writeFile(System.String fileName)
		{
			SupportClass.File file = null;
			try
			{
				file = SupportClass.File.Create(fileName);
				write(file);
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
			finally
			{
				if (file != null)
				{
					file.Close();
				}
			}
		}
		
		private void  write(SupportClass.DataStream stream)
		{
			// This header precedes the tagged blocks, and readFile compares the name through
			// ElementReader.getElementName before read sees any tag.
			stream.WriteInt(0);
			stream.WriteString(objName);
			if (m_fd != null)
			{
				stream.WriteInt(1200);
				m_fd.write(stream);
			}
			if (m_rtList != null)
			{
				stream.WriteInt(1201);
				m_rtList.write(stream);
			}
			Utils.writeBoolean(stream, 600, m_insertAngularly);
			// Terminator both read loops stop on; without it read would treat whatever follows as
			// another tag.
			stream.WriteInt(-1);
		}
		
		/// <summary>
		/// Same tag grammar as the DataStream overload below, over a MemoryStream; a tag added or
		/// changed in one overload must be matched in the other.
		/// </summary>
		private bool read(SupportClass.MemoryStream stream)
		{
			int id;
			while ((id = stream.ReadInt()) != -1)
			{
				switch (id)
				{
					
					case 1200: 
						if (ElementReader.getElementName(stream).Equals("FantomData"))
						{
							if ((m_fd = FantomData.fromBytes(stream)) == null)
							{
								return false;
							}
						}
						else
						{
							return false;
						}
						break;
					
					case 1201: 
						if (ElementReader.getElementName(stream).Equals("RuleTypeList"))
						{
							m_rtList = new RuleTypeList();
							if (!m_rtList.read(stream))
							{
								return false;
							}
						}
						else
						{
							return false;
						}
						break;
					
					case 600: 
						m_insertAngularly = stream.ReadBoolean();
						break;
					
					default: 
						// Unknown tags go to ElementReader.readWithSkip with the tag, rather than
						// failing, so a file carrying tags this class does not handle can still
						// load.
						ElementReader.readWithSkip(id, stream);
						break;
					
				}
			}
			return true;
		}
		
		/// <summary>
		/// Blocks may appear in any order and a repeated tag overwrites the earlier value. A block
		/// whose inner element name is wrong, or whose payload fails to parse, returns false at
		/// once, leaving fields already assigned as they are.
		/// </summary>
		private bool read(SupportClass.DataStream stream)
		{
			int id;
			while ((id = stream.ReadInt()) != -1)
			{
				switch (id)
				{
					
					case 1200:
						if (ElementReader.getElementName(stream).Equals("FantomData"))
						{
							if ((m_fd = FantomData.fromBytes(stream)) == null)
							{
								return false;
							}
						}
						else
						{
							return false;
						}
						break;
					
					case 1201: 
						if (ElementReader.getElementName(stream).Equals("RuleTypeList"))
						{
							// A fresh list is built for each 1201 block, so a repeated block
							// replaces the earlier list instead of merging into it.
							m_rtList = new RuleTypeList();
							if (!m_rtList.read(stream))
							{
								return false;
							}
						}
						else
						{
							return false;
						}
						break;
					
					case 600: 
						m_insertAngularly = stream.ReadBoolean();
						break;
					
					default: 
						ElementReader.readWithSkip(id, stream);
						break;
					
				}
			}
			return true;
		}
	}
}

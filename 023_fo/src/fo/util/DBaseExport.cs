/*
 * Exports tables to an Access or dBase file through the native BaseMaker API. init fixes the
 * format. createDBase starts COM, creates the file and marks the instance in work. addDBaseTable
 * then adds each table, and closeDBase releases both. Failures come back as BaseMaker's error
 * text, and null means success.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using CyteRel.UILibrary;

namespace fo.util
{
	public class DBaseExport
	{
		public const int TYPE_ACCESS = 1;
		public const int TYPE_DBF = 2;
		public const int ERR_OK = 0;
		public const int ERR_INWORK = -1;
		public const int ERR_UNKNOWN_TYPE = -2;
		private const string EXT_ACCESS = ".mdb";
		private string m_curExt;
		private bool m_tableInWork;
		private int m_dBaseType;
		
		public static DBaseExport init(int baseType)
		{
			DBaseExport dbase = new DBaseExport();
			if(dbase.setDBaseType(baseType) == ERR_OK)
			{
				return dbase;
			}
			return null;
		}
		
		private DBaseExport()
		{
			m_tableInWork = false;
		}
		
		private string getCurrError()
		{
			// GetError yields a pointer to an ANSI string, or zero when no message is set.
			long pError = BaseMaker.GetError();
			if(pError == 0) return null;
			return Marshal.PtrToStringAnsi((IntPtr)pError);
		}
		
		public virtual int setDBaseType(int type)
		{
			if(m_tableInWork == true) return ERR_INWORK;
			if(type == TYPE_ACCESS) m_curExt = EXT_ACCESS;
			else if(type == TYPE_DBF) m_curExt = null;
			else return ERR_UNKNOWN_TYPE;
			m_dBaseType = type;
			return ERR_OK;
		}
		
		public virtual string createDBase(string fileName)
		{
			if(m_tableInWork == true) throw new SystemException("This class instance already in work");
			Win32Api.Ole32.CoInitialize(0);
			if(m_dBaseType == TYPE_ACCESS)
			{
				string name;
				// Access files always get the .mdb extension: report.txt and report both become
				// report.mdb. dBase names are used as given.
				if(Path.HasExtension(fileName))
					name = Path.ChangeExtension(fileName, m_curExt);
				else
					name = fileName + m_curExt;
				if(BaseMaker.CreateAccessBase(name))
				{
					m_tableInWork = true;
					return null;
				}
			}
			else if(m_dBaseType == TYPE_DBF)
			{
				if(BaseMaker.Create_dBase(fileName))
				{
					m_tableInWork = true;
					return null;
				}
			}
			// Any failed creation undoes the CoInitialize before the error is returned.
			Win32Api.Ole32.CoUninitialize();
			return getCurrError();
		}
		
		private string createTableHeader(string[] colName, SortItem[] data)
		{
			for(int i=0; i<colName.Length; i++)
			{
				if(!data[i].createDBaseColumn(colName[i]))
				{
					return getCurrError();
				}
			}
			return null;
		}
		
		private string insertDataToTable(string tableName, string[] colName, SortItem[][] data)
		{
			for(int i=0; i<data.Length; i++)
			{
				if(!BaseMaker.BeginInsert(tableName))
				{
					return getCurrError();
				}
				for(int j=0; j<data[i].Length; j++)
				{
					if(!data[i][j].insertValueToDBase(colName[j]))
					{
						return getCurrError();
					}
				}
				if(!BaseMaker.EndInsert())
				{
					return getCurrError();
				}
			}
			return null;
		}
		
		public virtual string addDBaseTable(string tblName, string[] colName, SortItem[][] data)
		{
			if(m_tableInWork != true) throw new SystemException("Create DataBase first");
			string ret = null;
			if(BaseMaker.BeginTable(tblName) == true)
			{
				// Column types come from the first row's items. So data needs at least one row,
				// and that row needs at least as many items as colName. Later rows index colName
				// by item position.
				ret = createTableHeader(colName, data[0]);
				if(ret == null) if(!BaseMaker.EndTable()) ret = getCurrError();
				if(ret == null) ret = insertDataToTable(tblName, colName, data);
			}
			else
			{
				ret = getCurrError();
			}
			// After any failure the instance leaves the in-work state, so createDBase must run
			// again before another table can be added.
			if(ret != null)
			{
				Win32Api.Ole32.CoUninitialize();
				m_tableInWork = false;
			}
			return ret;
		}
		
		public virtual void closeDBase()
		{
			BaseMaker.Close();
			Win32Api.Ole32.CoUninitialize();
			m_tableInWork = false;
		}
	}
}

/*
 * Writes the rows produced by TableStringCreator to a tab-separated text file. The file is created
 * when the table begins, each non-empty string is written as ANSI characters, and the file is
 * flushed and closed when the table ends. Errors during creating, writing or closing are caught
 * and ignored.
 */
using System;
using System.Collections.Generic;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.paneldrawing.HoleTable
{
	public class HoleTxtTable : TableStringCreator
	{
		private SupportClass.File m_file = null;
		private String m_fileName = String.Empty;

		public HoleTxtTable(String fileName, String projectName, List<DrawingPanel> panels, 
			int corner, bool useStep, double stepVal):
			base(projectName, panels, corner, useStep, stepVal, '\t')
		{
			this.m_fileName = fileName;
		}

		protected internal override void beginCreateTable()
		{
			try
			{
				m_file = SupportClass.File.Create(this.m_fileName);
			}
			catch (System.Exception e)
			{
				;
			}
		}

		protected internal override void endCreateTable()
		{
			try
			{
				m_file.Flush();
				m_file.Close();
			}
			catch (System.Exception e)
			{
				;
			}
		}

		protected internal override void putString(string str)
		{
			// Null and empty strings write nothing.
			if (string.IsNullOrEmpty(str))
				return;

			try
			{
				m_file.writeStringCharsAnsi(str);
			}
			catch (System.Exception e)
			{
				return;
			}
		}
	}
}

/*
 * Writes the table text built by the TableStringCreator base to a file. beginCreateTable creates
 * the file, putString appends each piece as ANSI characters, and endCreateTable flushes and closes
 * it, so calls must come in that order. Exceptions from the file calls are caught and not
 * rethrown.
 */
using System;
using System.Collections.Generic;
using drarebex.util;


namespace CyteRel.Plugins.Furniture.paneldrawing.HoleTable
{
    public class HoleCSVTable : TableStringCreator
    {
        string m_fileName;
        SupportClass.File m_file;

        public HoleCSVTable( string fileName,
                                              string projectName,
                                              List<DrawingPanel> panels,
                                              int corner,
                                              bool useStep,
                                              double stepVal) :
            base(projectName, panels, corner, useStep, stepVal, ',')
        {
            this.m_fileName = fileName;
        }

        protected internal override void beginCreateTable()
        {
            try
            {
                // If Create throws, m_file is not assigned, and the later putString and
                // endCreateTable calls fail inside their own try blocks.
                m_file = SupportClass.File.Create(m_fileName);
            }
            catch (Exception)
            {
            }
        }

        protected internal override void endCreateTable()
        {
            try
            {
                // The flush comes before Close so buffered text reaches the file.
                m_file.Flush();
                m_file.Close();
            }
            catch (Exception)
            {
            }
        }

        protected internal override void putString(string str)
        {
            // Null strings are skipped, so they add nothing to the file.
            if (str == null)
                return;

            try
            {
                m_file.writeStringCharsAnsi(str);
            }
            catch (Exception)
            {
            }
        }

    }

}

/*
 * Collects export Material entries and writes them as a material-export XML document. Callers add
 * entries with addMaterialObject, look them up by furniture material through getMaterialObject,
 * call fillEdgeData once the list is complete, and then save. save writes through writeElement,
 * which emits the declaration, the root tag with its application attribute, and each entry's
 * element in insertion order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static SupportClass;
using sys = drarebex.sys;
using CyteRel.Plugins.Furniture.ExportFurData.objxml;

namespace CyteRel.Plugins.Furniture.ExportFurData.bcutexport
{
	public class MaterialExport : ElementXML
	{
		private List<Material> _list;

		public int MaterialsCount { get { return _list.Count; } }

		public MaterialExport()
		{
			_list = new List<Material>();
			addAttribute( new AttributeXML("application", "bcad"));
		}

		public virtual void addMaterialObject(Material mat)
		{
			_list.Add(mat);
		}

		/// <summary>
		/// Every entry's createEdgeData runs, even after an earlier one returned true. The result
		/// is true if any of them returned true.
		/// </summary>
		public virtual bool fillEdgeData()
		{
			bool exterr = false;
			for (int i = 0; i < _list.Count; i++)
			{
				exterr |= _list[i].createEdgeData();
			}
			return exterr;
		}

		public virtual Material getMaterialObject(fo.Material mat)
		{
			for (int i = 0; i < _list.Count; i++)
			{
				Material mObject = _list[i];
				if (mObject.isFurnitureMaterialEquals(mat))
				{
					return mObject;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns an empty string on success or the exception message on failure. The file is
		/// closed in either case.
		/// </summary>
		public virtual string save(string fileName)
		{
            string rez = String.Empty;
            File file = null;
            try
            {
                file = File.Create(fileName);
                writeElement("", file);
            }
            catch (Exception exc)
            {
                rez = exc.Message;
            }
            finally
            {
                if (file != null) file.Close();
            }
            return rez;
		}

		public override void writeElement(string indent, DataStream stream)
		{
			// The declared encoding follows the current culture's ANSI code page. For example,
			// code page 1251 gives windows-1251.
			int codePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
			stream.writeStringCharsAnsi("<?xml version=\"1.0\" encoding=\"windows-" + codePage + "\"?>\r\n");
			string eName = "material-export";
			writeBeginTag(indent, eName, stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, eName, stream, true);
		}

		public override void writeBody(string indent, DataStream stream)
		{
			string auxIndent = indent + INDENTSTR;
			for (int i = 0; i < _list.Count; i++)
			{
				_list[i].writeElement(auxIndent, stream);
			}
		}
	}
}
